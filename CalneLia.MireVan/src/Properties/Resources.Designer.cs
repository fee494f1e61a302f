namespace CalneLia.MireVan.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche des chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis relancez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance System.Resources.ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.MireVan.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AddLine {
            get {
                return ResourceManager.GetString("AddLine", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap addToFavorites {
            get {
                object obj = ResourceManager.GetObject("addToFavorites", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap addToFavorites_24 {
            get {
                object obj = ResourceManager.GetObject("addToFavorites_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon App {
            get {
                object obj = ResourceManager.GetObject("App", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap box_arrow_left_24 {
            get {
                object obj = ResourceManager.GetObject("box_arrow_left_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap box_arrow_right_24 {
            get {
                object obj = ResourceManager.GetObject("box_arrow_right_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bullet_list_24 {
            get {
                object obj = ResourceManager.GetObject("bullet_list_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap checkmark_24 {
            get {
                object obj = ResourceManager.GetObject("checkmark_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cloud_down_24 {
            get {
                object obj = ResourceManager.GetObject("cloud_down_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cloud_up_24 {
            get {
                object obj = ResourceManager.GetObject("cloud_up_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap copy_24 {
            get {
                object obj = ResourceManager.GetObject("copy_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cross_24 {
            get {
                object obj = ResourceManager.GetObject("cross_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cross_circle_24 {
            get {
                object obj = ResourceManager.GetObject("cross_circle_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete_sign_24 {
            get {
                object obj = ResourceManager.GetObject("delete_sign_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap deselectAllCompanies_24 {
            get {
                object obj = ResourceManager.GetObject("deselectAllCompanies_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dossier_ouvert_24 {
            get {
                object obj = ResourceManager.GetObject("dossier_ouvert_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap duplicate_24 {
            get {
                object obj = ResourceManager.GetObject("duplicate_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit_2_24 {
            get {
                object obj = ResourceManager.GetObject("edit_2_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit_24 {
            get {
                object obj = ResourceManager.GetObject("edit_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap export_excel_24 {
            get {
                object obj = ResourceManager.GetObject("export_excel_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap extraction_24 {
            get {
                object obj = ResourceManager.GetObject("extraction_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_generic_24 {
            get {
                object obj = ResourceManager.GetObject("file_generic_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FolderNotFound {
            get {
                return ResourceManager.GetString("FolderNotFound", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap form_refresh_24 {
            get {
                object obj = ResourceManager.GetObject("form_refresh_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap funnel {
            get {
                object obj = ResourceManager.GetObject("funnel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon GeApp {
            get {
                object obj = ResourceManager.GetObject("GeApp", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap high_priority_24 {
            get {
                object obj = ResourceManager.GetObject("high_priority_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap import_24 {
            get {
                object obj = ResourceManager.GetObject("import_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ledger_arrow_right_24 {
            get {
                object obj = ResourceManager.GetObject("ledger_arrow_right_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap left_side_24 {
            get {
                object obj = ResourceManager.GetObject("left_side_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap list_24 {
            get {
                object obj = ResourceManager.GetObject("list_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap listFavorites {
            get {
                object obj = ResourceManager.GetObject("listFavorites", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap listFavorites_24 {
            get {
                object obj = ResourceManager.GetObject("listFavorites_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LU_ActivateServiceFailed {
            get {
                return ResourceManager.GetString("LU_ActivateServiceFailed", resourceCulture);
            }
        }
        
        internal static string LU_ActivateServiceSucceeded {
            get {
                return ResourceManager.GetString("LU_ActivateServiceSucceeded", resourceCulture);
            }
        }
        
        internal static string LU_ActivateServiceText {
            get {
                return ResourceManager.GetString("LU_ActivateServiceText", resourceCulture);
            }
        }
        
        internal static string LU_ActivationNotAllowOffline {
            get {
                return ResourceManager.GetString("LU_ActivationNotAllowOffline", resourceCulture);
            }
        }
        
        internal static string LU_ContactNotFoundError {
            get {
                return ResourceManager.GetString("LU_ContactNotFoundError", resourceCulture);
            }
        }
        
        internal static string LU_ContactsConflictError {
            get {
                return ResourceManager.GetString("LU_ContactsConflictError", resourceCulture);
            }
        }
        
        internal static string LU_ContactsError {
            get {
                return ResourceManager.GetString("LU_ContactsError", resourceCulture);
            }
        }
        
        internal static string LU_NotActivatedCompany {
            get {
                return ResourceManager.GetString("LU_NotActivatedCompany", resourceCulture);
            }
        }
        
        internal static string LU_NotActivatedUser {
            get {
                return ResourceManager.GetString("LU_NotActivatedUser", resourceCulture);
            }
        }
        
        internal static string LU_OAuth2Error {
            get {
                return ResourceManager.GetString("LU_OAuth2Error", resourceCulture);
            }
        }
        
        internal static string LU_RootAdministratorNotFound {
            get {
                return ResourceManager.GetString("LU_RootAdministratorNotFound", resourceCulture);
            }
        }
        
        internal static string LU_ServiceActivated {
            get {
                return ResourceManager.GetString("LU_ServiceActivated", resourceCulture);
            }
        }
        
        internal static string LU_ServiceNotActivated {
            get {
                return ResourceManager.GetString("LU_ServiceNotActivated", resourceCulture);
            }
        }
        
        internal static string LU_ServiceTokenDateExpiried {
            get {
                return ResourceManager.GetString("LU_ServiceTokenDateExpiried", resourceCulture);
            }
        }
        
        internal static string LU_ServiceTokenDetail {
            get {
                return ResourceManager.GetString("LU_ServiceTokenDetail", resourceCulture);
            }
        }
        
        internal static string LU_ServiceTokenToAuthenticate {
            get {
                return ResourceManager.GetString("LU_ServiceTokenToAuthenticate", resourceCulture);
            }
        }
        
        internal static string LU_TextMenuActivationDossier {
            get {
                return ResourceManager.GetString("LU_TextMenuActivationDossier", resourceCulture);
            }
        }
        
        internal static string LU_TextMenuAdminAuthenticate {
            get {
                return ResourceManager.GetString("LU_TextMenuAdminAuthenticate", resourceCulture);
            }
        }
        
        internal static string LU_TextMenuCheckAdminAuthentication {
            get {
                return ResourceManager.GetString("LU_TextMenuCheckAdminAuthentication", resourceCulture);
            }
        }
        
        internal static string LU_TextMenuRefAdmin {
            get {
                return ResourceManager.GetString("LU_TextMenuRefAdmin", resourceCulture);
            }
        }
        
        internal static string LU_UserIsNotRootAdministrator {
            get {
                return ResourceManager.GetString("LU_UserIsNotRootAdministrator", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap multiples_input_24 {
            get {
                object obj = ResourceManager.GetObject("multiples_input_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openReports_24 {
            get {
                object obj = ResourceManager.GetObject("openReports_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openReports_24_2 {
            get {
                object obj = ResourceManager.GetObject("openReports_24_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap overview_pages_1_24 {
            get {
                object obj = ResourceManager.GetObject("overview_pages_1_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pdf_24 {
            get {
                object obj = ResourceManager.GetObject("pdf_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plus_24 {
            get {
                object obj = ResourceManager.GetObject("plus_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plus2_math_24 {
            get {
                object obj = ResourceManager.GetObject("plus2_math_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap refresh_2_24 {
            get {
                object obj = ResourceManager.GetObject("refresh_2_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap refresh_24 {
            get {
                object obj = ResourceManager.GetObject("refresh_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap reintegration_24 {
            get {
                object obj = ResourceManager.GetObject("reintegration_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap reload_24 {
            get {
                object obj = ResourceManager.GetObject("reload_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap removeFromFavorites {
            get {
                object obj = ResourceManager.GetObject("removeFromFavorites", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap removeFromFavorites_24 {
            get {
                object obj = ResourceManager.GetObject("removeFromFavorites_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RemoveLine {
            get {
                return ResourceManager.GetString("RemoveLine", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap restore_24 {
            get {
                object obj = ResourceManager.GetObject("restore_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectAllCompanies_24 {
            get {
                object obj = ResourceManager.GetObject("selectAllCompanies_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_24 {
            get {
                object obj = ResourceManager.GetObject("settings_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_32 {
            get {
                object obj = ResourceManager.GetObject("settings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SmartInvoice2 {
            get {
                object obj = ResourceManager.GetObject("SmartInvoice2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Splash_GE {
            get {
                object obj = ResourceManager.GetObject("Splash_GE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Splash_GEC {
            get {
                object obj = ResourceManager.GetObject("Splash_GEC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sync_24 {
            get {
                object obj = ResourceManager.GetObject("sync_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tick_circle_24 {
            get {
                object obj = ResourceManager.GetObject("tick_circle_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap virtual_machine_24 {
            get {
                object obj = ResourceManager.GetObject("virtual_machine_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warn_24 {
            get {
                object obj = ResourceManager.GetObject("warn_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warning_24 {
            get {
                object obj = ResourceManager.GetObject("warning_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
