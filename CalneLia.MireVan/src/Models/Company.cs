/*
 * Wraps one entry of a company list, whose model object sits in Tag (a Dossier, or an
 * EntiteDeFacturation when isEntity is set), and reports which modules it has and opens their
 * editors. The Has* properties read the Dossier's presence flags, where 1 means present, or probe
 * folders and files under Dossier.Repertoire; HasRevision and IsActivateOnLinkUp compute once and
 * cache in nullable fields. Most Open* methods follow one order: offer to create the module if it
 * is absent, fetch the module and open its editor inside named MutexHelper locks, then build a
 * filter that matches the new editor and pass it to ActivateWindows. ActivateWindows raises that
 * window and records it in LstApplisCoalaForms. Lookups against LinkUp and the cloud connector
 * turn exceptions into zero or empty results.
 */
namespace CalneLia.MireVan.Models
{
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Linq;
   using System.Windows.Forms;
   using Kernel.Core.CoalaType;
   using Kernel.Core.Common;
   using Kernel.Core.Gui.Widgets;
   using Core.Services;
   using Kernel.Gui.Dialog;
   using Kernel.Business.Impl;
   using Kernel.Database.Sos;
   using Kernel.Gui.Editors;
   using Kernel.Model.Dossier;
   using Kernel.Model.Site;
   using Core.Net.Http;
   using Kernel.Model.Common;
   using Kernel.Model.Accounting;

   public class Company
   {
      /// <summary>
      /// Holds the window that was active when this object was built; ActivateWindows skips it, so
      /// that window is never raised or recorded.
      /// </summary>
      private readonly IWindow mainForm;
      /// <summary>
      /// Null means not yet computed; assigning null through HasRevision forces a fresh disk check
      /// on the next read.
      /// </summary>
      private  bool? hasRevision;
      /// <summary>
      /// Null means LinkUp has not been asked yet; there is no setter, so the first answer stays
      /// for the life of this object.
      /// </summary>
      private bool? isActivateOnLinkUp;
      /// <summary>
      /// Name of the subfolder of Dossier.Repertoire that HasRevision and GetRevisionsDates look
      /// in.
      /// </summary>
      public const string revisionDirectoryName = "revision";

      public Company()
      {
         mainForm = WManager.Default.ActiveWindow;
      }

	  public string Code { get; set; }
      public string Name { get; set; }
      /// <summary>
      /// True when Tag holds an EntiteDeFacturation rather than a Dossier; only OpenFactEntity
      /// reads it.
      /// </summary>
      public bool isEntity { get; set; }
	  public string GroupCode{ get; set; }
	  public string GroupName{ get; set; }
	  /// <summary>
	  /// Holds the model object; the Dossier property casts it, so members that call through
	  /// Dossier throw NullReferenceException when Tag is not a Dossier.
	  /// </summary>
	  public object Tag { get; set; }

      Dossier Dossier
      {
         get
         {
            return Tag as Dossier;
         }
      }

      /// <summary>
      /// Each presence flag counts only the value 1 as present; any other value reads as false.
      /// </summary>
      public bool HasAccounting
      {
         get
         {
            return Dossier.GetComptabilitePresente() == 1;
         }
      }

      public bool HasAnalytics
      {
         get
         {
            return Dossier.GetAnalytiquePresente() == 1;
         }
      }

      public bool HasImmobilization
      {
         get
         {
            return Dossier.GetEspaceImmosPresent() == 1;
         }
      }

      public bool HasPay
      {
         get
         {
            return Dossier.GetPaye2Presente() == 1;
         }
      }

      /// <summary>
      /// True only when accounting exists, the revision folder exists and it has at least one
      /// subfolder; the result is cached after the first read.
      /// </summary>
      public bool? HasRevision
      {
         get
         {
            if (!this.hasRevision.HasValue)
            {
               this.hasRevision = HasAccounting && Directory.Exists(Path.Combine(Dossier.Repertoire, revisionDirectoryName))
                                  && Directory.GetDirectories(Path.Combine(Dossier.Repertoire, revisionDirectoryName)).Count() >= 1;
            }
            return this.hasRevision;
         }

         set
         {
            this.hasRevision = value;
         }
      }

