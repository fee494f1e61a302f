/*
 * Prepares and drives the dialogs that add a manual invoice, a down payment (Acompte), an
 * out-of-invoice levy (PrlvtHorsFacture) or a credit note (Avoir) against an existing sale
 * invoice. The two Lancer… entry points build a StruFactureMan, check their preconditions and give
 * the struct to one of three forms through gStrFactureMan before ShowDialog. The forms then call
 * back into the public methods on load and on control events. Those methods resolve the entity,
 * dossier, billing group and mission records into the struct, fill the cascading combos (dossier,
 * billing group, mission code, vintage), and keep the billing day, VAT rate and due date in step.
 * All per-dialog state lives in the one struct passed by ref, and its bRequery* flags decide which
 * combos a requery reloads.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.Factures
{
    /// <summary>
    /// Keeps no per-dialog state of its own. The properties below hold shared context and helper
    /// objects built once in the constructor, and every method reads and writes only the
    /// StruFactureMan it is given.
    /// </summary>
    public class FactureManuelle02
    {

        /// <summary>
        /// Shared argument and class context. It is passed on to every helper, query builder and
        /// form created by this class, so they all see the same settings and libraries.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Builds the SQL text for the group, mission code and vintage combo queries used by the
        /// load and requery methods.
        /// </summary>
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Each helper gets the same two context objects as this instance, so queries built here
        /// and in the forms run against the same settings.
        /// </summary>
        public FactureManuelle02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }


        /// <summary>
        /// Reloads the selection combos in a fixed order: dossier, then billing group, then mission
        /// code, then vintage. Only combos whose bRequery flag is true on the struct's form part
        /// are reloaded. The group and dossier ids are read from the combos before any reload, so
        /// the mission code and vintage queries filter on the values as they stood on entry.
        /// Callers must set the four flags first, as LoadDbComboPhfFactManuelle does.
        /// </summary>
        public void RequeryCtrlsForFrmAjoutFactureManuelle(ref StruFactureMan strFactureManArg, bool bOnLoadFormArg)
        {
            int? vlNoEnregGroupeFacturation;
            int? vlNoEnregDossier;
            int? vlLibelleCodeMission;
            // The selected value is read as text and turned into a nullable record number. That
            // number is used below as a filter for the mission code and vintage queries.
            vlNoEnregGroupeFacturation = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strFactureManArg.strFrmFactMan.dbcGroupeFacturationSelMis), true, true);
            vlNoEnregDossier = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strFactureManArg.strFrmFactMan.dbcDossierClientSelMis), true, true);

            // During form load the dossier combo has no selection yet. The dossier id is therefore
            // taken from the struct: the mission's dossier when a mission is set, otherwise the
            // loaded dossier record when its id is not null. If both are null, the combo value
            // read above is kept.
            if (bOnLoadFormArg)
            {
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strMis.vlMisNoEnreg)))
                {
                    vlNoEnregDossier = strFactureManArg.strMis.vlMisNoEnregDos;
                }
                else
                {
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strDosDossier.vlDosNoEnreg)))
                    {
                        vlNoEnregDossier = strFactureManArg.strDosDossier.vlDosNoEnreg;
                    }
                }
            }

            // The mission code selection is needed only by the vintage query, which filters on
            // group, dossier and mission code together.
            vlLibelleCodeMission = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strFactureManArg.strFrmFactMan.dbcCodeLibelleMissionSelMis), true, true);
            if (strFactureManArg.strFrmFactMan.bRequeryDos)
            {
                LoadDbComboDossierForLfa(ref strFactureManArg, bOnLoadFormArg);
            }
            if (strFactureManArg.strFrmFactMan.bRequeryGrp)
            {
                LoadDbComboGroupeFacturationForLfa02(ref strFactureManArg, bOnLoadFormArg);
            }

            // One connection is shared by the mission code and vintage loads and closed once after
            // both. The dossier and group loaders called above open and close their own
            // connections.
            SqlConnection ObjConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjConnection, 3);
            if (strFactureManArg.strFrmFactMan.bRequeryMic)
            {
                // Mission codes are filtered by the group and dossier read above. The combo's
                // value member is micNoEnreg, so its SelectedValue is a mission code record
                // number, which LoadDbComboPhfFactManuelle sets from strMis.vlMisNoEnregMic.
                strFactureManArg.strFrmFactMan.clsForDataComboMissionSelMis.LoadDatas(ObjConnection, RenvQrySelectCtrl01.szQryCtrlMissionWithNoEnregDosAndGrp(false, vlNoEnregGroupeFacturation, vlNoEnregDossier, 3, 1, 3, 3, 3), "MissionCode");
                strFactureManArg.strFrmFactMan.clsForDataComboMissionSelMis.ConnectDbComboToDatas(strFactureManArg.strFrmFactMan.dbcCodeLibelleMissionSelMis, "micLibCodeMission001", "micNoEnreg", null);
            }

            if (strFactureManArg.strFrmFactMan.bRequeryMil)
            {
                // The vintage combo's value member is misNoEnreg, so selecting a vintage selects a
                // mission record. That is why LoadDbComboPhfFactManuelle preselects it with
                // strMis.vlMisNoEnreg.
                strFactureManArg.strFrmFactMan.clsForDataComboMillesimeSelMis.LoadDatas(ObjConnection, RenvQrySelectCtrl01.szQryCtrlMillesimeWithNoEnregDosGrpMic(false, vlNoEnregGroupeFacturation, vlNoEnregDossier, vlLibelleCodeMission, 3, 1, 3, 3, 3), "Missions");
                strFactureManArg.strFrmFactMan.clsForDataComboMillesimeSelMis.ConnectDbComboToDatas(strFactureManArg.strFrmFactMan.dbcMillesimeSelMis, "mimCodeMillesime001", "misNoEnreg", null);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjConnection);
        }





        /// <summary>
        /// Fills the dossier combo from the query that ClsChoixDossier03 builds out of its filter
        /// fields. When the dossier is not greyed, the filter is set either by billing group or, in
        /// all-missions mode, by entity, together with mission status filters. When the dossier is
        /// greyed, the combo is loaded and disabled only during form load; outside load it is left
        /// as it is. During load the struct's dossier is then preselected.
        /// </summary>
        void LoadDbComboDossierForLfa(ref StruFactureMan strFactureManArg, bool bOnLoadFormArg)
        {
            int? vlNoEnregGroupeFacturation;
            int? vlNoEnregDossier;
            int? vlLibelleCodeMission;

            Dossiers.ClsChoixDossier03 ClsChoixDossier03 = new Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            // Clears the chooser's filter fields, so only the options set below shape the query.
            ClsChoixDossier03.RazElementsForResultat();

            SqlConnection ObjConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjConnection, 3);
            vlNoEnregGroupeFacturation = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strFactureManArg.strFrmFactMan.dbcGroupeFacturationSelMis), true, true);
            vlNoEnregDossier = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strFactureManArg.strFrmFactMan.dbcDossierClientSelMis), true, true);
            vlLibelleCodeMission = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strFactureManArg.strFrmFactMan.dbcCodeLibelleMissionSelMis), true, true);

            if (!(strFactureManArg.bGriserDossierVpdFrm))
            {
                ClsChoixDossier03.gviGrpDosArchiveVpdFrm = 1;
                ClsChoixDossier03.gviGrpDosEntChoixVpdFrm = 3;
                ClsChoixDossier03.gviGrpDosProspProdChoixVpdFrm = 3;
                if (!(strFactureManArg.bAllMissEntiteForAddFactureManuelle))
                {
                    // Group mode: only dossiers attached to the currently selected billing group
                    // are offered.
                    ClsChoixDossier03.gvlNoEnregGrpVpdFrm = vlNoEnregGroupeFacturation;
                    ClsChoixDossier03.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.WithNoEnregGrp;
                }
                else
                {
                    // All-missions mode: dossiers are filtered by the entity record, with the
                    // choice mode that requires an existing mission, instead of by group.
                    ClsChoixDossier03.gvlNoEnregEntVpdFrm = strFactureManArg.strDosEntite.vlDosNoEnreg;
                    ClsChoixDossier03.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.DossierWithMissionExist;
                }
                // Mission status filters passed to the chooser. These values are used as they
                // stand.
                ClsChoixDossier03.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
                ClsChoixDossier03.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 3;
                ClsChoixDossier03.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
                ClsChoixDossier03.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 1;
                ClsChoixDossier03.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 3;
                strFactureManArg.strFrmFactMan.clsForDataComboDossierSelMis.LoadDatas(ObjConnection, ClsChoixDossier03.szQryCtrlDossiers(), "Dossiers");
                strFactureManArg.strFrmFactMan.clsForDataComboDossierSelMis.ConnectDbComboToDatas(strFactureManArg.strFrmFactMan.dbcDossierClientSelMis, "dosNomCodeDossier001", "dosNoEnreg", null);
                // Limits the open drop-down list to 15 visible rows.
                strFactureManArg.strFrmFactMan.dbcDossierClientSelMis.MaxDropDownItems = 15;
            }
            else if (bOnLoadFormArg)
            {
                // The greyed combo is loaded from the query built on the reset filter state, then
                // disabled. It still shows the dossier preselected below.
                ClsChoixDossier03.RazElementsForResultat();
                strFactureManArg.strFrmFactMan.clsForDataComboDossierSelMis.LoadDatas(ObjConnection, ClsChoixDossier03.szQryCtrlDossiers(), "Dossiers");
                strFactureManArg.strFrmFactMan.clsForDataComboDossierSelMis.ConnectDbComboToDatas(strFactureManArg.strFrmFactMan.dbcDossierClientSelMis, "dosNomCodeDossier001", "dosNoEnreg", null);
                strFactureManArg.strFrmFactMan.dbcDossierClientSelMis.Enabled = false;
            }
            if (bOnLoadFormArg)
            {
                int? vlNoEnreg = strFactureManArg.strDosDossier.vlDosNoEnreg;
                // lNullZero maps null to 0, so both a null and a zero dossier id leave the combo
                // without a preselection.
                if (ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.strDosDossier.vlDosNoEnreg) != 0)
                {
                    strFactureManArg.strFrmFactMan.dbcDossierClientSelMis.SelectedValue = strFactureManArg.strDosDossier.vlDosNoEnreg;
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjConnection);
        }


        /// <summary>
        /// Reloads the selection group combo filtered by the entity and by the dossier currently
        /// selected in the dossier combo. The requery uses it when bRequeryGrp is set, which
        /// happens in all-missions mode, so the group list follows the chosen dossier.
        /// </summary>
        void LoadDbComboGroupeFacturationForLfa02(ref StruFactureMan strFactureManArg, bool bOnLoadFormArg)
        {
            int? vlNoEnregDossier;

            SqlConnection ObjConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjConnection, 3);
            vlNoEnregDossier = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(strFactureManArg.strFrmFactMan.dbcDossierClientSelMis), true, true);
            strFactureManArg.strFrmFactMan.clsForDataComboGrpFactSelMis.LoadDatas(ObjConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntiteAndNoEnregDossier(strFactureManArg.strDosEntite.vlDosNoEnreg, vlNoEnregDossier, false), "Groupes");
            strFactureManArg.strFrmFactMan.clsForDataComboGrpFactSelMis.ConnectDbComboToDatas(strFactureManArg.strFrmFactMan.dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpNoEnreg", null);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjConnection);
        }


        /// <summary>
        /// Fills the header group combo (dbcGroupeFacturationFacture), filtered by entity only. It
        /// then selects the struct's group when that group id is not null; this happens after the
        /// data is connected so the value can be matched.
        /// </summary>
        void LoadDbComboGroupeFacturationForEnteteFacture(ref StruFactureMan strFactureManArg)
        {
            SqlConnection ObjConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjConnection, 3);
            strFactureManArg.strFrmFactMan.clsForDataComboGrpFacture.LoadDatas(ObjConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(strFactureManArg.strDosEntite.vlDosNoEnreg, false), "Groupes");
            strFactureManArg.strFrmFactMan.clsForDataComboGrpFacture.ConnectDbComboToDatas(strFactureManArg.strFrmFactMan.dbcGroupeFacturationFacture, "grpLibCodeGroupe0001", "grpNoEnreg", null);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjConnection);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strGrpFac.vlGrpNoEnreg))
            {
                strFactureManArg.strFrmFactMan.dbcGroupeFacturationFacture.SelectedValue = strFactureManArg.strGrpFac.vlGrpNoEnreg;
            }
        }


        /// <summary>
        /// Fills the selection group combo filtered by entity only, without preselecting anything.
        /// The caller, LoadDbComboPhfFactManuelle, sets the selection right afterwards.
        /// </summary>
        void LoadDbComboGroupeFacturationForLfa01(ref StruFactureMan strFactureManArg)
        {
            SqlConnection ObjConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjConnection, 3);
            strFactureManArg.strFrmFactMan.clsForDataComboGrpFactSelMis.LoadDatas(ObjConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(strFactureManArg.strDosEntite.vlDosNoEnreg, false), "Groupes");
            strFactureManArg.strFrmFactMan.clsForDataComboGrpFactSelMis.ConnectDbComboToDatas(strFactureManArg.strFrmFactMan.dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpNoEnreg", null);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjConnection);
        }


        /// <summary>
        /// Shows the entity as the text combined from its name, company name and code, followed by
        /// the code again in parentheses; for example, code C01 ends the text with " (C01)".
        /// szNullVide turns each null field into text before combining.
        /// </summary>
        void LoadDatasTxtEntiteFacturation(ref StruFactureMan strFactureManArg)
        {
            strFactureManArg.strFrmFactMan.txtEntiteFacturation.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosEntite.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosEntite.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosEntite.vszDosCodeDossier)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosEntite.vszDosCodeDossier) + ")";
        }


        /// <summary>
        /// Same layout as the entity text, applied to the dossier record; used for the credit note
        /// header.
        /// </summary>
        void LoadDatasTxtNomDossier(ref StruFactureMan strFactureManArg)
        {
            strFactureManArg.strFrmFactMan.txtNomDossier.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosDossier.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosDossier.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosDossier.vszDosCodeDossier)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strDosDossier.vszDosCodeDossier) + ")";
        }


        /// <summary>
        /// Group text built from label and code, followed by the code in parentheses; used for the
        /// credit note header.
        /// </summary>
        void LoadDatasTxtGroupeFacturation(ref StruFactureMan strFactureManArg)
        {
            strFactureManArg.strFrmFactMan.txtGroupeFacturation.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strGrpFac.vszGrpLibelle), ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strGrpFac.vszGrpCodeGroupe)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(strFactureManArg.strGrpFac.vszGrpCodeGroupe) + ")";
        }


        /// <summary>
        /// Header shared by invoice, levy and down payment. It shows the entity, the month name
        /// with the four-digit year of vDateFinMoisFactureFrm, and the default billing day. That
        /// default is the day of the date vRechDateFinMois returns for that month, completed to two
        /// characters.
        /// </summary>
        void LoadDatasPfhFactureManuelle(ref StruFactureMan strFactureManArg)
        {
            LoadDatasTxtEntiteFacturation(ref strFactureManArg);
            strFactureManArg.strFrmFactMan.txtMoisFacturation.Text = ClassesDAO.Library.szRenvNomMois(strFactureManArg.vDateFinMoisFactureFrm, true) + " " + ClassesDAO.Library.szRenvoieAnneeAAAA(strFactureManArg.vDateFinMoisFactureFrm);
            strFactureManArg.strFrmFactMan.txtJourFacturation.Text = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateFinMoisFactureFrm))), 2);
        }


        /// <summary>
        /// Returns a French warning when the month of the credit note date differs from the period
        /// end of the time scale. iCompDateNull compares that period end with vRechDateFinMois of
        /// the credit note date, and any nonzero result means they differ. A null credit note date,
        /// or a match, gives an empty string, which clears the explanation box.
        /// </summary>
        string szRenvTxtExplicationAvoir(ref StruFactureMan strFactureManArg)
        {
            StringBuilder sb = new StringBuilder();
            DateTime? vPerFinCoala;
            vPerFinCoala = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strFactureManArg.strArg.strArgConst);
            if (strFactureManArg.vDateFactureAvoirFrm.HasValue && (ClassesDAO.CopyLibrary.iCompDateNull(vPerFinCoala, ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateFactureAvoirFrm))) != 0)
            {
                sb.Append("La date de l'avoir '" + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFactureManArg.vDateFactureAvoirFrm) + "'");
                sb.Append(" ne correspond pas au mois courant '" + ClassesDAO.Library.szRenvMMDivisionAA(vPerFinCoala) + "'");
                sb.Append(" de l'échelle des temps de la fenêtre facturation. Pour accéder ensuite à cet avoir");
                sb.Append(" dans la fenêtre facturation, il faudra d'abord sélectionner");
                sb.Append(" le mois '" + ClassesDAO.Library.szRenvMMDivisionAA(strFactureManArg.vDateFactureAvoirFrm) + "' dans cette échelle des temps.");
            }
            return sb.ToString();
        }


        /// <summary>
        /// Refreshes the explanation box from the struct's current credit note date. The Avoir
        /// branch of the header load calls it, and it is public so the form can also call it.
        /// </summary>
        public void SetValueToTxtDateFactureAvoir(ref StruFactureMan strFactureManArg)
        {
            strFactureManArg.strFrmFactMan.TxtExplicationAvoir.Text = szRenvTxtExplicationAvoir(ref strFactureManArg);
        }

        /// <summary>
        /// Opens the ADO base, then resolves records into the struct. The entity and dossier are
        /// found by code, the billing group by code together with its related record and the
        /// entity, and the mission by the record number from the main filter. Header text boxes are
        /// then filled according to the invoice type, and the base is closed. This must run before
        /// the combo loaders, which read the entity, group and mission ids set here.
        /// </summary>
        public void LoadOnStruFactureManDatasEntGrpDosFactureManuelle(ref StruFactureMan strFactureManArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFactureManArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            strFactureManArg.strDosEntite.vszDosCodeDossier = strFactureManArg.vszCodeEntiteVpdFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strFactureManArg.strArg, strFactureManArg.strDosEntite);
            strFactureManArg.strDosDossier.vszDosCodeDossier = strFactureManArg.vszCodeDossierVpdFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strFactureManArg.strArg, strFactureManArg.strDosDossier);
            strFactureManArg.strGrpFac.vszGrpCodeGroupe = strFactureManArg.vszCodeGroupeFactVpdFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strFactureManArg.strArg, strFactureManArg.strGrpFac, strFactureManArg.strGraFac, strFactureManArg.strDosEntite);
            strFactureManArg.strMis.vlMisNoEnreg = strFactureManArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strFactureManArg.strArg, strFactureManArg.strMis, strFactureManArg.strMia, strFactureManArg.strMic, strFactureManArg.strMim);
            // Invoice, levy and down payment share the same header. A credit note instead shows
            // the sale invoice's dossier, group, date, number and pre-tax total, plus its own
            // date. strFac and strFai must already have been read by
            // LancerOuvrirFormAjoutAvoirFacture.
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Facture:
                    LoadDatasPfhFactureManuelle(ref strFactureManArg);
                    break;

                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    LoadDatasPfhFactureManuelle(ref strFactureManArg);
                    break;

                case EnumTypeFactureForAdd.Avoir:
                    LoadDatasTxtEntiteFacturation(ref strFactureManArg);
                    LoadDatasTxtNomDossier(ref strFactureManArg);
                    LoadDatasTxtGroupeFacturation(ref strFactureManArg);
                    strFactureManArg.strFrmFactMan.TxtDateFactureVente.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strFactureManArg.strFac.vFacDate);
                    strFactureManArg.strFrmFactMan.TxtDateFactureAvoir.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strFactureManArg.vDateFactureAvoirFrm);
                    strFactureManArg.strFrmFactMan.TxtNumeroFactureVente.Text = strFactureManArg.strFac.vszFacNumeroPiece;
                    // The pre-tax total is formatted with the number of decimals returned for the
                    // currency.
                    strFactureManArg.strFrmFactMan.TxtMontantHTFactureVente.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strFactureManArg.strFai.vlfFaiMontantTotalHT, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                    SetValueToTxtDateFactureAvoir(ref strFactureManArg);
                    break;

                case EnumTypeFactureForAdd.Acompte:
                    LoadDatasPfhFactureManuelle(ref strFactureManArg);
                    break;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFactureManArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Loads the selection combos for invoice, levy and down payment. In group mode, the group
        /// combo is filtered by entity and the dossier combo is then requeried from the chosen
        /// group. In all-missions mode, the header group and dossier combos are loaded first, and
        /// the group combo is then requeried from the dossier. The group is preselected before the
        /// requery so the dossier and mission queries see it.
        /// </summary>
        void LoadDbComboPhfFactManuelle(ref StruFactureMan strFactureManArg)
        {
            if (!(strFactureManArg.bAllMissEntiteForAddFactureManuelle))
            {
                LoadDbComboGroupeFacturationForLfa01(ref strFactureManArg);
            }
            else
            {
                LoadDbComboGroupeFacturationForEnteteFacture(ref strFactureManArg);
                LoadDbComboDossierForLfa(ref strFactureManArg, true);
            }
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strGrpFac.vlGrpNoEnreg)))
            {
                strFactureManArg.strFrmFactMan.dbcGroupeFacturationSelMis.SelectedValue = strFactureManArg.strGrpFac.vlGrpNoEnreg;
            }
            if (!(strFactureManArg.bAllMissEntiteForAddFactureManuelle))
            {
                // The requery flags are set here because RequeryCtrlsForFrmAjoutFactureManuelle
                // reads them. Mission code and vintage are always reloaded.
                strFactureManArg.strFrmFactMan.bRequeryDos = true;
                strFactureManArg.strFrmFactMan.bRequeryGrp = false;
            }
            else
            {
                strFactureManArg.strFrmFactMan.bRequeryDos = false;
                strFactureManArg.strFrmFactMan.bRequeryGrp = true;
            }
            strFactureManArg.strFrmFactMan.bRequeryMic = true;
            strFactureManArg.strFrmFactMan.bRequeryMil = true;
            RequeryCtrlsForFrmAjoutFactureManuelle(ref strFactureManArg, true);
            // Mission selections are applied only after the requery has replaced the combos' data,
            // so each value can be found in its list. Dossier comes first, then mission code, then
            // vintage.
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strMis.vlMisNoEnreg)))
            {
                strFactureManArg.strFrmFactMan.dbcDossierClientSelMis.SelectedValue = strFactureManArg.strMis.vlMisNoEnregDos;
                strFactureManArg.strFrmFactMan.dbcCodeLibelleMissionSelMis.SelectedValue = strFactureManArg.strMis.vlMisNoEnregMic;
                strFactureManArg.strFrmFactMan.dbcMillesimeSelMis.SelectedValue = strFactureManArg.strMis.vlMisNoEnreg;
            }
        }

        /// <summary>
        /// Called on form load. It fills the header and then the combos according to the invoice
        /// type. There is no Avoir case, because the credit note form's header is fully filled by
        /// LoadOnStruFactureManDatasEntGrpDosFactureManuelle.
        /// </summary>
        public void RensDonneesEnteteForFrmAjoutFactureManuelleOnLoadForm(ref StruFactureMan strFactureManArg)
        {
            LoadOnStruFactureManDatasEntGrpDosFactureManuelle(ref strFactureManArg);
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Facture:
                    LoadDbComboPhfFactManuelle(ref strFactureManArg);
                    // A plain invoice does not use the levy group box. The parent is resized by
                    // the vertical gap between that box and the button panel, the box is hidden,
                    // and the panel takes its place.
                    System.Drawing.Size aGroupSize = strFactureManArg.strFrmFactMan.grpDatasPHFAddFactMan.Parent.Size;
                    // With the box at Y 120 and the panel at Y 300, delta is -180. The parent
                    // becomes 180 pixels shorter and the panel moves up to Y 120.
                    int delta = strFactureManArg.strFrmFactMan.grpDatasPHFAddFactMan.Location.Y - strFactureManArg.strFrmFactMan.panelButtonsValiderAnnulerAddFactMan.Location.Y;
                    aGroupSize.Height += delta;
                    strFactureManArg.strFrmFactMan.grpDatasPHFAddFactMan.Parent.Size = aGroupSize;
                    System.Drawing.Point fixedLocation = strFactureManArg.strFrmFactMan.grpDatasPHFAddFactMan.Location;

                    strFactureManArg.strFrmFactMan.grpDatasPHFAddFactMan.Visible = false;
                    strFactureManArg.strFrmFactMan.panelButtonsValiderAnnulerAddFactMan.Location = fixedLocation;
                    break;

                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    LoadDbComboPhfFactManuelle(ref strFactureManArg);
                    // Levy and down payment keep the box and only relabel the parent's title.
                    strFactureManArg.strFrmFactMan.grpDatasPHFAddFactMan.Parent.Text = "Ajout d'un prélèvement hors facture manuel";
                    break;
                    
                case EnumTypeFactureForAdd.Acompte:
                    LoadDbComboPhfFactManuelle(ref strFactureManArg);
                    strFactureManArg.strFrmFactMan.grpDatasPHFAddFactMan.Parent.Text = "Ajout d'un acompte";
                    break;
            }
        }

        /// <summary>
        /// Acts only for a levy; every other type returns without opening the base. It re-reads the
        /// mission from vlNoEnregMisFrm, which overwrites strMis. When the mission exists,
        /// FactureManuelle01 fills strFac.vFacDateEcheance, and that value is shown formatted in
        /// the due date box. The flag is passed through unchanged: true after a vintage change,
        /// false after a lost focus.
        /// </summary>
        private void CalcAndControlDateEcheancePHF(ref StruFactureMan strFactureManArg, bool bCalcDateEcheanceForPHFArg)
        {
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.PrlvtHorsFacture:
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFactureManArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    strFactureManArg.strMis.vlMisNoEnreg = strFactureManArg.vlNoEnregMisFrm;
                    bool bExistsMis;
                    bExistsMis = ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strFactureManArg.strArg, strFactureManArg.strMis, strFactureManArg.strMia, strFactureManArg.strMic, strFactureManArg.strMim);
                    if (bExistsMis)
                    {
                        ClassesDAO.FactureManuelle01.RechDateEcheanceForFactureAdded(ref strFactureManArg, bCalcDateEcheanceForPHFArg);
                        strFactureManArg.strFrmFactMan.txtDateEcheancePHF.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strFactureManArg.strFac.vFacDateEcheance);
                    }
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFactureManArg.strArg.strTbaSql);
                    break;
            }
        }

        /// <summary>
        /// Keeps the billing day text box and vlJourFacturationFrm in step. A null day goes through
        /// Convert.ToString as an empty string before being completed to two characters.
        /// </summary>
        private void SetJourFacturationOnControleTxt(ref StruFactureMan strFactureManArg, int? vlJourFacturationArg)
        {
            strFactureManArg.strFrmFactMan.txtJourFacturation.Text = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vlJourFacturationArg), 2);
            strFactureManArg.vlJourFacturationFrm = vlJourFacturationArg;
        }

        /// <summary>
        /// A credit note has no due date, so it is cleared. A down payment takes its VAT rate from
        /// the mission, shows it with two decimals and stores it in vlfTauxTVAAcompteFrm. Invoice
        /// and levy are left unchanged.
        /// </summary>
        public void SetTauxTVAOnControleTxt(ref StruFactureMan strFactureManArg)
        {
            switch (strFactureManArg.enumTypeFactureForAddFrm)
            {
                case EnumTypeFactureForAdd.Avoir:
                    strFactureManArg.strFac.vFacDateEcheance = null;
                    break;

                case EnumTypeFactureForAdd.Acompte:
                    double? trTVAA = ClassesDAO.FactureManuelle01.vlfRechTauxTVAWithMission(ref strFactureManArg.strArg, strFactureManArg.vlNoEnregMisFrm, true);
                    strFactureManArg.strFrmFactMan.txtTauxTVA.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(trTVAA, 2, true));
                    strFactureManArg.vlfTauxTVAAcompteFrm = trTVAA;
                    break;
            }
        }

        /// <summary>
        /// After a vintage is chosen, the billing day comes from the mission. A null day, or one
        /// beyond the day of the month-end date, falls back to that month-end day. For example, a
        /// mission day of 31 in a month ending on day 30 gives 30. The VAT rate and the levy due
        /// date are then recomputed, with the due date calculation forced.
        /// </summary>
        public void dbcMillesimeSelMisOnSelectedValueChangedForFrmAjoutFactureManuelle(ref StruFactureMan strFactureManArg)
        {
            int? vlNewJourFacturation = ClassesDAO.FactureManuelle01.vlRechJourFacturationWithMission(ref strFactureManArg.strArg, strFactureManArg.vlNoEnregMisFrm, true);
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNewJourFacturation))
            {
                vlNewJourFacturation = ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateFinMoisFactureFrm));
            }
            else if (vlNewJourFacturation > ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateFinMoisFactureFrm)))
            {
                vlNewJourFacturation = ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateFinMoisFactureFrm));
            }
            
            SetJourFacturationOnControleTxt(ref strFactureManArg, vlNewJourFacturation);
            SetTauxTVAOnControleTxt(ref strFactureManArg);
            CalcAndControlDateEcheancePHF(ref strFactureManArg, true);
        }

        /// <summary>
        /// Checks vlJourFacturationFrm, not the box's text, so the typed day must already be in the
        /// struct when this runs. A null day, or one greater than the month's last day, is replaced
        /// by that last day; for example, 31 in a month ending on day 30 becomes 30. The levy due
        /// date is then refreshed without forcing its calculation.
        /// </summary>
        public void txtJourFacturationOnLostFocusForFrmAjoutFactureManuelle(ref StruFactureMan strFactureManArg)
        {
            bool bNvJourFacture = false;
            int? lCtrlJourMax = ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strFactureManArg.vDateFinMoisFactureFrm));
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.vlJourFacturationFrm))
            {
                bNvJourFacture = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.vlJourFacturationFrm) > ClassesDAO.CopyLibrary.lNullZero(lCtrlJourMax))
            {
                bNvJourFacture = true;
            }
            if (bNvJourFacture)
            {
                SetJourFacturationOnControleTxt(ref strFactureManArg, lCtrlJourMax);
            }
            CalcAndControlDateEcheancePHF(ref strFactureManArg, false);
        }

        /// <summary>
        /// Re-runs the levy due date handling without forcing the calculation, so the date entered
        /// in the box goes through FactureManuelle01's handling again.
        /// </summary>
        public void txtDateEcheancePHFOnLostFocusForFrmAjoutFactureManuelle(ref StruFactureMan strFactureManArg)
        {
            CalcAndControlDateEcheancePHF(ref strFactureManArg, false);
        }

        /// <summary>
        /// Entry point for invoice, down payment and levy. The type is chosen from the first filter
        /// flag that is set, checked in that order. When no flag is set, a message is shown and no
        /// form opens. The all-missions flag picks FrmAjoutFactureMan02 over FrmAjoutFactureMan01,
        /// and CopyAttributes runs before the struct is handed to the form.
        /// </summary>
        public void LancerOuvrirFormAjoutFactureManuelle(StruArg strArgArg)
        {
            StruFactureMan strFactureManArg = new StruFactureMan(ArgumentsDAO, ClassesDAO);
            // Only a default: it is either replaced by the chain below or never used, because no
            // form opens when no flag matches.
            EnumTypeFactureForAdd enumTypeFactureForAdd = EnumTypeFactureForAdd.Facture;
            bool bAllConditionsAreSatisfied = true;
            strFactureManArg.Initialize();
            strFactureManArg.RensStruFiltrePrcp01(ref strArgArg);
            if (strFactureManArg.strFiltrePrcp01.strFiltreMissions.bAddFactureManuelleForFactureFrm)
            {
                enumTypeFactureForAdd = EnumTypeFactureForAdd.Facture;
            }
            else if (strFactureManArg.strFiltrePrcp01.strFiltreMissions.bAddFactureAcompteForFactureFrm)
            {
                enumTypeFactureForAdd = EnumTypeFactureForAdd.Acompte;
            }
            else if (strFactureManArg.strFiltrePrcp01.strFiltreMissions.bAddPHFForFactureFrm)
            {
                enumTypeFactureForAdd = EnumTypeFactureForAdd.PrlvtHorsFacture;
            }
            else
            {
                bAllConditionsAreSatisfied = false;
                string mess = "Nature du traitement non précisée.";
                ClassesDAO.CopyLibrary.DialogMess(true, mess, "Sage Gestion Cabinet Experts");
            }
            if (bAllConditionsAreSatisfied)
            {
                if (!(strFactureManArg.strFiltrePrcp01.strFiltreMissions.bAllMissEntiteForAddFactureManuelleFrm))
                {
                    FrmAjoutFactureMan01 FrmAjoutFactureMan01 = new FrmAjoutFactureMan01(ArgumentsDAO, ClassesDAO);
                    strFactureManArg.CopyAttributes(false, enumTypeFactureForAdd, null);
                    FrmAjoutFactureMan01.gStrFactureMan = strFactureManArg;
                    FrmAjoutFactureMan01.ShowDialog();
                }
                else
                {
                    FrmAjoutFactureMan02 FrmAjoutFactureMan02 = new FrmAjoutFactureMan02(ArgumentsDAO, ClassesDAO);
                    strFactureManArg.CopyAttributes(false, enumTypeFactureForAdd, null);
                    FrmAjoutFactureMan02.gStrFactureMan = strFactureManArg;
                    FrmAjoutFactureMan02.ShowDialog();
                }
            }
        }


        /// <summary>
        /// Entry point for a credit note against a sale invoice. The checks run in order, and each
        /// failure shows a message ending with "Génération de l'avoir impossible." and skips
        /// everything after it. The sale invoice id must be nonzero, the invoice must exist, its
        /// computed data must be present or computed now, its printed row must exist with a pre-tax
        /// total above 0, and its date must not be null. The credit note date is then derived, and
        /// form 03 opens only if every check passed.
        /// </summary>
        public void LancerOuvrirFormAjoutAvoirFacture(StruArg strArgArg)
        {
            StruFactureMan strFactureManArg = new StruFactureMan(ArgumentsDAO, ClassesDAO);
            string mess;
            bool bAllConditionsAreSatisfied = true;
            string messWithTyp = "Génération de l'avoir impossible.";
            strFactureManArg.Initialize();
            strFactureManArg.RensStruFiltrePrcp01(ref strArgArg);
            strFactureManArg.CopyAttributes(false, EnumTypeFactureForAdd.Avoir, null);
            // The ADO base stays open for all the lookups below and is closed once, whichever
            // check fails.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFactureManArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strFactureManArg.vlNoEnregFacAvoirAdd) == 0)
                {
                    mess = "La facture de vente n'a pas été précisée." + Environment.NewLine + messWithTyp;
                    ClassesDAO.CopyLibrary.DialogMess(true, mess, "Sage Gestion Cabinet Experts");
                    bAllConditionsAreSatisfied = false;
                }
            }
            if (bAllConditionsAreSatisfied)
            {
                strFactureManArg.strFac.vlFacNoEnreg = strFactureManArg.vlNoEnregFacAvoirAdd;
                if (!(ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strFactureManArg.strArg, strFactureManArg.strFac)))
                {
                    mess = "La facture de vente n'existe pas." + Environment.NewLine + messWithTyp;
                    ClassesDAO.CopyLibrary.DialogMess(true, mess, "Sage Gestion Cabinet Experts");
                    bAllConditionsAreSatisfied = false;
                }
                else if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFactureManArg.strFac.viFacDatasCalculeesRenseignees))
                {
                    ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(strFactureManArg.strArg, false, false, true, EnumLoadFileXml.Yes, true, strFactureManArg.strFac.vlFacNoEnreg);
                    strFactureManArg.strFac.vlFacNoEnreg = strFactureManArg.vlNoEnregFacAvoirAdd;
                    ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strFactureManArg.strArg, strFactureManArg.strFac);
                }
            }
            if (bAllConditionsAreSatisfied)
            {
                strFactureManArg.strFai.vlFaiNoEnregFac = strFactureManArg.vlNoEnregFacAvoirAdd;
                if (!(ClassesDAO.RechEnregTables.bRechEnregTableFactureImprWithNoEnregFac(strFactureManArg.strArg, strFactureManArg.strFai)))
                {
                    mess = "Erreur. Il n'est pas possible de rechercher le montant HT de la facture de vente." + Environment.NewLine + messWithTyp;
                    ClassesDAO.CopyLibrary.DialogMess(true, mess, "Sage Gestion Cabinet Experts");
                    bAllConditionsAreSatisfied = false;
                }
                else if (ClassesDAO.CopyLibrary.lfNullZero(strFactureManArg.strFai.vlfFaiMontantTotalHT) <= 0)
                {
                    mess = "Le montant HT de la facture de vente est inférieur ou égal à zéro." + Environment.NewLine + messWithTyp;
                    ClassesDAO.CopyLibrary.DialogMess(true, mess, "Sage Gestion Cabinet Experts");
                    bAllConditionsAreSatisfied = false;
                }
            }
            if (bAllConditionsAreSatisfied)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strFactureManArg.strFac.vFacDate))
                {
                    mess = "La date de la facture de vente est nulle." + Environment.NewLine + messWithTyp;
                    ClassesDAO.CopyLibrary.DialogMess(true, mess, "Sage Gestion Cabinet Experts");
                    bAllConditionsAreSatisfied = false;
                }
            }
            // Derives the credit note date. If the group has a closing date, the result is today
            // when iCompDate ranks that closing date after today, otherwise the day after the
            // closing date. Without a closing date, the same rule applies to the sale invoice
            // date. For example, a closing date ten days ago gives the day after it, nine days
            // ago.
            if (bAllConditionsAreSatisfied)
            {
                TableClotureGroupe TableClotureGroupe = new TableClotureGroupe();
                DateTime? vDateClotureGrpMax;
                TableClotureGroupe.vlCloNoEnregGrp = strFactureManArg.strFac.vlFacNoEnregGrp;
                vDateClotureGrpMax = ClassesDAO.RechEnregTables.vRechEnregTableClotureGroupeDateClotureMax(strFactureManArg.strArg, TableClotureGroupe);
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(vDateClotureGrpMax)))
                {
                    {
                        if (ClassesDAO.CopyLibrary.iCompDate(vDateClotureGrpMax, ClassesDAO.CopyLibrary.vDateJour()) > 0)
                        {
                            strFactureManArg.vDateFactureAvoirFrm = ClassesDAO.CopyLibrary.vDateJour();
                        }
                        else
                        {
                            strFactureManArg.vDateFactureAvoirFrm = vDateClotureGrpMax.Value.AddDays(1);
                        }
                    }
                }
                else if (ClassesDAO.CopyLibrary.iCompDate(strFactureManArg.strFac.vFacDate, ClassesDAO.CopyLibrary.vDateJour()) > 0)
                {
                    strFactureManArg.vDateFactureAvoirFrm = ClassesDAO.CopyLibrary.vDateJour();
                }
                else
                {
                    strFactureManArg.vDateFactureAvoirFrm = strFactureManArg.strFac.vFacDate.Value.AddDays(1);
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFactureManArg.strArg.strTbaSql);
            if (bAllConditionsAreSatisfied)
            {
                // The form receives the struct with the sale invoice, its printed totals and the
                // derived credit note date already filled in. Its load then shows them through the
                // Avoir branch of the header load.
                FrmAjoutFactureMan03 FrmAjoutFactureMan03 = new FrmAjoutFactureMan03(ArgumentsDAO, ClassesDAO);
                FrmAjoutFactureMan03.gStrFactureMan = strFactureManArg;
                FrmAjoutFactureMan03.ShowDialog();
            }
        }
    }
}
