/*
 * Keeps, for the connected user, the list of applications shown under each tab ("Dossier" and
 * "Collaborateur"), with each entry's enabled and visible state, and stores it as JSON. A single
 * lazily created instance builds a model list from the user's rights and site settings, loads the
 * user's saved lists, and rebuilds each tab from the model, keeping a saved entry where its label
 * matches. It then sorts each list by Position. Save and Load share one path per user, under the
 * database directory's local/users folder. CheckChangeBeforeApply later aligns saved Enable flags
 * with the model and saves them if any changed.
 */
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using static CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services;

using LanvaFen.Tools;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SiteCoala = CalneLia.Kernel.Model.Site.SiteCoala;
using DataBaseEs = CalneLia.Kernel.Database.Sos.DataBaseEs;

namespace CalneLia.MireVan.Models
{
    public class MireVanParameter
    {
        private static MireVanParameter instance;
        /// <summary>
        /// Model lists built from current rights on each construction; the tab keys and labels here
        /// decide which entries the user list keeps after merging.
        /// </summary>
        private Dictionary<string, List<MireVanApplication>> dicoOngletsApplisModeles;

        /// <summary>
        /// User lists, serialized as is by Save; starts empty so that, with no saved file, the
        /// merge fills it entirely from the model.
        /// </summary>
        private Dictionary<string, List<MireVanApplication>> dicoOngletsApplis = new Dictionary<string, List<MireVanApplication>>();

        public Dictionary<string, List<MireVanApplication>> DicoOngletsApplis
        {
            get
            {
                return dicoOngletsApplis;
            }
        }

        public bool IsCloudConnectorActivated { get; set; }

        private RightsManagementService RightsManagementService { get; }

        private MireVanParameter()
        {
            RightsManagementService = new RightsManagementService();
            // Must be set before InitializeApplications, which reads it to decide whether to copy
            // connector icons and add the ten market entries.
            this.IsCloudConnectorActivated = (CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().EstCabinetActiveConnecteurCloud() == 1);
            InitializeApplications();
            // Load runs after the model is built and before the merge, so saved entries can
            // replace model entries by label; with no file the user lists stay empty and the merge
            // copies the model.
            Load();
            MergeModelToUser();
            ReorderApplications();
        }