      /// <summary>
      /// Checked on every read, not cached; the path is built with a literal backslash, and
      /// File.Exists is false if the path names a folder.
      /// </summary>
      public bool HasFacturation
      {
         get
         {
            return File.Exists(Dossier.Repertoire + "\\gest_int\\fact2");
         }
      }
      public bool HasConseil
      {
         get
         {
            return Dossier.GetConseilsPresents() == 1;
         }
      }
      public bool HasBugetTps
      {
         get
         {
            return Dossier.GetBudgetsPresents() == 1;
         }
      }

      /// <summary>
      /// Notes are loaded only when the dossier password check passes; otherwise this is false
      /// without loading anything.
      /// </summary>
      public bool HasNote
      {
         get
         {
            if (Dossier.TestMotDePasse())
            {
               NotesDossier notes = NotesService.GetNotes(Dossier, false);
               return notes != null && notes.Notes.Count > 0;
            }
            return false;
         }
      }

      public override string ToString()
      {
         // For example, Name "Alpha" and Code "A01" give "Alpha [A01]".
         return string.Format("{0} [{1}]", Name, Code);
      }

      /// <summary>
      /// Any non-zero LinkUp id counts as activated; because a failed lookup returns 0, a failure
      /// is cached as false.
      /// </summary>
      public bool? IsActivateOnLinkUp
      {
         get
         {
            if (!this.isActivateOnLinkUp.HasValue) {
               isActivateOnLinkUp = (GetIdSageLinkUpExperts() != 0);
            }
            return isActivateOnLinkUp;
         }
      }

      /// <summary>
      /// Reads the dossier of c, not of this object; datesExo needs at least two entries, start
      /// then end. The fiscal year folder is named MMYYMMYY, so 1 Jan 2023 to 31 Dec 2023 gives
      /// "01231223". Returns null when that folder is missing, and a possibly empty list otherwise.
      /// </summary>
      public List<DateTime> GetRevisionsDates(Company c, DateTime[] datesExo) {
         string repertoireDossier = (c.Tag as Dossier).Repertoire;
         string moisDebut = datesExo[0].Month.ToString("00"),
            anneDebut = (datesExo[0].Year % 100).ToString("00"),
            moisFin = datesExo[1].Month.ToString("00"),
            anneFin = (datesExo[1].Year % 100).ToString("00");

         var DirRev = new DirectoryInfo(Path.Combine(Path.Combine(repertoireDossier, revisionDirectoryName), moisDebut + anneDebut + moisFin + anneFin));
         if (DirRev.Exists)
         {
            List<DateTime> dates = new List<DateTime>();
            foreach (DirectoryInfo dir in DirRev.GetDirectories())
            {
               string dirName = dir.Name;
               // Subfolders are read as DDMMYYYY, so "15062023" becomes 15 June 2023. Names that
               // are not 8 characters or fail the name check (a real date DDMMYYYY) are skipped.
               if (dirName.Length == 8 && CoalaString.EstNomExerciceValide(dirName))
               {
                  int jour = int.Parse(dirName.Substring(0, 2));
                  int mois = int.Parse(dirName.Substring(2, 2));
                  int annee = int.Parse(dirName.Substring(4));
                  DateTime d = new DateTime(annee, mois, jour);
                  dates.Add(d);
               }
            }

            // Ascending order, so the earliest revision comes first.
            dates.Sort();
            return dates;
         }

         return null;
      }

      /// <summary>
      /// Returns the LinkUp company id for Code, or 0 when any exception is thrown, so callers
      /// cannot tell a company without an id from a failed lookup.
      /// </summary>
      int GetIdSageLinkUpExperts()
      {
         var credential = 0;
         try
         {
            credential = LinkUpManager.Instance.GetCompanyIdByCode(Code);
         }
         catch (LinkUpManagerException)
         {
            // Do nothing
         }
         catch (AuthorizationException)
         {
            // Do nothing
         }
         catch (Exception)
         {
            // Do nothing
         }
         return credential;
      }
      
      /// <summary>
      /// Returns the local applications tied to the company's cloud id; gives an empty list when
      /// the id is null or Guid.Empty, when the service returns null, or when anything throws.
      /// </summary>
      public IEnumerable<ILocalApplication> ActivatedCloudApplications()
      {
         try
         {
            var companyCloudId = CoalaManager.Instance.GetCompanyCloudId(Code);
            if (companyCloudId != null && companyCloudId != Guid.Empty)
               return SiteCoala.siteCoalaClass._LeSite().CloudConnectorService.GetLocalApplications(companyCloudId ?? Guid.Empty) ?? new List<ILocalApplication>();
               
         }
         catch
         {
            // ignored
         }

         return new List<ILocalApplication>();
      }

