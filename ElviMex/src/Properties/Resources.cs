/*
 * Fetches the dialog button images by name from the embedded resource set
 * ElviMex.Properties.Resources, through one shared manager.
 */
using System.Drawing;
using System.Resources;

namespace ElviMex.Properties
{
    /// <summary>
    /// Button images of the dialogs, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first access, then every getter reuses the same manager.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("ElviMex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property asks the manager again on every read; a missing name yields null.
        /// </summary>
        internal static Bitmap imgSuppr16 { get { return (Bitmap)ResourceManager.GetObject("imgSuppr16"); } }
        internal static Bitmap imgCancel22 { get { return (Bitmap)ResourceManager.GetObject("imgCancel22"); } }
        internal static Bitmap imgOK22 { get { return (Bitmap)ResourceManager.GetObject("imgOK22"); } }
    }
}
