using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviMex.MyForm;
using LibDccUI.Properties;

namespace LibDccUI
{
    /// <summary>
    /// Themed error dialog: the base ErrorBox supplies the display logic, this class only sets the
    /// title, message, colours, background and export file name from the library resources.
    /// </summary>
    public class ErrorBoxDcc : ErrorBox
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Construct a ErrorBoxDcc with all settings.
        /// </summary>
        public ErrorBoxDcc() : base(Resources.dlgErrBoxTitle, Resources.dlgErrBoxMsg)
        {
            ConstructorCore();
        }

        /// <summary>
        /// InitializeComponent must run first so the designer container exists before the colours,
        /// buttons and texts are set on the base form.
        /// </summary>
        private void ConstructorCore()
        {
            this.InitializeComponent();
            base.BackColor = Color.Gainsboro;
            base.ForeColor = Color.Black;
            base.BackgroundImage = Resources.BackgroundMain;
            // The first argument is passed as null; only the flat style and the text colour are
            // set here.
            base.CustomizeButtons(null, FlatStyle.Popup, Color.Black);
            base.CustomizeTexts(Resources.dlgErrBoxExportFileName);
        }

        /// <summary>
        /// Show an exception on a form.
        /// </summary>
        /// <param name="excep">Exception to show</param>
        public override void ShowError(Exception excep)
        {
            // Adds nothing to the base display, but keeps the override point open for derived
            // dialogs.
            base.ShowError(excep);
        }

        /// <summary>
        /// Dispose objects used in ErrorBoxDcc.
        /// </summary>
        /// <param name="disposing">true if disposing, false if not</param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, never from the
            // finalizer path.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Formaular Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
