/*
 * Exposes embedded LED bitmaps as static properties, each of which asks one lazily built
 * ResourceManager for an object by a fixed key and casts it to Bitmap. The shared Culture value is
 * passed to every lookup, so setting it once changes which localized resources all later getters
 * read. Keys combine a colour or state word with a numeric suffix, three variants per colour.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace ElviMex.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute,
     global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal class ResLightLed
    {
        /// <summary>
        /// Stays null until the ResourceManager getter first runs, then holds the single manager
        /// that every property reuses.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Null by default; ResourceManager.GetObject treats a null culture as the current UI
        /// culture of the calling thread.
        /// </summary>
        private static CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResLightLed() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // There is no lock around this check, so concurrent first calls may each build a
                // manager, and the field keeps whichever was assigned last.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded .resources name in this assembly, or
                    // the first GetObject call throws MissingManifestResourceException.
                    ResourceManager temp = new ResourceManager("ElviMex.Properties.ResLightLed", typeof(ResLightLed).Assembly);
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
                // Affects every getter below from the next call on, because each one reads this
                // field at lookup time.
                resourceCulture = value;
            }
        }
        internal static Bitmap LedDarkGreen16
        {
            get
            {
                // Returns null when the key is absent, which the cast passes through as a null
                // Bitmap.
                object obj = ResourceManager.GetObject("LedDarkGreen16", resourceCulture);
                // A stored object that is not a Bitmap makes this cast throw InvalidCastException.
                return (Bitmap)obj;
            }
        }

        /// <summary>
        /// Same lookup pattern as LedDarkGreen16, differing only in the key string, which must
        /// match the resource name exactly.
        /// </summary>
        internal static Bitmap LedDarkGreen24 { get { return (Bitmap)ResourceManager.GetObject("LedDarkGreen24", resourceCulture); } }
        internal static Bitmap LedDarkGreen48 { get { return (Bitmap)ResourceManager.GetObject("LedDarkGreen48", resourceCulture); } }


        internal static Bitmap LedGreen16 { get { return (Bitmap) ResourceManager.GetObject("LedGreen16", resourceCulture); } }
        internal static Bitmap LedGreen24 { get { return (Bitmap) ResourceManager.GetObject("LedGreen24", resourceCulture); } }
        internal static Bitmap LedGreen48 { get { return (Bitmap) ResourceManager.GetObject("LedGreen48", resourceCulture); } }

        internal static Bitmap LedOff16 { get { return (Bitmap) ResourceManager.GetObject("LedOff16", resourceCulture); } }
        internal static Bitmap LedOff24 { get { return (Bitmap) ResourceManager.GetObject("LedOff24", resourceCulture); } }
        internal static Bitmap LedOff48 { get { return (Bitmap) ResourceManager.GetObject("LedOff48", resourceCulture); } }

        internal static Bitmap LedOrange16 { get { return (Bitmap) ResourceManager.GetObject("LedOrange16", resourceCulture); } }
        internal static Bitmap LedOrange24 { get { return (Bitmap) ResourceManager.GetObject("LedOrange24", resourceCulture); } }
        internal static Bitmap LedOrange48 { get { return (Bitmap) ResourceManager.GetObject("LedOrange48", resourceCulture); } }

        internal static Bitmap LedRed16 { get { return (Bitmap) ResourceManager.GetObject("LedRed16", resourceCulture); } }
        internal static Bitmap LedRed24 { get { return (Bitmap) ResourceManager.GetObject("LedRed24", resourceCulture); } }
        internal static Bitmap LedRed48 { get { return (Bitmap) ResourceManager.GetObject("LedRed48", resourceCulture); } }

        internal static Bitmap LedYellow16 { get { return (Bitmap) ResourceManager.GetObject("LedYellow16", resourceCulture); } }
        internal static Bitmap LedYellow24 { get { return (Bitmap) ResourceManager.GetObject("LedYellow24", resourceCulture); } }
        /// <summary>
        /// Each call repeats the lookup; callers that need the image often can keep the returned
        /// reference.
        /// </summary>
        internal static Bitmap LedYellow48 { get { return (Bitmap) ResourceManager.GetObject("LedYellow48", resourceCulture); } }
    }
}
