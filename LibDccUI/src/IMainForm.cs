using LibDccDomain;
using ElviMex.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LibDccUI
{
    /// <summary>
    /// Contract the main window offers to every panel. The decoder definitions are loaded on a
    /// separate thread, so DccDecodersList and DccDecodersLoadingError are only complete once
    /// DccDecodersLoaded is true or DccDecodersLoadingDone has fired; a panel opened earlier should
    /// subscribe to the event rather than read the lists. The current decoder type is changed only
    /// through SetCurrentDecoderType, which also updates the background colour of the DCC fields
    /// across the panels; its flag chooses whether the current settings list is cleared at the same
    /// time. The settings list can be replaced whole with SetCurrentDccActionList or merged with
    /// UpdateDccActionsInList.
    /// </summary>
    public interface IMainForm
    {
        /// <summary>
        /// Liste des définitions de décodeurs DCC (chargé au démarrage de l'assistant dans un thread à part, de plus vite exécution possible)
        /// </summary>
        List<JmriDccDecoder> DccDecodersList { get; }

        /// <summary>
        /// Liste des erreurs survenues au chargement des décodeurs DCC dans DccDecodersList
        /// </summary>
        List<TreeViewReportStructure> DccDecodersLoadingError { get; }

        /// <summary>
        /// Evénement déclenché lors de la fin du chargement de la liste des définitions de décodeurs DCC
        /// </summary>
        event EventHandler DccDecodersLoadingDone;


        /// <summary>
        /// Champ permettant de savoir si les définitions de décodeurs DCC ont correctement été chargés
        /// </summary>
        bool DccDecodersLoaded { get; }

        /// <summary>
        /// Méthode devant être appelée pour modifier le type du décodeur DCC choisi
        /// Cela déclanche la modification parmis les panneaux de la couleur de fond des champs DCC
        /// </summary>
        /// <param name="decoderType">Décodeur DCC choisi dans la liste de DccDecodersList</param>
        void SetCurrentDecoderType(JmriDccDecoder decoderType,bool bClearDccActionList);

        /// <summary>
        /// Ce champ permet de connaitre le type de décodeur DCC choisit pour la situation en cours
        /// </summary>
        JmriDccDecoder CurrentDecoderType { get; }

        /// <summary>
        /// Fichier de locomotive en cours de traitement, permet d'avoir des informations sur le type de locomotive par exemple
        /// </summary>
        LocoFile CurrentLocoFile { get; set; }

        /// <summary>
        /// Retourne la liste des réglages DCC en cours d'utilisation
        /// </summary>
        /// <returns></returns>
        List<DccAction> GetCurrentDccActionList();

        /// <summary>
        /// Permet de modifier la liste des réglages DCC en cours d'utilisation
        /// </summary>
        /// <param name="dccActions"></param>
        void SetCurrentDccActionList(List<DccAction> dccActions);

        /// <summary>
        /// Permet de mettre à jour une liste de réglages DCC dans la liste en cours d'utilisation
        /// </summary>
        /// <param name="dccAction">Action dont il faut mettre à jour la liste</param>
        void UpdateDccActionsInList(List<DccAction> dccAction);


        /// <summary>
        /// Retourne la couleur à utiliser pour les fonds DCC
        /// </summary>
        Color ErrorBackgroundColor { get; }

        /// <summary>
        /// Navigue vers le panel donné en paramètre
        /// </summary>
        /// <param name="panelType"></param>
        void NavigateToPanel(Type panelType);


        /// <summary>
        /// Permet de savoir si une programmation SPROG est en cours
        /// </summary>
        bool IsSprogDownloaderProcessing { get; }

    }
}
