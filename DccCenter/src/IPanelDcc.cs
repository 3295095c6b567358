using LibDccDomain;
using System.Collections.Generic;

namespace DccCenter
{
    // Panel avec des paramètres Dcc
    public interface IPanelDcc : IPanel
    {
        /// <summary>
        /// Calcule et retourne la liste des actions Dcc du panel
        /// </summary>
        /// <returns>Liste des actions Dcc du panel</returns>
        List<DccAction> CalculateAndGetListDccActions();

        /// <summary>
        /// Retourne la liste des actions dcc impactées par les modifications de paramètres du panel
        /// </summary>
        /// <returns>Liste des actions dcc impactées par les modifications de paramètres du panel</returns>
        List<DccAction> GetListDccActionsImpacted();

        /// <summary>
        /// Initialise le panel Dcc avec une liste d'actions Dcc
        /// </summary>
        /// <param name="listDccActions">Liste d'action Dcc à utiliser pour l'initialisation du panel</param>
        void InitDccPanelWithDccActions(List<DccAction> listDccActions);
    }
}
