/*
 * Implements a Windows Forms button that paints a vertical three-stop translucent gradient over
 * the standard button face, picking one of four skins from a skins pack: normal, latched
 * ("pushed"), mouse-over and mouse-down. The mouse overrides and the Pushed setter change which
 * skin object m_skinCurrent points at, and OnPaint draws only from m_skinCurrent. Designer-visible
 * properties read and write fields of one skin in the pack, but only the normal-appearance ones
 * also update the current skin and request a repaint. While DisableOnPushed is set, Pushed and the
 * hiding Enabled property together keep a latched button disabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElviMex.MyControls
{
    public class ButtonCylinder : Button
    {
        /// <summary>
        /// Holds the skins that the designer properties edit; m_skinCurrent points at whichever one
        /// is drawn, and IsNormalSkinShown compares that reference against the pack's skins.
        /// </summary>
        private ButtonCylinderSkinsPack m_skinsPackage;
        /// <summary>
        /// The only skin OnPaint reads, so changing this field without a repaint changes nothing on
        /// screen.
        /// </summary>
        private ButtonCylinderSkin m_skinCurrent;

        /// <summary>
        /// Lets OnMouseUp return to the hover skin when the press is released while the pointer is
        /// still inside the control.
        /// </summary>
        private bool m_bIsMouseOver;
        /// <summary>
        /// The latched state behind Pushed; whenever a resting skin is chosen, it decides between
        /// SkinNormalPushed and SkinNormal.
        /// </summary>
        private bool m_bIsPushded;
        /// <summary>
        /// When true, latching disables the button, and the Enabled setter refuses to re-enable it
        /// until Pushed goes false.
        /// </summary>
        private bool m_bIsBtnDisableOnPushed;

        public ButtonCylinder()
        {
            this.m_skinsPackage = new ButtonCylinderSkinsPack(
                new ButtonCylinderSkin(Color.Black, Color.Gray, Color.White, Color.Black, 25),
                new ButtonCylinderSkin(Color.Black, Color.DarkGray, Color.White, Color.Gray, 50),
                new ButtonCylinderSkin(Color.DarkGray, Color.Gainsboro, Color.White, Color.Gray, 25));
            
            // The current skin starts as a clone, not as the pack's SkinNormal object, so it
            // matches neither the hover nor the mouse-down reference, and the normal-appearance
            // setters write both to the pack and to this copy.
            this.m_skinCurrent = this.m_skinsPackage.SkinNormal.Clone();
            
            this.FlatStyle = FlatStyle.Popup; 
            // This goes through the hiding ForeColor property, so black is stored in the normal
            // skin as well as on the base control.
            this.ForeColor = Color.Black;

            this.m_bIsMouseOver = false;
            this.m_bIsPushded = false;
            this.m_bIsBtnDisableOnPushed = true;
        }

        #region publics functions

        public void SetSkins(ButtonCylinderSkinsPack skinsPack)
        {
            // The pack is stored as a clone, while the current skin is taken from skinsPack by
            // latched state alone, ignoring hover; no Invalidate is called, so the new look waits
            // for the next repaint.
            this.m_skinsPackage = skinsPack.Clone();
            if (!this.m_bIsPushded)
                this.m_skinCurrent = skinsPack.SkinNormal;
            else
                this.m_skinCurrent = skinsPack.SkinNormalPushed;
        }

        /// <summary>
        /// Replaces the pack's normal skin and makes it current whatever the latched or hover
        /// state, then repaints; current and normal are then the same object, so later
        /// normal-appearance setters reach it through both paths.
        /// </summary>
        public void SetAndApplySkinNormal(ButtonCylinderSkin skinNormal)
        {
            this.m_skinsPackage.SkinNormal = skinNormal;
            this.m_skinCurrent = skinNormal;
            this.Invalidate();
        }

        /// <summary>
        /// Returns the stored pack itself rather than a clone, and edits made through it request no
        /// repaint.
        /// </summary>
        public ButtonCylinderSkinsPack GetSkinsPackage()
        {
            return this.m_skinsPackage;
        }

        /// <summary>
        /// True when not latched and the current skin is neither the hover nor the mouse-down
        /// object. The comparison is by reference: after OnMouseEnter the current skin is the
        /// pack's SkinMouseOver object, so this returns false even if its colours equal the normal
        /// ones.
        /// </summary>
        private bool IsNormalSkinShown()
        {
            return !this.m_bIsPushded
                && !object.ReferenceEquals(this.m_skinCurrent, this.m_skinsPackage.SkinMouseOver)
                && !object.ReferenceEquals(this.m_skinCurrent, this.m_skinsPackage.SkinMouseDown);
        }


        #endregion


        #region Propriétés

        public bool Pushed
        {
            get { return this.m_bIsPushded; }
            set 
            {
                // The flag is set before Enabled is touched: when unlatching it is already false,
                // so the Enabled guard lets the button be re-enabled; in the reverse order,
                // Enabled = true would be refused.
                this.m_bIsPushded = value;
                // This is the hiding Enabled property below; latching with DisableOnPushed set
                // gives Enabled = false, which the guard always lets through.
                if (this.m_bIsBtnDisableOnPushed)
                    this.Enabled = !value;                
                // A resting skin is chosen even while the pointer is over the button; the hover
                // skin comes back only on the next mouse enter, or on a mouse up inside.
                if (this.m_bIsPushded)
                    this.m_skinCurrent = this.m_skinsPackage.SkinNormalPushed;
                else
                    this.m_skinCurrent = this.m_skinsPackage.SkinNormal;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hides Control.Enabled behind a guard: while latched with DisableOnPushed set, requests
        /// to enable are dropped silently, but disabling always passes. Because it uses new and not
        /// override, code that sets Enabled through a Button or Control reference skips the guard.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set 
            {
                if (this.m_bIsBtnDisableOnPushed && this.m_bIsPushded)
                {
                    if (value == true)
                        return;
                }
                base.Enabled = value; 
            }
        }

        /// <summary>
        /// Changing this leaves Enabled as it is; it takes effect on the next Pushed or Enabled
        /// assignment.
        /// </summary>
        public bool DisableOnPushed
        {
            get { return this.m_bIsBtnDisableOnPushed; }
            set { this.m_bIsBtnDisableOnPushed = value; }
        }

        #region Appearance normal

        /// <summary>
        /// Writes the normal skin's text colour and always applies it to the base control too, even
        /// while a hover, mouse-down or latched skin is shown; the next mouse event resets
        /// base.ForeColor from the current skin.
        /// </summary>
        [System.ComponentModel.Category("Normal appearance")]
        public new Color ForeColor
        {
            get { return this.m_skinsPackage.SkinNormal.ForeColor; }
            set 
            { 
                this.m_skinsPackage.SkinNormal.ForeColor = value;
                base.ForeColor = this.m_skinsPackage.SkinNormal.ForeColor;
            }
        }        

        /// <summary>
        /// The normal-appearance setters write to the pack, and also to the current skin when the
        /// normal appearance is the one on screen. Hover, mouse-down and latched skins are left as they are.
        /// </summary>
        [System.ComponentModel.Category("Normal appearance")]
        public Color ColorUp
        {
            get { return this.m_skinsPackage.SkinNormal.Color01; }
            set 
            {
                this.m_skinsPackage.SkinNormal.Color01 = value;
                if (this.IsNormalSkinShown())
                    this.m_skinCurrent.Color01 = value;
                this.Invalidate(); 
            }
        }

        [System.ComponentModel.Category("Normal appearance")]
        public Color ColorMiddle
        {
            get { return this.m_skinsPackage.SkinNormal.Color02; }
            set
            {
                this.m_skinsPackage.SkinNormal.Color02 = value;
                if (this.IsNormalSkinShown())
                    this.m_skinCurrent.Color02 = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("Normal appearance")]
        public Color ColorDown
        {
            get { return this.m_skinsPackage.SkinNormal.Color03; }
            set 
            {
                this.m_skinsPackage.SkinNormal.Color03 = value;
                if (this.IsNormalSkinShown())
                    this.m_skinCurrent.Color03 = value;
                this.Invalidate(); 
            }
        }

        /// <summary>
        /// Becomes the alpha of the top stop in OnPaint, where Color.FromArgb accepts only 0..255;
        /// 0 leaves the base button fully visible there, 255 covers it.
        /// </summary>
        [System.ComponentModel.Category("Normal appearance")]
        public int TransparentLvlUp
        {
            get { return this.m_skinsPackage.SkinNormal.TransLvl01; }
            set
            {
                this.m_skinsPackage.SkinNormal.TransLvl01 = value;
                if (this.IsNormalSkinShown())
                    this.m_skinCurrent.TransLvl01 = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("Normal appearance")]
        public int TransparentLvlMiddle
        {
            get { return this.m_skinsPackage.SkinNormal.TransLvl02; }
            set
            {
                this.m_skinsPackage.SkinNormal.TransLvl02 = value;
                if (this.IsNormalSkinShown())
                    this.m_skinCurrent.TransLvl02 = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("Normal appearance")]
        public int TransparentLvlDown
        {
            get { return this.m_skinsPackage.SkinNormal.TransLvl03; }
            set
            {
                this.m_skinsPackage.SkinNormal.TransLvl03 = value;
                if (this.IsNormalSkinShown())
                    this.m_skinCurrent.TransLvl03 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// A percentage: OnPaint divides it by 100 to place the middle stop, so it must stay within
        /// 0..100 to keep the stops in ascending order.
        /// </summary>
        [System.ComponentModel.Category("Normal appearance")]
        public int HeightRatio
        {
            get { return this.m_skinsPackage.SkinNormal.MiddleRatio; }
            set 
            {
                this.m_skinsPackage.SkinNormal.MiddleRatio = value;
                if (this.IsNormalSkinShown())
                    this.m_skinCurrent.MiddleRatio = value;
                this.Invalidate(); 
            }
        }

        #endregion

        #region Appearance button pushed

        /// <summary>
        /// The setters in this region change only SkinNormalPushed and request no repaint, so a
        /// change shows at the next repaint, and only while that skin is current.
        /// </summary>
        [System.ComponentModel.Category("Pushed appearance")]
        public Color PushedForeColor
        {
            get { return this.m_skinsPackage.SkinNormalPushed.ForeColor; }
            set { this.m_skinsPackage.SkinNormalPushed.ForeColor = value;}
        }

        [System.ComponentModel.Category("Pushed appearance")]
        public Color PushedColorUp
        {
            get { return this.m_skinsPackage.SkinNormalPushed.Color01; }
            set { this.m_skinsPackage.SkinNormalPushed.Color01 = value; }
        }

        [System.ComponentModel.Category("Pushed appearance")]
        public Color PushedColorMiddle
        {
            get { return this.m_skinsPackage.SkinNormalPushed.Color02; }
            set { this.m_skinsPackage.SkinNormalPushed.Color02 = value;}
        }

        [System.ComponentModel.Category("Pushed appearance")]
        public Color PushedColorDown
        {
            get { return this.m_skinsPackage.SkinNormalPushed.Color03; }
            set { this.m_skinsPackage.SkinNormalPushed.Color03 = value; }
        }

        [System.ComponentModel.Category("Pushed appearance")]
        public int PushedTransparentLvlUp
        {
            get { return this.m_skinsPackage.SkinNormalPushed.TransLvl01; }
            set { this.m_skinsPackage.SkinNormalPushed.TransLvl01 = value; }
        }

        [System.ComponentModel.Category("Pushed appearance")]
        public int PushedTransparentLvlMiddle
        {
            get { return this.m_skinsPackage.SkinNormalPushed.TransLvl02; }
            set { this.m_skinsPackage.SkinNormalPushed.TransLvl02 = value; }
        }

        [System.ComponentModel.Category("Pushed appearance")]
        public int PushedTransparentLvlDown
        {
            get { return this.m_skinsPackage.SkinNormalPushed.TransLvl03; }
            set { this.m_skinsPackage.SkinNormalPushed.TransLvl03 = value;}
        }

        [System.ComponentModel.Category("Pushed appearance")]
        public int PushedHeightRatio
        {
            get { return this.m_skinsPackage.SkinNormalPushed.MiddleRatio; }
            set { this.m_skinsPackage.SkinNormalPushed.MiddleRatio = value; }
        }

        #endregion

        #region Appearance mouse down

        /// <summary>
        /// The mouse-down skin is current only between OnMouseDown and OnMouseUp, so edits here
        /// show on the next press.
        /// </summary>
        [System.ComponentModel.Category("Mouse down appearance")]
        public Color MouseDownForeColor
        {
            get { return this.m_skinsPackage.SkinMouseDown.ForeColor; }
            set { this.m_skinsPackage.SkinMouseDown.ForeColor = value;}
        }

        [System.ComponentModel.Category("Mouse down appearance")]
        public Color MouseDownColorUp
        {
            get { return this.m_skinsPackage.SkinMouseDown.Color01; }
            set { this.m_skinsPackage.SkinMouseDown.Color01 = value; }
        }

        [System.ComponentModel.Category("Mouse down appearance")]
        public Color MouseDownColorMiddle
        {
            get { return this.m_skinsPackage.SkinMouseDown.Color02; }
            set { this.m_skinsPackage.SkinMouseDown.Color02 = value; }
        }

        [System.ComponentModel.Category("Mouse down appearance")]
        public Color MouseDownColorDown
        {
            get { return this.m_skinsPackage.SkinMouseDown.Color03; }
            set { this.m_skinsPackage.SkinMouseDown.Color03 = value; }
        }

        [System.ComponentModel.Category("Mouse down appearance")]
        public int MouseDownTransparentLvlUp
        {
            get { return this.m_skinsPackage.SkinMouseDown.TransLvl01; }
            set { this.m_skinsPackage.SkinMouseDown.TransLvl01 = value; }
        }

        [System.ComponentModel.Category("Mouse down appearance")]
        public int MouseDownTransparentLvlMiddle
        {
            get { return this.m_skinsPackage.SkinMouseDown.TransLvl02; }
            set { this.m_skinsPackage.SkinMouseDown.TransLvl02 = value; }
        }

        [System.ComponentModel.Category("Mouse down appearance")]
        public int MouseDownTransparentLvlDown
        {
            get { return this.m_skinsPackage.SkinMouseDown.TransLvl03; }
            set { this.m_skinsPackage.SkinMouseDown.TransLvl03 = value; }
        }

        [System.ComponentModel.Category("Mouse down appearance")]
        public int MouseDownHeightRatio
        {
            get { return this.m_skinsPackage.SkinMouseDown.MiddleRatio; }
            set { this.m_skinsPackage.SkinMouseDown.MiddleRatio = value; }
        }

        #endregion

        #region Appearance mouse over

        /// <summary>
        /// The hover skin is chosen by OnMouseEnter, and by OnMouseUp while the pointer is still
        /// inside.
        /// </summary>
        [System.ComponentModel.Category("Mouse over appearance")]
        public Color MouseOverForeColor
        {
            get { return this.m_skinsPackage.SkinMouseOver.ForeColor; }
            set { this.m_skinsPackage.SkinMouseOver.ForeColor = value;}
        }

        [System.ComponentModel.Category("Mouse over appearance")]
        public Color MouseOverColorUp
        {
            get { return this.m_skinsPackage.SkinMouseOver.Color01; }
            set { this.m_skinsPackage.SkinMouseOver.Color01 = value; }
        }

        [System.ComponentModel.Category("Mouse over appearance")]
        public Color MouseOverColorMiddle
        {
            get { return this.m_skinsPackage.SkinMouseOver.Color02; }
            set { this.m_skinsPackage.SkinMouseOver.Color02 = value; }
        }

        [System.ComponentModel.Category("Mouse over appearance")]
        public Color MouseOverColorDown
        {
            get { return this.m_skinsPackage.SkinMouseOver.Color03; }
            set { this.m_skinsPackage.SkinMouseOver.Color03 = value; }
        }

        [System.ComponentModel.Category("Mouse over appearance")]
        public int MouseOverTransparentLvlUp
        {
            get { return this.m_skinsPackage.SkinMouseOver.TransLvl01; }
            set { this.m_skinsPackage.SkinMouseOver.TransLvl01 = value; }
        }

        [System.ComponentModel.Category("Mouse over appearance")]
        public int MouseOverTransparentLvlMiddle
        {
            get { return this.m_skinsPackage.SkinMouseOver.TransLvl02; }
            set { this.m_skinsPackage.SkinMouseOver.TransLvl02 = value; }
        }

        [System.ComponentModel.Category("Mouse over appearance")]
        public int MouseOverTransparentLvlDown
        {
            get { return this.m_skinsPackage.SkinMouseOver.TransLvl03; }
            set { this.m_skinsPackage.SkinMouseOver.TransLvl03 = value; }
        }

        [System.ComponentModel.Category("Mouse over appearance")]
        public int MouseOverHeightRatio
        {
            get { return this.m_skinsPackage.SkinMouseOver.MiddleRatio; }
            set { this.m_skinsPackage.SkinMouseOver.MiddleRatio = value; }
        }
        #endregion
        #endregion

        #region Événements réécritures

        #region Redéfinitions
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base button is drawn first and the gradient is filled over it, so the standard
            // face and text show through as far as the alpha values allow.
            base.OnPaint(pe);

            // An angle of 90 runs the gradient from the top edge to the bottom; the two end
            // colours given here are replaced by InterpolationColors below.
            LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.m_skinCurrent.Color01, this.m_skinCurrent.Color03, 90f, false);
            ColorBlend cb = new ColorBlend();

            // Three stops: top at 0, middle at MiddleRatio/100, bottom at 1. With MiddleRatio 25
            // the middle colour sits a quarter of the way down.
            cb.Positions = new float[] { 0f, this.m_skinCurrent.MiddleRatio / 100f, 1f };

            // Each TransLvl is the alpha of its stop; an alpha of 25 covers only about a tenth of
            // what lies beneath.
            cb.Colors = new Color[] { 
                Color.FromArgb(this.m_skinCurrent.TransLvl01,this.m_skinCurrent.Color01), 
                Color.FromArgb(this.m_skinCurrent.TransLvl02,this.m_skinCurrent.Color02), 
                Color.FromArgb(this.m_skinCurrent.TransLvl03,this.m_skinCurrent.Color03)
            };

            brush.InterpolationColors = cb;

            pe.Graphics.FillRectangle(brush, this.ClientRectangle);

            brush.Dispose();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // base.ForeColor is set directly, because the hiding ForeColor setter would write the
            // hover text colour into the normal skin.
            this.m_skinCurrent = this.m_skinsPackage.SkinMouseOver;
            base.ForeColor = this.m_skinCurrent.ForeColor;
            base.OnMouseEnter(e);
            this.m_bIsMouseOver = true;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving picks the resting skin that matches the latched state, so a latched button
            // goes back to its pushed look.
            if (!this.m_bIsPushded)
                this.m_skinCurrent = this.m_skinsPackage.SkinNormal;
            else
                this.m_skinCurrent = this.m_skinsPackage.SkinNormalPushed;
            base.ForeColor = this.m_skinCurrent.ForeColor;
            base.OnMouseLeave(e);
            this.m_bIsMouseOver = false;
            
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The pressed skin replaces whatever was current; OnMouseUp decides what follows it.
            this.m_skinCurrent = this.m_skinsPackage.SkinMouseDown;
            base.ForeColor = this.m_skinCurrent.ForeColor;
            base.OnMouseDown(mevent);
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // m_bIsMouseOver is false if the pointer left during the press, and then the resting
            // skin for the latched state is used.
            if (this.m_bIsMouseOver)
                this.m_skinCurrent = this.m_skinsPackage.SkinMouseOver;
            else
            {
                if (!this.m_bIsPushded)
                    this.m_skinCurrent = this.m_skinsPackage.SkinNormal;
                else
                    this.m_skinCurrent = this.m_skinsPackage.SkinNormalPushed;
            }
            base.ForeColor = this.m_skinCurrent.ForeColor;
            base.OnMouseUp(mevent);
        }

        #endregion

        #endregion
    }
}
