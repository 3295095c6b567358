/*
 * Gives the two slider point images by name from the embedded resource set
 * ElviMex.Properties.ResSliders.
 */
using System.Drawing;
using System.Resources;

namespace ElviMex.Properties
{
    /// <summary>
    /// Images of the slider point, read from ResSliders.resx.
    /// </summary>
    internal class ResSliders
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first use and reused afterwards.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("ElviMex.Properties.ResSliders", typeof(ResSliders).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null for an unknown name, and the cast then gives null.
        /// </summary>
        internal static Bitmap SliderPointNormal { get { return (Bitmap)ResourceManager.GetObject("SliderPointNormal"); } }
        internal static Bitmap SliderPointOverYellow { get { return (Bitmap)ResourceManager.GetObject("SliderPointOverYellow"); } }
    }
}
