using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Contrôle de gestion d'une boucle d'animation d'images.
    /// </summary>
    public partial class PileImageAnimator : UserControl
    {
        /// <summary>
        /// URIs are played in list order.
        /// </summary>
        private List<Uri> _listImageUri;
        private int _currentIndex;
        /// <summary>
        /// When false, image01 receives the next frame. The flag flips after every frame.
        /// </summary>
        private bool _alternateFlag;
        private Storyboard _animImage01;
        private Storyboard _animImage02;

        /// <summary>
        /// Evénement lié à la fin de l'animation en cours.
        /// </summary>
        public event EventHandler LastAnimationCompleted;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PileImageAnimator"/>.
        /// </summary>
        public PileImageAnimator()
        {
            InitializeComponent();

            _listImageUri = new List<Uri>();
            _animImage01 = FindResource("animImage01") as Storyboard;
            _animImage02 = FindResource("animImage02") as Storyboard;
            // Both fade-ins share one handler, so the end of each fade starts the next frame.
            _animImage01.Completed += AnimImage_Completed;
            _animImage02.Completed += AnimImage_Completed;
        }

        // Si l'index en cours n'a pas atteint le nombre total d'images constituant l'animation,
        // on débute l'animation suivante, sinon, on break la boucle.
        private void AnimImage_Completed(object sender, EventArgs e)
        {
            // _currentIndex has already been advanced, so it equals the number of frames shown.
            // LastAnimationCompleted is raised once, after the last frame has faded in.
            if (_currentIndex < _listImageUri.Count)
            {
                StartNextAnimation(_currentIndex);
                return;
            }
            // lancement de l'événement de fin d'animation
            LastAnimationCompleted?.Invoke(this, EventArgs.Empty);
        }

        private void AnimateNextImage()
        {
            if (!_alternateFlag)
            {
                _animImage01.Begin();
                return;
            }
            _animImage02.Begin();
        }

        // On affecte la source de l'image courante à l'instance d'image alternée présente derrière
        private void StartNextAnimation(int currentIndex)
        {
            // The new frame fades in from 0 on the image whose turn it is and is raised to ZIndex
            // 1. The other image stays underneath, still showing the previous frame during the
            // fade.
            if (!_alternateFlag)
            {
                image01.Source = new BitmapImage(_listImageUri[currentIndex]);
                AnimateNextImage();
                Panel.SetZIndex(image01, 1);
                Panel.SetZIndex(image02, 0);
            }
            else
            {
                image02.Source = new BitmapImage(_listImageUri[currentIndex]);
                AnimateNextImage();
                Panel.SetZIndex(image01, 0);
                Panel.SetZIndex(image02, 1);
            }

            _alternateFlag = !_alternateFlag;
            _currentIndex++;
        }

        /// <summary>
        /// Démarre l'animation.
        /// </summary>
        public void StartAnimation()
        {
            // Requires BuildImagesList to have produced at least one URI.
            _alternateFlag = false;
            _currentIndex = 0;
            StartNextAnimation(_currentIndex);
        }

        /// <summary>
        /// Méthode permettant de charger les différents "URI" constitutifs de l'animation
        /// exemple d'utilisation : BuildImagesList("Images/Train/", "img_train", "png", 1, 12);
        /// </summary>
        /// <param name="uriBase">emplacement des images.</param>
        /// <param name="nameBase">nom des images.</param>
        /// <param name="ext">type des images à charger.</param>
        /// <param name="first">première image.</param>
        /// <param name="last">dernière image.</param>
        public void BuildImagesList(string uriBase, string nameBase, string ext, int first, int last)
        {
            _listImageUri.Clear();

            for (int i = first; i <= last; i++)
            {
                // Example: ("Images/Train", "img_train", "png", 1, 12) gives
                // "/DccCenter;component/Images/Train/img_train-01.png" through "-12.png". "00"
                // pads 7 to "07", and 123 stays "123". If first > last, the list is left empty.
                string uriFull = $"/DccCenter;component/{uriBase}/{nameBase}-{i.ToString("00")}.{ext}";
                _listImageUri.Add(new Uri(uriFull, UriKind.Relative));
            }
        }
    }
}
