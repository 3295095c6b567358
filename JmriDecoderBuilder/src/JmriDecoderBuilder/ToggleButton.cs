/*
 * A Windows Forms button with an on/off Pushed state that recolors itself: PushedColor with white
 * text when on, PushedNotColor with black text when off.
 */
using System.Windows.Forms;

namespace JmriDecoderBuilder
{
   public class ToggleButton : Button
   {
      private bool _pushed;

      public ToggleButton()
      {
         // This runs before the color properties are assigned, so they are still Color.Empty here.
         // Colors only take effect the next time Pushed is set.
         this.SetUiPushed(false);
      }

      private void SetUiPushed(bool value)
      {
         this._pushed = value;

         if (this._pushed) {
            this.BackColor = this.PushedColor;
            this.ForeColor = System.Drawing.Color.White;
         } else {
            this.BackColor = this.PushedNotColor;
            this.ForeColor = System.Drawing.Color.Black;
         }
      }


      public bool Pushed
      {
         get
         {
            return this._pushed;
         }
         set
         {
            this.SetUiPushed(value);
         }
      }

      public System.Drawing.Color PushedColor { get; set; }
      public System.Drawing.Color PushedNotColor { get; set; }
   }
}
