namespace DccCenter
{
    /// <summary>
    /// Valeurs de la clé de registre
    /// </summary>
    public enum RegKey
    {
        AppVersion,

        AppLanguage,

        AppThemeMainColor,

        AppThemeMainBackgroundFilePath,

        DecodersJmriFolderPath,

        LocoFileFolderPath,

        LocoFileImageFolderPath,

        ExportLocoFileFolderPath,

        FastDecodersLoad,

        PanelSprogSequencerLastInitialFolderPath,

        PanelSprogSequencerSpliterDistance,

        PanelSprogSequencerLastSequenceLoaded,

        PanelSprogTestBenchAccessoryFunctionOnlyON,

        PanelSprogTestBenchMaxLocFunction,

        DefDccDecoder,

        DefValCV29,

        DefValStepCoef,

        SprogActivated,

        SprogSerialPortName,

        SprogModeCurrent,

        SprogOutputCurrentColors,

        SprogDefaultAddress,

        ProgTrackRelayBoardActivated,

        ProgTrackRelayBoardSerialPortName,

        /// <summary>
        /// Holds the relay profiles string that RegEditDccCenter parses into ON and OFF state
        /// arrays.
        /// </summary>
        ProgTrackRelayBoardProfils,

        TcpSmartServerActivated,

        TcpSmartServerPortUsed,

        // PANEL Eddit
        LastShortAddress,
        AllowDecreasingSpeedCurves,
        IgnoreResetCV,

        OpenEditPanelOnLoadLocoFile,
        UpdateCVListOnWriteInDccPanelDecoderExplorer,

        // PANEL LOCO FILE
        LocoFileExplorerListViewMode,
        LocoFileExplorerListViewIconSize,
        LocoFileExplorerListViewColumnsWidth,
        LocoFileExplorerGridLeftColumnsWidth,
        LocoFileExporterFormat,
        LocoFileExporterPdfNumColumn,
        LocoFileExportAskFileName,
        LocoFileExportWithSubfolder,

        WindowsWidth,
        WindowsHeight,
        WindowsLocationX,
        WindowsLocationY,
        WindowsStatus
    }




    /// <summary>
    /// Etat de chargement des décodeurs
    /// </summary>
    public enum DecodersLoadingStatus
    {
        None,
        UsedDecodersDone,
        AllDecodersDone
    }

    /// <summary>
    /// Type d'affichage du messageBox
    /// </summary>
    public enum DialogBoxIcon
    {
        Information,
        Question,
        Success,
        Warning,
        Error
    }
    /// <summary>
    /// Type du Bouton de la messageBox
    /// </summary>
    public enum DialogBoxButtons
    {
        Ok,
        OkCancel,
        YesNo
    }


    /// <summary>
    /// Type de popup
    /// </summary>
    public enum PopupMessageType
    {
        Info,
        Warning,
        Error
    }




    /// <summary>
    /// Etat d'une tache valide
    /// </summary>
    public enum ValidTaskStatus
    {
        NotDone,
        Running,
        Done,
        Error
    }
}