      /// <summary>
      /// Finds the editor whose root object satisfies the filter and raises its window; when no
      /// editor matches, the null-conditional passes null and nothing happens.
      /// </summary>
      public void ActivateWindows(Func<object, bool> filter)
      {
         ActivateWindows(((Editor)EditeurCoala.editeurCoalaClass._EditeurDe_(filter))?.Window);
      }

      /// <summary>
      /// Same as above, but looks the editor up by a model object such as Paye2, Facturation2 or
      /// the budget object.
      /// </summary>
      void ActivateWindows(ObjetGOO objetGOO)
      {
         ActivateWindows(((Editor)EditeurCoala.editeurCoalaClass._EditeurDe_(objetGOO))?.Window);
      }

      /// <summary>
      /// Restores a minimized window, then sets TopMost on and back off so the window comes above
      /// the others without staying pinned on top. It is added to LstApplisCoalaForms once, with no
      /// duplicates.
      /// </summary>
      void ActivateWindows(WWindow w)
      {
         if (w != null && mainForm != w)
         {
            w.TopMost = true;

            if (w.WindowState == FormWindowState.Minimized)
            {
               w.WindowState = FormWindowState.Normal;
            }

            w.BringToFront();
            w.TopMost = false;

            if (!LstApplisCoalaForms.Contains(w))
            {
               LstApplisCoalaForms.Add(w);
            }

         }
      }

      /// <summary>
      /// Windows raised through ActivateWindows, each listed once; the window active at
      /// construction is never added.
      /// </summary>
      public List<IWindow> LstApplisCoalaForms = new List<IWindow>();



      /// <summary>
      /// Does nothing unless the dossier password check passes; runs the dossier routine
      /// "OUVRIRCONTACTS" with an empty argument stack, then raises the EditeurDP editor whose
      /// attCodeDossier equals this dossier's code.
      /// </summary>
      public void OpenContacts()
      {
         var doss = Tag as Dossier;
         if (doss.TestMotDePasse())
         {
            ValueStack arguments = new ValueStack();
            // The lock comes from the factory and is released when the using block ends, so the
            // routine runs inside it.
            using (MutexHelper.LockExt(() =>
            {
               return new Exclusive<String>("OUVRIRCONTACTS");
            }))
            {
               doss.ExecuterRubriqueChaineDeNom_au_arguments_types_("OUVRIRCONTACTS", CoalaDateTime.Aujourdhui(), arguments);
            }
            Func<object, bool> filter = root =>
            {
               ObjetLangageGOO o;
               if((o = root as ObjetLangageGOO) != null && o.Valeurs["classe"] as String == "EditeurDP")
               {
                  string code = (o.Valeurs["attCodeDossier"] as string);
                  if (code != null && code == doss.Code)
                  {
                     return true;
                  }
               }
               return false;
            };
            ActivateWindows(filter);
         }
      }

      /// <summary>
      /// Unlike OpenContacts there is no password check; opens the dossier editor under the
      /// "Editeur" lock, then raises the EditeurDP editor matching this dossier's code.
      /// </summary>
      public void OpenCompanyCard()
      {
         EditeurGlobalContext.EditeurDeLancement = App.LePointEntreeCabinetMireVan;
         var d = Tag as Dossier;
         using (MutexHelper.LockExt(() =>
         {
            return new Exclusive<String>("Editeur");
         }))
         {
            d.Editeur();
         }
         Func<object, bool> filter = (root) =>
         {
            ObjetLangageGOO o;
            if ((o = root as ObjetLangageGOO) != null && o.Valeurs["classe"] as String == "EditeurDP")
            {
               String code;
               if ((code = (o.Valeurs["attCodeDossier"] as String)) != null && code == d.Code)
               {
                  return true;
               }
            }
            return false;
         };
         ActivateWindows(filter);
      }

