/*
 * Shows the images found in a folder as clickable thumbnails and returns the user's choice. The
 * constructor scans the folder and adds one thumbnail button per image, then a final "no image"
 * button. Each button's Tag holds what a click returns: the file name, NO_IMAGE_CODE, or null for
 * a file that failed to load. Importing copies the chosen files into the same folder, scaled to a
 * fixed height and renamed if the name is taken, and adds them to the panel. Closing the form
 * unhooks the buttons' handlers and disposes their images.
 */
using ElviMex.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace LibDccUI
{
    public partial class OpenImageDialog : Form
    {
        /// <summary>
        /// Tag of the last button in the panel; SelectedImagePath returns it when the user picks no
        /// image.
        /// </summary>
        public const String NO_IMAGE_CODE = "NoImage";
        /// <summary>
        /// Height in pixels that imported images are scaled to before being saved into the folder.
        /// </summary>
        public const Int32 IMG_HEIGHT_IMPORT_RESIZE = 200;
        /// <summary>
        /// Only the height, 100, is used to scale thumbnails; the width of each scaled image
        /// follows from its aspect ratio.
        /// </summary>
        public readonly Size IMG_SIZE_THUMBNAIL = new Size(200, 100);

        #region Attributs
        /// <summary>
        /// Empty until a button is clicked; null if the last click was on a thumbnail whose file
        /// failed to load.
        /// </summary>
        private String _strSelectedImg;
        private String _strImageFolder;
        #endregion Attributs

        #region Initialisation
        /****************************************************************/

        public OpenImageDialog(String strDccFileImageFolder)
        {
            InitializeComponent();

            BackgroundImage = LibDccUI.Properties.Resources.BackgroundMain;
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnForm(this);

            // Must run before LoadImageFromFolder, so that errors raised while loading stay
            // visible.
            ClearErrorMessage();

            _strSelectedImg = "";
            _strImageFolder = strDccFileImageFolder;
            // Relies on _strImageFolder being set on the line above; a null or empty folder leaves
            // only the "no image" button.
            LoadImageFromFolder();
        }

        /****************************************************************/

        #endregion Initialisation

        #region Gestion des erreurs applicatives
        /****************************************************************/
        private void DispErrorMessage(String errMsg)
        {
            lblErrorMsg.Text = errMsg;
            lblErrorMsg.Visible = true;
        }

        private void ClearErrorMessage()
        {
            lblErrorMsg.Visible = false;
        }

        /****************************************************************/
        #endregion Gestion des erreurs applicatives

        #region Gestion des images
        /****************************************************************/
        private Button CreateNewButton()
        {
            Button b = new Button();
            b.Size = new Size(IMG_SIZE_THUMBNAIL.Width, IMG_SIZE_THUMBNAIL.Height);
            b.FlatStyle = FlatStyle.Popup;
            b.BackColor = Color.Transparent;
            b.ImageAlign = ContentAlignment.MiddleCenter;

            b.BackColor = Color.Gainsboro;

            b.Click += new EventHandler(btnImg_Click);
            b.MouseEnter += new EventHandler(btnImg_MouseEnter); 
            return b;
        }

        private void AddNewImageInLayout(String strFilePath)
        {
            Image img;
            String imgName;
            try
            {
                // The pixels are copied into a new Bitmap and the loaded image is disposed at
                // once, so the file is not kept locked by GDI+ while the dialog is open.
                using (Image imgFile = Image.FromFile(strFilePath))
                {
                    img = new Bitmap(imgFile);
                }
                imgName = Path.GetFileName(strFilePath);
            }
            catch (Exception ex)
            {
                DispErrorMessage(String.Format(Properties.Resources.errOpenImageDlgLoadingImgImpossible, ex.Message));
                // A null Tag marks the button as invalid: clicking it does not close the dialog,
                // and hovering shows "Image non valide".
                img = Properties.Resources.imgFailLoading;
                imgName = null;
            }

            Button b = CreateNewButton();
            b.Tag = imgName;

            // For example, a 400x300 image becomes 133x100, because 100*400/300 is truncated to
            // 133; the unscaled copy is then disposed.
            if (img.Height != IMG_SIZE_THUMBNAIL.Height)
            {
                Image imgOriginal = img;
                img = ResizeImage(imgOriginal, IMG_SIZE_THUMBNAIL.Height);
                imgOriginal.Dispose();
            }
            b.Image = img;

            flowLayoutPanImages.Controls.Add(b);
        }

        private void LoadImageFromFolder()
        {
            if (String.IsNullOrEmpty(_strImageFolder))
            {
                return;
            }

            if (!Directory.Exists(_strImageFolder))
            {
                DispErrorMessage(String.Format(Properties.Resources.errOpenImageDlgFolderNotFound, _strImageFolder));
                return;
            }

            String[] extensions = new String[] { "*.bmp", "*.png", "*.jpg", "*.gif" };
            String[] files;
            List<String> listImgPath = new List<String>();
            foreach (String extension in extensions)
            {
                // Searches subfolders too, but the Tag keeps only the file name, so files in
                // subfolders appear under their bare name.
                files = Directory.GetFiles(_strImageFolder, extension, SearchOption.AllDirectories);
                if (files != null)
                {
                    listImgPath.AddRange(files);
                }
            }

            //Ajouter toutes les images qui viennent d'être trouvées
            foreach (String strFilePath in listImgPath)
            {
                AddNewImageInLayout(strFilePath);
            }

            //Ajouter le bouton "Aucune Image"
            Button b = CreateNewButton();
            // Added after every thumbnail, so it is always the last button in the panel.
            b.Tag = NO_IMAGE_CODE;
            b.Text = "Aucune\nimage";
            b.Font = label3.Font;
            flowLayoutPanImages.Controls.Add(b);
        }

        private void ImportNewImage(String strFile)
        {
            try
            {
                Bitmap bmp = new Bitmap(strFile);
                Image resizedImg = ResizeImage(bmp, IMG_HEIGHT_IMPORT_RESIZE);

                // If photo.png already exists in the folder, the loop tries photo_002.png, then
                // photo_003.png, and so on until a name is free.
                String strTargetFilePath = _strImageFolder + Path.DirectorySeparatorChar + Path.GetFileName(strFile);
                Int32 nFileIndex = 2; //Si une image existe déjà sous le nom de l'imge que l'on veut ajouter, incrémenter le nom du nouveau fichier
                while (File.Exists(strTargetFilePath))
                {
                    strTargetFilePath = _strImageFolder + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(strFile) + String.Format("_{0:000}", nFileIndex) + Path.GetExtension(strFile);
                    ++nFileIndex;
                }
                resizedImg.Save(strTargetFilePath);
                // Reloads the saved copy, so the new thumbnail is built the same way as those
                // found when the folder was scanned.
                AddNewImageInLayout(strTargetFilePath);
            }
            catch (Exception e)
            {
                // Any failure, whether the file cannot be read or cannot be written, is reported
                // by file name; the caller's loop goes on with the remaining files.
                DispErrorMessage(String.Format(Properties.Resources.errOpenImageDlgImportImgImpossible, Path.GetFileName(strFile)));
            }
        }

        private Image ResizeImage(Image img, Int32 height)
        {
            // Integer arithmetic with the multiplication first; for example, a 1600x1200 image
            // scaled to height 200 gets width 200*1600/1200 = 266.
            Int32 resizedWidth = height * img.Size.Width / img.Size.Height;
            Bitmap b = new Bitmap(resizedWidth, height);
            Graphics g = Graphics.FromImage(b);

            g.InterpolationMode = InterpolationMode.High;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawImage(img, new Rectangle(0, 0, resizedWidth, height));
            return b;
        }

        /****************************************************************/
        #endregion Gestion des images

        #region Gestion d'évènements
        /****************************************************************/
        private void btnImg_Click(object sender, EventArgs e)
        {
            // The Tag is a file name, NO_IMAGE_CODE or null; a null is still stored before
            // returning, so SelectedImagePath can then be null.
            _strSelectedImg = (String)(sender as Control).Tag;
            if (_strSelectedImg == null)
            {
                return; //Ne pas fermer lorsque l'utilisateur clic sur l'image de remplacement
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnImg_MouseEnter(object sender, EventArgs e)
        {
            String strImageName = (String)(sender as Control).Tag;
            if (strImageName == null)
            {
                lblImageName.Text = "Image non valide";
                return;
            }
            lblImageName.Text = strImageName;
        }

        private void OpenImageDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Casts every panel control to Button; this works because the panel holds only buttons
            // from CreateNewButton.
            foreach (Button b in flowLayoutPanImages.Controls)
            {
                b.Click -= new EventHandler(btnImg_Click);
                b.MouseEnter -= new EventHandler(btnImg_MouseEnter);
                if (b.Image != null)
                {
                    b.Image.Dispose();
                }
            }
        }

/****************************************************************/
#endregion Gestion d'évènements
        private void btnImportImage_Click(object sender, EventArgs e)
        {
            // Only OK starts an import; if the file dialog is cancelled, any earlier error message
            // stays on screen.
            DialogResult res = openFileDlg.ShowDialog();
            switch (res)
            {
                case DialogResult.OK:
                    ClearErrorMessage();
                    foreach (String strFile in openFileDlg.FileNames)
                    {
                        ImportNewImage(strFile);
                    }
                    break;
            }
        }

        #region Accesseurs
        /****************************************************************/
        public String SelectedImagePath
        {
            // Returns the file name alone, not a full path, or NO_IMAGE_CODE, or "" if no image
            // was clicked.
            get { return _strSelectedImg; }
        }
        /****************************************************************/
        #endregion Accesseurs
    }
}
