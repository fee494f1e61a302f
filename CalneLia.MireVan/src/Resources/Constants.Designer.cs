namespace CalneLia.MireVan.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Constants {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Constants() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.MireVan.Resources.Constants", typeof(Constants).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Automatisation Facturation / Devis.
        /// </summary>
        internal static string AutomEvoicingCabinet {
            get {
                return ResourceManager.GetString("AutomEvoicingCabinet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes administrateur de l&apos;environnement.
        /// </summary>
        internal static string CompanyActivationName {
            get {
                return ResourceManager.GetString("CompanyActivationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes administrateur de l&apos;environnement.
        /// </summary>
        internal static string CompanyModelAnyCabinetAdministrator {
            get {
                return ResourceManager.GetString("CompanyModelAnyCabinetAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes collaborateur et vous avez cette entreprise dans votre liste de suivi d&apos;entreprise.
        /// </summary>
        internal static string CompanyModelCollaboratorConnectedProfilManager {
            get {
                return ResourceManager.GetString("CompanyModelCollaboratorConnectedProfilManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes collaborateur et votre compte n&apos;est pas enregistré comme compte général.
        /// </summary>
        internal static string CompanyModelNoManagerProfil {
            get {
                return ResourceManager.GetString("CompanyModelNoManagerProfil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portail DGFIP.
        /// </summary>
        internal static string DGFIPPortal {
            get {
                return ResourceManager.GetString("DGFIPPortal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marketplace : Découvrir.
        /// </summary>
        internal static string DiscoverMarketplace {
            get {
                return ResourceManager.GetString("DiscoverMarketplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BulSoc normalisée (DSN).
        /// </summary>
        internal static string Dsn {
            get {
                return ResourceManager.GetString("Dsn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La facture dématérialisée est déjà ouverte.
        /// </summary>
        internal static string EInvoicingAppAlredyOpen {
            get {
                return ResourceManager.GetString("EInvoicingAppAlredyOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;activer plus de 10 entreprises pour cette application .
        /// </summary>
        internal static string ErrorActivationAppMultiDossiers {
            get {
                return ResourceManager.GetString("ErrorActivationAppMultiDossiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;ouverture de la facture Dématérialisée.
        /// </summary>
        internal static string ErrorOpenAutomatisationEInvoicing {
            get {
                return ResourceManager.GetString("ErrorOpenAutomatisationEInvoicing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entreprises extraites sage douane .
        /// </summary>
        internal static string ExtractedCompanies {
            get {
                return ResourceManager.GetString("ExtractedCompanies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendrier fiscal.
        /// </summary>
        internal static string FiscalCalendar {
            get {
                return ResourceManager.GetString("FiscalCalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marketplace : Augmenter votre potentiel.
        /// </summary>
        internal static string IncreasePotential {
            get {
                return ResourceManager.GetString("IncreasePotential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez pas ajouter une écriture en compta à une date postérieure à la date de fermeture d&apos;exercice.
        /// </summary>
        internal static string InvoiceClosedDateError {
            get {
                return ResourceManager.GetString("InvoiceClosedDateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez pas ajouter une écriture en compta à une date antérieure à la dernière clôture comptable.
        /// </summary>
        internal static string InvoiceLockedDateError {
            get {
                return ResourceManager.GetString("InvoiceLockedDateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations légales.
        /// </summary>
        internal static string LegalInformations {
            get {
                return ResourceManager.GetString("LegalInformations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marketplace : Nos applications.
        /// </summary>
        internal static string MarketplaceName {
            get {
                return ResourceManager.GetString("MarketplaceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion à plusieurs entreprises.
        /// </summary>
        internal static string MultiCompanies {
            get {
                return ResourceManager.GetString("MultiCompanies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portail uRSSAF Net Entreprise.
        /// </summary>
        internal static string NetEntreprise {
            get {
                return ResourceManager.GetString("NetEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous devez activer l&apos;application pour au moins une entreprise afin d&apos;annoncer des événements.
        /// </summary>
        internal static string NoActivatedCompanies {
            get {
                return ResourceManager.GetString("NoActivatedCompanies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune entreprise de la liste ne possède de siren ni de siret.
        /// </summary>
        internal static string NoSirenSiretCompanies {
            get {
                return ResourceManager.GetString("NoSirenSiretCompanies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Environnement non disponible pour l&apos;année fiscale sélectionnée.
        /// </summary>
        internal static string NotifyDataSourceNotSupported {
            get {
                return ResourceManager.GetString("NotifyDataSourceNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention vous êtes en mode portable et vous avez une erreur lors de l&apos;accès au serveur.
        /// </summary>
        internal static string NotifyErrorInPortableMode {
            get {
                return ResourceManager.GetString("NotifyErrorInPortableMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur à l&apos;ouverture du fichier excel.
        /// </summary>
        internal static string NotifyErrorOnExcelExport {
            get {
                return ResourceManager.GetString("NotifyErrorOnExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import factures externalisées.
        /// </summary>
        internal static string NotifyImportInvoicesExternal {
            get {
                return ResourceManager.GetString("NotifyImportInvoicesExternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de créer le fichier excel, vérifiez que le fichier n&apos;est pas déjà ouvert ou que vous possédez bien les droits d&apos;edition.
        /// </summary>
        internal static string NotifyIOExceptionOnExcelExport {
            get {
                return ResourceManager.GetString("NotifyIOExceptionOnExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facturation électronique : Aucun dossier n&apos;est activé ou la facturation électronique n&apos;est pas configurée pour les dossiers.
        /// </summary>
        internal static string NotifyNoCompaniesForEInvoicing {
            get {
                return ResourceManager.GetString("NotifyNoCompaniesForEInvoicing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facturation électronique sur vos dossiers : Aucun éstablissement facturant n&apos;est configuré pour les dossiers activés.
        /// </summary>
        internal static string NotifyNoEntitiesForEInvoicing {
            get {
                return ResourceManager.GetString("NotifyNoEntitiesForEInvoicing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import factures externalisées : Aucun fichier trouvé.
        /// </summary>
        internal static string NotifyNoImportInvoicesExternal {
            get {
                return ResourceManager.GetString("NotifyNoImportInvoicesExternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette option ne peut être utilisée que depuis une entreprise.
        /// </summary>
        internal static string OptionCannotBeUsedForCompanies {
            get {
                return ResourceManager.GetString("OptionCannotBeUsedForCompanies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fiches pratiques.
        /// </summary>
        internal static string SageAdviceName {
            get {
                return ResourceManager.GetString("SageAdviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solutions &amp; Compétences.
        /// </summary>
        internal static string SageSolutionsName {
            get {
                return ResourceManager.GetString("SageSolutionsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage University.
        /// </summary>
        internal static string SageUniversityName {
            get {
                return ResourceManager.GetString("SageUniversityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Télétransmission CFE / DSN ...
        /// </summary>
        internal static string ToolTipAutomEvoicingCabinet {
            get {
                return ResourceManager.GetString("ToolTipAutomEvoicingCabinet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner Tous les dossiers.
        /// </summary>
        internal static string ToolTipButtonSelectedAllCompanies {
            get {
                return ResourceManager.GetString("ToolTipButtonSelectedAllCompanies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non défini.
        /// </summary>
        internal static string ToolTipCheckBoxFiltreNoDefined {
            get {
                return ResourceManager.GetString("ToolTipCheckBoxFiltreNoDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dossier en achats.
        /// </summary>
        internal static string ToolTipCheckBoxFiltrePurchase {
            get {
                return ResourceManager.GetString("ToolTipCheckBoxFiltrePurchase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dossier en ventes.
        /// </summary>
        internal static string ToolTipCheckBoxFiltreSales {
            get {
                return ResourceManager.GetString("ToolTipCheckBoxFiltreSales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dossier à comptabiliser.
        /// </summary>
        internal static string ToolTipCheckBoxFiltreToBeAccounted {
            get {
                return ResourceManager.GetString("ToolTipCheckBoxFiltreToBeAccounted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir activation des dossiers.
        /// </summary>
        internal static string ToolTipOpenCompanyActivation {
            get {
                return ResourceManager.GetString("ToolTipOpenCompanyActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir la Marketplace : Découvrir.
        /// </summary>
        internal static string ToolTipOpenDiscoverMarketplace {
            get {
                return ResourceManager.GetString("ToolTipOpenDiscoverMarketplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir les paramètres de la Marketplace.
        /// </summary>
        internal static string ToolTipOpenMarketplaceSettings {
            get {
                return ResourceManager.GetString("ToolTipOpenMarketplaceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Se connecter à Sage University.
        /// </summary>
        internal static string ToolTipOpenSageUniversity {
            get {
                return ResourceManager.GetString("ToolTipOpenSageUniversity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique d&apos;aide humblement conçue par nos conseillers. Cliquez ici pour obtenir plus d&apos;informations ...
        /// </summary>
        internal static string ToolTipSageAdvice {
            get {
                return ResourceManager.GetString("ToolTipSageAdvice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous souhaitez passer à la vitesse supérieure ? Optimiser votre productivité ? Nos connecteurs sont là pour ça!Cliquez ici pour obtenir plus d&apos;informations...
        /// </summary>
        internal static string ToolTipSageSolutions {
            get {
                return ResourceManager.GetString("ToolTipSageSolutions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à https://www.dgfip.finances.gouv.fr/.
        /// </summary>
        internal static string UrlDGFIP {
            get {
                return ResourceManager.GetString("UrlDGFIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à https://www.dsn-info.fr/.
        /// </summary>
        internal static string UrlDsn {
            get {
                return ResourceManager.GetString("UrlDsn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://www.impots.gouv.fr/.
        /// </summary>
        internal static string UrlFiscalCalendar {
            get {
                return ResourceManager.GetString("UrlFiscalCalendar", resourceCulture);
            }
        }
        
        internal static string UrlMarketPlace {
            get {
                return ResourceManager.GetString("UrlMarketPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à https://www.net-entreprises.fr/.
        /// </summary>
        internal static string UrlNetEntreprise {
            get {
                return ResourceManager.GetString("UrlNetEntreprise", resourceCulture);
            }
        }
        
        internal static string UrlSageAdvice {
            get {
                return ResourceManager.GetString("UrlSageAdvice", resourceCulture);
            }
        }
        
        internal static string UrlSageSolutions {
            get {
                return ResourceManager.GetString("UrlSageSolutions", resourceCulture);
            }
        }
        
        internal static string UrlSageUniversity {
            get {
                return ResourceManager.GetString("UrlSageUniversity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à https://www.urssaf.fr/.
        /// </summary>
        internal static string UrlUrssaf {
            get {
                return ResourceManager.GetString("UrlUrssaf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portail uRSSAF.
        /// </summary>
        internal static string Urssaf {
            get {
                return ResourceManager.GetString("Urssaf", resourceCulture);
            }
        }
    }
}
