/*
 * Lightens or darkens a colour by adding one signed amount to its red, green and blue channels,
 * clamping each channel to 0..255.
 */
using System;
using System.Drawing;

namespace ElviMex.Utils
{
    public static class ColorHelper
    {
        /// <summary>
        /// Modifie la couleur 
        /// </summary>
        public static System.Drawing.Color ModifyValueRGB(System.Drawing.Color colorSource, int iCoef)
        {
            // A non-negative shift can only go past the top, so only Min is needed: (200, 100, 10)
            // with +80 gives (255, 180, 90). The result is built from RGB alone, so it is opaque
            // whatever the source alpha.
            if (iCoef >= 0)
            { 
                return System.Drawing.Color.FromArgb(
                    Math.Min(255, colorSource.R + iCoef), 
                    Math.Min(255, colorSource.G + iCoef), 
                    Math.Min(255, colorSource.B + iCoef));
            }
            else
            {
                // A negative shift can only go below zero: (200, 100, 10) with -50 gives (150, 50,
                // 0).
                return System.Drawing.Color.FromArgb(
                    Math.Max(0, colorSource.R + iCoef),
                    Math.Max(0, colorSource.G + iCoef),
                    Math.Max(0, colorSource.B + iCoef));                
            }
        }
    }
}
