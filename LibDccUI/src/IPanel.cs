namespace LibDccUI
{
    public interface IPanel
    {
        void OpenPanel();

        void ClosePanel();

        /// <summary>
        /// Tells the main window whether to centre the panel or stretch it to fill the content
        /// frame.
        /// </summary>
        PanelResizeBehavior ResizeBehavior { get; }
    }

    /// <summary>
    /// Enumeration permettant de gérer le redimensionnement des panneaux dans le cadre de contenu 
    /// principal "contentFrame" tel que défini dans MainForm
    /// </summary>
    public enum PanelResizeBehavior
    {
        Center,
        DockFill,
    }
}
