/*
 * Builds the per-user temporary table TempPerfColl from production rows and computes
 * sale-versus-cost figures on it. Each public entry point fills a StruTraitTpc with arguments,
 * filter settings and a report name, then hands it to RemplirTempPerfColl. That method runs a
 * fixed sequence on one opened SQL Server base: clear the table, copy view rows in, delete
 * unwanted rows, resolve labels with SQL joins, finish each row through an ADO recordset, and
 * write cumulated sale-minus-cost gaps per grouping level. The StruTraitTpc is passed by ref
 * through every step and carries the shared state: loop structure, record counter, progress
 * counters and destination recordset. Later steps read columns that earlier steps wrote, so the
 * sequence order must be kept.
 */
using Microsoft.VisualBasic;
using ADODB;
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Keeps only the injected services as fields. Each run builds a fresh StruTraitTpc and threads
    /// it by ref through the private steps, so two runs share no counters or recordset structures.
    /// </summary>
    public class Tgi18 {
        /// <summary>
        /// Used for progress messages on the main form. LanceRemplirTempPerfCollWithStruArg also
        /// reads the form's filter settings from it.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the helpers used throughout: LibraryBdd for ADO access and SQL
        /// execution, Library and CopyLibrary for value conversion, RenvQryTablesTempo01 for the
        /// temp-table where clause, and the table-clearing and filter builders.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores the two injected objects and builds a RenvQrySelectCtrl01 from the same pair.
        /// </summary>
        public Tgi18(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Resolves the dossier-responsible code to a collaborator name and normalizes missing
        /// values, using four UPDATE statements that must run in this order. szQryWhereForTpcArg is
        /// the temp-table filter already ending in ' And ', so each statement appends only its last
        /// condition. Traces: code 'ABC' with a matching collaborator gets that name; 'ABC' without
        /// a match keeps 'ABC' as its label; a null code ends with ' (Non renseigné)' in both code
        /// and label; an empty code without a match ends the same way.
        /// </summary>
        private void RensLibelleCollaboMission(ref StruTraitTpc strTraitTpcArg, string szQryWhereForTpcArg)
        {
            // The progress numbers shown by this method run 101, 102 … 105, which keeps them
            // distinct from the numbers shown by RensLibelleTempPerfColl, which start at 1.
            int vlCpteurIdSwitch = 100;
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));

            //***** Responsable dossier, responsable entreprise et DIRECTION FINANCIERE
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // This is a T-SQL UPDATE … FROM with a comma join. Only rows whose responsible code
            // equals a collaborator code receive a name; the other rows keep their current label
            // for the next statements to handle.
            string szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleDosResponsableDossier = Collaborateurs.colNomCollabo ";
            szQryTba += "From TempPerfColl, Collaborateurs ";
            szQryTba += szQryWhereForTpcArg;
            szQryTba += "(TempPerfColl.tpcCodeDosResponsableDossier = Collaborateurs.colCodeCollabo)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** Responsable dossier pour dossier non enregistrees
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Runs after the join, so only rows the join left without a label get the raw code. A
            // null code leaves the label null here, and an empty code leaves it empty; the last
            // statement of the method handles both cases.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleDosResponsableDossier = TempPerfColl.tpcCodeDosResponsableDossier ";
            szQryTba += szQryWhereForTpcArg;
            szQryTba += "TempPerfColl.tpcLibelleDosResponsableDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** Responsable dossier name
            const string LIBNONREN = " (Non renseigné)";
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Replaces null or empty responsible codes with the placeholder. The parentheses
            // around the Or keep both tests inside one condition, so the And that joins them to
            // the appended user filter still applies to both.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcCodeDosResponsableDossier = ";
            szQryTba += ClassesDAO.Library.szRenvChaineSQL(LIBNONREN, false);
            szQryTba += szQryWhereForTpcArg;
            szQryTba += "(TempPerfColl.tpcCodeDosResponsableDossier Is Null";
            szQryTba += " " + "Or" + " ";
            szQryTba += "TempPerfColl.tpcCodeDosResponsableDossier = '')";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Gives the label the same treatment after the code fallback. A null code produced a
            // null label above and an empty code produced an empty label, so both end here as the
            // placeholder. The responsible-dossier gap methods group and match on
            // tpcCodeDosResponsableDossier, so the blank codes normalized above form one group
            // under the placeholder text.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleDosResponsableDossier = ";
            szQryTba += ClassesDAO.Library.szRenvChaineSQL(LIBNONREN, false);
            szQryTba += szQryWhereForTpcArg;
            szQryTba += "(TempPerfColl.tpcLibelleDosResponsableDossier Is Null";
            szQryTba += " " + "Or" + " ";
            szQryTba += "TempPerfColl.tpcLibelleDosResponsableDossier = '')";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Fills the label columns of the user's TempPerfColl rows with set-based SQL. For most
        /// columns it joins to the reference table first, then copies the code into any label that
        /// is still null. It runs after the production rows are inserted and pruned, and before
        /// TraiterLesDonneesTpc. That method relies on two results from here: tpcLibelleCollabo is
        /// null only where the collaborator code is null, and tpcLibelleDosRsp and
        /// tpcLibelleDosRspDos have been filled from Dossiers.
        /// </summary>
        private void RensLibelleTempPerfColl(ref StruTraitTpc strTraitTpcArg)
        {
            // The builder's text carries its own WHERE keyword, because other callers append it
            // straight after the table name. Adding ' And ' lets each statement below append one
            // more condition.
            string vstrRenvQryWhereTempPerfColl = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            vstrRenvQryWhereTempPerfColl = vstrRenvQryWhereTempPerfColl + " " + "And" + " ";

            string szQryTba;
            // Progress counter shown before each statement, counting from 1.
            int vlCpteurIdSwitch = 0;

            //***** Entite
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // The entity label is looked up in Dossiers, matching tpcCodeEntite against
            // dosCodeDossier. Rows without a match keep a null entity label, because no fallback
            // statement follows for this column.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleEntite = Dossiers.dosNomDossier ";
            szQryTba += "From TempPerfColl, Dossiers ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "TempPerfColl.tpcCodeEntite = Dossiers.dosCodeDossier";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** Dossier
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Fills the dossier name by join. Dossier codes with no match are copied into the
            // label further down, after the other Dossiers-based columns.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleDossier = Dossiers.dosNomDossier ";
            szQryTba += "From TempPerfColl, Dossiers ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "(TempPerfColl.tpcCodeDossier = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** Collabo
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Fills the collaborator name by join on the collaborator code. The statement that
            // follows handles codes with no match.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleCollabo = Collaborateurs.colNomCollabo ";
            szQryTba += "From TempPerfColl, Collaborateurs ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "(TempPerfColl.tpcCodeCollabo = Collaborateurs.colCodeCollabo)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Collaborators with no match get their code as label. A null code leaves the label
            // null. TraiterLesDonneesTpcBoucle later replaces that null with a category text for
            // FAE, AN, BU and LI rows.
            szQryTba = "UPDATE TempPerfColl  ";
            szQryTba += "Set TempPerfColl.tpcLibelleCollabo = TempPerfColl.tpcCodeCollabo ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "TempPerfColl.tpcLibelleCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** Mission pour le libellé à partir du champ "Libellé Exacte" ou "Libellé Exacte/TAV"
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Mission labels are resolved by the shared ElementsFacturation01 helper, which
            // receives the table name and the tpc column prefix. The statement after it covers any
            // mission label the helper leaves null.
            ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTpcArg.strArg,
                "TempPerfColl", "tpc", false, false, false, null);

            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Fallback for missions: the label takes the mission code wherever it is still null.
            szQryTba = "UPDATE TempPerfColl  ";
            szQryTba += "Set TempPerfColl.tpcLibelleMission = TempPerfColl.tpcCodeMission ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "TempPerfColl.tpcLibelleMission Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** Responsable Entreprise
            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Fills the business-side responsible name from the dossier record. Null or blank
            // results are replaced by the placeholder later, row by row, in CallMajFieldTableTpc,
            // not by SQL here.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleDosRsp = Dossiers.dosResponsableEntrepriseDossier ";
            szQryTba += "From TempPerfColl, Dossiers ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "(TempPerfColl.tpcCodeDossier = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Fills the client contact of the dossier. This column is a grouping key for the
            // GESPerformancesParInterlocuteurDossier gap levels, so it must be filled before those
            // methods run.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleDosRspDos = Dossiers.dosInterlocuteurClientDossier ";
            szQryTba += "From TempPerfColl, Dossiers ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "(TempPerfColl.tpcCodeDossier = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Dossiers with no match in the join above keep their code as label.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleDossier = TempPerfColl.tpcCodeDossier ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "TempPerfColl.tpcLibelleDossier Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            vlCpteurIdSwitch = vlCpteurIdSwitch + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(vlCpteurIdSwitch));
            // Group labels were copied from grpLibelle at insert time. Where that value was null,
            // the group code is used instead.
            szQryTba = "UPDATE TempPerfColl ";
            szQryTba += "Set TempPerfColl.tpcLibelleGroupe = TempPerfColl.tpcCodeGroupe ";
            szQryTba += vstrRenvQryWhereTempPerfColl;
            szQryTba += "TempPerfColl.tpcLibelleGroupe Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** Responsable dossier, responsable entreprise et DIRECTION FINANCIERE
            RensLibelleCollaboMission(ref strTraitTpcArg, vstrRenvQryWhereTempPerfColl);
        }

        /// <summary>
        /// Sets the derived fields of the recordset's current row without saving it; the caller
        /// calls Update afterwards. tpcEtat01PrixVente and tpcEtat01PrixRevient are the two columns
        /// every gap method sums. They come from the sale total and from tpcMontantFacture, which
        /// the insert step filled with the total cost price.
        /// </summary>
        private void CallMajFieldTableTpc(ref Recordset JeuTpcArg)
        {
            const string LIBNONREN = " (Non renseigné)";

            //***** Etat du 01/07
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(JeuTpcArg, "tpcEtat01PrixVente", JeuTpcArg, "tpcPrixVente");
            // The statement after this one builds the display label by joining the mission label
            // and the millesime code with ' _ ', each part passed through szNullVide first. For
            // example, label 'Audit' with millesime 'N1' gives 'Audit _ N1'.
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(JeuTpcArg, "tpcEtat01PrixRevient", JeuTpcArg, "tpcMontantFacture");

            //***** Mission avec millesime
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(JeuTpcArg, "tpcLibelleMisMil",
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcLibelleMission")) + " _ " +
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcCodeMillesime")));

            // With a collaborator code, tpcCodeCollaboMois is that code followed directly by the
            // month text. Without one, only rows of category AN, FAE, BU or LI get a key, built
            // from a fixed prefix and the category. Rows of any other category keep whatever the
            // column already held.
            if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(JeuTpcArg, "tpcCodeCollabo"))
            {
                //***** Collabo
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(JeuTpcArg, "tpcCodeCollaboMois",
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcCodeCollabo")) +
                        ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcMois")));
            }
            else
            {
                //***** Collabo ou facture à établir ou a nouveau ou bulletins de salaire ou ligne comptables
                string szTraitTpcCategorie = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcCategorie"));
                // Example: category 'BU' gives '000001Categorie000001BU' followed by the month
                // text. All rows of one such category and month without a collaborator therefore
                // share one key.
                if (szTraitTpcCategorie == "AN" || szTraitTpcCategorie == "FAE" || szTraitTpcCategorie == "BU" || szTraitTpcCategorie == "LI") {
                    string szTraitTpcCodeBid = "000001Categorie000001" +
                        ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcCategorie"));
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(JeuTpcArg, "tpcCodeCollaboMois", szTraitTpcCodeBid +
                        ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcMois")));
                }
            }

            //***** Collabo en fonction des clients
            if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(JeuTpcArg, "tpcLibelleDosRsp")) {
                // A null or whitespace-only responsible name becomes the placeholder. The
                // trim-and-length test catches values like '   ', which are not null but show
                // nothing.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(JeuTpcArg, "tpcLibelleDosRsp", LIBNONREN);
            } else if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(
                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcLibelleDosRsp")))) == 0) {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(JeuTpcArg, "tpcLibelleDosRsp", LIBNONREN);
            }

            // Applies the same rule to the client contact. Normalizing here gives every blank
            // contact one shared value before the interlocutor gap methods group and match on this
            // column.
            if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(JeuTpcArg, "tpcLibelleDosRspDos")) {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(JeuTpcArg, "tpcLibelleDosRspDos", LIBNONREN);
            } else if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(
                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuTpcArg, "tpcLibelleDosRspDos")))) == 0) {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(JeuTpcArg, "tpcLibelleDosRspDos", LIBNONREN);
            }
        }
        /// <summary>
        /// Walks the user's TempPerfColl rows through the library's loop structure, keyed on
        /// tpcNoEnreg, and calls TraiterLesDonneesTpcBoucle for each set of rows the structure
        /// selects. When the counting call returns true, the library drives repeated passes until
        /// it sets bFinBcle; a pass for which the bound test returns true is skipped. When the
        /// counting call returns false but lNombreEnregPro is positive, a single call handles the
        /// rows.
        /// </summary>
        private void TraiterLesDonneesTpc(ref StruTraitTpc strTraitTpcArg)
        {
            strTraitTpcArg.bExisteRspDossier = true;

            //***** Initialisation des variables pour l'affichage de la boucle
            strTraitTpcArg.lCpteurPremAffTpc = 0;
            // Progress throttle. With lCpteurAffTpc at -10000, the first row already passes the
            // 'more than 555 since the last shown count' test (1 > -9445). A count is then shown
            // at row 1, row 557, row 1113 and so on.
            strTraitTpcArg.lCpteurAffTpc = -10000;

            //***** Composition du recordset de la boucle
            strTraitTpcArg.strRuptBclePro.szDebQry = "";
            // The loop reads TempPerfColl under its own name, with no alias. tpcNoEnreg is the
            // sequential number the insert step assigned from 1 upward, which makes it the column
            // the loop structure works on.
            strTraitTpcArg.strRuptBclePro.szTableName = "TempPerfColl";
            strTraitTpcArg.strRuptBclePro.szAliasName = "";
            strTraitTpcArg.strRuptBclePro.szAliasNameForBornes = "TempPerfColl";
            strTraitTpcArg.strRuptBclePro.szFieldName = "tpcNoEnreg";

            // Limits the walk to rows whose tpcNoPoste equals the current user id, the same value
            // the insert step writes. Rows stored under other user ids are not touched.
            strTraitTpcArg.strRuptBclePro.szQryWhereAll = "tpcNoPoste = " +
                ClassesDAO.Library.szRenvChaineSQL(strTraitTpcArg.strArg.GetUserIdCoalaFrm(), false);

            //***** Boucle pour balayage d'un base de donnee
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro, ref strTraitTpcArg.strArg))
            {
                //***** Initialisation avant la boucle
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro);

                while (strTraitTpcArg.strRuptBclePro.bFinBcle == false)
                {
                    //***** Fin de boucle avec un test d'une borne (si souhaite)
                    if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro) == false)
                    {
                        TraiterLesDonneesTpcBoucle(ref strTraitTpcArg);
                    }
                }
            }
            else
            {
                // No looping pass was prepared, yet records were counted, so one call processes
                // them through the structure's select.
                if (strTraitTpcArg.strRuptBclePro.lNombreEnregPro > 0)
                {
                    TraiterLesDonneesTpcBoucle(ref strTraitTpcArg);
                }
            }
        }
        /// <summary>
        /// Opens the rows chosen by the loop structure as an ADO recordset and finishes them one by
        /// one, saving each with Update, so the recordset must be updatable. Report hours are zero
        /// for type F and come from tpcTempsSaisi for type P. Other types are left unchanged;
        /// SupprEnregTempPerfColl has already deleted the non-null types other than P and F.
        /// </summary>
        private void TraiterLesDonneesTpcBoucle(ref StruTraitTpc strTraitTpcArg)
        {
            // Category texts written as the collaborator label when a row has no collaborator
            // code.
            const string LIB_AN = "(A nouveaux)";
            const string LIB_BU = "(Bulletins de salaire)";
            const string LIB_FAE = "(Factures à établir)";
            const string LIB_LI = "(Lignes comptables)";

            string szQryTba = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro);

            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szQryTba, strTraitTpcArg.strArg);

            // Rows are visited only when RecordCount is positive. ADO reports -1 when the cursor
            // cannot count, and then nothing is processed, so the cursor chosen by
            // OpenRecordSetADODB must allow counting. The same test guards every loop in this
            // class.
            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                bool vbSortieWhile = false;
                while (vbSortieWhile == false)
                {
                    if (!rstTbaX.EOF)
                    {
                        switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcType")))
                        {
                            // Type F: no hours are counted. CallMajFieldTableTpc then sets the
                            // derived columns, and one Update saves them all.
                            case "F":

                                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rstTbaX, "tpcEtat01NbreHeures", 0);

                                //***** Call to mettre à jour champs supplémentaires
                                CallMajFieldTableTpc(ref rstTbaX);

                                rstTbaX.Update(Type.Missing, Type.Missing);

                                break;
                            case "P":

                                // Type P is the only type the insert step of this class writes.
                                // Hours come from tpcTempsSaisi, which holds proNombre for TP rows
                                // and the result of vlfRenvoieDoubleNullWithDouble(null) for all
                                // other categories.
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rstTbaX, "tpcEtat01NbreHeures", rstTbaX, "tpcTempsSaisi");

                                //***** Call to mettre à jour champs supplémentaires
                                CallMajFieldTableTpc(ref rstTbaX);

                                rstTbaX.Update(Type.Missing, Type.Missing);

                                break;
                        }

                        //***** Collabo sur traitement des ligens
                        if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rstTbaX, "tpcLibelleCollabo"))
                        {
                            // Reached only when the label is still null, which after the label
                            // fallback means the collaborator code was null too. FAE, AN, BU and
                            // LI rows get their category text and are saved a second time; other
                            // categories stay null.
                            switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCategorie")))
                            {
                                case "FAE":

                                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstTbaX, "tpcLibelleCollabo", LIB_FAE);
                                    rstTbaX.Update(Type.Missing, Type.Missing);

                                    break;
                                case "AN":

                                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstTbaX, "tpcLibelleCollabo", LIB_AN);
                                    rstTbaX.Update(Type.Missing, Type.Missing);

                                    break;
                                case "BU":

                                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstTbaX, "tpcLibelleCollabo", LIB_BU);
                                    rstTbaX.Update(Type.Missing, Type.Missing);

                                    break;
                                case "LI":

                                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rstTbaX, "tpcLibelleCollabo", LIB_LI);
                                    rstTbaX.Update(Type.Missing, Type.Missing);

                                    break;
                            }
                        }

                        //***** Information
                        strTraitTpcArg.lCpteurPremAffTpc = strTraitTpcArg.lCpteurPremAffTpc + 1;
                        // Shows a progress count when more than 555 rows have passed since the
                        // last one shown. The counters live in the struct, so they carry over
                        // between the passes of TraiterLesDonneesTpc.
                        if (strTraitTpcArg.lCpteurPremAffTpc > strTraitTpcArg.lCpteurAffTpc + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Traiter les données " + Convert.ToString(strTraitTpcArg.lCpteurPremAffTpc));
                            strTraitTpcArg.lCpteurAffTpc = strTraitTpcArg.lCpteurPremAffTpc;
                        }

                        //***** Lire suivant
                        rstTbaX.MoveNext();
                    }
                    else
                    {
                        vbSortieWhile = true;
                    }
                }
            }

            // Each pass opens its own recordset and closes it here.
            rstTbaX.Close();		//Fermer le recordset
        }

        //*****
        //***** Ajout en tpc des enregistrements factures
        private void AjoutEnregTpcWithProduction(ref StruTraitTpc strTraitTpcArg)
        {
            // Copies the production rows selected by the form filter from the view viewEtatsTgl01,
            // read under the alias Production, into TempPerfColl through a destination recordset.
            // lNoEnregTpc restarts at 0, so the inserted rows get tpcNoEnreg 1, 2, 3 … across
            // every pass; the walk in TraiterLesDonneesTpc depends on that numbering.
            strTraitTpcArg.bExisteRspDossier = true;
            strTraitTpcArg.lNoEnregTpc = 0;
            strTraitTpcArg.lCpteurAffTpc = -10000;
            // Prepares the destination recordset held in strRcdDestTpc. Every pass of
            // AjoutEnregTpcWithProductionBoucle adds rows to it, and CloseRecordSetRcdDest at the
            // end of this method releases it.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTpcArg.strRcdDestTpc, strTraitTpcArg.strArg);

            //***** Composition du recordset de la boucle
            strTraitTpcArg.strRuptBclePro.szDebQry = "";
            strTraitTpcArg.strRuptBclePro.szTableName = "viewEtatsTgl01";
            strTraitTpcArg.strRuptBclePro.szAliasName = "Production";
            strTraitTpcArg.strRuptBclePro.szAliasNameForBornes = "Production";
            // The view is walked on proNoEnreg, under the alias Production, which is used both in
            // the select and for the loop's bounds.
            strTraitTpcArg.strRuptBclePro.szFieldName = "proNoEnreg";

            // This filter is built by CreeQryWhereFrmPrincip01 in RemplirTempPerfColl, which must
            // run before this method.
            strTraitTpcArg.strRuptBclePro.szQryWhereAll =
                strTraitTpcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction;

            //***** Boucle pour balayage d'un base de donnee
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro, ref strTraitTpcArg.strArg))
            {
                //***** Initialisation avant la boucle
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro);

                while (strTraitTpcArg.strRuptBclePro.bFinBcle == false)
                {
                    //***** Fin de boucle avec un test d'une borne (si souhaite)
                    if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro) == false)
                    {
                        AjoutEnregTpcWithProductionBoucle(ref strTraitTpcArg);
                    }
                }
            }
            else
            {
                // No looping pass was prepared but view records were counted, so one call inserts
                // them.
                if (strTraitTpcArg.strRuptBclePro.lNombreEnregPro > 0)
                {
                    AjoutEnregTpcWithProductionBoucle(ref strTraitTpcArg);
                }
            }

            // Releases the destination recordset once all passes have added their rows.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTpcArg.strRcdDestTpc, strTraitTpcArg.strArg);
        }
        /// <summary>
        /// Reads one pass of view rows and adds one TempPerfColl row for each. It maps the view
        /// columns to tpc columns and marks every row as type P. Each row is committed by
        /// UpdateAfterAddNewRecordSetRcdDest before the next AddNew starts.
        /// </summary>
        private void AjoutEnregTpcWithProductionBoucle(ref StruTraitTpc strTraitTpcArg)
        {
            string szQryTba = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTpcArg.strRuptBclePro);

            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szQryTba, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                bool vbSortieWhile = false;
                while (vbSortieWhile == false)
                {
                    if (!rstTbaX.EOF)
                    {
                        // The time quantity is kept only for TP rows. For every other category it
                        // stays null and is written to tpcTempsSaisi through
                        // vlfRenvoieDoubleNullWithDouble.
                        double? vlTraitTpcNombre = null;
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "cafCodeCategorie")) == "TP") {
                            vlTraitTpcNombre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "proNombre");
                        }
                        // Running number across all passes, stored in the struct. It becomes
                        // tpcNoEnreg and drives the progress display.
                        strTraitTpcArg.lNoEnregTpc = strTraitTpcArg.lNoEnregTpc + 1;

                        //***** Champ de controles
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTpcArg.strRcdDestTpc, strTraitTpcArg.strArg);
                        // tpcNoPoste marks the current user's rows. Every later query of this
                        // class filters on it, either through the where builder or directly.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcNoPoste", strTraitTpcArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcNoEnreg", strTraitTpcArg.lNoEnregTpc);

                        //***** Champ liés aux colonnes
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCodeEntite", rstTbaX, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCodeGroupe", rstTbaX, "grpCodeGroupe");

                        // Record numbers from the grp, mic and mis columns are copied unchanged
                        // next to the codes.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcNoEnregGrp", rstTbaX, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcNoEnregMic", rstTbaX, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcNoEnregMis", rstTbaX, "misNoEnreg");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcLibelleGroupe", rstTbaX, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCodeDossier", rstTbaX, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCodeMission", rstTbaX, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCodeMillesime", rstTbaX, "misCodeMillesime");

                        // Mission key used by the gap levels: the millesime code followed by the
                        // mission code, with no separator. Millesime 'N1' and mission 'AUD' give
                        // 'N1AUD'. The display label built in CallMajFieldTableTpc uses the
                        // opposite order with ' _ '.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCodeMisMil",
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "misCodeMillesime")) +
                                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "micCodeMission")));

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCodeCollabo", rstTbaX, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcTempsSaisi",
                            ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlTraitTpcNombre));
                        // CallMajFieldTableTpc later copies this value into tpcEtat01PrixRevient,
                        // which makes it the cost side of every gap.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcMontantFacture", rstTbaX, "proPrixRevientTotal"); //***** Prix de revient total

                        //***** Production
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "cafCodeCategorie")) == "TP") {
                            // A TP row whose prdNonFacturable is not zero gets no sale value here.
                            // Every other row, TP or not, copies proPrixVenteTotal. A row whose
                            // tpcPrixVente is not written adds nothing to the SQL sale sums,
                            // because Sum ignores nulls.
                            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTbaX, "prdNonFacturable")) == 0) {
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcPrixVente", rstTbaX, "proPrixVenteTotal");
                            } //***** else = 0
                        } else {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcPrixVente", rstTbaX, "proPrixVenteTotal");
                        }

                        // The unit price comes from the cost total and the quantity via
                        // lfCalcPrixUnitaire. The result then goes through lfFix with the
                        // unit-price decimal count. It is computed for every category, not only
                        // TP.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcPrixUnitaire",
                            ClassesDAO.Library.lfFix(ClassesDAO.Library.lfCalcPrixUnitaire(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "proPrixRevientTotal"),
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "proNombre")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Links back to the invoice line and the production record, each value
                        // passed through vlRenvoieIntegerNullWithInteger.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcNoEnregLigneFacture",
                            ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTbaX, "proNoEnregLfa")));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcNoEnregProduction",
                            ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTbaX, "proNoEnreg")));

                        //***** Type d'opération
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcCategorie", rstTbaX, "cafCodeCategorie");

                        // tpcMois takes the value vRechDateFinMois derives from proDate.
                        // CallMajFieldTableTpc later appends its text to the collaborator-month
                        // key.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcDateMouvement", rstTbaX, "proDate");
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest,
                            "tpcMois", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstTbaX, "proDate")));

                        // Every inserted row is type P, which is why TraiterLesDonneesTpcBoucle
                        // takes its hours from tpcTempsSaisi.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcType", "P");

                        // The filter period is stored on each row.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcDateDebut", strTraitTpcArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTpcArg.strRcdDestTpc.rcdDest, "tpcDateFin", strTraitTpcArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

                        // bExisteRspDossier was set to true at the start of
                        // AjoutEnregTpcWithProduction, so the responsible code is copied for every
                        // row. RensLibelleCollaboMission later resolves and normalizes it.
                        if (strTraitTpcArg.bExisteRspDossier == true)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTpcArg.strRcdDestTpc.rcdDest,
                                "tpcCodeDosResponsableDossier", rstTbaX, "dosResponsableDossier");
                        }

                        // Commits the new row before the next one is started.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTpcArg.strRcdDestTpc, strTraitTpcArg.strArg);

                        //***** Information
                        if (strTraitTpcArg.lNoEnregTpc > strTraitTpcArg.lCpteurAffTpc + 100)
                        {
                            // Shows progress every 101 rows. With lCpteurAffTpc at -10000, row 1
                            // already shows (1 > -9900), then rows 102, 203 and so on.
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTpcArg.lNoEnregTpc));
                            strTraitTpcArg.lCpteurAffTpc = strTraitTpcArg.lNoEnregTpc;
                        }

                        //***** Lire suivant
                        rstTbaX.MoveNext();
                    }
                    else
                    {
                        vbSortieWhile = true;
                    }
                }
            }

            // Each pass opens its own source recordset and closes it here.
            rstTbaX.Close();        //Fermer le recordset
        }

        /// <summary>
        /// Deletes the user's rows that the report does not use, with one or two DELETE statements
        /// that append their conditions to the where builder's text. The first keeps types P and F.
        /// In SQL, a &lt;&gt; comparison with null is not true, so rows with a null tpcType are not
        /// deleted. When viGrpEtatSortieFrm is 2, a second statement also removes every category
        /// except TP, leaving only time rows.
        /// </summary>
        private void SupprEnregTempPerfColl(ref StruTraitTpc strTraitTpcArg)
        {
            //***** Balayer la table temporaire pour effacer enregistrements autre que facture et prod
            string szQryTba;
            int vlCpteurSwitchTba = 0;
            vlCpteurSwitchTba = vlCpteurSwitchTba + 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour de la table temporaire " + Convert.ToString(vlCpteurSwitchTba));

            //***** Balayer la table temporaire pour effacer enregistrements autre que facture et prod
            szQryTba = "Delete From TempPerfColl";
            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szQryTba += " And TempPerfColl.tpcType <> 'P' And TempPerfColl.tpcType <> 'F'";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //***** On efface les enregistrements autres que les temps passés
            if (strTraitTpcArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 2)
            {
                vlCpteurSwitchTba = vlCpteurSwitchTba + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour de la table temporaire " + Convert.ToString(vlCpteurSwitchTba));

                szQryTba = "Delete From TempPerfColl";
                szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                szQryTba += " And TempPerfColl.tpcCategorie <> 'TP'";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }

        //***** Donnees ecart cumule
        private void RensFieldTpcEcartCumuleRupture01(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 1 gap: groups the user's rows by entity, computes the sale sum minus the cost
            // sum, and writes the result to tpcEcartCumuleRupture01 on every row of that entity.
            // Each sum passes through lfNullZero before the subtraction. Example: an entity with
            // 1500 in sales and 1200 in cost gets 300 on all of its rows.
            string szQryTba;

            // Sums the two Etat01 columns filled by CallMajFieldTableTpc, so this must run after
            // TraiterLesDonneesTpc.
            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            // One UPDATE per group follows while this grouped recordset stays open.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                bool vbSortieWhile = false;
                while (vbSortieWhile == false)
                {
                    if (!rstTbaX.EOF)
                    {
                        double? vlTraitTpcEcartCumuleRupture01 = ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                        // The gap is written as SQL number text, using the currency decimal count
                        // from lRenvNbreDecimalesForMonnaie.
                        szQryTba = "UPDATE TempPerfColl SET ";
                        szQryTba += "tpcEcartCumuleRupture01 = " +
                            ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture01,
                                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                        // Uses the same user filter as the select plus the group key, so each row
                        // receives the gap of its own group.
                        szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                        szQryTba += " And tpcCodeEntite = " +
                            ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                            EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        rstTbaX.MoveNext();
                    }
                    else
                    {
                        vbSortieWhile = true;
                    }
                }
            }

            // Closes the grouped recordset once every group has been written.
            rstTbaX.Close();		//Fermer le recordset
        }
        private void RensFieldTpcEcartCumuleRupture02(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 2 gap: same computation as level 1, grouped by entity and group and written to
            // tpcEcartCumuleRupture02. It runs for every report name, before the report-specific
            // levels.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture02 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture02 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture02,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            // Both keys must match, mirroring the Group By; with fewer keys, a row
                            // would receive the gap of another group.
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }
        private void RensFieldTpcEcartCumuleRupture0301(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 3 gap for the GESPerformances report: groups by entity, group and dossier and
            // writes tpcEcartCumuleRupture03. Example: a dossier with sales 700 and cost 550
            // across its rows gets 150 on each of them.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcCodeDossier, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcCodeDossier";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture03 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture03 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture03,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            szQryTba += " And tpcCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDossier"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                       }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }
        private void RensFieldTpcEcartCumuleRupture0401(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 4 gap for GESPerformances: adds tpcCodeMisMil to the level-3 keys and writes
            // tpcEcartCumuleRupture04. Example: one dossier with mission keys N1AUD (sales 500,
            // cost 300) and N1TAX (sales 200, cost 250) gets 200 and -50 at this level, while
            // level 3 gives all of its rows 150.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcCodeDossier, tpcCodeMisMil, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcCodeDossier, tpcCodeMisMil";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture04 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture04 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture04,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            szQryTba += " And tpcCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDossier"), false);
                            szQryTba += " And tpcCodeMisMil = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeMisMil"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }
        private void RensFieldTpcEcartCumuleRupture0302(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 3 gap for GESPerformancesParInterlocuteurDossier: the third key is the
            // client-contact label tpcLibelleDosRspDos instead of the dossier, and the result
            // still goes to tpcEcartCumuleRupture03. CallMajFieldTableTpc turned blank contacts
            // into the placeholder, so they group and match as one value.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcLibelleDosRspDos, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcLibelleDosRspDos";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture03 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture03 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture03,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            // The contact label used for matching is the value read from the
                            // grouped row, which is the placeholder for contacts that were blank.
                            szQryTba += " And tpcLibelleDosRspDos = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcLibelleDosRspDos"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }
        private void RensFieldTpcEcartCumuleRupture0402(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 4 gap for the interlocutor report: the keys are entity, group, contact label
            // and dossier, and the result goes to tpcEcartCumuleRupture04.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcLibelleDosRspDos, tpcCodeDossier, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcLibelleDosRspDos, tpcCodeDossier";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture04 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture04 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture04,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            szQryTba += " And tpcLibelleDosRspDos = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcLibelleDosRspDos"), false);
                            szQryTba += " And tpcCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDossier"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }

        private void RensFieldTpcEcartCumuleRupture0502(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 5 gap for the interlocutor report: adds the collaborator code and the mission
            // key to the level-4 keys and writes tpcEcartCumuleRupture05. The UPDATE matches all
            // six keys, one condition per grouped column.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcLibelleDosRspDos, ";
            szSelectForInsertOrQueryDefOrCreateField += "tpcCodeDossier, tpcCodeCollabo, tpcCodeMisMil, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcLibelleDosRspDos, ";
            szSelectForInsertOrQueryDefOrCreateField += "tpcCodeDossier, tpcCodeCollabo, tpcCodeMisMil";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture05 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture05 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture05,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            szQryTba += " And tpcLibelleDosRspDos = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcLibelleDosRspDos"), false);
                            szQryTba += " And tpcCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDossier"), false);
                            szQryTba += " And tpcCodeCollabo = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeCollabo"), false);
                            szQryTba += " And tpcCodeMisMil = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeMisMil"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }

        private void RensFieldTpcEcartCumuleRupture0303(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 3 gap for GESPerformancesParResponsableDossier, keyed on the
            // responsible-dossier code. RensLibelleCollaboMission set that code to the placeholder
            // where it was null or empty.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcCodeDosResponsableDossier, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcCodeDosResponsableDossier";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture03 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture03 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture03,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            // Matches on the code, not the resolved name, so two codes that
                            // resolve to the same name stay separate groups.
                            szQryTba += " And tpcCodeDosResponsableDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDosResponsableDossier"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }
        private void RensFieldTpcEcartCumuleRupture0403(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 4 gap for the responsible report: the keys are entity, group, responsible code
            // and dossier, and the result goes to tpcEcartCumuleRupture04.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcCodeDosResponsableDossier, tpcCodeDossier, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcCodeDosResponsableDossier, tpcCodeDossier";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture04 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture04 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture04,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            szQryTba += " And tpcCodeDosResponsableDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDosResponsableDossier"), false);
                            szQryTba += " And tpcCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDossier"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }
        private void RensFieldTpcEcartCumuleRupture0503(ref StruTraitTpc strTraitTpcArg)
        {
            // Level 5 gap for the responsible report: adds the collaborator code and the mission
            // key and writes tpcEcartCumuleRupture05, matching all six keys.
            string szQryTba;

            string szSelectForInsertOrQueryDefOrCreateField =
                    "Select tpcCodeEntite, tpcCodeGroupe, tpcCodeDosResponsableDossier, ";
            szSelectForInsertOrQueryDefOrCreateField += "tpcCodeDossier, tpcCodeCollabo, tpcCodeMisMil, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixRevient) As SomPrixRevient, ";
            szSelectForInsertOrQueryDefOrCreateField += "Sum(tpcEtat01PrixVente) As SomPrixVente ";
            szSelectForInsertOrQueryDefOrCreateField += "From TempPerfColl";
            szSelectForInsertOrQueryDefOrCreateField += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
            szSelectForInsertOrQueryDefOrCreateField += " Group By tpcCodeEntite, tpcCodeGroupe, tpcCodeDosResponsableDossier, ";
            szSelectForInsertOrQueryDefOrCreateField += "tpcCodeDossier, tpcCodeCollabo, tpcCodeMisMil";

            //***** Rstbax principal variable de la sauvegarde
            Recordset rstTbaX = new RecordsetClass(); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTbaX, szSelectForInsertOrQueryDefOrCreateField, strTraitTpcArg.strArg);

            if (rstTbaX.RecordCount > 0)
            {
                rstTbaX.MoveFirst();

                if (rstTbaX.RecordCount > 0)
                {
                    bool vbSortieWhile = false;
                    while (vbSortieWhile == false)
                    {
                        if (!rstTbaX.EOF)
                        {
                            double? vlTraitTpcEcartCumuleRupture05 =
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixVente")) -
                                ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTbaX, "SomPrixRevient"));

                            szQryTba = "UPDATE TempPerfColl SET ";
                            szQryTba += "tpcEcartCumuleRupture05 = " +
                                ClassesDAO.Library.szRenvNbreSQLDouble(vlTraitTpcEcartCumuleRupture05,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                            szQryTba += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTraitTpcArg.strArg, "TempPerfColl");
                            szQryTba += " And tpcCodeEntite = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeEntite"), false);
                            szQryTba += " And tpcCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeGroupe"), false);
                            szQryTba += " And tpcCodeDosResponsableDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDosResponsableDossier"), false);
                            szQryTba += " And tpcCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeDossier"), false);
                            szQryTba += " And tpcCodeCollabo = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeCollabo"), false);
                            szQryTba += " And tpcCodeMisMil = " +
                                ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTbaX, "tpcCodeMisMil"), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryTba, strTraitTpcArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            rstTbaX.MoveNext();
                        }
                        else
                        {
                            vbSortieWhile = true;
                        }
                    }
                }
            }

            rstTbaX.Close();		//Fermer le recordset
        }

        private void RemplirTempPerfColl(ref StruTraitTpc strTraitTpcArg)
        {
            // Runs the whole build on one SQL Server connection, opened here and closed at the end
            // of the method; every step in between executes through strArg.strTbaSql. The required
            // order is: filter texts before reading production, pruning before labels, labels and
            // Etat01 columns before gap sums, and levels 1 and 2 for every report.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTpcArg.strArg, 3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            
            //***** Caler les parametres pour la gestion des etats de gestion
            ClassesDAO.SupprTablesTemp01.SupprTempPerfColl(strTraitTpcArg.strArg);
            // Builds the filter texts after the user's previous table content is cleared. This
            // includes szQryWhereProduction, which AjoutEnregTpcWithProduction uses.
            ClassesDAO.ElementsFacturation01.CreeQryWhereFrmPrincip01(ref strTraitTpcArg.strFiltrePrcp01);

			//***** Ajout des enregistrements de production
            AjoutEnregTpcWithProduction(ref strTraitTpcArg);

			//***** Balayer la table temporaire pour effacer enregistrements autre que facture et prod
            SupprEnregTempPerfColl(ref strTraitTpcArg);

            //***** Rensigner la table TempPerfColl pour les libelée
            RensLibelleTempPerfColl(ref strTraitTpcArg);

            //***** Traiter les donnees de la table temporaire
            TraiterLesDonneesTpc(ref strTraitTpcArg);

            //***** Donnees ecart cumule
            RensFieldTpcEcartCumuleRupture01(ref strTraitTpcArg);
            RensFieldTpcEcartCumuleRupture02(ref strTraitTpcArg);

            // The report name selects the levels from 3 upward. GESPerformances stops at level 4,
            // and any other name leaves only levels 1 and 2 filled.
            switch (strTraitTpcArg.szNameForFilePdfEtatPRIBEREL)
            {
                case "GESPerformances":
                    RensFieldTpcEcartCumuleRupture0301(ref strTraitTpcArg);
                    RensFieldTpcEcartCumuleRupture0401(ref strTraitTpcArg);
                    break;
                case "GESPerformancesParInterlocuteurDossier":
                    RensFieldTpcEcartCumuleRupture0302(ref strTraitTpcArg);
                    RensFieldTpcEcartCumuleRupture0402(ref strTraitTpcArg);
                    RensFieldTpcEcartCumuleRupture0502(ref strTraitTpcArg);
                    break;
                case "GESPerformancesParResponsableDossier":
                    RensFieldTpcEcartCumuleRupture0303(ref strTraitTpcArg);
                    RensFieldTpcEcartCumuleRupture0403(ref strTraitTpcArg);
                    RensFieldTpcEcartCumuleRupture0503(ref strTraitTpcArg);
                    break;
            }

            // Closes the connection opened at the start of the method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTpcArg.strArg.strTbaSql);
        }
        public void LanceRemplirTempPerfCollWithStruArg(ConstantsTypes.StruArg strArgArg)
        {
            // Entry point that uses the form's settings. A fresh StruTraitTpc is initialized
            // before any of its fields is set; it then receives the arguments, the filter read
            // through AppliFiltrePrcp01, and the report name taken from that filter.
            StruTraitTpc strTraitTpc = new StruTraitTpc(this.ArgumentsDAO, this.ClassesDAO);
            strTraitTpc.Initialize();
            //***** Préparer l'affichage du nombre de lignes insérées
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            strTraitTpc.strArg = strArgArg;
            //***** Reprendre les parametres du formulaire
            AppliFiltrePrcp01 vstrAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // GetStruFiltrePrcp01 receives the form filter held by ArgumentsDAO by ref and returns
            // the filter structure that every step reads.
            strTraitTpc.strFiltrePrcp01 = vstrAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            strTraitTpc.szNameForFilePdfEtatPRIBEREL = strTraitTpc.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;

            // Shown just before RemplirTempPerfColl, whose first steps clear the user's temporary
            // data.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");
            RemplirTempPerfColl(ref strTraitTpc);
        }
        public void LanceRemplirTempPerfCollWithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Entry point for callers that already hold a filter. The arguments and the filter
            // come from strTbaTbqArg instead of the form, and the report name comes from that
            // filter's strRemplirTba.
            StruTraitTpc strTraitTpc = new StruTraitTpc(this.ArgumentsDAO, this.ClassesDAO);
            strTraitTpc.Initialize();

            strTraitTpc.strArg = strTbaTbqArg.strArg;
            //***** Préparer l'affichage du nombre de lignes insérées
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            //***** Reprendre les parametres du formulaire
            strTraitTpc.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            strTraitTpc.szNameForFilePdfEtatPRIBEREL = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;

            RemplirTempPerfColl(ref strTraitTpc);
        }
    }
}
