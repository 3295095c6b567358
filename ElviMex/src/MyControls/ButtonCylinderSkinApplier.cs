using System.Windows.Forms;
using ElviMex.Utils;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Gives ButtonCylinder buttons the skins of one theme. A derived singleton builds the pack;
    /// every button gets a fresh pack, so no two buttons share a skin.
    /// </summary>
    public abstract class ButtonCylinderSkinApplier<T> : Singleton<T> where T : class, new()
    {
        protected abstract ButtonCylinderSkinsPack BuildSkinPack();

        public void SetSkinsOnButton(ButtonCylinder btn)
        {
            btn.SetSkins(BuildSkinPack());
        }

        public void SetSkinsOnForm(Form form)
        {
            SetSkinsOnControl(form);
        }

        /// <summary>
        /// Skins every ButtonCylinder among the children of ctrl, at any depth.
        /// </summary>
        public void SetSkinsOnControl(Control ctrl)
        {
            foreach (Control child in ctrl.Controls)
            {
                if (child is ButtonCylinder)
                {
                    SetSkinsOnButton((ButtonCylinder)child);
                }
                SetSkinsOnControl(child);
            }
        }
    }
}
