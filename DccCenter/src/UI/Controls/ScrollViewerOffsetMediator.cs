using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Lets an animation scroll a ScrollViewer: ScrollableHeightMultiplier (0 to 1) is turned into
    /// a vertical offset of the ScrollViewer, 0 being the top and 1 the bottom.
    /// </summary>
    public class ScrollViewerOffsetMediator : FrameworkElement
    {
        /// <summary>
        /// This property uses the same callback, so setting the viewer after the multiplier applies
        /// the current multiplier at once.
        /// </summary>
        public static readonly DependencyProperty ScrollViewerProperty =
            DependencyProperty.Register("ScrollViewer", typeof(ScrollViewer), typeof(ScrollViewerOffsetMediator),
                new PropertyMetadata(null, OnScrollableHeightMultiplierChanged));

        public static readonly DependencyProperty ScrollableHeightMultiplierProperty =
            DependencyProperty.Register("ScrollableHeightMultiplier", typeof(double), typeof(ScrollViewerOffsetMediator),
                new PropertyMetadata(0.0, OnScrollableHeightMultiplierChanged));

        public ScrollViewer ScrollViewer
        {
            get { return (ScrollViewer)GetValue(ScrollViewerProperty); }
            set { SetValue(ScrollViewerProperty, value); }
        }

        public double ScrollableHeightMultiplier
        {
            get { return (double)GetValue(ScrollableHeightMultiplierProperty); }
            set { SetValue(ScrollableHeightMultiplierProperty, value); }
        }

        private static void OnScrollableHeightMultiplierChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScrollViewerOffsetMediator mediator = (ScrollViewerOffsetMediator)d;
            // Changes made before a viewer is set are dropped; the offset is worked out again when
            // the viewer arrives. Multiplier 0.5 with ScrollableHeight 800 gives offset 400.
            if (mediator.ScrollViewer != null)
                mediator.ScrollViewer.ScrollToVerticalOffset(mediator.ScrollableHeightMultiplier * mediator.ScrollViewer.ScrollableHeight);
        }
    }
}
