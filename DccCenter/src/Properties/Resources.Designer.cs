namespace DccCenter.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DccCenter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap backgroundJmriVariableControl {
            get {
                object obj = ResourceManager.GetObject("backgroundJmriVariableControl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap backgroundJmriVariableControlMatch {
            get {
                object obj = ResourceManager.GetObject("backgroundJmriVariableControlMatch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap backgroundLineWorkingLight {
            get {
                object obj = ResourceManager.GetObject("backgroundLineWorkingLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap backgroundLineWorkingLongLight {
            get {
                object obj = ResourceManager.GetObject("backgroundLineWorkingLongLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap BackgroundMain {
            get {
                object obj = ResourceManager.GetObject("BackgroundMain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgAbout22 {
            get {
                object obj = ResourceManager.GetObject("imgAbout22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgCancel {
            get {
                object obj = ResourceManager.GetObject("imgCancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgCvAdd {
            get {
                object obj = ResourceManager.GetObject("imgCvAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgCvClearGrey {
            get {
                object obj = ResourceManager.GetObject("imgCvClearGrey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgCvEdit {
            get {
                object obj = ResourceManager.GetObject("imgCvEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgCvRemove {
            get {
                object obj = ResourceManager.GetObject("imgCvRemove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgDccCenterLogoForPdfExport {
            get {
                object obj = ResourceManager.GetObject("imgDccCenterLogoForPdfExport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgOK16 {
            get {
                object obj = ResourceManager.GetObject("imgOK16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgProgressBar_Green {
            get {
                object obj = ResourceManager.GetObject("imgProgressBar_Green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgProgressBarBack {
            get {
                object obj = ResourceManager.GetObject("imgProgressBarBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap imgProgressBarBackDisable {
            get {
                object obj = ResourceManager.GetObject("imgProgressBarBackDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier la tâche.
        /// </summary>
        internal static string toolTipSprogSequenceEditControl {
            get {
                return ResourceManager.GetString("toolTipSprogSequenceEditControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la tâche de la séquence.
        /// </summary>
        internal static string toolTipSprogSequenceRemoveControl {
            get {
                return ResourceManager.GetString("toolTipSprogSequenceRemoveControl", resourceCulture);
            }
        }
    }
}
