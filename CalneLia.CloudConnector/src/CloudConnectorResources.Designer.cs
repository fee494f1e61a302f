namespace CalneLia.CloudConnector {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CloudConnectorResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CloudConnectorResources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.CloudConnector.CloudConnectorResources", typeof(CloudConnectorResources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Conflit de services UpLink !.
        /// </summary>
        internal static string ActivationLinkUpServiceConflict {
            get {
                return ResourceManager.GetString("ActivationLinkUpServiceConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;activation du service &lt;output:OutputService /&gt; pour l&apos;organisation &lt;output:OutputOrganization /&gt;.
        ///-----
        ///La société ne peut pas être activée car le service &lt;output:OutputService /&gt; n&apos;est pas activé pour son SIREN..
        /// </summary>
        internal static string ActivationSirenConflict {
            get {
                return ResourceManager.GetString("ActivationSirenConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une société est déjà rattachée a cette adresse de messagerie!.
        /// </summary>
        internal static string AdministratorCreationEmailAlreadyRecorded {
            get {
                return ResourceManager.GetString("AdministratorCreationEmailAlreadyRecorded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conflit de services UpLink !.
        /// </summary>
        internal static string AdministratorCreationLinkUpServiceConflict {
            get {
                return ResourceManager.GetString("AdministratorCreationLinkUpServiceConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une nouvelle organisation est créée avec les informations SIREN étendues .
        /// </summary>
        internal static string NewOrgWithExtendedSirenInformation {
            get {
                return ResourceManager.GetString("NewOrgWithExtendedSirenInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Société déjà liée a un autre organisme  et ou siren.
        /// </summary>
        internal static string OrganizationNotFound {
            get {
                return ResourceManager.GetString("OrganizationNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service &lt;output:OutputService /&gt; non activé pour l&apos;organisation &lt;output:OutputOrganization /&gt;.
        ///-----
        ///La société ne dispose pas du service &lt;output:OutputService /&gt; ou celui-ci a été désactivé..
        /// </summary>
        internal static string ServiceNotEnabledForOrganization {
            get {
                return ResourceManager.GetString("ServiceNotEnabledForOrganization", resourceCulture);
            }
        }
    }
}
