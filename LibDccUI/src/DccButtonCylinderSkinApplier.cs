/*
 * Defines the cylinder button skins: the overridden BuildSkinPack creates a normal skin and
 * derives mouse-over, mouse-down and alarm skins from it by cloning and changing a few values.
 * BuildSkinPackActivated starts from a fresh BuildSkinPack result and recolours three of its skins
 * in gold tones, and SetSkinsActivatedOnButton applies that variant to one button.
 */
using ElviMex.MyControls;
using LibDccDomain;
using System.Drawing;

namespace LibDccUI
{
  public class DccButtonCylinderSkinApplier : ButtonCylinderSkinApplier<DccButtonCylinderSkinApplier>
  {
    protected override ButtonCylinderSkinsPack BuildSkinPack()
    {
      ButtonCylinderSkin skinNormal = new ButtonCylinderSkin(Color.Black, Color.Gray, Color.White, Color.Black, 25)
      {
        TransLvl01 = 100,
        TransLvl02 = 25,
        TransLvl03 = 125,
      };
      
      // Both clones are taken before any change, so each starts from the normal values and then
      // overrides only what follows.
      ButtonCylinderSkin skinMouseOver = skinNormal.Clone();
      ButtonCylinderSkin skinMouseDown = skinNormal.Clone();

      skinMouseOver.Color01 = Color.DarkGray;
      skinMouseOver.Color03 = Color.LightGray;

      skinMouseOver.MiddleRatio = 50;

      skinMouseDown.Color01 = Color.LightGray;
      skinMouseDown.Color03 = Color.DimGray;
      skinMouseDown.ForeColor = Color.Gainsboro;

      skinMouseDown.MiddleRatio = 25;

      // The alarm skin is cloned after the mouse-over changes, so it keeps MiddleRatio 25 set
      // below rather than 50 and the mouse-over starting values for anything not overwritten.
      ButtonCylinderSkin skinAlarm = skinMouseOver.Clone();
      skinAlarm.Color01 = Color.Gold;
      skinAlarm.Color02 = Color.Gold;
      skinAlarm.Color03 = Color.Gold;

      skinAlarm.TransLvl01 = 50;
      skinAlarm.TransLvl02 = 50;
      skinAlarm.TransLvl03 = 50;

      skinAlarm.MiddleRatio = 25;
      
      return new ButtonCylinderSkinsPack(skinNormal, skinMouseOver, skinMouseDown, skinAlarm);
    }

    private ButtonCylinderSkinsPack BuildSkinPackActivated()
    {
      // A new pack is built on each call, so the recolouring below works on that pack's skin
      // objects.
      ButtonCylinderSkinsPack skinPack = BuildSkinPack();

      skinPack.SkinNormal.Color01     = Color.Goldenrod;
      skinPack.SkinNormal.Color03     = Color.DarkGoldenrod;

      skinPack.SkinMouseOver.Color01  = Color.Gold;
      skinPack.SkinMouseOver.Color03  = Color.Gold;

      skinPack.SkinMouseDown.Color01  = Color.DarkGoldenrod;
      skinPack.SkinMouseDown.Color03  = Color.Goldenrod;

      return skinPack;
    }

    public void SetSkinsActivatedOnButton(ButtonCylinder btn)
    {
      btn.SetSkins(BuildSkinPackActivated());
    }
  }
}
