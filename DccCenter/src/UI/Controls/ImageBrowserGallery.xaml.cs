/*
 * Fills a wrap panel with thumbnails of the image files under ImagesFolder, loading them on a
 * background thread that hands each control to the UI thread. After the files come two extra
 * entries: one reports no image, and the other imports more files through a file dialog. Clicking
 * a thumbnail raises ImageClicked with the file name, the no-image entry raises it with null, and
 * imported files are copied into ImagesFolder and appended. InitImagesList stops any running load
 * and clears the panel before starting over, and closing the main window stops the load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Logique d'interaction pour ImageBrowserGallery.xaml
    /// </summary>
    public partial class ImageBrowserGallery : UserControl
    {
        /// <summary>
        /// Background loader that scans ImagesFolder; only one is tracked, and InitImagesList
        /// stops the previous one before replacing it.
        /// </summary>
        private Thread _threadLoadImageFromFolder;
        /// <summary>
        /// Set on the UI thread and polled by the loader before each file; volatile so the loader
        /// sees the write.
        /// </summary>
        private volatile bool _stopThread;
        private ImageBrowserControl _btnExtraNoImage;
        private ImageBrowserControl _btnExtraImportImage;
        private Microsoft.Win32.OpenFileDialog _openFileDlg;

        //=======================================================
        //                   CONSTRUCTEUR
        //=======================================================
        public ImageBrowserGallery()
        {
            InitializeComponent();
            _openFileDlg = new Microsoft.Win32.OpenFileDialog();
            _openFileDlg.Title = App.Tr("dlgOpenImageFolderTitle");
            _openFileDlg.Filter = "Tous les fichiers| *.*";
            _openFileDlg.Multiselect = true;

            // Closing is hooked only if a main window exists when the control is built.
            if (Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.Closing += MainWindow_Closing;
            }
        }
        //=======================================================
        //                     OUTILS GERANT LES CONTROLES EVENEMENTS
        //=======================================================
        private void ImportNewImage(string strFile)
        {
            try
            {
                // A copy keeps the source name when that name is free; otherwise a three-digit
                // suffix counting up from 002 is added, so photo.png becomes photo_002.png, or
                // photo_003.png if that exists too.
                string sCopiedFile = System.IO.Path.Combine(ImagesFolder, Path.GetFileName(strFile));
                int iFileCounter = 2;
                while (File.Exists(sCopiedFile))
                {
                    sCopiedFile = System.IO.Path.Combine(ImagesFolder, Path.GetFileNameWithoutExtension(strFile) + string.Format("_{0:000}", iFileCounter) + Path.GetExtension(strFile));
                    iFileCounter++;
                }

                File.Copy(strFile, sCopiedFile);
                // The new thumbnail is appended at the end of the panel, after the extra entries.
                AddNewImageInGallery(sCopiedFile);
            }
            catch (Exception)
            {
                // Any failure while copying or adding is reported by a popup naming the file;
                // MainUiUsed must be set for this to work.
                MainUiUsed.DisplayPopupMessage(PopupMessageType.Error, string.Format(App.Tr("errOpenImageDlgImportImgImpossible"), Path.GetFileName(strFile)));
            }
        }

        //=======================================================
        //                     EVENEMENTS
        //=======================================================
        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            StopImageLoading();
        }

        private void StopImageLoading()
        {
            if (_threadLoadImageFromFolder != null)
            {
                // The loader adds each control through a synchronous Dispatcher.Invoke, so it can
                // stall while this UI-thread call waits in Join; the 500 ms limit bounds the wait,
                // and Abort ends the thread if it has not finished.
                _stopThread = true;
                if (!_threadLoadImageFromFolder.Join(500))
                    _threadLoadImageFromFolder.Abort();
            }
        }

        //=======================================================
        //                     OUTILS TRAVAIL PATH et FICHIERS
        //=======================================================
        private void LoadImageFromFolderThread()
        {
            // Each pattern is searched recursively; a pattern whose search fails for access or I/O
            // reasons is skipped, and the remaining patterns still run.
            string[] strFilters = new string[] { "*.bmp", "*.png", "*.jpg", "*.gif" };

            string[] strFoundFiles;
            List<string> l = new List<string>();
            foreach (string sFilter in strFilters)
            {
                try
                {
                    strFoundFiles = System.IO.Directory.GetFiles(ImagesFolder, sFilter, System.IO.SearchOption.AllDirectories);
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }
                catch (IOException)
                {
                    continue;
                }
                if (strFoundFiles != null)
                    l.AddRange(strFoundFiles);
            }

            // Stopping here returns before the extra entries are added.
            foreach (string strFile in l)
            {
                if (_stopThread)
                    return;

                AddNewImageInGallery(strFile);
            }

            AddExtraButtonsInGallery();
        }

        private void ClearAllImages()
        {
            // Handlers are removed before clearing, so dropped controls, the extra entries
            // included, no longer call back.
            foreach (UIElement element in wrapPanel.Children)
            {
                if (element is ImageBrowserControl)
                    (element as ImageBrowserControl).ImageClicked -= ImgCtrl_ImageClicked;
            }

            wrapPanel.Children.Clear();
        }


        private void AddNewImageInGallery(string strFile)
        {
            // Invoke blocks the loader until the control has been created on the UI thread, where
            // WPF elements must be made.
            Application.Current.Dispatcher.Invoke(() =>
            {
                ImageBrowserControl imgCtrl = new ImageBrowserControl(strFile);
                imgCtrl.ImageClicked += ImgCtrl_ImageClicked;
                wrapPanel.Children.Add(imgCtrl);
            });
        }

        private void AddExtraButtonsInGallery()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                BitmapImage imgNoImg = new BitmapImage(new Uri(@"/DccCenter;component/Resources/Images/Icons/imgLocoFile.png", UriKind.Relative));
                BitmapImage imgMoreImages = new BitmapImage(new Uri(@"/DccCenter;component/Resources/Images/Icons/btnAddNewPhoto.png", UriKind.Relative));

                _btnExtraNoImage = new ImageBrowserControl(imgNoImg, App.Tr("noImage"));
                _btnExtraNoImage.ImageClicked += ImgCtrl_ImageClicked;
                wrapPanel.Children.Add(_btnExtraNoImage);

                _btnExtraImportImage = new ImageBrowserControl(imgMoreImages, App.Tr("importMoreImage"));
                _btnExtraImportImage.ImageClicked += ImgCtrl_ImageClicked;
                wrapPanel.Children.Add(_btnExtraImportImage);
            });
        }

        private void ImgCtrl_ImageClicked(object sender, string imgFilePath)
        {
            // The extra entries are matched by reference, so they must be the instances stored by
            // AddExtraButtonsInGallery.
            if (sender == _btnExtraNoImage)
            {
                ImageClicked?.Invoke(this, null);
            }
            else if (sender == _btnExtraImportImage)
            {
                bool? result = _openFileDlg.ShowDialog();
                if (result == true)
                {
                    foreach (string imageFile in _openFileDlg.FileNames)
                    {
                        ImportNewImage(imageFile);
                    }
                }
            }
            else
            {
                // Only the file name is passed on, without its folder, even for files found in
                // subfolders.
                string strFileName = Path.GetFileName(imgFilePath);
                ImageClicked?.Invoke(this, strFileName);
            }
        }

        //========================================
        //                 METHODE PUBLIQUE
        //========================================
        public void InitImagesList()
        {
            // The old loader is stopped before the panel is cleared, so it does not add into the
            // fresh list.
            scrollViewer.ScrollToTop();
            StopImageLoading();
            ClearAllImages();

            // An empty folder setting leaves the gallery empty, without the extra entries.
            if (string.IsNullOrEmpty(ImagesFolder))
                return;

            if (!System.IO.Directory.Exists(ImagesFolder))
            {
                MainUiUsed.DisplayPopupMessage(PopupMessageType.Error, App.Tr("errOpenImageFolderNotFound"));
                return;
            }

            _stopThread = false;
            _threadLoadImageFromFolder = new Thread(LoadImageFromFolderThread);
            _threadLoadImageFromFolder.Name = "Load Images in ImageBrowserGallery";
            _threadLoadImageFromFolder.Start();
        }
        //========================================
        //                 PROPERTY
        //========================================
        public IMainUI MainUiUsed { get; set; }

        public string ImagesFolder { get; set; }

        //=======================================================
        //                   EVENEMENT
        //=======================================================       
        public event EventHandler<string> ImageClicked;
    }
}
