using LibDccDomain;
using System.Collections.Generic;

namespace LibDccUI
{
    /// <summary>
    /// cette interface permet de copnnaitre les méthodes implémentées dans les panneaux de modification des variables DCC 
    /// </summary>
    public interface IPanelDcc : IPanel
    {
        /// <summary>
        /// Méthode permettant de réaliser le calcul des variables DCC modifiées dans le panel
        /// </summary>
        /// <returns>Retourne la liste des actions Dcc modifiées</returns>
        List<DccAction> CalculateAndGetListDccActions();

        /// <summary>
        /// Méthode permettant de connaitre la liste des DccActions impactées
        /// </summary>
        /// <returns></returns>
        List<DccAction> GetListDccActionsImpacted();

        /// <summary>
        /// Méthode permettant d'initialiser le panel avec une liste de variables DCC (utilisée pour remettre un panel à 0)
        /// </summary>
        /// <param name="listDccActions">liste de réglages DCC contenant potentiellement toutes les actions du panel en question</param>
        void InitDccPanelWithDccActions(List<DccAction> listDccActions);
    }
}