      /// <summary>
      /// If accounting is absent, the user must confirm its creation: No opens nothing and returns
      /// false, Yes makes the result true. The return value reports only that confirmation, not
      /// whether an editor opened.
      /// </summary>
      public bool OpenAccounting()
      {
         var doss = Tag as Dossier;
         var send = true;
         var neww = false;

         if (doss.GetComptabilitePresente() != 1)
         {
            if (!CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la création de la Comptabilité du dossier " + doss.NomDossier(), "Création", true))
               send = false;
            else
               neww = true;
         }

         if (send)
         {

            ComptabiliteGenerale compta;
            using (MutexHelper.LockExt(() =>
            {
               return new Exclusive<String>("Comptabilite");
            }))
            {
               compta = doss.Comptabilite;
            }

            if (compta != null)
            {
               // Electronic invoice entries are posted only when the company's Id, as an
               // upper-case Guid string, is activated for that application and the accounting is
               // not locked.
               var companyId = new Guid(Dossier.Id());
               var moduleApplication = "Automatisation Facture Electronique";
               if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ApplicationsService.CheckActivatedCompanieForAnApplication(moduleApplication, companyId.ToString().ToUpper()) && !compta.EstLocke())
               {
                  using (MutexHelper.LockExt(() => new Exclusive<string>("RecordInvoicesEntriesToIntegrateForCompany")))
                  {
                     var resList = doss.IntegrationInvoiceEntries(companyId, ErrorHelper.Erreur);
                     if (resList != null)
                     {
                        // An empty result list passes All, so it shows the success message with a
                        // count of 0; a mix of successes and failures shows only the warning.
                        if (resList.All(r => r.IsSuccess))
                        {
                           CoalaCommonDialog.MessageInfo_($"Facture électronique : {resList?.Count} écriture(s) comptabilisée(s) avec succès");
                        }
                        else if (resList.All(r => !r.IsSuccess))
                        {
                           // Flattens the error codes of every failed result and removes
                           // duplicates; any of the three write-related codes adds one reason
                           // line, PeriodNotFound adds another, both can appear, and other codes
                           // give the message with no reason line.
                           var errorList = resList.SelectMany(o => o.Errors, (o, l) => l.ErrorCode).Distinct();
                           var errorMessage = new System.Text.StringBuilder();
                           if (errorList.Any(e => e == "PeriodNotWritable") || errorList.Any(e => e == "NotWritable") || errorList.Any(e => e == "InvoiceEntryNotValid"))
                           {
                              errorMessage.AppendLine("\nExercice verrouillé ou extrait");
                           }

                           if (errorList.Any(e => e == "PeriodNotFound"))
                           {
                              errorMessage.AppendLine("\nExercice non créé");
                           }

                           CoalaCommonDialog.MessageStop_($"Facture électronique : échec de comptabilisation des écritures.\n{errorMessage}");;
                        }
                        else
                        {
                           CoalaCommonDialog.MessageWarning_("Facture électronique : échec de comptabilisation de certaines écritures");
                        }
                     }
                  }
               }

               // The accounting editor opens whether or not invoice posting ran or failed.
               EditeurGlobalContext.EditeurDeLancement = App.LePointEntreeCabinetMireVan;
               using (MutexHelper.LockExt(() =>
               {
                  return new Exclusive<String>("Editeur");
               }))
               {
                  compta.Editeur();
               }
               // Matches the fiscal year editor whose current exercise belongs to this accounting
               // object.
               Func<object, bool> filter = root =>
               {
                  if (root is ObjetLangageGOO)
                  {
                     ObjetLangageGOO o = (ObjetLangageGOO)root;

                     if (o.Valeurs["classe"] as String == "EditeurExerciceComptable")
                     {
                        ExerciceComptable exo;
                        if ((exo = o.Valeurs["exoCourant"] as ExerciceComptable) != null && exo.Comptabilite() == compta)
                        {
                           return true;
                        }
                     }
                  }
                  return false;
               };
               ActivateWindows(filter);

            }
         }

         return neww;
      }

