using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DccCenter.Tools
{
    /// <summary>
    /// Helper pour les animations d'un Slide
    /// </summary>
    public class SlideAnimationHelper
    {
        private readonly UIElement _elementAnimated;
        Storyboard _animShow, _animHide;
        private bool _isShow;


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="element">Element animé</param>
        /// <param name="animShow">Animation utilisé pour afficher l'élement</param>
        /// <param name="animHide">Animation utilisé pour cacher l'élément</param>
        public SlideAnimationHelper(UIElement element, Storyboard animShow, Storyboard animHide)
        {
            _elementAnimated = element;
            _elementAnimated.Visibility = Visibility.Collapsed;
            _animShow = animShow;
            _animHide = animHide;
            _isShow = false;
            _animHide.Completed += AnimHide_Completed;
        }


        /// <summary>
        /// Event de fin d'anumation de animHide
        /// </summary>
        private void AnimHide_Completed(object sender, EventArgs e)
        {
            // Cashement de l'élément
            _elementAnimated.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Initialise l'animation selon la position de l'élément
        /// </summary>
        /// <param name="hiddenOffsetValue">Position en offset de l'élément</param>
        private void InitializeAnimation(double hiddenOffsetValue)
        {
            ((_animShow.Children[0] as DoubleAnimationUsingKeyFrames).KeyFrames[0] as EasingDoubleKeyFrame).Value = hiddenOffsetValue;
            ((_animHide.Children[0] as DoubleAnimationUsingKeyFrames).KeyFrames[1] as EasingDoubleKeyFrame).Value = hiddenOffsetValue;
            // Made visible before the show animation begins, so the slide can be seen from its
            // first frame.
            _elementAnimated.Visibility = Visibility.Visible;
        }


        /// <summary>
        /// Démarre l'animation d'affichage de l'élément
        /// </summary>
        /// <param name="hiddenOffsetValue">Position en offset de l'élément</param>
        public void BeginAnimationShow(double hiddenOffsetValue)
        {
            InitializeAnimation(hiddenOffsetValue);
            _animShow.Begin();
            _isShow = true;
        }


        /// <summary>
        /// Démarre l'animation de cachement de l'élément
        /// </summary>
        public void BeginAnimationHide()
        {
            if (_isShow)
            {
                _animHide.Begin();
                _isShow = false;
            }
        }
    }
}