        public static MireVanParameter GetInstance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MireVanParameter();
                }
                return instance;
            }
        }

        public void Save()
        {
            string userfilePath = Path.Combine(DataBaseEs.dataBaseEsClass._LaDataBase().Directory.ToString(), "local", "users", ((ObjetGOO)SiteCoala.siteCoalaClass._CollaborateurConnecte()).Nom, "parametersI.json");
            try
            {
                // The existing file is copied to ".old" before deletion so a copy survives if the
                // write fails. A ".old" left over from an earlier failed save is overwritten.
                if (File.Exists(userfilePath))
                {
                    File.Copy(userfilePath, userfilePath + ".old", true);
                }
                // Deleting the file before opening the writer means the append flag on the next
                // lines always starts from an empty file rather than adding to old content.
                File.Delete(userfilePath);
                string parameterJson = JsonConvert.SerializeObject(this.dicoOngletsApplis, Formatting.Indented);
                StreamWriter writer = new StreamWriter(userfilePath, true, Encoding.UTF8);
                writer.Write(parameterJson);
                writer.Close();
                // Reached only after a successful write; if serialization or writing throws, the
                // ".old" copy stays on disk and the error is only logged.
                File.Delete(userfilePath + ".old");
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine("Save Parameters to JSON \n" + ex.Message + "\n--\n" + ex.InnerException);
            }
        }

        public void Load()
        {
            string userfilePath = Path.Combine(DataBaseEs.dataBaseEsClass._LaDataBase().Directory.ToString(), "local", "users", ((ObjetGOO)SiteCoala.siteCoalaClass._CollaborateurConnecte()).Nom, "parametersI.json");
            try
            {
                if (File.Exists(userfilePath))
                {
                    // The parsed text is cast with "as", so content that yields null (such as a
                    // JSON null) leaves the current dictionary unchanged, just as a missing file
                    // or a parse error does.
                    Object loadedParameter = JsonConvert.DeserializeObject(File.ReadAllText(userfilePath), typeof(Dictionary<string, List<MireVanApplication>>));
                    Dictionary<string, List<MireVanApplication>> loadedApplis = (loadedParameter as Dictionary<string, List<MireVanApplication>>);
                    if (loadedApplis != null)
                    {
                        this.dicoOngletsApplis = loadedApplis;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine("Load Parameters from JSON \n" + ex.Message + "\n--\n" + ex.InnerException);
            }
        }

        /// <summary>
        /// Compares each user entry's Enable flag with the model entry of the same label in the
        /// same tab; flipping a differing boolean sets it to the model value. Visible is then set
        /// equal to Enable, and the file is saved only when at least one entry changed.
        /// </summary>
        public void CheckChangeBeforeApply()
        {
            Boolean needToSave = false;
            foreach (String key in this.dicoOngletsApplis.Keys)
            {
                foreach (MireVanApplication appli in dicoOngletsApplis[key])
                {
                    if (appli.Enable != dicoOngletsApplisModeles[key].Find(x => x.Label == appli.Label).Enable)
                    {
                        Console.Out.WriteLine("modification detecté concernant " + appli.Label + "\nPassage de " + appli.Enable + " -> " + !appli.Enable);
                        appli.Enable = !appli.Enable;
                        appli.Visible = appli.Enable;
                        needToSave = true;
                    }
                }
            }
            if (needToSave)
            {
                Save();
            }
        }

        public void ReorderApplications()
        {
            foreach (String key in this.dicoOngletsApplis.Keys)
            {
                // Sorts ascending by Position, so the order stored in the model or the file does
                // not matter; for example "Encours financier", added after position 17, ends up
                // between positions 9 and 11.
                dicoOngletsApplis[key].Sort((x, y) => x.Position.CompareTo(y.Position));
            }
        }

        public void InitializeApplications()
        {
            this.dicoOngletsApplisModeles = new Dictionary<string, List<MireVanApplication>>();
            List<MireVanApplication> applications = new List<MireVanApplication>();
            // In every entry below canBeGrey is copied from hasRight, so an application without
            // the right is both not enabled and not greyable.
            bool hasRight = RightsManagementService.HasProfileWithCompanyManagementRight();
            bool canBeGrey = hasRight;
            MireVanApplication isa = new MireVanApplication("Dossier Permanent", hasRight, canBeGrey, 1, (int)MireVanCommandType.OpenCompanyCard);
            applications.Add(isa);

            hasRight = RightsManagementService.HasProfileWithCompanyManagementRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Contacts", hasRight, canBeGrey, 2, (int)MireVanCommandType.OpenContacts);
            applications.Add(isa);

            hasRight = RightsManagementService.HasProfileWithAccountingRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Comptabilité", hasRight, canBeGrey, 3, (int)MireVanCommandType.OpenAccounts);
            applications.Add(isa);

            hasRight = RightsManagementService.HasProfileWithAnalyticsAccountingRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Comptabilité Analytique", hasRight, canBeGrey, 4, (int)MireVanCommandType.OpenAnalytic);
            applications.Add(isa);

            hasRight = RightsManagementService.HasProfileWithImmobilizationRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Investissements & financements", hasRight, canBeGrey, 5, (int)MireVanCommandType.OpenImmobilization);
            applications.Add(isa);

            hasRight = RightsManagementService.HasProfileWithPayrollRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Production Sociale", hasRight, canBeGrey, 6, (int)MireVanCommandType.OpenPay);
            applications.Add(isa);

            hasRight = RightsManagementService.HasProfileWithRevisionRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Révision", hasRight, canBeGrey, 7, (int)MireVanCommandType.OpenRevision);
            applications.Add(isa);

            hasRight = RightsManagementService.HasBillingRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Facturation", hasRight, canBeGrey, 8, (int)MireVanCommandType.OpenFactEntity);
            applications.Add(isa);

            hasRight = true;
            canBeGrey = hasRight;
            // Entries built with a literal true ("GED", "Missions de conseil", "Notes du dossier")
            // do not depend on any right.
            isa = new MireVanApplication("GED", true, canBeGrey, 9, (int)MireVanCommandType.OpenGed);
            applications.Add(isa);

            hasRight = RightsManagementService.HasProfileWithTimeBudgetRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Budgets des temps", hasRight, canBeGrey, 11, (int)MireVanCommandType.OpenBudgetsDesTemps);
            applications.Add(isa);

            hasRight = true;
            canBeGrey = hasRight;
            isa = new MireVanApplication("Missions de conseil", true, canBeGrey, 12, (int)MireVanCommandType.OpenConseils);
            applications.Add(isa);

            hasRight = RightsManagementService.HasLinkUpRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Sage LinkUp Experts", hasRight, canBeGrey, 14, (int)MireVanCommandType.OpenLinkUpExpertDossier);
            applications.Add(isa);

            hasRight = RightsManagementService.HasEdiOversightRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Superviseur EDI du dossier", hasRight, canBeGrey, 15, (int)MireVanCommandType.OpenSuperviseurEDICompany);
            applications.Add(isa);

            hasRight = true;
            canBeGrey = hasRight;
            isa = new MireVanApplication("Notes du dossier", hasRight, canBeGrey, 16, (int)MireVanCommandType.OpenReminder);
            applications.Add(isa);

            // The marketplace entry needs both the cloud connector flag on the site and a database
            // that is not local.
            hasRight = (SiteCoala.siteCoalaClass._LeSite().EstCabinetActiveConnecteurCloud() == 1 &&
                !SiteCoala.siteCoalaClass._LeSite().Database.IsLocal);
            canBeGrey = hasRight;
            isa = new MireVanApplication(Constants.MarketplaceName, hasRight, canBeGrey, 17, (int)MireVanCommandType.OpenMarketPlace);
            applications.Add(isa);

            hasRight = RightsManagementService.HasCompanyFinancialOutstandingRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Encours financier", hasRight, canBeGrey, 10, (int)MireVanCommandType.OpenFinancialOutStanding);
            applications.Add(isa); 

            // Enabled only when the service is activated, the current user may use it, and the
            // database is not local.
            hasRight = (SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated() && SiteCoala.siteCoalaClass._LeSite().SfaService.IsCurrentUserAllowToUseSfa() && !SiteCoala.siteCoalaClass._LeSite().Database.IsLocal);
            canBeGrey = hasRight;
            isa = new MireVanApplication("Sage for Accountants", hasRight, canBeGrey, 18, (int)MireVanCommandType.OpenCompanySfa);
            applications.Add(isa);

            if (this.IsCloudConnectorActivated)
            {
                try
                {
                    // Replaces the executable's mirevan/common/img folder with the database's
                    // connector images; any failure is swallowed so the market entries below are
                    // still added.
                    String databasePath = Path.Combine(SiteCoala.siteCoalaClass._LeSite().Database.Directory.ToString(), "global", "connecteurs", "images");
                    String ExecPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mirevan");
                    String iconpath = Path.Combine(ExecPath, "common", "img");
                    if (Directory.Exists(iconpath))
                    {
                        Directory.Delete(iconpath, true);
                    }
                    FileHelper.CopyDirectory(databasePath, iconpath);
                }
                catch { }
                
                hasRight = true;
                canBeGrey = hasRight;
                // Adds ten entries labelled "Market App1" to "Market App10", with positions 18 to
                // 27 and command values 6001 to 6010 (for x = 3: label "Market App3", position 20,
                // command 6003).
                for (int x = 1; x <= 10; x++)
                {
                    isa = new MireVanApplication("Market App" + x, hasRight, canBeGrey, 17 + x, 6000 + x);
                    applications.Add(isa);
                }
            }

            this.dicoOngletsApplisModeles.Add("Dossier", applications);

            List<MireVanApplication> applicationsCollab = new List<MireVanApplication>();
            hasRight = RightsManagementService.HasTimeRecordingRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Saisie des temps", hasRight, canBeGrey, 2, (int)MireVanCommandType.OpenTimes);
            applicationsCollab.Add(isa);

            // Si l'utilisateur a le droit "autoriser à gérer le budget des temps", il peut voir l'appli Planning et l'appli Alertes Planning
            hasRight = RightsManagementService.HasProfileWithTimeBudgetRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Planning", hasRight, canBeGrey, 3, (int)MireVanCommandType.OpenPlanning);
            applicationsCollab.Add(isa);

            hasRight = RightsManagementService.HasProfileWithTimeBudgetRight();
            canBeGrey = hasRight;
            isa = new MireVanApplication("Alertes Plannings", hasRight, canBeGrey, 4, (int)MireVanCommandType.OpenAlertesPlannings);
            applicationsCollab.Add(isa);

            this.dicoOngletsApplisModeles.Add("Collaborateur", applicationsCollab);

        }

        /* Function used for import base configuration into client device parameter */
        protected void MergeModelToUser()
        {
            // Each model tab is rebuilt in model order. Saved entries whose label is not in the
            // model are dropped, and saved entries keep their own stored flags rather than the
            // model's.
            foreach (String key in this.dicoOngletsApplisModeles.Keys)
            {
                List<MireVanApplication> appliModeles = this.dicoOngletsApplisModeles[key];
                List<MireVanApplication> applications = new List<MireVanApplication>();
                foreach (MireVanApplication appli in appliModeles)
                {
                    MireVanApplication test;
                    try
                    {
                        // If the saved data has no list for this tab, the dictionary lookup
                        // throws, the catch sets test to null, and the model entry is used; e.g. a
                        // file lacking "Collaborateur" yields all three model entries there.
                        test = this.dicoOngletsApplis[key].Find(x => x.Label == appli.Label);
                    }
                    catch
                    {
                        test = null;
                    }
                    applications.Add(test == null ? appli : test);
                }
                // Replaces or adds the tab in the user dictionary; tabs present only in the saved
                // file are left as loaded.
                this.dicoOngletsApplis[key] = applications;
            }
        }
    }
}
