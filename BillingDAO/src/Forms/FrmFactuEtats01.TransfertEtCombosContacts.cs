/*
 * Copies the obligation (Olg) and contact criteria of the billing report form into a
 * StruEtatsFactu, and fills the combo boxes those tabs use. TransfererDatasToStruEtatsFactuFrm can
 * first build a new StruEtatsFactu that points to the form's tree view, menus, labels, help
 * buttons and rights. It then runs the LoadDatas…OnStruEtatsFactu steps in a fixed order. Each
 * step reads its tab's controls when StruGestionEtatFactu marks that tab visible, and writes
 * default group codes otherwise. The LoadDbCombo… methods open the form's shared ObjetConnection,
 * load each control query into a ClsForDataCombo field, bind it to one or more combos and close
 * the connection. bLoadOnlyClsForDataComboArg picks whether a call only loads the data or only
 * binds it.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using CalneLia.BillingCore.ConstantsTypes;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : Form
    {
        /// <summary>
        /// Reads the Olg tab only when bOngletOlgVisible is set. When the tab is hidden it writes
        /// just the group codes and leaves the value fields of the struct as they were.
        /// </summary>
        private void LoadDatasOlgOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletOlgVisible)
            {
                // Both dates pass through vszRenvoieVariantChaine and then
                // vRenvoieDateWithJJMMAAAA, so the text boxes are read as day-month-year dates.
                strEtatsFactuArg.strEtatsFactuValues.vDateDebutOlg = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebutOlg.Text, true));
                strEtatsFactuArg.strEtatsFactuValues.vDateFinOlg = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinOlg.Text, true));
                // Every combo on this tab is read with szRenvContenuDbComboWithSelectedValue. When
                // nothing is selected, whatever that helper returns is what bTesteIsNull tests
                // below.
                strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteOlg = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteOlg);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboPrevuOlg = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeCollaboPrevuOlg);
                
                // The group code follows the combo: no collaborator chosen gives 1, a chosen one
                // gives 2. The same 1/2 pattern is repeated for the obligation and the activity.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboPrevuOlg))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurPrevuOlg = 1;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurPrevuOlg = 2;
                }

                // The obligation combo holds olgNoEnreg values, as bound in LoadDbComboOlgFrm, so
                // the selected value is converted to an integer before the empty test below.
                strEtatsFactuArg.strEtatsFactuValues.vlOlgNoEnregOlg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcOlgObligationLegale), true, true);
                
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vlOlgNoEnregOlg))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixOlgOlg = 1;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixOlgOlg = 2;
                }

                strEtatsFactuArg.strEtatsFactuValues.vszCodeActiviteOlg = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcOlgActivite);
                
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszCodeActiviteOlg))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixActiviteOlg = 1;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpChoixActiviteOlg = 2;
                }

                // These four criteria are stored without a matching group code. The destinataire
                // combo holds cpcNoEnreg numbers and is converted to an integer like the
                // obligation above.
                strEtatsFactuArg.strEtatsFactuValues.vszCodeRspEquipeOlg = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcOlgRspEquipe);
                strEtatsFactuArg.strEtatsFactuValues.vlNoEnregDestinataireOlgContact = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcOlgDestinataireOblig), true, true);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeResponsableMissionOlg = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcOlgRspMission);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaborateurMissionOlg = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcOlgCollabMission);
                // Each check box goes through vbRenvCheckBoxEnBool and then bNullBoolean into
                // strSelFamilleOlg, which gives one plain flag per family of obligation.
                strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgComptable = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkOlgComptables, false));
                strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgFiscale = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkOlgFiscales, false));
                strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgJuridiqueOrdinaire = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkOlgJuridiques, false));
                strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgSociale = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkOlgSociales, false));
                strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgSocialeNonSalarie = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkOlgSocialesTNS, false));
                strEtatsFactuArg.strEtatsFactuValues.strSelFamilleOlg.bOlgMemoPersonnel = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkOlgMemoPersonnel, false));

                // Periodicity codes are mensuelle 1, bimestrielle 2, trimestrielle 3, semestrielle
                // 4, annuelle 5, ponctuelle 6 and toutes 100. The tests are separate ifs, so if
                // several were checked the last would win. If none is checked, the field keeps the
                // value it already had.
                if (this.optOlgPeriodMensuelle.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 1;
                }
                if (this.optOlgPeriodBimestrielle.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 2;
                }
                if (this.optOlgPeriodTrimestrielle.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 3;
                }
                if (this.optOlgPeriodSemestrielle.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 4;
                }
                if (this.optOlgPeriodAnnuelle.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 5;
                }
                if (this.optOlgPeriodPonctuelle.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 6;
                }
                if (this.optOlgPeriodToutes.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 100;
                }
                // Archive status of the planned collaborator: non archivé gives 1, archivé gives 2
                // and tous gives 3. Note that the archived option, though tested first, maps to 2.
                if (this.optStatutArchCollOlgPrevuArchive.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg = 2;
                }
                if (this.optStatutArchCollOlgPrevuNonArchive.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg = 1;
                }
                if (this.optStatutArchCollOlgPrevuTous.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg = 3;
                }
                // Status codes are faite 1, non faite 2 and toutes 3. As with periodicity, no
                // checked option leaves the previous value.
                if (this.optOlgStatutFaite.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutOlg = 1;
                }
                if (this.optOlgStatutNonFaite.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutOlg = 2;
                }
                if (this.optOlgStatutToutes.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutOlg = 3;
                }
                // Tenue codes are par cabinet 1, par client 2 and toutes 3.
                if (this.optOlgTenueParCabinet.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpTenueOlg = 1;
                }
                if (this.optOlgTenueParClient.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpTenueOlg = 2;
                }
                if (this.optOlgTenueToutes.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpTenueOlg = 3;
                }
            }
            else
            {
                // With the tab hidden, the group codes take the values an untouched tab would
                // give. That is 1 for the groups with an empty selection, 100 for all
                // periodicities and 3 for the tous/toutes options.
                strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurPrevuOlg = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixOlgOlg = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpChoixActiviteOlg = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpPeriodiciteOlg = 100;
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg = 3;
                strEtatsFactuArg.strEtatsFactuValues.viGrpStatutOlg = 3;
                strEtatsFactuArg.strEtatsFactuValues.viGrpTenueOlg = 3;
            }
        }

        /// <summary>
        /// Same pattern as the Olg loader, for the contacts tab, driven by bOngletContactsVisible.
        /// </summary>
        private void LoadDatasContactOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
        {
            if (strGestionEtatFactuArg.bOngletContactsVisible)
            {
                strEtatsFactuArg.strEtatsFactuValues.vszCodeEntiteCont = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteContacts);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboConcerneCont = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeCollaboConcerneCont);

                // Collaborator group: no collaborator chosen gives 1, a chosen one gives 2.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaboConcerneCont))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneCont = 1;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneCont = 2;
                }

                strEtatsFactuArg.strEtatsFactuValues.vszRoleContact = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcContRole);
                
                // Role, role family and category use the opposite coding to the collaborator
                // group: an empty selection gives 2 and a chosen value gives 1. For example, a
                // role picked and no category gives viGrpRoleContact 1 and viGrpCategorieContact
                // 2.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszRoleContact))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpRoleContact = 2;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpRoleContact = 1;
                }

                strEtatsFactuArg.strEtatsFactuValues.vszFamilleRoleContact = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcContFamilleRole);
                
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszFamilleRoleContact))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpFamilleRoleContact = 2;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpFamilleRoleContact = 1;
                }

                strEtatsFactuArg.strEtatsFactuValues.vszCategorieContact = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcContCategorie);
                
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.vszCategorieContact))
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCategorieContact = 2;
                }
                else
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpCategorieContact = 1;
                }

                // The mission responsible and collaborator are stored as raw codes with no group
                // code. Their combos share data with the Olg tab and the principal tab, as set up
                // in LoadDbComboRspCollMissionFrm.
                strEtatsFactuArg.strEtatsFactuValues.vszCodeResponsableMissionCont = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcContRspMission);
                strEtatsFactuArg.strEtatsFactuValues.vszCodeCollaborateurMissionCont = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcContCollabMission);
                // The four source check boxes (internal directory, contacts, public, personal)
                // become plain booleans through the same two helpers used for the Olg families.
                strEtatsFactuArg.strEtatsFactuValues.bSelContAnnuaireInterneCont = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkContAnnuaireInterne, false));
                strEtatsFactuArg.strEtatsFactuValues.bSelContContactsDPCont = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkContContacts, false));
                strEtatsFactuArg.strEtatsFactuValues.bSelContContactsPublicsCont = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkContPublics, false));
                strEtatsFactuArg.strEtatsFactuValues.bSelContContactsPersonnelsCont = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkContPersonnels, false));

                if (this.optStatutArchCollContConcArchive.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg = 2;
                }
                if (this.optStatutArchCollContConcNonArchive.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg = 1;
                }
                if (this.optStatutArchCollContConcTous.Checked)
                {
                    strEtatsFactuArg.strEtatsFactuValues.viGrpStatutCollPrevuOlg = 3;
                }
            }
            else
            {
                // Hidden contacts tab: 1 for the collaborator group and 2 for the role, family and
                // category groups. These are the same codes an empty selection produces above.
                strEtatsFactuArg.strEtatsFactuValues.viGrpCollaborateurConcerneCont = 1;
                strEtatsFactuArg.strEtatsFactuValues.viGrpRoleContact = 2;
                strEtatsFactuArg.strEtatsFactuValues.viGrpFamilleRoleContact = 2;
                strEtatsFactuArg.strEtatsFactuValues.viGrpCategorieContact = 2;
            }
        }

        /// <summary>
        /// Entry point that copies the whole form into the struct. When bInializeStruEtatsFactuArg
        /// is true the ref argument is replaced, so the struct the caller passed in is discarded in
        /// favour of a new one.
        /// </summary>
        private void TransfererDatasToStruEtatsFactuFrm(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg, bool bInializeStruEtatsFactuArg)
        {
            if (bInializeStruEtatsFactuArg)
            {
                // The struct is built from ArgumentsDAO and ClassesDAO, and Initialize runs before
                // any field is set, so it cannot overwrite the assignments that follow.
                strEtatsFactuArg = new StruEtatsFactu(this.ArgumentsDAO, this.ClassesDAO);
                strEtatsFactuArg.Initialize();
                strEtatsFactuArg.strArg = this.ArgumentsDAO.strArg;
                // Stores references to the form's own tree view, context menus, explanatory labels
                // and help buttons, plus the rights fields and the form mode. Code that receives
                // only the struct can then reach these controls and settings.
                strEtatsFactuArg.trvTreeView = this.trvEtatsPriberel;
                strEtatsFactuArg.contextMenuEcranImprXlsPdf = this.contextMenuEcranImprXlsPdfFrm;
                strEtatsFactuArg.contextMenuXls = this.contextMenuEcranXlsFrm;
                strEtatsFactuArg.lblTexteExplicatifForDatesPrincip = this.lblTexteExplicatifForDatesPrincip;
                strEtatsFactuArg.lblTexteExplicatifForDatesEvtAct = this.lblTexteExplicatifForDatesEvtAct;
                strEtatsFactuArg.lblTexteExplicatifForDatesOlg = this.lblTexteExplicatifForDatesOlg;
                strEtatsFactuArg.lblTexteExplicatifForDatesContacts = this.lblTexteExplicatifForDatesContacts;
                strEtatsFactuArg.cmdAideEtatPrincip = this.cmdAideEtatPrincip;
                strEtatsFactuArg.cmdAideEtatEvtAct = this.cmdAideEtatEvtAct;
                strEtatsFactuArg.cmdAideEtatOlg = this.cmdAideEtatOlg;
                strEtatsFactuArg.cmdAideEtatCont = this.cmdAideEtatCont;
                strEtatsFactuArg.strDroitsCollPriberel = this.gStrDroitsCollPriberel;
                strEtatsFactuArg.bDroitRspEquipe = this.gbDroitRspEquipeFrm;
                strEtatsFactuArg.enumFrmFactuEtats01VpdFrm = this.gEnumFrmFactuEtats01VpdFrm;
            }
            
            // The loaders run in this order whether or not the struct was just created. All of
            // them write into the same struct, so a loader that sets a field an earlier loader
            // also set replaces the earlier value.
            this.LoadDatasCriteresPrincipauxOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasDossierOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasCollaboOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasMissionOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasProductionIOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasProductionIIOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasFacturesIOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasFacturesIIOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasZonesLibresIOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasZonesLibresIIOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasProduitsOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasEvtActOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasOlgOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasContactOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasValorPriberelOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasAutreOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
            this.LoadDatasOthersOnStruEtatsFactu(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
        }

        /// <summary>
        /// Runs the query only when the flag is true. With false it does nothing, and whatever data
        /// clsForDataComboArg already holds is kept.
        /// </summary>
        private void LoadOneClsForDataComboFrm(ref ClsForDataCombo clsForDataComboArg, string szQryArg, string szTableNameArg, bool bLoadOnlyClsForDataComboArg)
        {
            if (bLoadOnlyClsForDataComboArg)
            {
                // Uses the form's ObjetConnection. Every caller in this file opens that connection
                // before these calls and closes it afterwards.
                clsForDataComboArg.LoadDatas(this.ObjetConnection, szQryArg, szTableNameArg);
            }
        }

        /// <summary>
        /// Complement of LoadOneClsForDataComboFrm: the binding happens only when the flag is
        /// false. Filling a combo therefore takes one call with true to load the data and one with
        /// false to bind it. The two field names choose the displayed column and the code column.
        /// </summary>
        private void ConnectDbComboToDatasFrm(ref ClsForDataCombo clsForDataComboArg, ref ComboBox dbcArg, string szFieldNameAfficheArg, string szFieldNameCodeArg, string vszValueMemberArg, bool bLoadOnlyClsForDataComboArg)
        {
            if (!bLoadOnlyClsForDataComboArg)
            {
                clsForDataComboArg.ConnectDbComboToDatas(dbcArg, szFieldNameAfficheArg, szFieldNameCodeArg, vszValueMemberArg);
            }
        }

        private void LoadDbComboContactFrm(ref StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
        {
            // The connection is opened and closed around both phases, including the binding-only
            // call in which no query runs.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref this.ObjetConnection, 3);

            // Each pair loads one control query into its ClsForDataCombo field and binds it. Role,
            // role family and contact type feed dbcContRole, dbcContFamilleRole and
            // dbcContCategorie.
            LoadOneClsForDataComboFrm(ref this.clsForDataComboRoleContact, RenvQrySelectCtrl01.szQryCtrlCpoRole(true), "C_PE_ContactDossier", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboRoleContact, ref this.dbcContRole, "prdLibelleProduitRole001", "prdCodeProduitRole001", null, bLoadOnlyClsForDataComboArg);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboFamilleRoleContact, RenvQrySelectCtrl01.szQryCtrlCpoFamilleRole(true), "C_PE_ContactDossier", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboFamilleRoleContact, ref this.dbcContFamilleRole, "famLibelleFamilleRole001", "famCodeFamilleRole001", null, bLoadOnlyClsForDataComboArg);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboCategorieContact, RenvQrySelectCtrl01.szQryCtrlTypeContact(true), "C_PE_Contact", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboCategorieContact, ref this.dbcContCategorie, "prdLibelleProduitTypeCtc001", "prdCodeProduitTypeCtc001", null, bLoadOnlyClsForDataComboArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(this.ObjetConnection);
        }

        /// <summary>
        /// True only when the collaborator rights grant bDroitManager.
        /// </summary>
        private bool bDbcCodeCollaboConcerneContEnableFrm(ref StruEtatsFactu strEtatsFactuArg)
        {
            return strEtatsFactuArg.strDroitsCollPriberel.bDroitManager ? true : false;
        }

        private void LoadDbComboContactCollConcerneFrm(ref StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
        {
            // The enabled state is set on every call, in either phase, before the connection
            // opens. A user without the manager right still gets the combo filled but cannot
            // change its selection.
            this.dbcCodeCollaboConcerneCont.Enabled = bDbcCodeCollaboConcerneContEnableFrm(ref strEtatsFactuArg);

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref this.ObjetConnection, 3);

            string szCtrlQryLocal = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, true, null, null);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboCodeCollaboConcerneCont, szCtrlQryLocal, "Collaborateurs", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboCodeCollaboConcerneCont, ref this.dbcCodeCollaboConcerneCont, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(this.ObjetConnection);
        }

        private void LoadDbComboRspCollMissionFrm(ref StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
        {
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref this.ObjetConnection, 3);

            // Each query result serves three combos. The mission-responsible list binds to the
            // principal, Olg and contacts tabs, and the mission-collaborator list does the same,
            // so each query runs once for all three tabs.
            LoadOneClsForDataComboFrm(ref this.clsForDataComboRspMisOld, RenvQrySelectCtrl01.szQryCtrlResponsableMission(true), "Missions", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboRspMisOld, ref this.dbcResponsableMission, "colNomCodeCollabo0001", "misResponsableMission", null, bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboRspMisOld, ref this.dbcOlgRspMission, "colNomCodeCollabo0001", "misResponsableMission", null, bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboRspMisOld, ref this.dbcContRspMission, "colNomCodeCollabo0001", "misResponsableMission", null, bLoadOnlyClsForDataComboArg);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboCollMisOld, RenvQrySelectCtrl01.szQryCtrlCollaborateurMission(true), "Missions", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboCollMisOld, ref this.dbcCollaborateurMission, "colNomCodeCollabo0001", "misCollaborateurMission", null, bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboCollMisOld, ref this.dbcOlgCollabMission, "colNomCodeCollabo0001", "misCollaborateurMission", null, bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboCollMisOld, ref this.dbcContCollabMission, "colNomCodeCollabo0001", "misCollaborateurMission", null, bLoadOnlyClsForDataComboArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(this.ObjetConnection);
        }

        /// <summary>
        /// Fills the three Olg combos. The product selection struct and the ClsSelProd01 object are
        /// local and serve only to build the activity query.
        /// </summary>
        private void LoadDbComboOlgFrm(ref StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
        {
            StruSelProdCat objStruSelProdCat = new StruSelProdCat();
            ClsSelProd01 objClsSelProd01 = new ClsSelProd01();

            // Initialize runs before CopyDatasToStruSelProdCatForForm fills the struct from
            // objClsSelProd01.
            objStruSelProdCat.Initialize();

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref this.ObjetConnection, 3);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboOlgLibelleSimplifie, RenvQrySelectCtrl01.szQryCtrlOlgLibelleSimplifie(true), "ObligationLegale", bLoadOnlyClsForDataComboArg);
            // The combo shows olgLibelleSimplifie and holds olgNoEnreg as its value.
            ConnectDbComboToDatasFrm(ref this.clsForDataComboOlgLibelleSimplifie, ref this.dbcOlgObligationLegale, "olgLibelleSimplifie", "olgNoEnreg", null, bLoadOnlyClsForDataComboArg);

            // Only gbSelProdTP is set on the selector here before it is copied. The activity query
            // is then built from that selection, with EnumCodeProduitSaisie.Libelle as the entry
            // mode.
            objClsSelProd01.gbSelProdTP = true;
            ClassesDAO.Produits03.CopyDatasToStruSelProdCatForForm(ref objStruSelProdCat, ref objClsSelProd01, true, false);

            string szCtrlQryLocal = RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(objStruSelProdCat, false, 3, 3, true, null, EnumCodeProduitSaisie.Libelle, false, null, null);

            LoadOneClsForDataComboFrm(ref this.clsForDataComboOlgActivite, szCtrlQryLocal, "Produits", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboOlgActivite, ref this.dbcOlgActivite, "prdNomCodeTypeProduit0001", "prdCodeProduit", null, bLoadOnlyClsForDataComboArg);

            // The destinataire combo shows cpcNomComplet and holds cpcNoEnreg, which
            // LoadDatasOlgOnStruEtatsFactu converts to an integer.
            LoadOneClsForDataComboFrm(ref this.clsForDataComboOlgDestinataireOlg, RenvQrySelectCtrl01.szQryCtrlContactCpcNomComplet(true), "C_PE_Contact", bLoadOnlyClsForDataComboArg);
            ConnectDbComboToDatasFrm(ref this.clsForDataComboOlgDestinataireOlg, ref this.dbcOlgDestinataireOblig, "cpcNomComplet", "cpcNoEnreg", null, bLoadOnlyClsForDataComboArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(this.ObjetConnection);
        }
    }
}