      /// <summary>
      /// Same confirmation rule as OpenAccounting, but it also needs a last exercise in the
      /// accounting; without one it reports an error through ErrorHelper and returns false even
      /// after the user confirmed.
      /// </summary>
      public bool OpenAnalytics()
      {
         var doss = Tag as Dossier;
         var send = true;
         var neww = false;

         if (doss.GetAnalytiquePresente() != 1)
         {
            if (!CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la création de la Comptabilité Analytique du dossier " + doss.NomDossier(), "Création", true))
               send = false;
            else
               neww = true;
         }

         if (send)
         {
            ExerciceComptable lastexo;
            using (MutexHelper.LockExt(() =>
            {
               return new Exclusive<String>("CompanyContactId");
            }))
            {
               lastexo = doss.Comptabilite.DernierExercice();
            }
            if (lastexo == null)
            {
               ErrorHelper.Erreur.NextPutAll_("Il semble qu'il n'y ait pas d'exercice dans la comptabilité.\nTraitement annulé.");
               EditeurGOO._CheckError();
               neww = false;
            }
            else
            {
               Analytique compta;
               using (MutexHelper.LockExt(() =>
               {
                  return new Exclusive<String>("ComptabiliteAnalytique");
               }))
               {
                  compta = doss.ComptabiliteAnalytique;
               }
               if (compta != null)
               {
                  EditeurGlobalContext.EditeurDeLancement = App.LePointEntreeCabinetMireVan;
                  using (MutexHelper.LockExt(() =>
                  {
                     return new Exclusive<String>("Editeur");
                  }))
                  {
                     compta.Editeur();
                  }
                  // Matches the analytics editor whose "ana" value is this very Analytique object.
                  Func<object, bool> filter = root =>
                  {
                     if (root is ObjetLangageGOO)
                     {
                        ObjetLangageGOO o = (ObjetLangageGOO)root;

                        if (o.Valeurs["classe"] as String == "EditeurComptaAnalytique")
                        {
                           Analytique ana;
                           if ((ana = o.Valeurs["ana"] as Analytique) != null && ana == compta)
                           {
                              return true;
                           }
                        }
                     }
                     return false;
                  };
                  ActivateWindows(filter);
               }
            }
         }
         return neww;
      }

      /// <summary>
      /// Needs at least one exercise in the accounting, otherwise it reports an error and returns
      /// false; both fetching EspaceImmos and opening its editor use the "Editeur" lock name.
      /// </summary>
      public bool OpenImmobilization()
      {
         var doss = Tag as Dossier;
         var send = true;
         var neww = false;

         if (doss.GetEspaceImmosPresent() != 1)
         {
            if (!CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la création du module Investissements et Financements du dossier " + doss.NomDossier(), "Création", true))
               send = false;
            else
               neww = true;
         }

         if(send){
            if (doss.Comptabilite.BasicExercices().IsEmpty())
            {
              ErrorHelper.Erreur.NextPutAll_("Il doit y avoir une comptabilité pour ouvrir les immobilisations");
              EditeurGOO._CheckError();
              neww = false;
            }
            else
            {
               EspaceImmos immos;
               using (MutexHelper.LockExt(() =>
               {
                  return new Exclusive<String>("Editeur");
               }))
               {
                  immos = doss.EspaceImmos;
               }
               if (immos != null)
               {
                  EditeurGlobalContext.EditeurDeLancement = App.LePointEntreeCabinetMireVan;
                  using (MutexHelper.LockExt(() =>
                  {
                     return new Exclusive<String>("Editeur");
                  }))
                  {
                     immos.Editeur();
                  }
                  Func<object, bool> filter = root =>
                  {
                     if (root is ObjetLangageGOO)
                     {
                        ObjetLangageGOO o = (ObjetLangageGOO)root;

                        if (o.Valeurs["classe"] as String == "EditeurEspaceImmos")
                        {
                           EspaceImmos i;
                           if ((i = o.Valeurs["espImmo"] as EspaceImmos) != null && i == immos)
                           {
                              return true;
                           }
                        }
                     }
                     return false;
                  };
                  ActivateWindows(filter);
               }
            }
         }

         return neww;
      }

      /// <summary>
      /// Same confirmation rule; no filter is built because the payroll object itself is passed to
      /// the ActivateWindows overload that looks up its editor.
      /// </summary>
      public bool OpenPay()
      {
         var doss = Tag as Dossier;
         var send = true;
         var neww = false;

         if (doss.GetPaye2Presente() != 1)
         {
            if (!CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la création de la Production Sociale du dossier " + doss.NomDossier(), "Création", true))
               send = false;
            else
               neww = true;
         }
         if (send)
         {
            Paye2 p;
            using (MutexHelper.LockExt(() =>
            {
               return new Exclusive<String>("Paye2");
            }))
            {
               p = doss.Paye2;
            }
            if (p != null)
            {
               EditeurGlobalContext.EditeurDeLancement = App.LePointEntreeCabinetMireVan;
               using (MutexHelper.LockExt(() =>
               {
                  return new Exclusive<String>("Editeur");
               }))
               {
                  p.Editeur();
               }
               ActivateWindows(p);
            }
         }

         return neww;
      }

      /// <summary>
      /// Returns true when isEntity is false, with nothing opened, and false only when isEntity is
      /// set but Tag is not an EntiteDeFacturation. The editor opens without a lock or an
      /// EditeurDeLancement assignment.
      /// </summary>
      public bool OpenFactEntity()
      {
         if (isEntity)
         {
            var cc = Tag as EntiteDeFacturation;
            if (cc == null)
               return false;

            Facturation2 f = cc.Facturation2;
            if (f != null)
            {
               f.Editeur();
               ActivateWindows(f);
            }
         }

         return true;
      }

      /// <summary>
      /// Runs only after the password check; a failed check returns false with no prompt.
      /// </summary>
      public bool OpenConseils()
      {
         var doss = Tag as Dossier;
         var send = true;
         var neww = false;
         if (doss.TestMotDePasse())
         {
            if (doss.GetConseilsPresents() != 1)
            {
               if (!CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la création de l'application Conseil du dossier " + doss.NomDossier(), "Création", true))
                  send = false;
               else
                  neww = true;
            }

            if (send)
            {
               EditeurGlobalContext.EditeurDeLancement = App.LePointEntreeCabinetMireVan;
               var def = new EditeurGOO();
               // Order matters here: the editor is created, its window is raised, then
               // OpenEditorFrom_ is called with the blank def editor if an editor came back.
               EditeurGOO ed = doss.Conseil.Editeur();
               Func<object, bool> filter = root =>
               {
                  if (root is ObjetLangageGOO)
                  {
                     ObjetLangageGOO o = (ObjetLangageGOO)root;

                     if (o.Valeurs["classe"] as String == "EditeurMissionsConseil")
                     {
                        string code;
                        if ((code = o.Valeurs["codeDossier"] as string) != null && code == doss.Code)
                        {
                           return true;
                        }
                     }
                  }
                  return false;
               };
               ActivateWindows(filter);

               if (ed != null)
                  ed.OpenEditorFrom_(def);
            }
         }
         return neww;
      }

      /// <summary>
      /// When dejapasse is true, both the prompt and the opening are skipped and false is returned.
      /// The non-short-circuit &amp; still reads HasBugetTps, so that flag is read every time.
      /// Example: dejapasse false, no budgets, user confirms, so ClusterName is called, the budget
      /// opens and true is returned.
      /// </summary>
      public bool OpenBudgetDesTemps(bool dejapasse)
      {
         var doss = Tag as Dossier;
         var send = true;
         var neww = false;

         if (!dejapasse & !HasBugetTps)
         {
            if (!CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la création de l'application Budget des temps " + doss.NomDossier(), "Création", true))
               send = false;
            else
            {
               neww = true;
               doss.Budget.ClusterName();
            }
         }

         if (!dejapasse & send)
         {
            // Builds an unreferenced language object of class "Budgets2" and runs its
            // "ouvrirBudgetsTempsUnDossier" routine with the dossier code and false on the stack;
            // that object is then used to find the editor window.
            ObjetLangageGOO v = ObjetLangageGOO.objetLangageGOOClass._NewNoReferenceWith_(null) as ObjetLangageGOO;
            v.Valeurs["classe"] = "Budgets2";
            ValueStack arg = new ValueStack();
            arg.PushString(doss.Code);
            arg.PushBool(false);
            v.ExecuterRubriqueChaineDeNom_au_arguments_types_("ouvrirBudgetsTempsUnDossier", CoalaDateTime.Aujourdhui(), arg);
            ActivateWindows(v);
         }

         return neww;
      }


      /// <summary>
      /// On LinkUpManagerException a stop message is shown and the link stays empty, so nothing is
      /// launched; other exceptions are not caught here. A non-empty URL is handed to
      /// Process.Start.
      /// </summary>
      public void OpenLinkUpExperts()
      {
         string dashboardLink = string.Empty;
         try
         {
            dashboardLink = LinkUpManager.Instance.GetCompanyDashboardUrl(Code);
         }
         catch (LinkUpManagerException)
         {
           CoalaCommonDialog.MessageStop_("Echec de lecture de l'url du dossier", "LinkUp");
         }

         if (!string.IsNullOrEmpty(dashboardLink))
         {
            System.Diagnostics.Process.Start(dashboardLink);
         }
      }
   }
}
