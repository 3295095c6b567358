using System;
using System.Drawing;
using System.Windows.Forms;

using ElviMex.Utils;
using LibDccUI.Properties;

namespace LibDccUI
{
    // Flags determining which combination of buttons to display in the DialogBox.
    public enum DialogBoxButtons
    {
        /// <summary>
        /// Despite its name, this value still shows one button: the wide OK button, which always
        /// returns DialogResult.OK.
        /// </summary>
        NoButtons = 0,  // Single "OK" button
        OkCancel,       // "OK" "Cancel"
        YesNo           // "Yes" "No"
    }

    // Flags determining which icon to display in the DialogBox.
    public enum DialogBoxIcon
    {
        NoIcon = 0,
        Information,
        Question,
        Success,
        Warning,
        Error
    }
    
    public partial class DialogBox : Form
    {
        #region Private fields

        // Dialog result returned by the OK/Yes button.
        private DialogResult _dlgResOkBtn;

        // Dialog result returned by the Cancel button.
        private DialogResult _dlgResCancelBtn;
        
        #endregion

        #region Construction / Destruction

        public DialogBox()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the form's buttons exist before skins are set on
            // it.
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnForm(this);
        }
        
        /* PUBLIC
         * Constructs a new instance of the DialogBox class.
         *      strTitle        : Title text of the DialogBox.
         *      strMessage      : Message text of the dialog.
         *      eButtons        : Combination of buttons to display in the DialogBox.
         *      eIcon           : Icon to display in the DialogBox. */
        public DialogBox(string strTitle, string strMessage, DialogBoxButtons eButtons, DialogBoxIcon eIcon)
            : this()
        {
            // Initializes the controls.
            this.lblTitle.Text = strTitle;
            this.lblMessage.Text = strMessage;
            this.btnCancel.Text = Resources.dlgBtnCancel;

            this.SetImage(eIcon);
            // Must follow the Cancel caption assignment above, since YesNo replaces that caption
            // with the No text.
            this.SetButtons(eButtons);
        }

        #endregion

        #region Private methods

        /* PRIVATE
         * Determines which image to display in the DialogBox.
         *      eIcon           : Icon to display in the DialogBox. */
        private void SetImage(DialogBoxIcon eIcon)
        {
            // Sets the object image depending on the eIcon.
            switch (eIcon)
            {
                case DialogBoxIcon.Information:
                    this.picBox.Image = Resources.dlgIconInformation;
                    break;

                case DialogBoxIcon.Question:
                    this.picBox.Image = Resources.dlgIconQuestion;
                    break;

                case DialogBoxIcon.Success:
                    this.picBox.Image = Resources.dlgIconSuccess;
                    break;

                case DialogBoxIcon.Warning:
                    this.picBox.Image = Resources.dlgIconWarning;
                    break;

                case DialogBoxIcon.Error:
                    this.picBox.Image = Resources.dlgIconError;
                    break;

                default:
                    // Covers NoIcon and unlisted values; the picture box keeps its background
                    // image, so the frame still shows.
                    this.picBox.Image = null;
                    break;
            }
        }

        /* PRIVATE
         * Determines what combination of buttons to display in the DialogBox.
         *      eButtons        : Combination of buttons to display in the DialogBox. */
        private void SetButtons(DialogBoxButtons eButtons)
        {
            // All three buttons start hidden, so a value outside the enum shows no button and
            // leaves both stored results at DialogResult.None.
            switch (eButtons)
            {
                // Single "OK" button.
                case DialogBoxButtons.NoButtons:
                    // This button is separate from the OK/Cancel pair: 190 wide at x = 93, centred
                    // in the 375-wide form (93 + 190 / 2 = 188).
                    this.btnOK.Visible = true;
                    break;

                case DialogBoxButtons.OkCancel:
                    // Displays the "OK" and "Cancel" buttons.
                    this.btnOKWithCancel.Visible = true;
                    this.btnCancel.Visible = true;

                    // Sets the dialog results returned by the buttons.
                    this._dlgResOkBtn = DialogResult.OK;
                    this._dlgResCancelBtn = DialogResult.Cancel;

                    break;

                case DialogBoxButtons.YesNo:
                    // Displays the "Yes" and "No" buttons.
                    this.btnOKWithCancel.Visible = true;
                    this.btnCancel.Visible = true;
                    // Yes/No reuses the OK/Cancel buttons and only changes their captions and
                    // results.
                    this.btnOKWithCancel.Text = Resources.dlgBtnYes;
                    this.btnCancel.Text = Resources.dlgBtnNo;

                    // Sets the dialog results returned by the buttons.
                    this._dlgResOkBtn = DialogResult.Yes;
                    this._dlgResCancelBtn = DialogResult.No;

                    break;
            }
        }

        #endregion

        #region Event handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void btnOKWithCancel_Click(object sender, EventArgs e)
        {
            // Returns OK or Yes, whichever SetButtons stored for the chosen mode.
            DialogResult = this._dlgResOkBtn;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = this._dlgResCancelBtn;
            Close();
        }

        #endregion
    }
}
