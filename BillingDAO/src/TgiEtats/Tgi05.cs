/*
 * Builds the data for a twelve-column monthly production report in two work tables,
 * TempSvTempsEntGrp and TempSvTempsColl, both scoped to the current workstation.
 * RemplirLaTableTempSvTemps drives the run in a fixed order: it builds the filter and empties both
 * tables, then runs one grouped production query per month, each writing one TempSvTempsEntGrp row
 * per key and month, and then fills labels and totals. A control-break pass over the sorted rows
 * then merges rows with equal keys into one TempSvTempsColl row that carries the months of every
 * merged row. SQL updates then add a row-level variation percentage and one percentage per
 * subtotal level, and layouts 41 and 44 get their missing BU or LI lines. Every step shares one
 * StruTraitTst passed by ref, which carries the filters, the month table, the recordsets, the
 * record counters and the running break record, so the call order matters.
 */
using ADODB;
using System;
using System.Data.Odbc;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// The instance keeps only the collaborators it is given at construction. Every value of a run
    /// lives in the StruTraitTst that the methods pass to each other by ref, so one method's result
    /// reaches the next only through that shared value and through the two work tables.
    /// </summary>
    public class Tgi05
    {
        /// <summary>
        /// Used here for progress messages on the main form and, in
        /// LancerRemplirLaTableTempSvTempsWithStruArg, for the stored filter settings and the data
        /// source handed to AppliFiltrePrcp01.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to every database and string helper called in this class (LibraryBdd,
        /// CopyLibrary, Library, RenvQryTablesTempo01 and others). Every SQL statement and every
        /// recordset operation goes through it.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both collaborators are stored as given, with no null check. A null ClassesDAO would only
        /// surface as a NullReferenceException at the first helper call, not at construction.
        /// </summary>
        public Tgi05(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Clears the twelve month accumulators and both totals. Keys and labels are left as they
        /// are.
        /// </summary>
        public void RazStruRuptTsc(ref BillingDAO.ConstantsTypes.StruRuptTsc strRuptTscArg)
        {
            // The accumulators are reset to null rather than 0. The merge in
            // TransfertTstVersTscBoucle reads each one through lfNullZero, so a null here adds as
            // 0. AjoutUnEnregTsc also treats null as 0 when it decides whether a group has any
            // data.
            strRuptTscArg.vlfTscTempsJanvier = null;
            strRuptTscArg.vlfTscTempsFevrier = null;
            strRuptTscArg.vlfTscTempsMars = null;
            strRuptTscArg.vlfTscTempsAvril = null;
            strRuptTscArg.vlfTscTempsMai = null;
            strRuptTscArg.vlfTscTempsJuin = null;
            strRuptTscArg.vlfTscTempsJuillet = null;
            strRuptTscArg.vlfTscTempsAout = null;
            strRuptTscArg.vlfTscTempsSeptembre = null;
            strRuptTscArg.vlfTscTempsOctobre = null;
            strRuptTscArg.vlfTscTempsNovembre = null;
            strRuptTscArg.vlfTscTempsDecembre = null;
            strRuptTscArg.vlfTscTempsTotal = null;
            strRuptTscArg.vlfTscTempsTotalPerPcdte = null;
        }
        /// <summary>
        /// Writes the twelve column headings of the report into the current TempSvTempsEntGrp row.
        /// The destination must already be on a new record from AddNewRecordSetRcdDest, and it is
        /// saved afterwards by UpdateAfterAddNewRecordSetRcdDest. The slots are positional: slot 01
        /// always goes to the ...Janvier columns, whatever month name RensStruNameMois put there.
        /// Each production transfer method calls it once for every row it writes.
        /// </summary>
        public void RensTempSvTempsEntGrpNameMois(ref ADODB.Recordset rcdArg, ref BillingDAO.ConstantsTypes.StruNameMois strNameMoisArg)
        {
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameJanvier", strNameMoisArg.szNameMois01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameFevrier", strNameMoisArg.szNameMois02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameMars", strNameMoisArg.szNameMois03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameAvril", strNameMoisArg.szNameMois04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameMai", strNameMoisArg.szNameMois05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameJuin", strNameMoisArg.szNameMois06);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameJuillet", strNameMoisArg.szNameMois07);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameAout", strNameMoisArg.szNameMois08);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameSeptembre", strNameMoisArg.szNameMois09);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameOctobre", strNameMoisArg.szNameMois10);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameNovembre", strNameMoisArg.szNameMois11);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstNameDecembre", strNameMoisArg.szNameMois12);
            // Years are written per slot as strings. Because each slot has its own year, a window
            // that crosses a year end can show two different years across its twelve columns.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeJanvier", strNameMoisArg.vszAnneeMois01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeFevrier", strNameMoisArg.vszAnneeMois02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeMars", strNameMoisArg.vszAnneeMois03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeAvril", strNameMoisArg.vszAnneeMois04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeMai", strNameMoisArg.vszAnneeMois05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeJuin", strNameMoisArg.vszAnneeMois06);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeJuillet", strNameMoisArg.vszAnneeMois07);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeAout", strNameMoisArg.vszAnneeMois08);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeSeptembre", strNameMoisArg.vszAnneeMois09);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeOctobre", strNameMoisArg.vszAnneeMois10);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeNovembre", strNameMoisArg.vszAnneeMois11);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tstAnneeDecembre", strNameMoisArg.vszAnneeMois12);
        }
        /// <summary>
        /// Loads every key, label, month value, total and date of the current row of rcdTscOrig
        /// into the running record. Category, entity and signatory fields go into strRuptTst, and
        /// the rest into strRuptTsc.
        /// </summary>
        private void AffecteFirstDataTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            // The cursor of rcdTscOrig must be on a valid row, and callers reach this method only
            // after an EOF check. Every field is overwritten, including the month accumulators, so
            // the new group starts from this row's values instead of from zero.
            strTraitTstArg.strRuptTsc.vszTscCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeGroupe");
            strTraitTstArg.strRuptTsc.vszTscCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier");
            strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossierProprietaire");
            strTraitTstArg.strRuptTsc.vszTscCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeMission");
            strTraitTstArg.strRuptTsc.vszTscCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeMillesime");
            strTraitTstArg.strRuptTsc.vszTscCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCollabo");
            strTraitTstArg.strRuptTsc.vszTscCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeProduit");
            strTraitTstArg.strRuptTsc.vszTscCompteClient = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCompteClient");
            strTraitTstArg.strRuptTsc.vszTscLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleDossier");
            strTraitTstArg.strRuptTsc.vszTscLibelleDossierProprietaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleDossierProprietaire");
            strTraitTstArg.strRuptTsc.vszTscLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleMission");
            strTraitTstArg.strRuptTsc.vszTscLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleCollabo");
            strTraitTstArg.strRuptTsc.vszTscLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleProduit");
            strTraitTstArg.strRuptTsc.vszTscLibelleGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleGroupe");
            // Category, entity, signatory and manager values are held in strRuptTst rather than
            // strRuptTsc. bTesteRuptTst compares them and AjoutUnEnregTsc writes them from there,
            // so a new key field of this kind has to be kept on the same structure in all three
            // places.
            strTraitTstArg.strRuptTst.vszTstLibelleCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleCategorie");
            strTraitTstArg.strRuptTst.vszTstCodeCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCategorie");
            strTraitTstArg.strRuptTst.vszTstCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCategorie");
            strTraitTstArg.strRuptTst.vszTstCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeEntite");
            strTraitTstArg.strRuptTst.vszTstCodeExpertSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeExpertSignataire");
            strTraitTstArg.strRuptTst.vszTstCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeResponsableDossier");
            strTraitTstArg.strRuptTst.vszTstLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleEntite");
            strTraitTstArg.strRuptTst.vszTstLibelleExpertSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleExpertSignataire");
            strTraitTstArg.strRuptTst.vszTstLibelleResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstLibelleResponsableDossier");
            // Month values are taken as nullable doubles and stay null for months the row does not
            // carry. A TempSvTempsEntGrp row has at most one filled month, because each monthly
            // production query writes a single month column. For example, a row read in October
            // holds a value only in the column chosen for October.
            strTraitTstArg.strRuptTsc.vlfTscTempsJanvier = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsJanvier");
            strTraitTstArg.strRuptTsc.vlfTscTempsFevrier = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsFevrier");
            strTraitTstArg.strRuptTsc.vlfTscTempsMars = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsMars");
            strTraitTstArg.strRuptTsc.vlfTscTempsAvril = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsAvril");
            strTraitTstArg.strRuptTsc.vlfTscTempsMai = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsMai");
            strTraitTstArg.strRuptTsc.vlfTscTempsJuin = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsJuin");
            strTraitTstArg.strRuptTsc.vlfTscTempsJuillet = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsJuillet");
            strTraitTstArg.strRuptTsc.vlfTscTempsAout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsAout");
            strTraitTstArg.strRuptTsc.vlfTscTempsSeptembre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsSeptembre");
            strTraitTstArg.strRuptTsc.vlfTscTempsOctobre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsOctobre");
            strTraitTstArg.strRuptTsc.vlfTscTempsNovembre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsNovembre");
            strTraitTstArg.strRuptTsc.vlfTscTempsDecembre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsDecembre");
            // Before this pass, RensLibelleTempSvTempsEntGrp has rebuilt tstTempsTotal as the sum
            // of the twelve months. A row with 10 in its only filled month therefore seeds the
            // total with 10.
            strTraitTstArg.strRuptTsc.vlfTscTempsTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsTotal");
            strTraitTstArg.strRuptTsc.vlfTscTempsTotalPerPcdte = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsTotalPerPcdte");
            // Dates come only from the group's first row, and rows merged later do not change
            // them. In TempSvTempsEntGrp every row carries the same report start and end dates, so
            // which row seeds the group makes no difference to these two values.
            strTraitTstArg.vDateDeb = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstDateDebut");
            strTraitTstArg.vDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstDateFin");
            strTraitTstArg.vPerPcdteDateDeb = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstPerPcdteDateDebut");
            strTraitTstArg.vPerPcdteDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstPerPcdteDateFin");
        }
        /// <summary>
        /// Writes the twelve month names and years into the current TempSvTempsColl row. The names
        /// match the ones given to TempSvTempsEntGrp by RensTempSvTempsEntGrpNameMois.
        /// </summary>
        public void RensFieldsMoisAnneeTsc(ref ADODB.Recordset rcdArg, ref BillingDAO.ConstantsTypes.StruNameMois strNameMoisArg)
        {
            // Writes the same twelve headings as RensTempSvTempsEntGrpNameMois, using the tsc
            // column names. AjoutUnEnregTsc calls it once per written group, while the destination
            // row is open.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameJanvier", strNameMoisArg.szNameMois01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameFevrier", strNameMoisArg.szNameMois02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameMars", strNameMoisArg.szNameMois03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameAvril", strNameMoisArg.szNameMois04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameMai", strNameMoisArg.szNameMois05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameJuin", strNameMoisArg.szNameMois06);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameJuillet", strNameMoisArg.szNameMois07);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameAout", strNameMoisArg.szNameMois08);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameSeptembre", strNameMoisArg.szNameMois09);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameOctobre", strNameMoisArg.szNameMois10);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameNovembre", strNameMoisArg.szNameMois11);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscNameDecembre", strNameMoisArg.szNameMois12);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeJanvier", strNameMoisArg.vszAnneeMois01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeFevrier", strNameMoisArg.vszAnneeMois02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeMars", strNameMoisArg.vszAnneeMois03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeAvril", strNameMoisArg.vszAnneeMois04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeMai", strNameMoisArg.vszAnneeMois05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeJuin", strNameMoisArg.vszAnneeMois06);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeJuillet", strNameMoisArg.vszAnneeMois07);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeAout", strNameMoisArg.vszAnneeMois08);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeSeptembre", strNameMoisArg.vszAnneeMois09);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeOctobre", strNameMoisArg.vszAnneeMois10);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeNovembre", strNameMoisArg.vszAnneeMois11);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tscAnneeDecembre", strNameMoisArg.vszAnneeMois12);
        }
        /// <summary>
        /// Writes the running group into TempSvTempsColl. A group whose months and both totals are
        /// all zero or null is dropped and does not consume a record number.
        /// </summary>
        private void AjoutUnEnregTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            // Starts false. Any one nonzero value among the fourteen figures checked below turns
            // it on, so a group is written as soon as a single figure is nonzero.
            bool bExistData = false;

            // Each value passes through lfNullZero, so null and 0 count alike. For example, a
            // group whose months are all null, with tscTempsTotal 0 but a previous-period total of
            // 3.5, is still written.
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsTotalPerPcdte) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsTotal) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsJanvier) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsFevrier) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsMars) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsAvril) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsMai) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsJuin) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsJuillet) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsAout) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsSeptembre) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsOctobre) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsNovembre) != 0.0) bExistData = true;
            if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsDecembre) != 0.0) bExistData = true;
            if (bExistData)
            {
                // The counter is raised only for groups that are actually written, so tscNoEnreg
                // values stay consecutive. For example, with groups A, B and C where B holds only
                // zeros, A gets 1 and C gets 2.
                strTraitTstArg.lNoEnregTsc += 1;
                // Appends to the TempSvTempsColl recordset that TransfertTstVersTsc reopened. The
                // row is saved only by UpdateAfterAddNewRecordSetRcdDest at the end of this block,
                // and any exception before then leaves it unsaved.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);
                // The workstation and the application code mark the row as part of this run. The
                // percentage and label updates limit themselves through
                // szRenvQryWhereTempSvTempsColl, which is built from the same strArg and
                // application code.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeApplication", strTraitTstArg.vszCodeApplicationForTbt);
                // tscNoEnreg takes the number just incremented.
                // CompleterTempSvTempsCollForListeBULI continues the same counter for the rows it
                // adds later, so those numbers follow on from these.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscNoEnreg", strTraitTstArg.lNoEnregTsc);
                // With owner grouping only the file code and label are written. The owner's code
                // and label go into the file columns whenever an owner exists; otherwise the
                // file's own code and label are used.
                if (strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                {
                    // The branch is decided by the running group's owner code, which
                    // AffecteFirstDataTsc took from the group's first row. Because of szNullVide,
                    // a null owner and an empty owner take the same branch.
                    if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire) == "")
                    {
                        // No owner: the group's own file code goes into the file column, exactly
                        // as it would without owner grouping.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeDossier", strTraitTstArg.strRuptTsc.vszTscCodeDossier);
                        // The label is built from the label, the code and an empty third part by
                        // szRenvChaineWith3Chaines.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleDossier", ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscLibelleDossier), ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier), ""));
                    }
                    else
                    {
                        // Owner present: the owner's code and label go into the file columns.
                        // bTesteRuptTst has already merged the files of this owner, so the owner
                        // becomes the file-level key of the written row.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeDossier", strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleDossier", ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscLibelleDossierProprietaire), ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire), ""));
                    }
                }
                else
                {
                    // Without owner grouping, every code and label of the running group is copied
                    // as stored, with no fallback between file and owner.
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeDossier", strTraitTstArg.strRuptTsc.vszTscCodeDossier);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeDossierProprietaire", strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeMission", strTraitTstArg.strRuptTsc.vszTscCodeMission);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeMillesime", strTraitTstArg.strRuptTsc.vszTscCodeMillesime);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeProduit", strTraitTstArg.strRuptTsc.vszTscCodeProduit);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCompteClient", strTraitTstArg.strRuptTsc.vszTscCompteClient);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleDossier", strTraitTstArg.strRuptTsc.vszTscLibelleDossier);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleDossierProprietaire", strTraitTstArg.strRuptTsc.vszTscLibelleDossierProprietaire);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleMission", strTraitTstArg.strRuptTsc.vszTscLibelleMission);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleProduit", strTraitTstArg.strRuptTsc.vszTscLibelleProduit);
                    // These eight values come from strRuptTst, where AffecteFirstDataTsc put the
                    // category, entity, signatory and manager fields.
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleCategorie", strTraitTstArg.strRuptTst.vszTstLibelleCategorie);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeCategorie", strTraitTstArg.strRuptTst.vszTstCodeCategorie);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeEntite", strTraitTstArg.strRuptTst.vszTstCodeEntite);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeExpertSignataire", strTraitTstArg.strRuptTst.vszTstCodeExpertSignataire);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeResponsableDossier", strTraitTstArg.strRuptTst.vszTstCodeResponsableDossier);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleEntite", strTraitTstArg.strRuptTst.vszTstLibelleEntite);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleExpertSignataire", strTraitTstArg.strRuptTst.vszTstLibelleExpertSignataire);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleResponsableDossier", strTraitTstArg.strRuptTst.vszTstLibelleResponsableDossier);
                }
                // Staff member, group and category are written in both branches, because all
                // layouts break on them.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeCollabo", strTraitTstArg.strRuptTsc.vszTscCodeCollabo);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleCollabo", strTraitTstArg.strRuptTsc.vszTscLibelleCollabo);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeGroupe", strTraitTstArg.strRuptTsc.vszTscCodeGroupe);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCategorie", strTraitTstArg.strRuptTst.vszTstCategorie);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscLibelleGroupe", strTraitTstArg.strRuptTsc.vszTscLibelleGroupe);
                // Month names and years are written on every row, so the report can title its
                // twelve columns from any row.
                RensFieldsMoisAnneeTsc(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref strTraitTstArg.strNameMois);
                // Each accumulator is cast to double? before it is passed to
                // vlfRenvoieDoubleNullWithDouble, so a month that is still null reaches the helper
                // as null, not 0. That happens only in single-row groups: once a second row has
                // been merged, every month has gone through lfNullZero and holds a number.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsJanvier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsJanvier));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsFevrier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsFevrier));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsMars", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsMars));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsAvril", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsAvril));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsMai", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsMai));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsJuin", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsJuin));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsJuillet", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsJuillet));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsAout", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsAout));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsSeptembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsSeptembre));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsOctobre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsOctobre));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsNovembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsNovembre));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsDecembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsDecembre));
                // The totals are written as accumulated. The percentage updates read this value,
                // because RensLibelleTempSvTempsColl recomputes tscTempsTotal from the months only
                // after those updates have run.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsTotal", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsTotal));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscTempsTotalPerPcdte", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble((double?)strTraitTstArg.strRuptTsc.vlfTscTempsTotalPerPcdte));
                // The dates are those held in the running record, which means they come from the
                // group's first row.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscDateDebut", strTraitTstArg.vDateDeb);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscDateFin", strTraitTstArg.vDateFin);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscPerPcdteDateDebut", strTraitTstArg.vPerPcdteDateDeb);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscPerPcdteDateFin", strTraitTstArg.vPerPcdteDateFin);
                // Saves the new row. Until this call, nothing of this group is in TempSvTempsColl.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);
            }
        }
        /// <summary>
        /// Returns true when the next row of rcdTscOrig starts a new group for the chosen report
        /// layout (viGrpEtatSortieFrm). The key fields compared here must match the sort order set
        /// in RenvClauseOrderByTstVersTsc. Otherwise equal keys would not be adjacent and the same
        /// group would be written several times. An unknown or null layout never breaks, so
        /// everything collapses into one row.
        /// </summary>
        private bool bTesteRuptTst(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            // Defaults to no break. Only a key difference found in the matching case sets it to
            // true.
            bool bErreurRupt = false;
            // Used by the owner-aware cases. True means the file code, not the owner code, is part
            // of the key for this comparison.
            bool bTestAdksY;
            // A null layout skips the switch entirely, and a layout with no case falls through it.
            // In both situations the result stays false.
            if (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm != null)
            {
                switch (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
                {
                    // Layout 1 compares tstCodeDossier, tstCodeMission, tstCodeMillesime and
                    // tstCodeCollabo. These are the four fields, in the same order, that case 1 of
                    // RenvClauseOrderByTstVersTsc registers for sorting.
                    case 1:
                        // Values are normalised with szNullVide before comparing, so null and
                        // empty compare equal.
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeMission")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeMillesime")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCollabo")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 2 uses exactly the same key as layout 1. Both layouts are filled by
                    // TransfererProdVersTstOneMonthEntGrpDosMisMilCol.
                    case 2:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeMission")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeMillesime")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCollabo")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 3 compares product and staff member. The sort puts tstCodeCollabo
                    // before tstCodeProduit, so one staff member's rows stay adjacent while the
                    // product changes within them.
                    case 3:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeProduit")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCollabo")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    case 4:
                    case 6:
                        // When grouping by owner file and the next row has an owner code, the
                        // owner replaces the file in the key. Rows without an owner still break on
                        // their own file code.
                        bTestAdksY = true;
                        // The owner test reads the next row, not the running group. For example,
                        // if the running group has file A with owner P and the next row has file B
                        // with no owner, bTestAdksY stays true. The file codes A and B are then
                        // compared, and a break occurs.
                        if ((strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1) && (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossierProprietaire")) != ""))
                        {
                            // Owner branch taken: the file-code comparison below is skipped for
                            // this row.
                            bTestAdksY = false;

                            // With an owner present, the file code is left out of the key. For
                            // example, rows (owner P, file A, staff X) and (owner P, file B, staff
                            // X) in the same group do not break. Both files are summed into one
                            // row, which AjoutUnEnregTsc then writes under owner P.
                            if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossierProprietaire")) ||
                               ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeGroupe")) ||
                               ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCollabo")))
                            {
                                bErreurRupt = true;
                            }
                        }
                        // Reached when owner grouping is off or the next row has no owner. The key
                        // is then file, group and staff member.
                        if (bTestAdksY &&
                           (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeGroupe")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCollabo"))))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 5 breaks on product only, the single field its sort registers.
                    case 5:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeProduit")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 7 breaks on file only, which matches its file-only production query.
                    case 7:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 20 compares the file, entity, signatory and manager codes. Its sort
                    // registers the same four fields, with entity first.
                    case 20:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeEntite")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeExpertSignataire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeExpertSignataire")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeResponsableDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeResponsableDossier")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 21 compares entity, group and manager codes, which are the three sort
                    // fields of case 21.
                    case 21:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeEntite")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeGroupe")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeResponsableDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeResponsableDossier")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 31 compares tstCategorie, not tstCodeCategorie.
                    // RenvClauseOrderByTstVersTsc sorts on that same tstCategorie field, after
                    // entity and file.
                    case 31:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeEntite")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCategorie) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCategorie")))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    case 41:
                    case 42:
                    case 43:
                        // Same owner substitution as in cases 4 and 6, with entity, group and
                        // category added to the key.
                        bTestAdksY = true;
                        if ((strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1) && (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossierProprietaire")) != ""))
                        {
                            // Owner branch taken: the fallback comparison on the file code is
                            // skipped.
                            bTestAdksY = false;

                            // Key with an owner: entity, group, owner and category code. Within
                            // one group and category, the files of the same owner merge into one
                            // row.
                            if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeEntite")) ||
                               ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeGroupe")) ||
                               ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossierProprietaire")) ||
                               ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeCategorie) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCategorie")))
                            {
                                bErreurRupt = true;
                            }
                        }
                        // Fallback key without an owner: entity, group, file and category code.
                        if (bTestAdksY &&
                           (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeEntite")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeGroupe")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeCategorie) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCategorie"))))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    case 44:
                    case 45:
                    case 46:
                        // Owner or file plus category only. This matches the reduced field list
                        // written by TransfererProdVersTstOneMonthListeBULI for 44 to 46.
                        bTestAdksY = true;
                        if ((strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1) && (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossierProprietaire")) != ""))
                        {
                            // Owner branch taken: the file-level comparison below is skipped.
                            bTestAdksY = false;

                            // Owner and category only, so the files of one owner merge per
                            // category. For example, owner P with files A and B, both in category
                            // BU, gives one BU row.
                            if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossierProprietaire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossierProprietaire")) ||
                               ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeCategorie) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCategorie")))
                            {
                                bErreurRupt = true;
                            }
                        }
                        // Fallback key: file and category. Each file's BU and LI rows therefore
                        // stay separate groups.
                        if (bTestAdksY &&
                           (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTsc.vszTscCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeDossier")) ||
                           ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeCategorie) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCategorie"))))
                        {
                            bErreurRupt = true;
                        }
                        break;

                    // Layout 47 keeps category as its only key, matching its single sort field.
                    case 47:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTraitTstArg.strRuptTst.vszTstCodeCategorie) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstCodeCategorie")))
                        {
                            bErreurRupt = true;
                        }
                        break;
                }
            }
            // True tells TransfertTstVersTscBoucle to write the running group and then reseed it
            // from the current row.
            return bErreurRupt;
        }
        /// <summary>
        /// Joins the first lNbreRuptArg names of szTabFieldsRegrp with ", ". It stops early if
        /// lNbFieldsRegrp is smaller. The same list is reused for both Select and Group By, so the
        /// two always match.
        /// </summary>
        private string szRenvListeFieldsRegrpTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg, ref int lNbreRuptArg)
        {
            bool bFinBcle;
            int i;
            // Starts empty so that the first name is added without a separator.
            string szRenvNomFields = "";

            i = 0;
            bFinBcle = false;
            while (!bFinBcle)
            {
                // Both limits apply. With fields a, b, c (lNbFieldsRegrp 3) and lNbreRuptArg 2,
                // the result is "a, b". With lNbreRuptArg 5 it is "a, b, c".
                if (i < strTraitTstArg.lNbFieldsRegrp && i < lNbreRuptArg)
                {
                    if (Strings.Len(szRenvNomFields) != 0) szRenvNomFields += ", ";
                    szRenvNomFields += strTraitTstArg.szTabFieldsRegrp[i];

                    i += 1;
                }
                else
                {
                    bFinBcle = true;
                }
            }
            // Returns an empty string when either limit is 0. szRenvQryRegrptTsc does not call it
            // when the level is 0.
            return szRenvNomFields;
        }
        /// <summary>
        /// With lNbreRuptArg 0 the query has no grouping columns and no Group By, and returns one
        /// aggregate row for the whole set.
        /// </summary>
        private string szRenvQryRegrptTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg, ref int lNbreRuptArg)
        {
            // Example at level 2 with fields a, b, c: Select a, b, sum(tscTempsTotalPerPcdte) as
            // somTempsTotalPerPcdte, sum(tscTempsTotal) as somTempsTotal From TempSvTempsColl,
            // then the base Where clause and Group By a, b.
            string szRenvQuery = "Select ";
            if (lNbreRuptArg > 0)
            {
                szRenvQuery += szRenvListeFieldsRegrpTsc(ref strTraitTstArg, ref lNbreRuptArg) + ", ";
            }
            // somTempsTotalPerPcdte and somTempsTotal are the names that
            // CalculerPourcentageVariationPeriodesTsc reads back. Renaming one here requires
            // renaming it there too.
            szRenvQuery += "sum(tscTempsTotalPerPcdte) as somTempsTotalPerPcdte";
            szRenvQuery += ", sum(tscTempsTotal) as somTempsTotal";
            szRenvQuery += " From TempSvTempsColl";
            // Appended directly after the table name, so the text returned by
            // szRenvQryWhereTempSvTempsColl has to start with its own space and Where keyword. The
            // Group By follows it.
            szRenvQuery += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strTraitTstArg.strArg, strTraitTstArg.vszCodeApplicationForTbt, "TempSvTempsColl");
            if (lNbreRuptArg > 0)
            {
                // The Group By list is rebuilt by the same helper with the same arguments. It
                // therefore names exactly the selected grouping columns, which SQL requires for
                // columns that are not aggregated.
                szRenvQuery += " Group By " + szRenvListeFieldsRegrpTsc(ref strTraitTstArg, ref lNbreRuptArg);
            }

            return szRenvQuery;
        }
        /// <summary>
        /// Builds the Where clause that selects every TempSvTempsColl row belonging to the current
        /// group of rcdTscOrig, using its first lNbreRuptArg grouping fields. When lNbreRuptArg is
        /// 0 only the base clause is returned, and the update covers the whole set.
        /// </summary>
        private string szRenvWhereRuptSousTotalTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg, ref int lNbreRuptArg)
        {
            bool bFinBcle;
            int i;
            // Starts from the same base clause as the grouping query, so the update touches only
            // this run's rows.
            string szRenvClauseWhere = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strTraitTstArg.strArg, strTraitTstArg.vszCodeApplicationForTbt, "TempSvTempsColl");

            // Level 0 adds no condition. The single grand-total row then updates every row of the
            // run.
            if (lNbreRuptArg != 0)
            {
                i = 0;
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (i < strTraitTstArg.lNbFieldsRegrp && i < lNbreRuptArg)
                    {
                        // AjoutAndSqlWhereFrm joins each new condition to the clause built so far.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhere);
                        // The name is read from the grouped recordset currently open in
                        // rcdTscOrig. Every entry of szTabFieldsRegrp must therefore be a
                        // TempSvTempsColl column that the grouping query selected.
                        string szfieldName = strTraitTstArg.szTabFieldsRegrp[i];
                        // A null key uses "Is", because "=" never matches NULL in SQL. Those rows
                        // would otherwise miss their subtotal percentage.
                        if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTraitTstArg.rcdTscOrig, szfieldName))
                        {
                            szRenvClauseWhere += szfieldName + " Is ";
                        }
                        else
                        {
                            szRenvClauseWhere += szfieldName + " = ";
                        }
                        // Date keys go through the SQL Server date formatter. All other types are
                        // quoted as strings.
                        if (strTraitTstArg.rcdTscOrig.Fields[szfieldName].Type == ADODB.DataTypeEnum.adDate || strTraitTstArg.rcdTscOrig.Fields[szfieldName].Type == ADODB.DataTypeEnum.adDBDate)
                        {
                            szRenvClauseWhere += ClassesDAO.Library.szRenvDateSQLSqlSrvr((DateTime?)ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTstArg.rcdTscOrig, szfieldName), false);
                        }
                        else
                        {
                            // Every other type, numbers included, is passed as a string literal
                            // built by szRenvChaineSQL.
                            szRenvClauseWhere += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTstArg.rcdTscOrig, szfieldName), false);
                        }

                        i += 1;
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            // Example at level 1, with first field tscCodeCollabo holding X: the base clause,
            // followed by a tscCodeCollabo = condition that carries X as built by szRenvChaineSQL,
            // joined by AjoutAndSqlWhereFrm.
            return szRenvClauseWhere;
        }
        /// <summary>
        /// Computes the variation percentage of one subtotal level. The level is lNbreRuptArg, the
        /// number of leading grouping fields used. The query groups TempSvTempsColl by those
        /// fields, and each group's percentage is written back into column tscPourcVarPerRegrpN on
        /// every row of that group. Level 0 has no Group By, so it yields a single grand-total row.
        /// </summary>
        private void CalculerPourcentageVariationPeriodesTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg, ref int lNbreRuptArg)
        {
            bool bFinBcle;
            // Builds the grouping query for this level. Each of its result rows is one group whose
            // percentage is computed.
            string szRqSql = szRenvQryRegrptTsc(ref strTraitTstArg, ref lNbreRuptArg);
            // Reuses rcdTscOrig, which the break pass has already closed by this point.
            // szRenvWhereRuptSousTotalTsc reads its key values from this recordset, so the
            // recordset must stay open until the last update has been built.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTstArg.rcdTscOrig, szRqSql, strTraitTstArg.strArg);
            // An empty result, such as a run that wrote no TempSvTempsColl rows, skips the loop.
            // The recordset is still closed below.
            if (strTraitTstArg.rcdTscOrig.RecordCount > 0)
            {
                strTraitTstArg.rcdTscOrig.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!strTraitTstArg.rcdTscOrig.EOF)
                    {
                        // Null sums become 0, so a group with no previous-period value at all
                        // falls into the skipped case.
                        double somTempsTotalPerPcdte = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "somTempsTotalPerPcdte"));
                        double somTempsTotal = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "somTempsTotal"));

                        // Groups with no previous-period total are skipped, so the division below
                        // never has a zero divisor and their percentage column is left untouched.
                        if (somTempsTotalPerPcdte != 0)
                        {
                            szRqSql = "Update TempSvTempsColl Set ";
                            // The target column is chosen by level: level 0 writes
                            // tscPourcVarPerRegrp0 and level 3 writes tscPourcVarPerRegrp3. The
                            // table needs one such column for every level up to lNbFieldsRegrp.
                            szRqSql += "tscPourcVarPerRegrp" + Convert.ToString(lNbreRuptArg);
                            szRqSql += Strings.Space(1) + "=" + Strings.Space(1);
                            // Here the divisor is the previous-period total. With a current total
                            // of 120 and a previous total of 100, the group gets 100 * (120 - 100)
                            // / 100 = 20. The row-level figure in
                            // RensPourcentageVariationPeriodesTsc uses the current total as its
                            // divisor instead.
                            szRqSql += "dbo.lfGIRenv100Pourcent() * ((";
                            // Both sums are embedded as numeric literals, formatted by
                            // szRenvNbreSQLDouble from vlfNombreTo, instead of being recomputed in
                            // SQL. Every row of the group therefore receives the same figure.
                            szRqSql += ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.Library.vlfNombreTo((double)somTempsTotal), 2, false, true) + "-" + Strings.Space(1);
                            szRqSql += ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.Library.vlfNombreTo((double)somTempsTotalPerPcdte), 2, false, true) + ") / ";
                            szRqSql += ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.Library.vlfNombreTo((double)somTempsTotalPerPcdte), 2, false, true) + ")";
                            // The Where clause restricts the update to rows sharing this group's
                            // key values. It reads them from the row just fetched, so it has to be
                            // built before MoveNext.
                            szRqSql += szRenvWhereRuptSousTotalTsc(ref strTraitTstArg, ref lNbreRuptArg);
                            // One update statement runs per group. At a deep level with many
                            // groups, that means one statement each.
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        }
                        // The cursor advances only after the update has been built from the
                        // current row.
                        strTraitTstArg.rcdTscOrig.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            // Closed in every case, so the next level can reopen rcdTscOrig with its own query.
            strTraitTstArg.rcdTscOrig.Close();
        }
        /// <summary>
        /// Fills the row-level variation first, then one subtotal level per grouping depth.
        /// </summary>
        private void RensPourcentageVariationPeriodesTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql = "UPDATE TempSvTempsColl ";
            // Row-level figure: 100 * (current - previous) / current. With a current total of 120
            // and a previous total of 100, this gives 100 * 20 / 120 = 16.67.
            szRqSql += "Set TempSvTempsColl.tscPourcentageVariationPeriodes = dbo.lfGIRenv100Pourcent() * (";
            szRqSql += "(TempSvTempsColl.tscTempsTotal - TempSvTempsColl.tscTempsTotalPerPcdte)";
            szRqSql += " / TempSvTempsColl.tscTempsTotal)";
            // The base clause limits the update to this run's rows, and the And below adds the
            // divisor condition to it.
            szRqSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strTraitTstArg.strArg, strTraitTstArg.vszCodeApplicationForTbt, "TempSvTempsColl");
            szRqSql += Strings.Space(1) + "And" + Strings.Space(1);
            // Rows whose current total is null or zero are excluded, so the division cannot fail.
            // Their percentage stays as it was.
            szRqSql += "IsNull(TempSvTempsColl.tscTempsTotal, 0) <> 0";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            bool bFinBcle;
            // i is the level. It starts at 0, the grand total.
            int i = 0;
            bFinBcle = false;
            while (!bFinBcle)
            {
                // The bound is inclusive, so levels 0 to lNbFieldsRegrp are processed. With 3
                // grouping fields that means 4 passes: the grand total (0), then the first 1, 2
                // and 3 fields.
                if (i <= strTraitTstArg.lNbFieldsRegrp)
                {
                    // i is passed by ref, but the methods it reaches only read it, so only the
                    // increment below drives the loop.
                    CalculerPourcentageVariationPeriodesTsc(ref strTraitTstArg, ref i);
                    i += 1;
                }
                else
                {
                    bFinBcle = true;
                }
            }
        }
        /// <summary>
        /// Registers the sort and break fields for each layout, in order, on strTpiRupt. The order
        /// decides which rows are adjacent during the control-break pass, and it has to stay in
        /// step with bTesteRuptTst.
        /// </summary>
        private void RenvClauseOrderByTstVersTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            // For a null layout, or a layout with no case, nothing is registered, so the break
            // helpers get no sort field at all.
            if (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm != null)
            {
                switch (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
                {
                    case 1:
                        // The registration order is the sort order: file, then tstCodeMission,
                        // tstCodeMillesime and tstCodeCollabo. These are the same four fields
                        // compared in case 1 of bTesteRuptTst.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeMission", 2, false, false);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeMillesime", 2, false, false);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCollabo", 2, false, false);
                        break;

                    case 2:
                        // Layout 2 registers exactly the fields of layout 1, in the same order.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeMission", 2, false, false);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeMillesime", 2, false, false);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCollabo", 2, false, false);
                        break;

                    case 3:
                        // Staff member comes before product, so all products of one staff member
                        // are adjacent.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCollabo", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeProduit", 2, false, false);
                        break;

                    case 4:
                        // With owner grouping the owner code sorts first, so files of the same
                        // owner end up together before the file-level break.
                        if (strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire != null && strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                        {
                            // Owner first, then file. Rows without an owner sort together and then
                            // by their own file code, which is where the break test falls back to
                            // the file.
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossierProprietaire", 2, true, true);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCollabo", 2, false, false);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeGroupe", 2, false, false);
                        }
                        else
                        {
                            // Without owner grouping the owner code is not part of the sort.
                            // bTesteRuptTst then never takes its owner branch, because
                            // viGrpDossierProprietaire is not 1.
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCollabo", 2, false, false);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeGroupe", 2, false, false);
                        }
                        break;

                    case 6:
                        if (strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire != null && strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                        {
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossierProprietaire", 2, true, true);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                            // Layout 6 swaps group and staff member compared with layout 4,
                            // following the column order selected in
                            // TransfererProdVersTstOneMonthDosColGrp.
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeGroupe", 2, false, false);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCollabo", 2, false, false);
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeGroupe", 2, false, false);
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCollabo", 2, false, false);
                        }
                        break;

                    case 5:
                        // One field is enough for layout 5, since its production query groups on
                        // product only.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeProduit", 2, true, true);
                        break;

                    case 7:
                        // Layout 7 sorts on file only, which matches its file-only production
                        // query.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                        break;

                    case 20:
                        // Entity comes first, then signatory, manager and file: the four codes
                        // that layout 20 compares.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeEntite", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeExpertSignataire", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeResponsableDossier", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                        break;

                    case 21:
                        // Entity, group and manager, the key of layout 21.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeEntite", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeGroupe", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeResponsableDossier", 2, true, true);
                        break;

                    case 31:
                        // tstCategorie, the field that case 31 compares, ends the order after
                        // entity and file.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeEntite", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCategorie", 2, false, false);
                        break;

                    case 41:
                    case 42:
                    case 43:
                        // Entity and group come first, and category is the last sort field, so the
                        // BU and LI rows of one file end up adjacent.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeEntite", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeGroupe", 2, true, true);
                        // The owner code is inserted between group and file only when owner
                        // grouping is on.
                        if (strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire != null && strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                        {
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossierProprietaire", 2, true, true);
                        }
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCategorie", 2, false, false);
                        break;

                    case 44:
                    case 45:
                    case 46:
                        if (strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire != null && strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
                        {
                            // Layouts 44 to 46 carry no entity or group, so the sort starts at the
                            // owner or at the file.
                            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossierProprietaire", 2, true, true);
                        }
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeDossier", 2, true, true);
                        // Category is the last field, so a file's BU row and its LI row become two
                        // consecutive groups.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCategorie", 2, true, true);
                        break;

                    case 47:
                        // Category alone orders layout 47.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTstArg.strTpiRupt, "tstCodeCategorie", 2, true, true);
                        break;
                }
            }
        }
        /// <summary>
        /// Second stage: reads TempSvTempsEntGrp for this workstation in break order and writes one
        /// TempSvTempsColl row per group. After that it computes the variation percentages.
        /// lNoEnregTsc is reset here, so record numbers restart at 1 for each run.
        /// </summary>
        public void TransfertTstVersTsc(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            // Clears the break structure left by any earlier use of this StruTraitTst before new
            // fields are registered on it.
            strTraitTstArg.strTpiRupt.Initialize();

            // Restricts the read to this workstation's TempSvTempsEntGrp rows, matching the
            // tstNoPoste value that every production transfer writes.
            strTraitTstArg.strTpiRupt.szQryWhereAll = "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTstArg.strArg.GetUserIdCoalaFrm(), false);
            strTraitTstArg.strTpiRupt.szTableName = "TempSvTempsEntGrp";

            strTraitTstArg.lNoEnregTsc = 0;

            // The fields must be registered before bTesterIfNeedRuptureWithStruTpiRupt and the
            // loop helpers read strTpiRupt.
            RenvClauseOrderByTstVersTsc(ref strTraitTstArg);
            // The destination recordset is reopened before any group is written, because
            // AjoutUnEnregTsc appends to it.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);

            // When break handling is needed the data is read one break value at a time. Otherwise
            // a single query without break lines feeds the same transfer routine, but only when
            // the table holds rows.
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTstArg.strTpiRupt, ref strTraitTstArg.strArg))
            {
                // When this returns false, the loop is skipped, but
                // ApresFinBouclePrincipaleWithStruTpiRupt below still runs.
                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTstArg.strTpiRupt, ref strTraitTstArg.strArg))
                {
                    // Boucle des donnees de la requete
                    while (strTraitTstArg.strTpiRupt.bFinBcle == false)
                    {
                        // rcdTpi is the outer recordset of break values. Each of its rows leads to
                        // one call of TransfertTstVersTscBoucle, which opens the select that
                        // strTpiRupt holds at that moment.
                        if (!strTraitTstArg.strTpiRupt.rcdTpi.EOF)
                        {
                            // Gestion des mots cles de rupture
                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTstArg.strTpiRupt);

                            // Transfert la table des Ts vers la table des Tsc
                            TransfertTstVersTscBoucle(ref strTraitTstArg);

                            // Moves to the next break value only after the current value's rows
                            // have been merged and written.
                            strTraitTstArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                        {
                            strTraitTstArg.strTpiRupt.bFinBcle = true;
                        }
                    }
                }
                // Called whenever break handling was needed, even if the loop above never ran.
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTstArg.strTpiRupt);
            }
            else
            {
                // lNbreEnregInTable is 0 for an empty selection. In that case no query runs and
                // TempSvTempsColl receives no rows.
                if (strTraitTstArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    // Clause where, clause order by et requete select des donnees sans les lignes de rupture
                    ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTstArg.strTpiRupt);
                    // A single pass over all rows, using the select prepared just above.
                    TransfertTstVersTscBoucle(ref strTraitTstArg);
                }
            }
            // The destination has to be closed and saved before the percentage updates, which run
            // as SQL directly against TempSvTempsColl.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);

            // The percentages use the accumulated tscTempsTotal. The recomputation of that total
            // from the months, in RensLibelleTempSvTempsColl, happens later.
            RensPourcentageVariationPeriodesTsc(ref strTraitTstArg);
        }
        /// <summary>
        /// Control-break pass over the sorted TempSvTempsEntGrp rows. The running record in
        /// strRuptTsc holds the current group. Each row is compared with the one after it, and the
        /// group is written when a key changes.
        /// </summary>
        private void TransfertTstVersTscBoucle(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            bool bFinBcle;
            string szMesgAAfficher;
            int lNbVueDetVueDe;

            // Prefix of the progress message, naming the current break value from
            // szCodeAffRuptTpi. The count of written rows is appended below.
            szMesgAAfficher = "Rechercher les données " + strTraitTstArg.strTpiRupt.szCodeAffRuptTpi + Strings.Space(1);
            // Opens the rows with the order decided by RenvClauseOrderByTstVersTsc. That order is
            // what places equal keys next to each other, and the merge relies on it completely.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTstArg.rcdTscOrig, strTraitTstArg.strTpiRupt.szQrySelect, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            // An empty selection writes nothing and leaves the running record as it was.
            if (strTraitTstArg.rcdTscOrig.RecordCount > 0)
            {
                strTraitTstArg.rcdTscOrig.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    // Each turn of the loop handles the row under the cursor and ends with the
                    // cursor one row further on.
                    if (!strTraitTstArg.rcdTscOrig.EOF)
                    {
                        // bDebBcle is true only before the first row, which seeds the running
                        // record instead of being added to it.
                        if (strTraitTstArg.strTpiRupt.bDebBcle)
                        {
                            AffecteFirstDataTsc(ref strTraitTstArg); // Mettre les nouvelles données dans les variables rupture
                            strTraitTstArg.strTpiRupt.bDebBcle = false;
                        }
                        // lNbVueDetVueDe starts at -100000 so the first test always shows the
                        // counter. After that the display refreshes only every 555 written rows.
                        if (strTraitTstArg.lNoEnregTsc > lNbVueDetVueDe + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01(szMesgAAfficher + Convert.ToString(strTraitTstArg.lNoEnregTsc));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTsc;
                        }
                        // The cursor advances before the break test, so bTesteRuptTst compares the
                        // accumulated group against the next row, not against the row already
                        // summed.
                        strTraitTstArg.rcdTscOrig.MoveNext();
                        // Trace with rows R1 (key K, October 10), R2 (K, November 5) and R3 (L,
                        // October 7). R1 seeds K. At R2 there is no break, so November becomes 5
                        // and the total 15. At R3 a break writes K with October 10 and November 5,
                        // then seeds L. The move past R3 reaches EOF and L is written. Three rows
                        // give two TempSvTempsColl rows.
                        if (!strTraitTstArg.rcdTscOrig.EOF)
                        {
                            // On a break the finished group is written first. Only then is it
                            // overwritten with the next row's data; reversing these two calls
                            // would lose the group.
                            if (bTesteRuptTst(ref strTraitTstArg))
                            {
                                // Writes the group just completed. AjoutUnEnregTsc may still drop
                                // it if all its figures are zero.
                                AjoutUnEnregTsc(ref strTraitTstArg); // Ajouter l'enreg de la table TempSvTempsColl
                                AffecteFirstDataTsc(ref strTraitTstArg); // Mettre les nouvelles données dans les variables rupture
                            }
                            else
                            {
                                // Cumul : Mettre les données du rs dans les champs de cumul
                                strTraitTstArg.strRuptTsc.vlfTscTempsJanvier = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsJanvier) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsJanvier"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsFevrier = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsFevrier) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsFevrier"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsMars = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsMars) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsMars"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsAvril = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsAvril) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsAvril"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsMai = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsMai) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsMai"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsJuin = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsJuin) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsJuin"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsJuillet = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsJuillet) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsJuillet"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsAout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsAout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsAout"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsSeptembre = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsSeptembre) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsSeptembre"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsOctobre = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsOctobre) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsOctobre"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsNovembre = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsNovembre) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsNovembre"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsDecembre = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsDecembre) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsDecembre"));
                                strTraitTstArg.strRuptTsc.vlfTscTempsTotal = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsTotal) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsTotal"));
                                // The previous-period total is summed the same way, and the
                                // subtotal percentages use it as their divisor.
                                strTraitTstArg.strRuptTsc.vlfTscTempsTotalPerPcdte = ClassesDAO.CopyLibrary.lfNullZero(strTraitTstArg.strRuptTsc.vlfTscTempsTotalPerPcdte) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTstArg.rcdTscOrig, "tstTempsTotalPerPcdte"));
                            }
                        }
                        else
                        {
                            // Ajoute le dernier enreg de la requete Select
                            AjoutUnEnregTsc(ref strTraitTstArg);
                        }
                    }
                    else
                    {
                        // Ends the loop once the cursor has passed the last row. The last group
                        // was already written on the turn before.
                        bFinBcle = true;
                    }
                }
            }
            // Closed after each pass, so the next break value, or
            // CalculerPourcentageVariationPeriodesTsc, can reopen rcdTscOrig.
            strTraitTstArg.rcdTscOrig.Close();
        }
        /// <summary>
        /// Fills labels in TempSvTempsEntGrp for this workstation. Each fallback runs after its
        /// lookup, so a missing reference shows the raw code. Rows that have no staff member code
        /// at all get 'Temps non affectés'.
        /// </summary>
        public void RensLibelleTempSvTempsEntGrp(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            string szRqSql;
            int i;

            // Tells RenseignerCompteClient which table and which columns to update.
            BillingDAO.ConstantsTypes.StruCompteClient strCompteClient = new BillingDAO.ConstantsTypes.StruCompteClient();
            strCompteClient.Initialize();

            // i only numbers the progress messages; it does not affect any update.
            i = 0;
            // Groupe
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            szRqSql = "UPDATE TempSvTempsEntGrp  ";
            // A group without a label shows its code.
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleGroupe = TempSvTempsEntGrp.tstCodeGroupe ";
            szRqSql += "Where" + Strings.Space(1);
            // Only null labels change, so a label already set by the production query, as the
            // transfers for layouts 1, 2 and 41 to 46 do from grpLibelle, is kept.
            szRqSql += "TempSvTempsEntGrp.tstLibelleGroupe Is Null And ";
            // Every statement in this method is limited to this workstation's rows by tstNoPoste.
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Client
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            strCompteClient.szTableNameCcc = "TempSvTempsEntGrp";
            strCompteClient.szFieldNoPosteCcc = "tstNoPoste";
            // No application code column is named for this table, unlike TempSvTempsColl, where
            // tscCodeApplication is passed. Rows here are matched by workstation only.
            strCompteClient.szFieldCodeApplicationCcc = "";
            strCompteClient.szFieldCompteClientCcc = "tstCompteClient";
            strCompteClient.szFieldCodeEntiteCcc = "tstCodeEntite";
            strCompteClient.szFieldCodeDossierCcc = "tstCodeDossier";
            strCompteClient.vszCodeApplicationCcc = "";
            // Fills the client account of the rows, using the columns named just above.
            ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strArgArg, ref strCompteClient);
            // Dossier
            szRqSql = "UPDATE TempSvTempsEntGrp ";
            // A matching file overwrites the label whether or not one was already set. A file code
            // with no match in Dossiers leaves the label null, and no code fallback follows for
            // files in this table.
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleDossier = Dossiers.dosNomDossier ";
            szRqSql += "From TempSvTempsEntGrp, Dossiers ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "(TempSvTempsEntGrp.tstCodeDossier = Dossiers.dosCodeDossier) And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Dossier Propriétaire
            szRqSql = "UPDATE TempSvTempsEntGrp ";
            // The same join applied to the owner code. Rows with a null owner match nothing and
            // keep a null owner label.
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleDossierProprietaire = Dossiers.dosNomDossier ";
            szRqSql += "From TempSvTempsEntGrp, Dossiers ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "(TempSvTempsEntGrp.tstCodeDossierProprietaire = Dossiers.dosCodeDossier) And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Collabo
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            szRqSql = "UPDATE TempSvTempsEntGrp ";
            // Sets the staff member name for codes found in Collaborateurs. Unmatched rows keep a
            // null label for the two steps below.
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleCollabo = Collaborateurs.colNomCollabo ";
            szRqSql += "From TempSvTempsEntGrp, Collaborateurs ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "(TempSvTempsEntGrp.tstCodeCollabo = Collaborateurs.colCodeCollabo) And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Code Collabo
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // Runs after the staff member name lookup, so only unmatched rows take their code as
            // label.
            szRqSql = "UPDATE TempSvTempsEntGrp  ";
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleCollabo = TempSvTempsEntGrp.tstCodeCollabo ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "TempSvTempsEntGrp.tstLibelleCollabo Is Null And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Libelle Temps non Affcté
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // Must follow the code fallback: rows with a null code still have a null label at this
            // point.
            szRqSql = "UPDATE TempSvTempsEntGrp  ";
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleCollabo = 'Temps non affectés' ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "TempSvTempsEntGrp.tstLibelleCollabo Is Null And ";
            szRqSql += "TempSvTempsEntGrp.tstCodeCollabo Is Null And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Missions
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strArgArg, "TempSvTempsEntGrp", "tst", false, false, false, null);
            // Code Mission
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // Runs after RensLibelleMissionInTableTemporaire, so only assignments it could not
            // label fall back to the code.
            szRqSql = "UPDATE TempSvTempsEntGrp  ";
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleMission = TempSvTempsEntGrp.tstCodeMission ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "TempSvTempsEntGrp.tstLibelleMission Is Null And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // TempSvTempsEntGrp.tstTempsTotal
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // The total is rebuilt from the twelve months, with nulls counted as 0. The production
            // pass filled only one month per row and never set it.
            szRqSql = "UPDATE TempSvTempsEntGrp  ";
            // Example: a row with October 10 and every other month null gets a total of 10. The
            // update has no null filter, so every row of the workstation is recomputed.
            szRqSql += "Set TempSvTempsEntGrp.tstTempsTotal =  ";
            szRqSql += "IsNull(tstTempsJanvier, 0) + IsNull(tstTempsFevrier, 0) + ";
            szRqSql += "IsNull(tstTempsMars, 0) + IsNull(tstTempsAvril, 0) + ";
            szRqSql += "IsNull(tstTempsMai, 0) + IsNull(tstTempsJuin, 0) + ";
            szRqSql += "IsNull(tstTempsJuillet, 0) + IsNull(tstTempsAout, 0) + ";
            szRqSql += "IsNull(tstTempsSeptembre, 0) + IsNull(tstTempsOctobre, 0) + ";
            szRqSql += "IsNull(tstTempsNovembre, 0) + IsNull(tstTempsDecembre, 0) ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // libellé Produit
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            szRqSql = "UPDATE TempSvTempsEntGrp ";
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleProduit = Produits.prdLibelleProduit ";
            szRqSql += "From TempSvTempsEntGrp, Produits ";
            szRqSql += "Where" + Strings.Space(1);
            // The product join uses the stored record number, not the product code, so products
            // with identical codes still get their own label.
            szRqSql += "(TempSvTempsEntGrp.tstNoEnregPrd = Produits.prdNoEnreg) And ";
            // Rows without a product code are left out, so their label stays null in both product
            // steps.
            szRqSql += "TempSvTempsEntGrp.tstCodeProduit Is Not Null And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Code Produit
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            szRqSql = "UPDATE TempSvTempsEntGrp  ";
            // Fallback for product codes whose record number found no product: the code becomes
            // the label.
            szRqSql += "Set TempSvTempsEntGrp.tstLibelleProduit = TempSvTempsEntGrp.tstCodeProduit ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "TempSvTempsEntGrp.tstCodeProduit Is Not Null And ";
            szRqSql += "TempSvTempsEntGrp.tstLibelleProduit Is Null And ";
            szRqSql += "TempSvTempsEntGrp.tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Chooses the production measure to sum: 1 is the quantity, 2 the sale price total, 3 the
        /// cost price total. Any other value, or null, gives an empty field name.
        /// </summary>
        private string szRenvFieldForSumSvTps(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            // The returned name is placed inside Sum(...) by each production query, so this value
            // decides which measure fills the twelve month columns.
            if (strTraitTstArg.strFiltrePrcp01.strWhSof.viGrpDataEtatSortie != null)
            {
                switch (strTraitTstArg.strFiltrePrcp01.strWhSof.viGrpDataEtatSortie)
                {
                    case 1:
                        // Example: the value 1 produces Sum(proNombre) As SumTempsSaisi in the
                        // query.
                        return "proNombre";

                    case 2:
                        return "proPrixVenteTotal";

                    case 3:
                        return "proPrixRevientTotal";
                }
            }
            return "";
        }
        /// <summary>
        /// One month of production per staff member and product. Each grouped row becomes a
        /// TempSvTempsEntGrp row with its sum in a single month column.
        /// </summary>
        private void TransfererProdVersTstOneMonthColPro(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql;
            bool bFinBcle;
            int lNbVueDetVueDe;
            // A new recordset for each call, closed at the end of the method.
            ADODB.Recordset rcdProdExec = new ADODB.Recordset();

            // Shows the calendar month being read.
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche du mois " + Convert.ToString(strTraitTstArg.iMoisCourant));

            // Layout 3: grouped by staff member and product. The product record number is kept for
            // the product label join in RensLibelleTempSvTempsEntGrp.
            szRqSql = "SELECT colCodeCollabo, prdCodeProduit, proNoEnregPrd, ";
            // The summed measure is chosen by szRenvFieldForSumSvTps. The alias SumTempsSaisi is
            // the column that the month switch below copies.
            szRqSql += "Sum(" + szRenvFieldForSumSvTps(ref strTraitTstArg) + ") As SumTempsSaisi ";
            szRqSql += "FROM viewEtatsTst01 As Production ";
            szRqSql += "Where" + Strings.Space(1);
            // Filtering is by month number only. The year is expected to come from the szWhereProd
            // filter on the period.
            szRqSql += "Month(proDate) = " + Convert.ToString(strTraitTstArg.iMoisCourant) + Strings.Space(1);
            if (Strings.Len(strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd) > 0)
            {
                szRqSql += "And" + Strings.Space(1) + strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd;
            }
            // Groups on staff member, product code and product record number. The layout 3 break
            // pass compares only codes, so rows that differ only in record number merge there.
            szRqSql += "Group By colCodeCollabo, prdCodeProduit, proNoEnregPrd";

            // The source query runs before the destination is reopened.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProdExec, szRqSql, strTraitTstArg.strArg);
            // The destination is reopened for each month. Every month's rows are appended with
            // numbers that continue from lNoEnregTst.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            if (rcdProdExec.RecordCount > 0)
            {
                rcdProdExec.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!rcdProdExec.EOF)
                    {
                        // lNoEnregTst is reset only in TransfererProductionVersTstTousMois, so the
                        // numbering continues across the twelve monthly calls.
                        strTraitTstArg.lNoEnregTst += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        // tstNoPoste ties the row to this workstation. Every later update, and the
                        // break pass, select on it.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnreg", strTraitTstArg.lNoEnregTst);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeProduit", rcdProdExec, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregPrd", rcdProdExec, "proNoEnregPrd");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeCollabo", rcdProdExec, "colCodeCollabo");
                        RensTempSvTempsEntGrpNameMois(ref strTraitTstArg.strRcdDestTst.rcdDest, ref strTraitTstArg.strNameMois);
                        // The report-level start and end dates are repeated on every row.
                        // AffecteFirstDataTsc later reads them from the first row of each group.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateDebut", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateFin", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                        // The sum lands in the column whose index iRenvNoMoisPourTsd returns for
                        // this month. Any other index writes no month value, and the row keeps
                        // only its keys.
                        switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTraitTstArg.strNameMois, strTraitTstArg.iMoisCourant))
                        {
                            case 1:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJanvier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 2:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsFevrier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 3:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMars", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 4:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAvril", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 5:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMai", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 6:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuin", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 7:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuillet", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 8:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAout", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 9:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsSeptembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 10:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsOctobre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 11:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsNovembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 12:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsDecembre", rcdProdExec, "SumTempsSaisi");
                                break;
                        }

                        // Saves the row. Its month column is already set, or left empty when the
                        // index matched no case.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        // The progress display refreshes every 555 rows, counted on lNoEnregTst
                        // across all months.
                        if (strTraitTstArg.lNoEnregTst > lNbVueDetVueDe + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTstArg.lNoEnregTst) + Strings.Space(1) + Convert.ToString(strTraitTstArg.iMoisCourant));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTst;
                        }
                        rcdProdExec.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            // Both recordsets are closed before the next month, which reopens the destination from
            // scratch.
            rcdProdExec.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
        }
        /// <summary>
        /// Layout 5 transfer. It follows the same steps as TransfererProdVersTstOneMonthColPro but
        /// groups on product only, so the staff member columns stay empty and the break pass keys
        /// on product alone.
        /// </summary>
        private void TransfererProdVersTstOneMonthPro(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql;
            bool bFinBcle;
            int lNbVueDetVueDe;
            ADODB.Recordset rcdProdExec = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche du mois " + Convert.ToString(strTraitTstArg.iMoisCourant));

            // No staff member column is selected, so the amounts of every staff member on a
            // product fall into one sum per month.
            szRqSql = "SELECT prdCodeProduit, proNoEnregPrd, ";
            szRqSql += "Sum(" + szRenvFieldForSumSvTps(ref strTraitTstArg) + ") As SumTempsSaisi ";
            szRqSql += "FROM viewEtatsTst01 As Production ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "Month(proDate) = " + Convert.ToString(strTraitTstArg.iMoisCourant) + Strings.Space(1);
            if (Strings.Len(strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd) > 0)
            {
                szRqSql += "And" + Strings.Space(1) + strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd;
            }
            // Groups on product code and record number. Case 5 of bTesteRuptTst compares the code
            // only, so rows with the same code and different record numbers merge during the break
            // pass.
            szRqSql += "Group By prdCodeProduit, proNoEnregPrd";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProdExec, szRqSql, strTraitTstArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            if (rcdProdExec.RecordCount > 0)
            {
                rcdProdExec.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!rcdProdExec.EOF)
                    {
                        // Continues the month-spanning numbering of TempSvTempsEntGrp.
                        strTraitTstArg.lNoEnregTst += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnreg", strTraitTstArg.lNoEnregTst);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeProduit", rcdProdExec, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregPrd", rcdProdExec, "proNoEnregPrd");
                        RensTempSvTempsEntGrpNameMois(ref strTraitTstArg.strRcdDestTst.rcdDest, ref strTraitTstArg.strNameMois);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateDebut", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateFin", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                        // As in the other transfers, the column is picked by the index that
                        // iRenvNoMoisPourTsd returns for iMoisCourant, not by the calendar month
                        // directly.
                        switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTraitTstArg.strNameMois, strTraitTstArg.iMoisCourant))
                        {
                            case 1:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJanvier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 2:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsFevrier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 3:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMars", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 4:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAvril", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 5:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMai", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 6:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuin", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 7:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuillet", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 8:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAout", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 9:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsSeptembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 10:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsOctobre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 11:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsNovembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 12:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsDecembre", rcdProdExec, "SumTempsSaisi");
                                break;
                        }

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        if (strTraitTstArg.lNoEnregTst > lNbVueDetVueDe + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTstArg.lNoEnregTst) + Strings.Space(1) + Convert.ToString(strTraitTstArg.iMoisCourant));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTst;
                        }
                        rcdProdExec.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            rcdProdExec.Close();
            // Closing the destination saves this month's rows before the next call reopens it.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
        }
        /// <summary>
        /// Layout 7 transfer: one row per file and month, keyed by file code and file record
        /// number. The break pass later merges the months of each file into a single row.
        /// </summary>
        private void TransfererProdVersTstOneMonthDossier(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql;
            bool bFinBcle;
            int lNbVueDetVueDe;
            ADODB.Recordset rcdProdExec = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche du mois " + Convert.ToString(strTraitTstArg.iMoisCourant));

            // The file code comes from the assignment columns of the view (misCodeDossier),
            // together with its file record number.
            szRqSql = "SELECT misCodeDossier, misNoEnregDos, ";
            szRqSql += "Sum(" + szRenvFieldForSumSvTps(ref strTraitTstArg) + ") As SumTempsSaisi ";
            szRqSql += "FROM viewEtatsTst01 As Production ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "Month(proDate) = " + Convert.ToString(strTraitTstArg.iMoisCourant) + Strings.Space(1);
            if (Strings.Len(strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd) > 0)
            {
                szRqSql += "And" + Strings.Space(1) + strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd;
            }
            // Group By repeats both selected keys. A file code that appears with two record
            // numbers gives two rows here, which the file-only break test merges later.
            szRqSql += "Group By misCodeDossier, misNoEnregDos";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProdExec, szRqSql, strTraitTstArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            if (rcdProdExec.RecordCount > 0)
            {
                rcdProdExec.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!rcdProdExec.EOF)
                    {
                        strTraitTstArg.lNoEnregTst += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnreg", strTraitTstArg.lNoEnregTst);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeDossier", rcdProdExec, "misCodeDossier");
                        // The file record number goes into tstNoEnregDos, as in the layout 1, 2
                        // and 4 transfers.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregDos", rcdProdExec, "misNoEnregDos");
                        RensTempSvTempsEntGrpNameMois(ref strTraitTstArg.strRcdDestTst.rcdDest, ref strTraitTstArg.strNameMois);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateDebut", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateFin", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                        // Same mapping from month index to column as in the other transfer
                        // methods.
                        switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTraitTstArg.strNameMois, strTraitTstArg.iMoisCourant))
                        {
                            case 1:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJanvier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 2:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsFevrier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 3:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMars", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 4:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAvril", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 5:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMai", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 6:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuin", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 7:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuillet", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 8:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAout", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 9:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsSeptembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 10:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsOctobre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 11:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsNovembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 12:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsDecembre", rcdProdExec, "SumTempsSaisi");
                                break;
                        }

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        if (strTraitTstArg.lNoEnregTst > lNbVueDetVueDe + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTstArg.lNoEnregTst) + Strings.Space(1) + Convert.ToString(strTraitTstArg.iMoisCourant));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTst;
                        }
                        rcdProdExec.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            rcdProdExec.Close();
            // Saves this month's rows before the next month reopens the destination.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
        }
        /// <summary>
        /// Grouping by file, staff member and group. The field order follows layout 4 or 6, and it
        /// also sets the Select and Group By lists.
        /// </summary>
        private void TransfererProdVersTstOneMonthDosColGrp(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql, szWhFieldsDosCol;
            bool bFinBcle;
            int lNbVueDetVueDe;
            ADODB.Recordset rcdProdExec = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche du mois " + Convert.ToString(strTraitTstArg.iMoisCourant));

            // A null layout, or any value other than 4 and 6, takes the default branch.
            switch (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
            {
                case 4:
                    // Layout 4 lists staff member before group and layout 6 lists them the other
                    // way round. Each order matches the sort that RenvClauseOrderByTstVersTsc
                    // registers for that layout.
                    szWhFieldsDosCol = "misCodeDossier, misNoEnregDos, colCodeCollabo, grpCodeGroupe";
                    break;

                case 6:
                    szWhFieldsDosCol = "misCodeDossier, misNoEnregDos, grpCodeGroupe, colCodeCollabo";
                    break;

                default:
                    szWhFieldsDosCol = "";
                    break;
            }
            // With owner grouping the owner code is placed first. Otherwise it is appended, so it
            // is always available for the owner-aware break test.
            if (strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire != null && strTraitTstArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1)
            {
                // Example, layout 4 with owner grouping: dosProprietaireDossier, misCodeDossier,
                // misNoEnregDos, colCodeCollabo, grpCodeGroupe.
                szWhFieldsDosCol = "dosProprietaireDossier, " + szWhFieldsDosCol;
            }
            else
            {
                // Example, layout 6 without owner grouping: misCodeDossier, misNoEnregDos,
                // grpCodeGroupe, colCodeCollabo, dosProprietaireDossier.
                szWhFieldsDosCol += ", dosProprietaireDossier";
            }
            szRqSql = "SELECT " + szWhFieldsDosCol;
            szRqSql += ", Sum(" + szRenvFieldForSumSvTps(ref strTraitTstArg) + ") As SumTempsSaisi ";
            szRqSql += "FROM viewEtatsTst01 As Production ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "Month(proDate) = " + Convert.ToString(strTraitTstArg.iMoisCourant) + Strings.Space(1);
            if (Strings.Len(strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd) > 0)
            {
                szRqSql += "And" + Strings.Space(1) + strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd;
            }
            // Group By repeats the Select list, so every selected key column is grouped and only
            // SumTempsSaisi is aggregated.
            szRqSql += "Group By " + szWhFieldsDosCol;

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProdExec, szRqSql, strTraitTstArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            if (rcdProdExec.RecordCount > 0)
            {
                rcdProdExec.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!rcdProdExec.EOF)
                    {
                        strTraitTstArg.lNoEnregTst += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnreg", strTraitTstArg.lNoEnregTst);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeDossier", rcdProdExec, "misCodeDossier");
                        // The group label is not carried here, so for these rows it is filled
                        // later by the code fallback in RensLibelleTempSvTempsEntGrp.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeGroupe", rcdProdExec, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeCollabo", rcdProdExec, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregDos", rcdProdExec, "misNoEnregDos");
                        // The owner code is stored whether or not owner grouping is on, so the
                        // owner-aware break test and AjoutUnEnregTsc can always read it.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeDossierProprietaire", rcdProdExec, "dosProprietaireDossier");
                        RensTempSvTempsEntGrpNameMois(ref strTraitTstArg.strRcdDestTst.rcdDest, ref strTraitTstArg.strNameMois);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateDebut", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateFin", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                        // Same mapping from month index to column as in the other transfer
                        // methods.
                        switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTraitTstArg.strNameMois, strTraitTstArg.iMoisCourant))
                        {
                            case 1:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJanvier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 2:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsFevrier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 3:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMars", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 4:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAvril", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 5:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMai", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 6:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuin", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 7:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuillet", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 8:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAout", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 9:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsSeptembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 10:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsOctobre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 11:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsNovembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 12:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsDecembre", rcdProdExec, "SumTempsSaisi");
                                break;
                        }

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
                        if (strTraitTstArg.lNoEnregTst > lNbVueDetVueDe + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTstArg.lNoEnregTst) + Strings.Space(1) + Convert.ToString(strTraitTstArg.iMoisCourant));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTst;
                        }
                        rcdProdExec.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            rcdProdExec.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
        }
        /// <summary>
        /// Layouts 1 and 2 are grouped on entity, group, assignment, vintage, file and staff
        /// member. Group label and record numbers are carried so no lookup is needed later.
        /// </summary>
        private void TransfererProdVersTstOneMonthEntGrpDosMisMilCol(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql;
            bool bFinBcle;
            int lNbVueDetVueDe;
            ADODB.Recordset rcdProdExec = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche du mois " + Convert.ToString(strTraitTstArg.iMoisCourant));

            // Record numbers and grpLibelle are part of the grouping as well. A code that appears
            // with two different record numbers or labels therefore yields two rows for the same
            // month.
            szRqSql = "SELECT grpCodeEntite, ";
            szRqSql += "grpCodeGroupe, grpNoEnreg, micNoEnreg, misNoEnreg, grpLibelle, ";
            // Entity and group are selected but are not part of the layout 1 and 2 break key. Rows
            // that differ only in entity or group are merged in the break pass and keep the first
            // row's group.
            szRqSql += "misCodeDossier, misNoEnregDos, micCodeMission, ";
            szRqSql += "misCodeMillesime, colCodeCollabo, ";
            szRqSql += "Sum(" + szRenvFieldForSumSvTps(ref strTraitTstArg) + ") As SumTempsSaisi ";
            szRqSql += "FROM viewEtatsTst01 As Production ";
            szRqSql += "Where" + Strings.Space(1);
            szRqSql += "Month(proDate) = " + Convert.ToString(strTraitTstArg.iMoisCourant) + Strings.Space(1);
            if (Strings.Len(strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd) > 0)
            {
                szRqSql += "And" + Strings.Space(1) + strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd;
            }
            // The Group By lists the same eleven columns as the Select, in the same order.
            szRqSql += "Group By grpCodeEntite, ";
            szRqSql += "grpCodeGroupe, grpNoEnreg, micNoEnreg, misNoEnreg, grpLibelle, ";
            szRqSql += "misCodeDossier, misNoEnregDos, micCodeMission, ";
            szRqSql += "misCodeMillesime, colCodeCollabo";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProdExec, szRqSql, strTraitTstArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            if (rcdProdExec.RecordCount > 0)
            {
                rcdProdExec.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!rcdProdExec.EOF)
                    {
                        strTraitTstArg.lNoEnregTst += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnreg", strTraitTstArg.lNoEnregTst);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeEntite", rcdProdExec, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeGroupe", rcdProdExec, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregGrp", rcdProdExec, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregMic", rcdProdExec, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregMis", rcdProdExec, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregDos", rcdProdExec, "misNoEnregDos");
                        // Because grpLibelle is carried, the group-label fallback in
                        // RensLibelleTempSvTempsEntGrp leaves these rows alone unless the label is
                        // null.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstLibelleGroupe", rcdProdExec, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeDossier", rcdProdExec, "misCodeDossier");
                        // Mission and vintage codes are stored because they belong to the break
                        // key of layouts 1 and 2.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeMission", rcdProdExec, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeMillesime", rcdProdExec, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeCollabo", rcdProdExec, "colCodeCollabo");
                        RensTempSvTempsEntGrpNameMois(ref strTraitTstArg.strRcdDestTst.rcdDest, ref strTraitTstArg.strNameMois);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateDebut", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateFin", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                        switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTraitTstArg.strNameMois, strTraitTstArg.iMoisCourant))
                        {
                            case 1:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJanvier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 2:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsFevrier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 3:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMars", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 4:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAvril", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 5:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMai", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 6:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuin", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 7:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuillet", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 8:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAout", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 9:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsSeptembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 10:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsOctobre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 11:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsNovembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 12:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsDecembre", rcdProdExec, "SumTempsSaisi");
                                break;
                        }
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
                        if (strTraitTstArg.lNoEnregTst > lNbVueDetVueDe + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTstArg.lNoEnregTst) + Strings.Space(1) + Convert.ToString(strTraitTstArg.iMoisCourant));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTst;
                        }
                        rcdProdExec.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            rcdProdExec.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
        }
        /// <summary>
        /// Category layouts 41 to 47, read from viewEtatsTst02. 42 and 45 keep only category BU, 43
        /// and 46 only LI. 44 to 46 drop the entity and group fields, and 47 keeps only the
        /// category.
        /// </summary>
        private void TransfererProdVersTstOneMonthListeBULI(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szWhereData, szRqSql, szWhFieldsDosCol;
            bool bFinBcle, bFieldsCatAtTheEnd, bFieldsGrpDosAtTheEnd;
            int lNbVueDetVueDe;
            ADODB.Recordset rcdProdExec = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche du mois " + Convert.ToString(strTraitTstArg.iMoisCourant));

            // Both flags start true, so by default group and file columns are written. The switch
            // below clears them for the layouts whose query does not select those columns.
            bFieldsCatAtTheEnd = true;
            bFieldsGrpDosAtTheEnd = true;
            // Default column list, used unchanged by layouts 41 to 43.
            szWhFieldsDosCol = "grpCodeEntite, grpCodeGroupe, grpNoEnreg, grpLibelle, ";
            szWhFieldsDosCol += "misCodeDossier, misNoEnregDos";
            // The month test comes first so every optional filter can be added with
            // AjoutAndSqlWhereFrm.
            szWhereData = Strings.Space(1) + "Where" + Strings.Space(1);
            szWhereData += "Month(proDate) = " + Convert.ToString(strTraitTstArg.iMoisCourant);
            if (Strings.Len(strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereData);
                szWhereData += strTraitTstArg.strFiltrePrcp01.strWhSof.szWhereProd;
            }

            switch (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
            {
                case 41:
                    break;

                case 42:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereData);
                    // Layouts 42 and 45 restrict the view to category code BU, and layouts 43 and
                    // 46 to LI. The literal is quoted by szRenvChaineSQL.
                    szWhereData += "cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("BU", false);
                    break;

                case 43:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereData);
                    szWhereData += "cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("LI", false);
                    break;

                case 44:
                    // Layouts 44 to 46 drop entity and group, so only the file columns remain
                    // before the category fields.
                    bFieldsGrpDosAtTheEnd = false;
                    szWhFieldsDosCol = "misCodeDossier, misNoEnregDos";
                    break;

                case 45:
                    bFieldsGrpDosAtTheEnd = false;
                    szWhFieldsDosCol = "misCodeDossier, misNoEnregDos";
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereData);
                    szWhereData += "cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("BU", false);
                    break;

                case 46:
                    bFieldsGrpDosAtTheEnd = false;
                    szWhFieldsDosCol = "misCodeDossier, misNoEnregDos";
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereData);
                    szWhereData += "cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("LI", false);
                    break;

                case 47:
                    // Layout 47 starts from an empty list, so the query groups on category alone.
                    szWhFieldsDosCol = "";
                    bFieldsGrpDosAtTheEnd = false;
                    bFieldsCatAtTheEnd = false;
                    break;

                default:
                    break;
            }

            // The category fields are always appended last. With layout 47 the list starts empty,
            // and the helper is relied on to add a separator only when needed.
            ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szWhFieldsDosCol);
            // Example for layout 44: misCodeDossier, misNoEnregDos, cafLibelleCategorie,
            // cafCodeCategorie, cafNoEnreg.
            szWhFieldsDosCol += "cafLibelleCategorie, cafCodeCategorie, cafNoEnreg";

            // The comma after the list leads into the Sum, and the same list becomes the Group By
            // below.
            szRqSql = "Select " + szWhFieldsDosCol + "," + Strings.Space(1);
            szRqSql += "Sum(" + szRenvFieldForSumSvTps(ref strTraitTstArg) + ") As SumTempsSaisi ";
            // Reads viewEtatsTst02, not viewEtatsTst01 as the other transfers do. The category
            // columns come from this view.
            szRqSql += "FROM viewEtatsTst02 As Production " + szWhereData + Strings.Space(1);
            szRqSql += "Group By " + szWhFieldsDosCol;

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProdExec, szRqSql, strTraitTstArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            if (rcdProdExec.RecordCount > 0)
            {
                rcdProdExec.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!rcdProdExec.EOF)
                    {
                        strTraitTstArg.lNoEnregTst += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnreg", strTraitTstArg.lNoEnregTst);
                        // Entity and group are copied only for layouts 41 to 43, whose query
                        // selected them. On the other layouts these names are not columns of the
                        // recordset.
                        if (bFieldsGrpDosAtTheEnd)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeEntite", rcdProdExec, "grpCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeGroupe", rcdProdExec, "grpCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregGrp", rcdProdExec, "grpNoEnreg");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstLibelleGroupe", rcdProdExec, "grpLibelle");
                        }
                        // This flag controls the file fields: they are skipped only for layout 47,
                        // where the query returns no file columns.
                        if (bFieldsCatAtTheEnd)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregDos", rcdProdExec, "misNoEnregDos");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeDossier", rcdProdExec, "misCodeDossier");
                        }
                        // Category code, label and record number are written for every category
                        // layout. The break pass and the BU/LI completion both key on this
                        // category code.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstCodeCategorie", rcdProdExec, "cafCodeCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstLibelleCategorie", rcdProdExec, "cafLibelleCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstNoEnregCaf", rcdProdExec, "cafNoEnreg");
                        RensTempSvTempsEntGrpNameMois(ref strTraitTstArg.strRcdDestTst.rcdDest, ref strTraitTstArg.strNameMois);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateDebut", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstDateFin", strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                        // Same mapping from month index to column as in the other transfer
                        // methods.
                        switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTraitTstArg.strNameMois, strTraitTstArg.iMoisCourant))
                        {
                            case 1:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJanvier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 2:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsFevrier", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 3:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMars", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 4:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAvril", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 5:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsMai", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 6:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuin", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 7:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsJuillet", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 8:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsAout", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 9:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsSeptembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 10:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsOctobre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 11:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsNovembre", rcdProdExec, "SumTempsSaisi");
                                break;

                            case 12:
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTstArg.strRcdDestTst.rcdDest, "tstTempsDecembre", rcdProdExec, "SumTempsSaisi");
                                break;
                        }

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);

                        if (strTraitTstArg.lNoEnregTst > lNbVueDetVueDe + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTstArg.lNoEnregTst) + Strings.Space(1) + Convert.ToString(strTraitTstArg.iMoisCourant));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTst;
                        }
                        rcdProdExec.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            rcdProdExec.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTst, strTraitTstArg.strArg);
        }
        /// <summary>
        /// Selects the grouping query for the report layout. Layouts not listed here (and null) add
        /// no production rows.
        /// </summary>
        private void TransfererProductionVersTstUnMois(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            switch (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
            {
                // Layouts 1 and 2 share one query, and their break keys in bTesteRuptTst are
                // identical too.
                case 1:
                    TransfererProdVersTstOneMonthEntGrpDosMisMilCol(ref strTraitTstArg);
                    break;

                case 2:
                    TransfererProdVersTstOneMonthEntGrpDosMisMilCol(ref strTraitTstArg);
                    break;

                case 3:
                    TransfererProdVersTstOneMonthColPro(ref strTraitTstArg);
                    break;

                // Layouts 4 and 6 share one method, which takes the column order from the layout
                // itself.
                case 4:
                    TransfererProdVersTstOneMonthDosColGrp(ref strTraitTstArg);
                    break;

                case 6:
                    TransfererProdVersTstOneMonthDosColGrp(ref strTraitTstArg);
                    break;

                case 5:
                    TransfererProdVersTstOneMonthPro(ref strTraitTstArg);
                    break;

                case 7:
                    TransfererProdVersTstOneMonthDossier(ref strTraitTstArg);
                    break;

                // All category layouts share one method, which adds the BU or LI filter and trims
                // the columns for each layout.
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                    TransfererProdVersTstOneMonthListeBULI(ref strTraitTstArg);
                    break;
            }
        }
        /// <summary>
        /// Runs the per-month production query twelve times, starting at the month of the report
        /// start date and wrapping after December. For example, a start month of 10 gives 10, 11,
        /// 12, then 1 to 9. lNoEnregTst is reset, so TempSvTempsEntGrp record numbers start at 1.
        /// </summary>
        private void TransfererProductionVersTstTousMois(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            bool bFinBcle;
            int lNbVueDetVueDe;

            bFinBcle = false;
            // Counts passes, not months. It bounds the loop, while iMoisCourant carries the
            // calendar month.
            lNbVueDetVueDe = 0;
            // The start is set one below the first month because the loop increments before use.
            strTraitTstArg.iMoisCourant = strTraitTstArg.strNameMois.iMoisDateDebut - 1;
            strTraitTstArg.lNoEnregTst = 0;

            while (!bFinBcle)
            {
                // Example with iMoisDateDebut 1: iMoisCourant starts at 0, and the passes read
                // months 1 to 12 without any wrap.
                lNbVueDetVueDe += 1;
                strTraitTstArg.iMoisCourant += 1;
                // Wraps December to January, so a twelve-month window that crosses a year end
                // stays within months 1 to 12.
                if (strTraitTstArg.iMoisCourant > 12) strTraitTstArg.iMoisCourant = 1;
                // Passes 1 to 12 each read one month. The 13th turn ends the loop without a query,
                // so exactly twelve months are read, each once.
                if (lNbVueDetVueDe <= 12)
                {
                    // Each month appends its rows to TempSvTempsEntGrp, with numbers continuing
                    // from the previous month.
                    TransfererProductionVersTstUnMois(ref strTraitTstArg);
                }
                else
                {
                    bFinBcle = true;
                }
            }
        }
        /// <summary>
        /// For layouts 41 and 44, every file should show both a BU and an LI line. For each
        /// TempSvTempsColl row whose opposite category is missing, a copy with no time values is
        /// added. Its totals stay null, so AjoutUnEnregTsc's zero filter does not apply and the
        /// percentage updates skip it.
        /// </summary>
        private void CompleterTempSvTempsCollForListeBULI(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql, szWhTempoColl;
            bool bFinBcle;
            int lNbVueDetVueDe;
            string szBULI;
            ADODB.Recordset rcdTescExist = new ADODB.Recordset();
            ADODB.Recordset rcdTescSearch = new ADODB.Recordset();

            // Recherche tous les enregistrements déjà cumulés
            szWhTempoColl = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempSvTempsColl(strTraitTstArg.strArg, strTraitTstArg.vszCodeApplicationForTbt);
            // szWhTempoColl is a full Select of this run's TempSvTempsColl rows. It feeds the
            // outer loop and is also the base of every search below.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTescExist, szWhTempoColl, strTraitTstArg.strArg);

            // Reopens the TempSvTempsColl destination. lNoEnregTsc is not reset, so the added rows
            // are numbered after the last row written by the break pass.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);
            lNbVueDetVueDe = -100000;
            if (rcdTescExist.RecordCount > 0)
            {
                rcdTescExist.MoveFirst();
                bFinBcle = false;
                while (!bFinBcle)
                {
                    if (!rcdTescExist.EOF)
                    {
                        // On cherche l'enregistrement avec  le code BU ou LI opposé
                        szRqSql = szWhTempoColl;
                        // Only layout 41 keys on entity and group as well. In 44 the group fields
                        // are not loaded, so the match is on file and category only.
                        if (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 41)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRqSql);
                            szRqSql += "tscCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTescExist, "tscCodeEntite"), false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRqSql);
                            szRqSql += "tscCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTescExist, "tscCodeGroupe"), false);
                        }
                        // The category condition is always added, and its value is the opposite of
                        // the current row's category.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRqSql);
                        szRqSql += "tscCodeCategorie = ";
                        // Any category other than BU, including null, looks for a BU counterpart.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTescExist, "tscCodeCategorie")) == "BU")
                        {
                            // Example: a row with category BU for file D searches for LI on D. If
                            // none exists, an LI copy of the row is added.
                            szBULI = "LI";
                        }
                        else
                        {
                            szBULI = "BU";
                        }
                        szRqSql += ClassesDAO.Library.szRenvChaineSQL(szBULI, false);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRqSql);
                        // The file code completes the search key in both layouts.
                        szRqSql += "tscCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTescExist, "tscCodeDossier"), false);

                        // rcdTescExist is read from the same table that receives the new rows.
                        // Whether added rows appear in its loop depends on the recordset type
                        // opened by OpenRecordSetADODB.
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTescSearch, szRqSql, strTraitTstArg.strArg);
                        // Si aucun on cumul les données pour chacun des mois
                        if (rcdTescSearch.RecordCount == 0)
                        {
                            strTraitTstArg.lNoEnregTsc += 1;
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);

                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscNoPoste", strTraitTstArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeApplication", strTraitTstArg.vszCodeApplicationForTbt);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscNoEnreg", strTraitTstArg.lNoEnregTsc);
                            // The new row takes the opposite category. Its category label is not
                            // copied and stays null, so the category join in
                            // RensLibelleTempSvTempsColl fills it.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTstArg.strRcdDestTsc.rcdDest, "tscCodeCategorie", szBULI);
                            // Codes, labels, headings and dates are copied column by column from
                            // the existing row. The month and total columns are not copied, so
                            // they stay empty.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeMission");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeMillesime");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeCollabo");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCompteClient");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeProduit");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeDossierProprietaire");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleDossierProprietaire");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleMission");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleCollabo");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleProduit");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameJanvier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameFevrier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameMars");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameAvril");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameMai");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameJuin");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameJuillet");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameAout");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameSeptembre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameOctobre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameNovembre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscNameDecembre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeJanvier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeFevrier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeMars");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeAvril");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeMai");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeJuin");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeJuillet");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeAout");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeSeptembre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeOctobre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeNovembre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscAnneeDecembre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeExpertSignataire");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeResponsableDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleExpertSignataire");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleResponsableDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscLibelleEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscDateDebut");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscDateFin");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscPerPcdteDateDebut");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscPerPcdteDateFin");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODBSameField(ref strTraitTstArg.strRcdDestTsc.rcdDest, ref rcdTescExist, "tscCategorie");
                            // Saves the added row before the next existing row is examined.
                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);
                        }
                        // The search recordset is closed on every turn so it can be reopened with
                        // the next row's query.
                        rcdTescSearch.Close();

                        if (strTraitTstArg.lNoEnregTst > lNbVueDetVueDe + 25)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Compléter les données production " + Convert.ToString(strTraitTstArg.lNoEnregTst) + Strings.Space(1) + Convert.ToString(strTraitTstArg.iMoisCourant));
                            lNbVueDetVueDe = strTraitTstArg.lNoEnregTst;
                        }
                        rcdTescExist.MoveNext();
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            rcdTescExist.Close();
            // Closing the destination saves the added rows before RensLibelleTempSvTempsColl
            // updates them in SQL.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTstArg.strRcdDestTsc, strTraitTstArg.strArg);
        }
        /// <summary>
        /// Same labelling as for TempSvTempsEntGrp, restricted to this workstation and application
        /// code. The base Where clause already ends with "And", so each step appends only its own
        /// condition.
        /// </summary>
        private void RensLibelleTempSvTempsColl(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            string szRqSql, szWhereTempSvTempsColl;
            int i;

            BillingDAO.ConstantsTypes.StruCompteClient strCompteClient = new BillingDAO.ConstantsTypes.StruCompteClient();
            strCompteClient.Initialize();

            szWhereTempSvTempsColl = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strTraitTstArg.strArg, strTraitTstArg.vszCodeApplicationForTbt, "TempSvTempsColl");
            szWhereTempSvTempsColl += Strings.Space(1) + "And" + Strings.Space(1);

            i = 0;
            // Groupe
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // Every statement in this method has the same scope: this workstation and this
            // application code.
            szRqSql = "UPDATE TempSvTempsColl  ";
            szRqSql += "Set TempSvTempsColl.tscLibelleGroupe = TempSvTempsColl.tscCodeGroupe";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "TempSvTempsColl.tscLibelleGroupe Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Client
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // The same client-account helper as for TempSvTempsEntGrp, this time also given the
            // application code column and value.
            strCompteClient.szTableNameCcc = "TempSvTempsColl";
            strCompteClient.szFieldNoPosteCcc = "tscNoPoste";
            strCompteClient.szFieldCodeApplicationCcc = "tscCodeApplication";
            strCompteClient.szFieldCompteClientCcc = "tscCompteClient";
            strCompteClient.szFieldCodeEntiteCcc = "tscCodeEntite";
            strCompteClient.szFieldCodeDossierCcc = "tscCodeDossier";
            strCompteClient.vszCodeApplicationCcc = strTraitTstArg.vszCodeApplicationForTbt;
            ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strTraitTstArg.strArg, ref strCompteClient);
            // Dossier
            szRqSql = "UPDATE TempSvTempsColl ";
            // Overwrites the file label of every row whose code is found in Dossiers, whether or
            // not a label was already set.
            szRqSql += "Set TempSvTempsColl.tscLibelleDossier = Dossiers.dosNomDossier ";
            szRqSql += "From TempSvTempsColl, Dossiers ";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "(TempSvTempsColl.tscCodeDossier = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Entité
            szRqSql = "UPDATE TempSvTempsColl ";
            szRqSql += "Set TempSvTempsColl.tscLibelleEntite = Dossiers.dosNomDossier ";
            szRqSql += "From TempSvTempsColl, Dossiers ";
            szRqSql += szWhereTempSvTempsColl;
            // The entity label is read from the files table, so an entity code is matched against
            // file codes.
            szRqSql += "(TempSvTempsColl.tscCodeEntite = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Dossier Propriétaire
            szRqSql = "UPDATE TempSvTempsColl ";
            szRqSql += "Set TempSvTempsColl.tscLibelleDossierProprietaire = Dossiers.dosNomDossier ";
            szRqSql += "From TempSvTempsColl, Dossiers ";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "(TempSvTempsColl.tscCodeDossierProprietaire = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Collabo
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            szRqSql = "UPDATE TempSvTempsColl ";
            // Staff member names overwrite any label carried over from TempSvTempsEntGrp. Rows
            // whose code is not found keep their current label.
            szRqSql += "Set TempSvTempsColl.tscLibelleCollabo = Collaborateurs.colNomCollabo ";
            szRqSql += "From TempSvTempsColl, Collaborateurs ";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "(TempSvTempsColl.tscCodeCollabo = Collaborateurs.colCodeCollabo)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Categories
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // Only null category labels are looked up, which covers the rows added by
            // CompleterTempSvTempsCollForListeBULI.
            szRqSql = "UPDATE TempSvTempsColl ";
            szRqSql += "Set TempSvTempsColl.tscLibelleCategorie = CategorieFamille.cafLibelleCategorie ";
            szRqSql += "From TempSvTempsColl, CategorieFamille ";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "TempSvTempsColl.tscLibelleCategorie Is Null And ";
            szRqSql += "(TempSvTempsColl.tscCodeCategorie = CategorieFamille.cafCodeCategorie)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Code Collabo
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            szRqSql = "UPDATE TempSvTempsColl  ";
            // Fallback after the name lookup: an unmatched staff member shows its code.
            szRqSql += "Set TempSvTempsColl.tscLibelleCollabo = TempSvTempsColl.tscCodeCollabo ";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "TempSvTempsColl.tscLibelleCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Libelle Temps non Affcté
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            szRqSql = "UPDATE TempSvTempsColl  ";
            // Rows with neither a staff member code nor a label get the fixed text. This must come
            // after the code fallback.
            szRqSql += "Set TempSvTempsColl.tscLibelleCollabo = 'Temps non affectés' ";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "TempSvTempsColl.tscLibelleCollabo Is Null And ";
            szRqSql += "TempSvTempsColl.tscCodeCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Missions
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // Code Mission
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // Assignment codes without a label show the code.
            szRqSql = "UPDATE TempSvTempsColl  ";
            szRqSql += "Set TempSvTempsColl.tscLibelleMission = TempSvTempsColl.tscCodeMission ";
            szRqSql += szWhereTempSvTempsColl;
            szRqSql += "TempSvTempsColl.tscLibelleMission Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // TempSvTempsColl.tscTempsTotal
            i += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(i));
            // The total is recomputed from the months after the BU/LI completion, so rows added by
            // CompleterTempSvTempsCollForListeBULI get a total of 0.
            szRqSql = "UPDATE TempSvTempsColl  ";
            szRqSql += "Set TempSvTempsColl.tscTempsTotal =  ";
            szRqSql += "IsNull(tscTempsJanvier, 0) + IsNull(tscTempsFevrier, 0) + ";
            szRqSql += "IsNull(tscTempsMars, 0) + IsNull(tscTempsAvril, 0) + ";
            szRqSql += "IsNull(tscTempsMai, 0) + IsNull(tscTempsJuin, 0) + ";
            szRqSql += "IsNull(tscTempsJuillet, 0) + IsNull(tscTempsAout, 0) + ";
            szRqSql += "IsNull(tscTempsSeptembre, 0) + IsNull(tscTempsOctobre, 0) + ";
            szRqSql += "IsNull(tscTempsNovembre, 0) + IsNull(tscTempsDecembre, 0)";
            // The base clause is appended here without the extra And, since no further condition
            // follows.
            szRqSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strTraitTstArg.strArg, strTraitTstArg.vszCodeApplicationForTbt, "TempSvTempsColl");
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSql, strTraitTstArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Ouvre la base SQL Server, remplit les tables temporaires puis ferme la base
        /// </summary>
        /// <param name="strTraitTstArg"></param>
        private void RemplirLaTableTempSvTemps(ref BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg)
        {
            // Order matters: the filter Where clause must exist before the temporary tables are
            // emptied, then months, production, labels, grouping, optional BU/LI completion, and
            // final labels. If the filter cannot be built, nothing is deleted or filled.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTstArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Créer la clause where dataEtats
            if (ClassesDAO.Tgi13.bCreeQryWhereFrmSof(ref strTraitTstArg.strFiltrePrcp01))
            {
                // bien mettre apres la création du where sur les fitres
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");
                // Both work tables are emptied before any transfer. The break pass selects rows by
                // workstation, so leftover rows from a previous run would otherwise merge with the
                // new ones.
                ClassesDAO.SupprTablesTemp01.SupprTempSvTempsEntGrp(strTraitTstArg.strArg);
                ClassesDAO.SupprTablesTemp01.SupprTempSvTempsColl(strTraitTstArg.strArg, strTraitTstArg.vszCodeApplicationForTbt);

                // The month names and start month must be set before the transfer, since both the
                // month loop and the column choice depend on them.
                ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTraitTstArg.strNameMois, ref strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                // Fills TempSvTempsEntGrp with one row per key and month.
                TransfererProductionVersTstTousMois(ref strTraitTstArg);
                // Labels are set before the break pass, so AffecteFirstDataTsc carries them into
                // the running record and AjoutUnEnregTsc writes them to TempSvTempsColl.
                RensLibelleTempSvTempsEntGrp(ref strTraitTstArg.strArg);
                // Builds TempSvTempsColl and computes its variation percentages.
                TransfertTstVersTsc(ref strTraitTstArg);
                // Only layouts 41 and 44 pad missing BU/LI lines. The other category layouts
                // either filter to one category or show a single category column.
                if (strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 41 || strTraitTstArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 44)
                {
                    CompleterTempSvTempsCollForListeBULI(ref strTraitTstArg); // Recomplete les données pour avoir 2 lignes avec code BU LI
                }
                // Runs after the BU/LI completion, so the added rows get their category label and
                // a recomputed total.
                RensLibelleTempSvTempsColl(ref strTraitTstArg);
            }
            // Closes the base in every case, including when the filter could not be built and
            // nothing was filled.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTstArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Lancer remplir la table  TempSvTemps 
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerRemplirLaTableTempSvTempsWithStruArg(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            // Entry point for a form call: the filters are built from the stored filter settings.
            BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg = new BillingDAO.ConstantsTypes.StruTraitTst(ArgumentsDAO, ClassesDAO);
            // Initialize runs before anything is stored, so every counter and structure of the run
            // starts from its default.
            strTraitTstArg.Initialize();

            // Runs after Initialize, so whatever it stores on strTraitTstArg is not cleared before
            // the run.
            strTraitTstArg.SetCodeAppliEleFactAndStruArg(ref strArgArg);

            // Called before the first progress message of this run.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            // *** création des filtres
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 strFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filters are built from the stored settings in ArgumentsDAO.strFiltrePrcp01,
            // through an AppliFiltrePrcp01 created on ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.
            strTraitTstArg.strFiltrePrcp01 = strFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            // Opens the base, fills both work tables and closes the base again. Nothing is
            // returned; the result lives in the tables.
            RemplirLaTableTempSvTemps(ref strTraitTstArg);
        }

        /// <summary>
        /// Lancer remplir la table  TempSvTemps 
        /// </summary>
        /// <param name="strTbaTbqArg"></param>
        public void LancerRemplirLaTableTempSvTempsWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Entry point for a call that already carries its filters in strTbaTbqArg. They are
            // used as they are.
            BillingDAO.ConstantsTypes.StruTraitTst strTraitTstArg = new BillingDAO.ConstantsTypes.StruTraitTst(ArgumentsDAO, ClassesDAO);
            // Same preparation as the other entry point; only the source of the filters differs.
            strTraitTstArg.Initialize();

            // Uses the strArg carried by strTbaTbqArg, which is passed by ref.
            strTraitTstArg.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            // *** création des filtres
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The caller's filters are used without being rebuilt, so szWhereProd, the layout and
            // the dates are whatever the caller put in them.
            strTraitTstArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            // From here the run is identical to the one started by
            // LancerRemplirLaTableTempSvTempsWithStruArg.
            RemplirLaTableTempSvTemps(ref strTraitTstArg);
        }
    }
}
