/*
 * Shows and edits a list of file and folder paths kept one per line in a text file. Init calls the
 * overridable LoadItemsListFilePath hook, reads that file into a sorted list box and keeps the
 * lines in _astrIgnoredFiles. The buttons then add picked files or folders, remove selected
 * entries or choose another list file. Save writes back only entries that still exist, refreshes
 * the array and calls SaveItemsListFilePath. Callers read the result through GetFilesArray.
 * Derived dialogs restyle the controls with CustomizeButtons and CustomizeBackgroundColor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using ElviMex.Properties;

namespace ElviMex.MyForm
{
    /// <summary>
    /// Dialog that edits a list of paths stored one per line in a text file. Call Init before
    /// showing it.
    /// </summary>
    public class FilesFoldersMgrBox : Form
    {
        #region Constants

        /// <summary>
        /// Serves both as the default list file name in LoadItemsListFilePath and as the name the
        /// browse dialog suggests.
        /// </summary>
        protected const String STR_DEF_FILE_NAME = "IgnoredFiles.txt";

        protected const String STR_WARNING_TITLE = "Attention !";
        protected const String STR_ERROR = "Une erreur est survenue dans le code de la fenêtre 'FilesFoldersMgrBox'";
        protected const String STR_FILE_PATH_NOT_VALID = "Le chemin du fichier de sauvegarde n'est pas valide :(";

        protected const String STR_ADD_FOLDER_DESCRIPTION = "Sélection d'un dossier à ajouter à la liste";
        
        #endregion Constants

        #region Members Variables

        /// <summary>
        /// Holds the list as last read by Init or written by save. List box edits reach it only
        /// through a successful save, so after cancel it still holds the loaded lines.
        /// </summary>
        private String[] _astrIgnoredFiles;
        /// <summary>
        /// Start folder for the file, folder and browse pickers. It is only stored here and read by
        /// those three handlers.
        /// </summary>
        private String _strMainFolderPath;
        private bool _bAllowFolder;

        private IContainer components;
        private ListBox listBxFiles;
        private Button btnSave;
        private Button btnCancel;
        private Button btnFileAdd;
        private Button btnFileDelete;
        private TextBox txtBxIgnoredItemsFilePath;
        private OpenFileDialog addFileDlg;
        private Button btnBrowse;
        private SaveFileDialog browseFileDlg;
        private Button btnFolderAdd;
        private FolderBrowserDialog addFolderDlg;
        private Label label1;

        #endregion


        #region Constructor / Destructor

        public FilesFoldersMgrBox()
        {
            // Matches the designer, which leaves the add-folder button visible. No control is
            // touched before InitializeComponent.
            _bAllowFolder = true;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor / Destructor

        /// <summary>
        /// Default list path is in the current working directory. Derived dialogs can override this
        /// to load a remembered path.
        /// </summary>
        protected virtual void LoadItemsListFilePath()
        {
            // With a working directory of D:\Data, the path becomes D:\Data\IgnoredFiles.txt. It
            // goes straight into the text box through ItemsListFilePath.
            ItemsListFilePath = Environment.CurrentDirectory + "\\" + STR_DEF_FILE_NAME;
        }
        /// <summary>
        /// Empty hook. Derived dialogs can override it to persist the chosen list path.
        /// </summary>
        protected virtual void SaveItemsListFilePath()
        { }

        public virtual void Init()
        {
            LoadItemsListFilePath();

            // A missing list file leaves the list box untouched and yields an empty array, never
            // null.
            if (File.Exists(ItemsListFilePath))
            {
                // Every line becomes one entry, blank lines included. A blank entry is later
                // dropped by save, because neither File.Exists nor Directory.Exists is true for an
                // empty string.
                _astrIgnoredFiles = File.ReadAllLines(ItemsListFilePath);

                // The list box is not cleared first, so calling Init a second time adds every line
                // again.
                listBxFiles.Items.AddRange(_astrIgnoredFiles);
            }
            else
            {
                _astrIgnoredFiles = new String[0];
            }

            txtBxIgnoredItemsFilePath.Text = ItemsListFilePath;
        }
        /// <summary>
        /// Gives all six buttons the same background image and flat style. The label and text box
        /// are left as they are.
        /// </summary>
        protected void CustomizeButtons(Image imgBackground, FlatStyle eFlatStyle)
        {
            btnBrowse.BackgroundImage = imgBackground;
            btnCancel.BackgroundImage = imgBackground;
            btnFileAdd.BackgroundImage = imgBackground;
            btnFileDelete.BackgroundImage = imgBackground;
            btnFolderAdd.BackgroundImage = imgBackground;
            btnSave.BackgroundImage = imgBackground;

            btnBrowse.FlatStyle = eFlatStyle;
            btnCancel.FlatStyle = eFlatStyle;
            btnFileAdd.FlatStyle = eFlatStyle;
            btnFileDelete.FlatStyle = eFlatStyle;
            btnFolderAdd.FlatStyle = eFlatStyle;
            btnSave.FlatStyle = eFlatStyle;
        }
        /// <summary>
        /// Only the path text box and the list box change. The form keeps its own background
        /// colour.
        /// </summary>
        protected void CustomizeBackgroundColor(Color color)
        {
            txtBxIgnoredItemsFilePath.BackColor = color;
            listBxFiles.BackColor = color;
        }

        #region Buttons callbacks

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<String> listIgnoredFiles = new List<String>();

            // Directory.GetParent throws on an empty string and returns null for a root path, so
            // both cases are caught here and end in the warning instead of a write.
            DirectoryInfo parentDir = String.IsNullOrEmpty(txtBxIgnoredItemsFilePath.Text) ? null : Directory.GetParent(txtBxIgnoredItemsFilePath.Text);
            // The list file is written only when its parent folder already exists. On failure the
            // dialog stays open with no DialogResult set.
            if (parentDir != null && Directory.Exists(parentDir.FullName))
            {
                // The list box is sorted, so the file is written in sorted order rather than in
                // the order entries were added. Duplicates are kept as they are.
                foreach (string filePath in listBxFiles.Items)
                {
                    // Entries that no longer exist as a file or a folder are silently dropped from
                    // the saved list.
                    if (File.Exists(filePath) || Directory.Exists(filePath))
                    {
                        listIgnoredFiles.Add(filePath);
                    }
                }

                // Copies the kept entries in list order, so the written file and the stored array
                // hold the same sequence.
                String[] astrIgnoredFiles = new String[listIgnoredFiles.Count];
                for (int i = 0; i < listIgnoredFiles.Count; i++)
                {
                    astrIgnoredFiles[i] = listIgnoredFiles[i];
                }

                // Overwrites the whole file. If no entry still exists, the file ends up empty.
                File.WriteAllLines(txtBxIgnoredItemsFilePath.Text, astrIgnoredFiles);
                // Runs only after WriteAllLines returns. If the write throws, the stored array
                // keeps its old value and the dialog stays open.
                _astrIgnoredFiles = astrIgnoredFiles;

                // For memory in case of "Annuler" button
                SaveItemsListFilePath();

                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(STR_FILE_PATH_NOT_VALID, STR_WARNING_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Leaves the list file and the stored array untouched. Only the caller's DialogResult
        /// tells it that the edits were discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnFileAdd_Click(object sender, EventArgs e)
        {
            addFileDlg.InitialDirectory = _strMainFolderPath;
            // Lets FileNames return every picked file, not just one.
            addFileDlg.Multiselect = true;

            if (addFileDlg.ShowDialog() == DialogResult.OK)
            {
                // No duplicate check is made. Picking a file that is already listed adds a second
                // identical entry.
                listBxFiles.Items.AddRange(addFileDlg.FileNames);
            }
        }

        private void btnFolderAdd_Click(object sender, EventArgs e)
        {
            addFolderDlg.Description = STR_ADD_FOLDER_DESCRIPTION;
            // Preselects the main folder. Only one folder is returned per pick.
            addFolderDlg.SelectedPath = _strMainFolderPath;
            addFolderDlg.ShowNewFolderButton = false;

            if (addFolderDlg.ShowDialog() == DialogResult.OK)
            {
                listBxFiles.Items.Add(addFolderDlg.SelectedPath);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            browseFileDlg.InitialDirectory = _strMainFolderPath;

            // if extension and filter are exact the same, you will only see one time this extension !!
            browseFileDlg.DefaultExt = "txt";
            // Appends .txt when the user types a name without an extension.
            browseFileDlg.AddExtension = true;
            // Suggests the default name inside the start folder. The chosen file need not exist,
            // since save creates or overwrites it.
            browseFileDlg.FileName = STR_DEF_FILE_NAME;
            browseFileDlg.Filter = "Fichier texte (.txt) | *.txt";

            if (browseFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Only the text box changes here. Nothing is written until save, and the
                // parent-folder check happens then.
                txtBxIgnoredItemsFilePath.Text = browseFileDlg.FileName;
            }
        }

        private void btnFileDelete_Click(object sender, EventArgs e)
        {
            // Each pass removes the first selected entry, which also drops it from SelectedItems,
            // so the count falls by one each time. For example, three selected entries take three
            // passes.
            while (listBxFiles.SelectedItems.Count > 0)
            {
                // Warning : the following code works ONLY because we do not use the index
                //          of the item. If we use the index directly, the first "Remove"
                //          call change indexes and IndexOf will be wrong

                listBxFiles.Items.Remove(listBxFiles.SelectedItem);
            }
        }

        #endregion


        #region Get / Set

        /// <summary>
        /// Returns the stored array itself, not a copy. It is null if Init has not run.
        /// </summary>
        public String[] GetFilesArray()
        {
            return _astrIgnoredFiles;
        }
        public String MainFolderPathUsedByApplication
        {
            set { _strMainFolderPath = value; }
            get { return _strMainFolderPath; }
        }

        [Category("Behavior")]
        [Browsable(true)]
        [Description("allows or disallows the use of folder")]
        public bool EnableFolder
        {
            set
            {
                // Only hides or shows the add-folder button. Folders already in the list are kept.
                _bAllowFolder = value;
                if (value == true)
                    btnFolderAdd.Visible = true;
                else
                    btnFolderAdd.Visible = false;
            }
            get { return _bAllowFolder; }
        }
        /// <summary>
        /// The path lives only in the text box, so whatever the user types there is what save uses.
        /// </summary>
        public String ItemsListFilePath
        {
            set { txtBxIgnoredItemsFilePath.Text = value; }
            get { return txtBxIgnoredItemsFilePath.Text; }
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this sets two behaviours the handlers depend on. The list box is Sorted,
        /// which fixes the saved order, and it uses MultiExtended selection, which lets the delete
        /// button remove several entries at once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilesFoldersMgrBox));
            this.listBxFiles = new ListBox();
            this.txtBxIgnoredItemsFilePath = new TextBox();
            this.addFileDlg = new OpenFileDialog();
            this.btnBrowse = new Button();
            this.browseFileDlg = new SaveFileDialog();
            this.addFolderDlg = new FolderBrowserDialog();
            this.label1 = new Label();
            this.btnFolderAdd = new Button();
            this.btnFileDelete = new Button();
            this.btnFileAdd = new Button();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.SuspendLayout();
            // 
            // listBxFiles
            // 
            this.listBxFiles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.listBxFiles.BackColor = SystemColors.Window;
            this.listBxFiles.FormattingEnabled = true;
            this.listBxFiles.IntegralHeight = false;
            this.listBxFiles.Location = new Point(12, 41);
            this.listBxFiles.Name = "listBxFiles";
            this.listBxFiles.SelectionMode = SelectionMode.MultiExtended;
            this.listBxFiles.Size = new Size(581, 176);
            this.listBxFiles.Sorted = true;
            this.listBxFiles.TabIndex = 0;
            // 
            // txtBxIgnoredItemsFilePath
            // 
            this.txtBxIgnoredItemsFilePath.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.txtBxIgnoredItemsFilePath.BackColor = SystemColors.Window;
            this.txtBxIgnoredItemsFilePath.Location = new Point(141, 220);
            this.txtBxIgnoredItemsFilePath.Name = "txtBxIgnoredItemsFilePath";
            this.txtBxIgnoredItemsFilePath.Size = new Size(418, 20);
            this.txtBxIgnoredItemsFilePath.TabIndex = 5;
            // 
            // addFileDlg
            // 
            this.addFileDlg.Filter = "Tous les fichiers|*.*";
            this.addFileDlg.Title = "Ajout de fichiers";
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = FlatStyle.Popup;
            this.btnBrowse.Location = new Point(565, 220);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(28, 20);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // addFolderDlg
            // 
            this.addFolderDlg.ShowNewFolderButton = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 223);
            this.label1.Name = "label1";
            this.label1.Size = new Size(127, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Fichier contenant la liste :";
            // 
            // btnFolderAdd
            // 
            this.btnFolderAdd.BackColor = Color.Transparent;
            this.btnFolderAdd.Image = ((Image)(resources.GetObject("btnFolderAdd.Image")));
            this.btnFolderAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFolderAdd.Location = new Point(141, 12);
            this.btnFolderAdd.Name = "btnFolderAdd";
            this.btnFolderAdd.Size = new Size(117, 23);
            this.btnFolderAdd.TabIndex = 7;
            this.btnFolderAdd.Text = "Ajouter un dossier";
            this.btnFolderAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnFolderAdd.UseVisualStyleBackColor = false;
            this.btnFolderAdd.Click += new EventHandler(this.btnFolderAdd_Click);
            // 
            // btnFileDelete
            // 
            this.btnFileDelete.BackColor = Color.Transparent;
            this.btnFileDelete.Image = Resources.imgSuppr16;
            this.btnFileDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFileDelete.Location = new Point(382, 12);
            this.btnFileDelete.Name = "btnFileDelete";
            this.btnFileDelete.Size = new Size(211, 23);
            this.btnFileDelete.TabIndex = 4;
            this.btnFileDelete.Text = "Supprimer des fichiers ou des dossiers";
            this.btnFileDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnFileDelete.UseVisualStyleBackColor = false;
            this.btnFileDelete.Click += new EventHandler(this.btnFileDelete_Click);
            // 
            // btnFileAdd
            // 
            this.btnFileAdd.BackColor = Color.Transparent;
            this.btnFileAdd.Image = ((Image)(resources.GetObject("btnFileAdd.Image")));
            this.btnFileAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFileAdd.Location = new Point(12, 12);
            this.btnFileAdd.Name = "btnFileAdd";
            this.btnFileAdd.Size = new Size(123, 23);
            this.btnFileAdd.TabIndex = 3;
            this.btnFileAdd.Text = "Ajouter des fichiers";
            this.btnFileAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnFileAdd.UseVisualStyleBackColor = false;
            this.btnFileAdd.Click += new EventHandler(this.btnFileAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = Resources.imgCancel22;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(494, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(99, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = Resources.imgOK22;
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(366, 248);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(122, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Enregistrer";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FilesFoldersMgrBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(605, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFolderAdd);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtBxIgnoredItemsFilePath);
            this.Controls.Add(this.btnFileDelete);
            this.Controls.Add(this.btnFileAdd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.listBxFiles);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new Size(300, 200);
            this.Name = "FilesFoldersMgrBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Liste des fichiers et dossiers ignorés";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
