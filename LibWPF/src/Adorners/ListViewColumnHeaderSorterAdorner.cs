using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace LibWPF.Adorners
{
    /// <summary>
    /// Draws the sort direction arrow at the right end of a ListView column header.
    /// </summary>
    public class ListViewColumnHeaderSorterAdorner : Adorner
    {
        private static readonly Geometry _geometryAscending = Geometry.Parse("M 0 4 L 3.5 0 L 7 4 Z");
        private static readonly Geometry _geometryDescending = Geometry.Parse("M 0 0 L 3.5 4 L 7 0 Z");
        private readonly Brush _brushArrow;

        public ListViewColumnHeaderSorterAdorner(UIElement element, ListSortDirection direction, Brush brushArrow)
            : base(element)
        {
            this.Direction = direction;
            this._brushArrow = brushArrow;
        }

        /// <summary>
        /// Sort direction shown by the arrow.
        /// </summary>
        public ListSortDirection Direction { get; private set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // No arrow on a header too narrow to hold it beside its text.
            Size size = this.AdornedElement.RenderSize;
            if (size.Width < 20)
                return;

            drawingContext.PushTransform(new TranslateTransform(size.Width - 15, (size.Height - 5) / 2));
            drawingContext.DrawGeometry(this._brushArrow, null,
                this.Direction == ListSortDirection.Ascending ? _geometryAscending : _geometryDescending);
            drawingContext.Pop();
        }
    }
}
