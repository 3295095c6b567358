/*
 * Extends PictureBox to show an image chosen by file name from a settable folder. When ReadOnly is
 * cleared, a click opens OpenImageDialog and passes the chosen name to LoadImage, which outside
 * callers also use. LoadImage stores the name that ImageSelected returns and builds the full path
 * from the folder at call time. If the file is not found, it shows a failure image with a tooltip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace LibDccUI
{
    public class PictureBoxLocoFile : PictureBox
    {
        #region Attributes

        private string _strSelectedImgFileName;
        private string _strLocoFileImageFolder;
        private bool _bReadOnly;
        private ToolTip _toolTip;

        #endregion

        #region Constructor

        public PictureBoxLocoFile()
            : base()
        {
            _strSelectedImgFileName = "";
            _strLocoFileImageFolder = "";
            // Starts read-only, so clicks open no dialog until ReadOnly is set to false.
            _bReadOnly = true;
            _toolTip = new ToolTip();
        }

        #endregion

        #region Override methods

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Quality settings go on the Graphics object before base painting, so the stretched or
            // zoomed image is drawn with them.
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            base.OnPaint(pe);
        }

        protected override void OnClick(EventArgs e)
        {
            // The base call comes first, so Click subscribers are notified even when the box is
            // read-only.
            base.OnClick(e);

            if (_bReadOnly)
                return;

            OpenImageDialog oImgDlg = new OpenImageDialog(_strLocoFileImageFolder);
            if (oImgDlg.ShowDialog() == DialogResult.OK)
            {
                // The dialog reports NO_IMAGE_CODE when the user picks no image; this
                // clears the selection instead of storing it as a file name.
                if (oImgDlg.SelectedImagePath == OpenImageDialog.NO_IMAGE_CODE)
                    _strSelectedImgFileName = null;
                else
                    _strSelectedImgFileName = Path.GetFileName(oImgDlg.SelectedImagePath);

                // A no-image choice passes null here, so the picture is cleared and ImageSelected
                // ends as an empty string rather than null.
                LoadImage(_strSelectedImgFileName);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// This property is write-only and is read only inside LoadImage, so it must be set before
        /// an image is loaded.
        /// </summary>
        public string LocoFileImageMainFolder
        {
            set { _strLocoFileImageFolder = value; }
        }

        public bool ReadOnly
        {
            get { return _bReadOnly; }
            set { _bReadOnly = value; }
        }

        public string ImageSelected
        {
            get { return _strSelectedImgFileName; }
        }

        #endregion

        #region Public methods

        public void LoadImage(string imgPath)
        {
            if (string.IsNullOrEmpty(imgPath))
            {
                _strSelectedImgFileName = "";
                Image = null;
                return;
            }

            // Only the name as given is stored. For example, a folder "imgs" and the name "a.png"
            // give the path "imgs\a.png" on Windows, while ImageSelected still returns "a.png".
            _strSelectedImgFileName = imgPath;
            // Relative names are joined to the folder with the directory separator; an empty folder
            // yields a rooted path.
            string strImgFullPath = _strLocoFileImageFolder + Path.DirectorySeparatorChar + _strSelectedImgFileName;

            // Charger l'image
            if (System.IO.File.Exists(strImgFullPath))
            {
                Image = Image.FromFile(strImgFullPath);
                _toolTip.SetToolTip(this, imgPath);
            }
            else
            {
                // The stored name is kept when the file is not found, so ImageSelected still
                // reports it.
                Image = Properties.Resources.imgFailLoading;
                _toolTip.SetToolTip(this, Properties.Resources.toolTipFailLoadImg + imgPath);
            }
        }

        #endregion
    }
}
