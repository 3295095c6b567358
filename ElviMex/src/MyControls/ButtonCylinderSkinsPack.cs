namespace ElviMex.MyControls
{
    /// <summary>
    /// The four skins of a ButtonCylinder, given in the order normal, mouse-over, mouse-down and
    /// latched (pushed).
    /// </summary>
    public class ButtonCylinderSkinsPack
    {
        /// <summary>
        /// Without a latched skin, a latched button looks pressed: it gets a copy of the mouse-down
        /// skin.
        /// </summary>
        public ButtonCylinderSkinsPack(ButtonCylinderSkin skinNormal, ButtonCylinderSkin skinMouseOver, ButtonCylinderSkin skinMouseDown)
            : this(skinNormal, skinMouseOver, skinMouseDown, skinMouseDown.Clone())
        {
        }

        public ButtonCylinderSkinsPack(ButtonCylinderSkin skinNormal, ButtonCylinderSkin skinMouseOver, ButtonCylinderSkin skinMouseDown, ButtonCylinderSkin skinNormalPushed)
        {
            SkinNormal = skinNormal;
            SkinMouseOver = skinMouseOver;
            SkinMouseDown = skinMouseDown;
            SkinNormalPushed = skinNormalPushed;
        }

        public ButtonCylinderSkin SkinNormal { get; set; }
        public ButtonCylinderSkin SkinMouseOver { get; set; }
        public ButtonCylinderSkin SkinMouseDown { get; set; }
        public ButtonCylinderSkin SkinNormalPushed { get; set; }

        /// <summary>
        /// Deep copy: every skin is cloned too.
        /// </summary>
        public ButtonCylinderSkinsPack Clone()
        {
            return new ButtonCylinderSkinsPack(SkinNormal.Clone(), SkinMouseOver.Clone(), SkinMouseDown.Clone(), SkinNormalPushed.Clone());
        }
    }
}
