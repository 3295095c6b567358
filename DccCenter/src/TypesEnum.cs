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
        None, //Nothing is loaded yet
        UsedDecodersDone, //Decoders stored in the registry done
        AllDecodersDone //All decoders loaded from JMRI files done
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
    /// Code d'une commande du client distant (nom de l'élément XML de la commande, lu par SmartCommand.ParseXML)
    /// </summary>
    public enum SmartCommandCode
    {
        TestBenchAddress,
        TestBenchSpeed,
        TestBenchSpeedSteps,
        SprogProgOnMainToggleTrackPower,
        LocoSelect,
        LocoChange,
        LocoDelete,
        SPROG_GET_INFO,
        SPROG_READ_CV,
        SPROG_PROG_CV,
        SPROG_WRITE_CV,
        SPROG_OP_MODE_ON_TRACK,
        SERVICE_GET_LOCO_FILE_LIST,
        SERVICE_GET_LOCO_FILE,
        SERVICE_GET_LOCO_FILE_IMAGE,
        SERVICE_WRITE_LOCO_FILE,
        SERVICE_WRITE_LOCO_FILE_IMAGE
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
