using ElviMex.Utils;
using LibDccDomain;
using System;
using System.Collections.Generic;

namespace DccCenter
{
    public interface IMainWindow : IMainUI
    {
        #region PROPERTIES
        /// <summary>
        /// Liste des décodeurs chargés en Mémoire
        /// </summary>
        List<JmriDccDecoder> DccDecodersList { get; }
        /// <summary>
        /// Liste des erreurs de chargements de décodeurs
        /// </summary>
        List<TreeViewReportStructure> DccDecodersLoadingError { get; }
        /// <summary>
        /// Event déclenché une fois que les décodeurs ont fini de se charger
        /// </summary>
        event EventHandler DccDecodersLoadingDone;
        /// <summary>
        /// Etat du chargement des décodeurs
        /// </summary>
        DecodersLoadingStatus DccDecodersLoaded { get; }

        /// <summary>
        /// Type de décodeur sélectionné
        /// </summary>
        void SetCurrentDecoderType(JmriDccDecoder decoderType, bool bClearDccActionList);
        JmriDccDecoder CurrentDecoderType { get; }

        /// <summary>
        /// Obtient la liste des paramètres Dcc actuelle
        /// </summary>
        /// <returns>Copie de la liste des paramètres Dcc actuelle</returns>
        List<DccAction> GetCurrentDccActionList();
        /// <summary>
        /// Définit la liste des paramètres Dcc actuelle à partir d'une copie de la liste passée en paramètre
        /// </summary>
        /// <param name="dccActions">Copie de la liste des paramètres Dcc à définir</param>
        void SetCurrentDccActionList(List<DccAction> dccActions);
        void UpdateDccActionsInList(List<DccAction> dccAction);

        /// <summary>
        /// Indique si la fenêtre est en processing de downlaod Sprog ou Test Bench
        /// </summary>
        bool IsSprogDownloaderProcessing { get; }

        /// <summary>
        /// Local des CV lus ou écrits manuellement ou via le panneau ProgSprog
        /// </summary>
        LocoFile CurrentLocoFile { get; set; }

        #endregion // PROPERTIES
    }

}
