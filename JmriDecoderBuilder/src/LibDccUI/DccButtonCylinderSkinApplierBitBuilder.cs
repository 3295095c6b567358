using System.Drawing;
using ElviMex.MyControls;

namespace LibDccUI
{
	/// <summary>
	/// Skin Applier for the bit buttons: gray when normal, gold when activated
	/// </summary>
	public class DccButtonCylinderSkinApplierBitBuilder : ButtonCylinderSkinApplier<DccButtonCylinderSkinApplierBitBuilder>
	{
		protected override ButtonCylinderSkinsPack BuildSkinPack()
		{
			// Create first skin
			var baseSkin = new ButtonCylinderSkin(Color.Black, Color.WhiteSmoke, Color.White, Color.Silver, 25) {
				TransLvl01 = 100,
				TransLvl02 = 100,
				TransLvl03 = 100
			};

			// Each other skin is based on the first with small modifications to produce varation from one to the next
			ButtonCylinderSkin skinNormal = baseSkin.Clone();
			// Cloning gives each state its own instance, so later color edits on one skin leave
			// the base skin and the other states unchanged.
			ButtonCylinderSkin skinActivated = baseSkin.Clone();

			skinNormal.Color01 = Color.DarkGray;
			skinNormal.Color03 = Color.LightGray;
			skinNormal.MiddleRatio = 50;


			skinActivated.Color01 = Color.Gold;
			skinActivated.Color02 = Color.Yellow;
			skinActivated.Color03 = Color.Goldenrod;
			skinActivated.MiddleRatio = 25;

			// Mouse-over starts from the normal skin, so it keeps the normal skin's values unless
			// they are reset in the lines below.
			ButtonCylinderSkin skinMouseOver = skinNormal.Clone();
			skinMouseOver.ForeColor = Color.Black;
			skinMouseOver.Color01 = Color.DarkGray;
			skinMouseOver.Color02 = Color.Gray;
			skinMouseOver.Color03 = Color.Black;
			skinMouseOver.TransLvl01 = 100;
			skinMouseOver.TransLvl02 = 100;
			skinMouseOver.TransLvl03 = 100;
			skinMouseOver.MiddleRatio = 25;
			// The pack uses them as its normal, mouse-over, mouse-down and pushed skins.
			return new ButtonCylinderSkinsPack(baseSkin, skinNormal, skinActivated, skinMouseOver);
		}

		/// <summary>
		/// This builds a fresh pack on every call and recolors that copy to gold tones, so packs
		/// already handed out keep their gray colors.
		/// </summary>
		private ButtonCylinderSkinsPack BuildSkinPackActivated()
		{
			ButtonCylinderSkinsPack retVal = BuildSkinPack();
			retVal.SkinNormal.Color01 = Color.Goldenrod;
			retVal.SkinNormal.Color03 = Color.DarkGoldenrod;
			retVal.SkinMouseOver.Color01 = Color.Gold;
			retVal.SkinMouseOver.Color03 = Color.Gold;
			retVal.SkinMouseDown.Color01 = Color.DarkGoldenrod;
			retVal.SkinMouseDown.Color03 = Color.Goldenrod;
			return retVal;
		}

		/// <summary>
		/// This replaces all skins on the button at once, which turns it gold for every mouse
		/// state.
		/// </summary>
		public void SetSkinsActivatedOnButton(ButtonCylinder btn)
		{
			btn.SetSkins(BuildSkinPackActivated());
		}
	}
}
