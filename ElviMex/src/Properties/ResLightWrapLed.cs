/*
 * Exposes the "Wrap" LED bitmaps as static properties that read from their own embedded resource
 * set through a separate, lazily created ResourceManager. Each getter passes the shared Culture
 * field to GetObject and casts the result to Bitmap, so a missing key yields null and a non-bitmap
 * object throws. Keys pair a state word with one of four numeric suffixes.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace ElviMex.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute,
     global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal class ResLightWrapLed
    {
        /// <summary>
        /// Separate from the manager in ResLightLed, so the two classes load different resource
        /// sets and each builds its own manager.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Independent of ResLightLed.Culture; changing one leaves lookups in the other class on
        /// their own culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResLightWrapLed() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built only on first use, so a wrong base name stays unnoticed until some
                // property is read.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // This base name differs from ResLightLed's only in the final segment, which
                    // decides which embedded .resources file is opened.
                    ResourceManager temp = new ResourceManager("ElviMex.Properties.ResLightWrapLed", typeof(ResLightWrapLed).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static Bitmap LedWrapGreen16
        {
            get
            {
                // Uses resourceCulture as it stands at call time, null meaning the current UI
                // culture.
                object obj = ResourceManager.GetObject("LedWrapGreen16", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap LedWrapGreen24 { get { return (Bitmap)ResourceManager.GetObject("LedWrapGreen24", resourceCulture); } }
        /// <summary>
        /// The numeric suffix is simply part of the key and must match the stored resource name
        /// exactly.
        /// </summary>
        internal static Bitmap LedWrapGreen32 { get { return (Bitmap)ResourceManager.GetObject("LedWrapGreen32", resourceCulture); } }
        internal static Bitmap LedWrapGreen94 { get { return (Bitmap)ResourceManager.GetObject("LedWrapGreen94", resourceCulture); } }


        internal static Bitmap LedWrapOff16 { get { return (Bitmap)ResourceManager.GetObject("LedWrapOff16", resourceCulture); } }
        internal static Bitmap LedWrapOff24 { get { return (Bitmap)ResourceManager.GetObject("LedWrapOff24", resourceCulture); } }
        internal static Bitmap LedWrapOff32 { get { return (Bitmap)ResourceManager.GetObject("LedWrapOff32", resourceCulture); } }
        internal static Bitmap LedWrapOff94 { get { return (Bitmap)ResourceManager.GetObject("LedWrapOff94", resourceCulture); } }

        internal static Bitmap LedWrapRed16 { get { return (Bitmap)ResourceManager.GetObject("LedWrapRed16", resourceCulture); } }
        internal static Bitmap LedWrapRed24 { get { return (Bitmap)ResourceManager.GetObject("LedWrapRed24", resourceCulture); } }
        internal static Bitmap LedWrapRed32 { get { return (Bitmap)ResourceManager.GetObject("LedWrapRed32", resourceCulture); } }
        /// <summary>
        /// Like the other getters, performs a fresh GetObject lookup on every access rather than
        /// caching the Bitmap.
        /// </summary>
        internal static Bitmap LedWrapRed94 { get { return (Bitmap)ResourceManager.GetObject("LedWrapRed94", resourceCulture); } }

    }
}
