namespace LibDccDomain.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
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
        ///   Retourne l'instance ResourceManager, mise en cache, utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LibDccDomain.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Le chemin du répertoire doit être &quot;vide&quot; ou correspondre à un répertoire de librairie NMRA BIBF .
        /// </summary>
        internal static string dalDecoderJmriFolderNotValid {
            get {
                return ResourceManager.GetString("dalDecoderJmriFolderNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier {0} appartenant à l&apos;arborescence spécifique JMRI est ignoré..
        /// </summary>
        internal static string dalDecoderJmriIgnoredFile {
            get {
                return ResourceManager.GetString("dalDecoderJmriIgnoredFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention le fichier XML {0} contient des valeurs min-max pour les variables évaluées en hexadécimal!.
        /// </summary>
        internal static string dalDecoderJmriVariableMinMaxValueError {
            get {
                return ResourceManager.GetString("dalDecoderJmriVariableMinMaxValueError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier XML {0} n&apos;est pas complet - il n&apos;a pas été pris en compte!.
        /// </summary>
        internal static string dalDecoderJmriXmlFileIncomplete {
            get {
                return ResourceManager.GetString("dalDecoderJmriXmlFileIncomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier XML {0} n&apos;est pas valide - il n&apos;a pas été pris en compte!.
        /// </summary>
        internal static string dalDecoderJmriXmlFileNotValid {
            get {
                return ResourceManager.GetString("dalDecoderJmriXmlFileNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;insertion des variables du 2ème fichier &quot;include&quot;..
        /// </summary>
        internal static string dalDecoderJmriXmlIncludeFileError {
            get {
                return ResourceManager.GetString("dalDecoderJmriXmlIncludeFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Noeud &quot;{0}&quot; non trouvé..
        /// </summary>
        internal static string dalDecoderJmriXmlNodeNotFound {
            get {
                return ResourceManager.GetString("dalDecoderJmriXmlNodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Noeud &quot;{0}&quot; non valide..
        /// </summary>
        internal static string dalDecoderJmriXmlNodeNotValid {
            get {
                return ResourceManager.GetString("dalDecoderJmriXmlNodeNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format de l&apos;adresse de la variable non valide (doit être composé de 3 valeurs entières &apos;CV?[.PI?[.SI?]]&apos;)..
        /// </summary>
        internal static string dalDecoderJmriXmlVariableFullCvAddressNotValid {
            get {
                return ResourceManager.GetString("dalDecoderJmriXmlVariableFullCvAddressNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Répertoire &quot;roster&quot; non trouvé!.
        /// </summary>
        internal static string dalJmriLocoMainFolderNotFound {
            get {
                return ResourceManager.GetString("dalJmriLocoMainFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la lecture: {0}.
        /// </summary>
        internal static string dalJmriLocoMainLoadingFileError {
            get {
                return ResourceManager.GetString("dalJmriLocoMainLoadingFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attribut &quot;{0}&quot; non valide..
        /// </summary>
        internal static string dalJmriLocoXmlAttributeNotValid {
            get {
                return ResourceManager.GetString("dalJmriLocoXmlAttributeNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier XML {0} n&apos;est pas valide - il n&apos;a pas été pris en compte!.
        /// </summary>
        internal static string dalJmriLocoXmlFileNotValid {
            get {
                return ResourceManager.GetString("dalJmriLocoXmlFileNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Noeud &quot;{0}&quot; non trouvé..
        /// </summary>
        internal static string dalJmriLocoXmlNodeNotFound {
            get {
                return ResourceManager.GetString("dalJmriLocoXmlNodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LocomotiveListExport-{0}.xml.
        /// </summary>
        internal static string dalLocoFileListExportFileName {
            get {
                return ResourceManager.GetString("dalLocoFileListExportFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier &quot;NMRA_MFG_ID.txt&quot; n&apos;a pas été trouvé dans les sous-dossier de &quot;Données&quot; - il n&apos;a pas été chargé!.
        /// </summary>
        internal static string dalNmraMfgListFileNotFound {
            get {
                return ResourceManager.GetString("dalNmraMfgListFileNotFound", resourceCulture);
            }
        }
    }
}
