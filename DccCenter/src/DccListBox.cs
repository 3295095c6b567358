/*
 * Draws a list box itself, with a light grey fill behind every item and a vertical white-to-gold
 * gradient behind selected ones. Item text is always black and starts at the top-left corner of
 * the item's rectangle. WndProc catches message 0x0014 and paints the whole control grey itself
 * from the device context in its WParam. The background fill in the message handler and the one in
 * OnDrawItem use the same colour, so painted and unpainted areas match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DccCenter
{
    public class DccListBox : ListBox
    {
        public DccListBox()
        {
            // necessario per abilitare DrawItem
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Fills the full control area, from the origin at the current Width and Height, with the
        /// same grey used behind unselected items.
        /// </summary>
        private void DrawMyBackground(Graphics graphics)
        {
            // When either dimension is zero there is nothing to fill, so no rectangle is built.
            if (Width != 0 && Height != 0)
            {
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                graphics.FillRectangle(Brushes.WhiteSmoke, rect);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            e.DrawBackground();

            bool bSelected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);
            int iIndex = e.Index;
            // The index can be -1, for example in an empty list, so only real item positions are
            // drawn; the focus rectangle is drawn in either case.
            if (iIndex >= 0 && iIndex < Items.Count)
            {
                Brush brush;
                string sText = Items[iIndex].ToString();
                Graphics g = e.Graphics;

                // Background
                if (bSelected) brush = new LinearGradientBrush(e.Bounds, Color.White, Color.Gold, LinearGradientMode.Vertical);
                else brush = Brushes.WhiteSmoke;
                // Covers the default background drawn just above, so only the custom colours show.
                g.FillRectangle(brush, e.Bounds);

                // Text
                g.DrawString(sText, e.Font,
                    (bSelected ? new SolidBrush(Color.Black) : new SolidBrush(Color.Black)),
                    GetItemRectangle(iIndex).Location);

            }

            e.DrawFocusRectangle();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0014)
            {
                // The device context comes from the message's WParam, and the Graphics built on it
                // is disposed right after painting.
                Graphics g = Graphics.FromHdc(m.WParam);
                DrawMyBackground(g);
                g.Dispose();
                // Non chiama la  base.WndProc(ref m); cosi non ridisegna l'item e non viene
                // generato l'evento OnDrawItem (risolve flickering)
                return;
            }

            base.WndProc(ref m);
        }

    }
}
