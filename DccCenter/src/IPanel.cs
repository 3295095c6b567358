namespace DccCenter
{
    /// <summary>
    /// Panel navigated to by IMainUI.NavigateToPanel; ClosePanel is called when any panel is left.
    /// </summary>
    public interface IPanel
    {
        /// <summary>
        /// Initialise le panel Edit
        /// </summary>
        void OpenPanel();

        /// <summary>
        /// Déclenché lorsqu'on quitte un panel quelconque
        /// </summary>
        void ClosePanel();

        /// <summary>
        /// Indique si la présence d'un décodeur chargé est obligatoire
        /// </summary>
        bool MustHaveDecoderLoaded { get; }
    }
}
