/*
 * Shows an exception in a modal dialog and lets the user save its text. The constructor stores the
 * title and message template; ShowError fills the read-only box and blocks until the dialog
 * closes. Derived forms may restyle the buttons and change the export name before showing; export
 * writes what the box holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ElviMex.Properties;

namespace ElviMex.MyForm
{
    /// <summary>
    /// Dialog that shows an exception: the message given at construction, where {0} is the
    /// exception's message, then the exception's details; the export button writes them to a
    /// text file.
    /// </summary>
    public class ErrorBox : Form
    {
        #region Constants

        /// <summary>
        /// Default export name; {0} takes the export time formatted yyyyMMdd_HHmmss.
        /// </summary>
        protected const String STR_DEF_EXPORT_FILE_NAME = "Erreur {0}";

        #endregion Constants

        #region Members Variables

        /// <summary>
        /// Format template whose {0} receives the exception's message in ShowError.
        /// </summary>
        private String _strMessage;
        private String _strExportFileName;

        private TextBox txtBxError;
        private Button btnOK;
        private Button btnExport;
        private SaveFileDialog exportFileDlg;

        #endregion

        #region Constructor

        public ErrorBox(String strTitle, String strMessage)
        {
            InitializeComponent();
            this.Text = strTitle;
            _strMessage = strMessage;
            _strExportFileName = STR_DEF_EXPORT_FILE_NAME;
        }

        #endregion Constructor

        public virtual void ShowError(Exception excep)
        {
            // String.Format throws on a template with unmatched braces or indexes above {0};
            // ToString adds type, message and stack trace after a blank line.
            txtBxError.Text = String.Format(_strMessage, excep.Message) + Environment.NewLine + Environment.NewLine + excep.ToString();
            ShowDialog();
        }

        protected void CustomizeButtons(Image imgBackground, FlatStyle eFlatStyle, Color colorText)
        {
            btnOK.BackgroundImage = imgBackground;
            btnExport.BackgroundImage = imgBackground;

            btnOK.FlatStyle = eFlatStyle;
            btnExport.FlatStyle = eFlatStyle;

            btnOK.ForeColor = colorText;
            btnExport.ForeColor = colorText;
        }

        /// <summary>
        /// Name proposed for the export file; {0} is replaced by the date and time of the export.
        /// </summary>
        protected void CustomizeTexts(String strExportFileName)
        {
            _strExportFileName = strExportFileName;
        }

        #region Buttons callbacks

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This result is what the caller's ShowDialog receives.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            exportFileDlg.DefaultExt = "txt";
            exportFileDlg.AddExtension = true;
            // The time stamp is to the second, so two exports in one second propose the same name.
            exportFileDlg.FileName = String.Format(_strExportFileName, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            exportFileDlg.Filter = "Fichier texte (.txt) | *.txt";

            // Cancelling the dialog writes nothing.
            if (exportFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Replaces any existing file; write errors are not caught here.
                File.WriteAllText(exportFileDlg.FileName, txtBxError.Text);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtBxError = new TextBox();
            this.btnOK = new Button();
            this.btnExport = new Button();
            this.exportFileDlg = new SaveFileDialog();
            this.SuspendLayout();
            // 
            // txtBxError
            // 
            this.txtBxError.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.txtBxError.Location = new Point(12, 12);
            this.txtBxError.Multiline = true;
            this.txtBxError.Name = "txtBxError";
            this.txtBxError.ReadOnly = true;
            this.txtBxError.ScrollBars = ScrollBars.Vertical;
            this.txtBxError.Size = new Size(456, 200);
            this.txtBxError.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.Image = Resources.imgOK22;
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Location = new Point(368, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnExport.BackColor = Color.Transparent;
            this.btnExport.Location = new Point(12, 220);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(100, 30);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Exporter";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // ErrorBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 262);
            this.Controls.Add(this.txtBxError);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnOK);
            this.MinimumSize = new Size(300, 200);
            this.Name = "ErrorBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
