/*
 * Turns the prepared rows of TempBudgAct01 for one workstation and application code into report
 * rows with up to three yearly slots side by side, then hands the result to EtatPriberelAn02 for
 * export. The public entry builds a StruTbaTbq from the caller's arguments, and from then on every
 * method shares that one struct by ref: the source cursor, the destination recordset, the running
 * group counters, the period labels and the row number all live in it. The driver opens the
 * database connection, reads the period labels, clears four temporary tables and opens the
 * destination recordset. It then fills it either by grouping consecutive rows (control break) or
 * with one row per source row, closes it and calls EtatPriberelAn02 before closing the connection.
 * The period labels must be read before any row is written, because every written row copies them.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using ConstantsModuleDao = BillingDAO.ConstantsModuleDao;
using ConstantsTypes = BillingDAO.ConstantsTypes;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Builds the annual budget-versus-actual report. It reads the prepared rows of TempBudgAct01
    /// for the current workstation and application code, writes one row per group (or per source
    /// row) into TempBudgAct06, and then hands over to EtatPriberelAn02 to fill TempBudgAct19 for
    /// export. Up to three yearly periods are held side by side in each output row, in slots An01,
    /// An02 and An03.
    /// </summary>
    public class EtatPriberelAn01
    {
        /// <summary>
        /// Caller's argument object, kept only to build the StruTbaTbq in the public entry point.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to all helper objects used here (LibraryBdd, Library, CopyLibrary and the
        /// other EtatPriberel classes), so each call in this class goes through it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Both references are stored as given; nothing here checks them for null, so a null
        /// ClassesDAO fails at the first helper call.
        /// </summary>
        public EtatPriberelAn01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Reads each distinct period of the current selection and stores its start date, end date
        /// and a text label in the matching slot of strNameAnnee. Periods 1 to 3 are the only ones
        /// kept. If one period number appears with two different date ranges, the row read last
        /// wins, and the query has no ORDER BY. If nothing is found, strNameAnnee keeps whatever it
        /// held before.
        /// </summary>
        private void RensStruAnneeTbaTbu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            bool Cancel;
            string szRequete, szAnneePer01;
            ADODB.Recordset JeuCmaOrigADO;

            JeuCmaOrigADO = new ADODB.Recordset();

            // Distinct collapses the many detail rows of a period into one row per (period number,
            // start, end) triple.
            szRequete = "Select Distinct tbaNoPeriode, tbaDateDebFrm, tbaDateFinFrm ";

            szRequete += "From TempBudgAct01 ";
            // The WHERE clause from EtatPriberel02 restricts the read to this workstation and
            // application code, the same filter the fill methods use, so labels and data come from
            // the same rows.
            szRequete += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuCmaOrigADO, szRequete, strTbaTbqArg.strArg);
            // An empty result skips the loop entirely and leaves every label and date slot
            // unchanged.
            if (((ADODB._Recordset)JeuCmaOrigADO).RecordCount > 0)
            {
                ((ADODB._Recordset)JeuCmaOrigADO).MoveFirst();
                // The loop runs until the cursor reaches EOF. The Cancel flag is the only exit,
                // and it is set in the else branch below.
                Cancel = false;
                while (!(Cancel))
                {
                    if (!(((ADODB._Recordset)JeuCmaOrigADO).EOF))
                    {
                        // The label is built as "Du " + start + " au " + end. Both dates are
                        // formatted by szRenvoieDatePourExportXML, so the label follows whatever
                        // format that helper produces.
                        szAnneePer01 = "Du ";
                        szAnneePer01 = szAnneePer01 + ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateDebFrm));
                        szAnneePer01 = szAnneePer01 + " au ";
                        szAnneePer01 = szAnneePer01 + ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateFinFrm));
                        // The period number is read as a long, and lNullZero turns a null into 0.
                        // A null or out-of-range period therefore matches no case and is skipped.
                        switch (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaNoPeriode))) {
                            case 1:
                                // The same label text is stored in slot 1, 2 or 3. The three cases
                                // differ only in which slot receives the values.
                                strTbaTbqArg.strNameAnnee.vDateDeb01 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateDebFrm);
                                strTbaTbqArg.strNameAnnee.vDateFin01 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateFinFrm);
                                strTbaTbqArg.strNameAnnee.vszAnneePer01 = szAnneePer01;
                                break;
                            case 2:
                                strTbaTbqArg.strNameAnnee.vDateDeb02 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateDebFrm);
                                strTbaTbqArg.strNameAnnee.vDateFin02 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateFinFrm);
                                strTbaTbqArg.strNameAnnee.vszAnneePer02 = szAnneePer01;
                                break;
                            case 3:
                                strTbaTbqArg.strNameAnnee.vDateDeb03 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateDebFrm);
                                strTbaTbqArg.strNameAnnee.vDateFin03 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDateFinFrm);
                                strTbaTbqArg.strNameAnnee.vszAnneePer03 = szAnneePer01;
                                break;
                        }
                        ((ADODB._Recordset)JeuCmaOrigADO).MoveNext();
                    } else {
                        Cancel = true;
                    }
                }
            }
            // The recordset is released whether or not any row was found.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuCmaOrigADO);
        }
        /// <summary>
        /// Starts a new group from the row the cursor is on now. The header counters are set first
        /// by EtatPriberelTrim01. Then the five totals of this row (billed amount, cost, sale value,
        /// minutes, decimal hours) go into the yearly slot chosen by tbaNoPeriode. Only periods 1
        /// to 3 fill a slot. Null amounts are read as zero.
        /// </summary>
        private void InitCpteursFromTbqRegroupePeriodeAn(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Must run before the switch. The header counters and group keys are set from the same
            // cursor row that the yearly slot is read from.
            ClassesDAO.EtatPriberelTrim01.InitCpteursFromStruRuptTbu01RegroupeEntete(ref strTbaTbqArg);
            // Only the slot named by this row's period is written here. The other two yearly slots
            // are not touched by this method, so their contents depend on what the header routine
            // and the earlier reset left in them.
            switch (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaNoPeriode))) {
                case 1:
                    strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaMontantFacture));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixRevientTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixVenteTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDureeMinutesTotal));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaHeureDecimaleTotal));
                    break;
                case 2:
                    strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaMontantFacture));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixRevientTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixVenteTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDureeMinutesTotal));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaHeureDecimaleTotal));
                    break;
                case 3:
                    strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaMontantFacture));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixRevientTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixVenteTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDureeMinutesTotal));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaHeureDecimaleTotal));
                    break;
            }
        }
        /// <summary>
        /// Copies the three period labels and six date bounds into the destination row. Because
        /// strNameAnnee is filled once per run, every output row carries identical values in these
        /// nine columns.
        /// </summary>
        private void RensTempSvTempsEntGrpNameAnnee(ref ADODB.Recordset rcdArg, ref ConstantsTypes.StruNameAnnee strNameAnneeArg)
        {
            // Column names here are written as literals rather than through ConstantsModuleDao;
            // renaming a column means editing these strings.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbdAn01Nom", strNameAnneeArg.vszAnneePer01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbdAn02Nom", strNameAnneeArg.vszAnneePer02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tbdAn03Nom", strNameAnneeArg.vszAnneePer03);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "tbdDateDeb01Frm", strNameAnneeArg.vDateDeb01);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "tbdDateFin01Frm", strNameAnneeArg.vDateFin01);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "tbdDateDeb02Frm", strNameAnneeArg.vDateDeb02);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "tbdDateFin02Frm", strNameAnneeArg.vDateFin02);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "tbdDateDeb03Frm", strNameAnneeArg.vDateDeb03);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "tbdDateFin03Frm", strNameAnneeArg.vDateFin03);
        }
        /// <summary>
        /// Appends one row to the destination recordset held in strRcdDestTbd from the counters
        /// gathered so far, not from the cursor. Callers must therefore call it before the counters
        /// are re-initialised for the next group. It also refreshes the origin labels in
        /// strOrderByTbaTbq as a side effect.
        /// </summary>
        public void AddEnregRegroupeInTempBudgAct06(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The row number is one more than the previous row's. The counter is never reset in
            // this class, so numbers run on across the whole fill.
            strTbaTbqArg.lNoEnregTbu = strTbaTbqArg.lNoEnregTbu + 1;
            // AddNew opens the new row. Every field set until UpdateAfterAddNewRecordSetRcdDest at
            // the end belongs to it, so no other write to this recordset may happen in between.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbd, strTbaTbqArg.strArg);
            // Workstation identifier and application code are written into each row, the same pair
            // used to filter the read and to clear the temporary tables.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdNoPoste, strTbaTbqArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeApplication, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdNoEnreg, strTbaTbqArg.lNoEnregTbu);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeMillesime, strTbaTbqArg.strRuptTbu.vszCodeMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeMission, strTbaTbqArg.strRuptTbu.vszCodeMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeGroupe, strTbaTbqArg.strRuptTbu.vszCodeGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeEntite, strTbaTbqArg.strRuptTbu.vszCodeEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeDossier, strTbaTbqArg.strRuptTbu.vszCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeProduit, strTbaTbqArg.strRuptTbu.vszCodeProduit);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeCollabo, strTbaTbqArg.strRuptTbu.vszCodeCollabo);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdNoEnregMission, strTbaTbqArg.strRuptTbu.vlNoEnregMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleMissionMillesime, strTbaTbqArg.strRuptTbu.vszLibelleMissionMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdOrigData, strTbaTbqArg.strRuptTbu.vszOrigData);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdActiviteNonFacturable, strTbaTbqArg.strRuptTbu.viActiviteNonFacturable);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdActiviteNonPrevue, strTbaTbqArg.strRuptTbu.viActiviteNonPrevue);
            // Derives the full label, short label and sort rank of the row's origin from its
            // origin code and its two activity flags, storing them in strOrderByTbaTbq. It has to
            // run before the six fields below read those values.
            ClassesDAO.EtatPriberelMois01.RensLibelleOrigDataForTbqTbuTbd(strTbaTbqArg.strRuptTbu.vszOrigData, strTbaTbqArg.strRuptTbu.viActiviteNonFacturable, strTbaTbqArg.strRuptTbu.viActiviteNonPrevue, ref strTbaTbqArg.strOrderByTbaTbq);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleOrigData01, strTbaTbqArg.strOrderByTbaTbq.szLibelleComplet01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleReduitOrigData01, strTbaTbqArg.strOrderByTbaTbq.szLibelleReduit01);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdOrderByOrigData01, strTbaTbqArg.strOrderByTbaTbq.lOrderByOrigData01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleOrigData02, strTbaTbqArg.strOrderByTbaTbq.szLibelleComplet02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleReduitOrigData02, strTbaTbqArg.strOrderByTbaTbq.szLibelleReduit02);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdOrderByOrigData02, strTbaTbqArg.strOrderByTbaTbq.lOrderByOrigData02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeRespDossier, strTbaTbqArg.strRuptTbu.vszCodeResponsableDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdCodeExpComptSign, strTbaTbqArg.strRuptTbu.vszCodeExpertComptableSignataire);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleRespDossier, strTbaTbqArg.strRuptTbu.szLibelleResponsableDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleExpComptSign, strTbaTbqArg.strRuptTbu.szLibelleExpertComptableSignataire);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleMission, strTbaTbqArg.strRuptTbu.szLibelleMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleEntite, strTbaTbqArg.strRuptTbu.szLibelleEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleGroupe, strTbaTbqArg.strRuptTbu.szLibelleGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleDossier, strTbaTbqArg.strRuptTbu.szLibelleDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleProduit, strTbaTbqArg.strRuptTbu.szLibelleProduit);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdLibelleCollabo, strTbaTbqArg.strRuptTbu.szLibelleCollabo);
            // Overall start and end of the selection, as held in the struct after the date search
            // in the driver method.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdDateDebFrm, strTbaTbqArg.vDateDebFrm);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdDateFinFrm, strTbaTbqArg.vDateFinFrm);
            RensTempSvTempsEntGrpNameAnnee(ref strTbaTbqArg.strRcdDestTbd.rcdDest, ref strTbaTbqArg.strNameAnnee);
            // The five grand totals come from the header counters, which cover every row of the
            // group whatever its period. The per-year slots follow.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdTotalGenMontantFactureTotal, strTbaTbqArg.strRuptTbu.vlfSomMtFacture);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdTotalGenPrixRevientTotal, strTbaTbqArg.strRuptTbu.vlfSomPrixRevient);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdTotalGenPrixVenteTotal, strTbaTbqArg.strRuptTbu.vlfSomPxVente);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdTotalGenDureeMinutesTotal, strTbaTbqArg.strRuptTbu.vlfSomPxMinutes);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdTotalGenHeureDecimaleTotal, strTbaTbqArg.strRuptTbu.vlfSomPxHeures);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn01MontantFactureTotal, strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn01);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn01PrixRevientTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn01);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn01PrixVenteTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn01);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn01DureeMinutesTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn01);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn01HeureDecimaleTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn01);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn02MontantFactureTotal, strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn02);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn02PrixRevientTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn02);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn02PrixVenteTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn02);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn02DureeMinutesTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn02);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn02HeureDecimaleTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn02);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn03MontantFactureTotal, strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn03);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn03PrixRevientTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn03);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn03PrixVenteTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn03);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn03DureeMinutesTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn03);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn03HeureDecimaleTotal, strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn03);
            // Each minute total is null-guarded, converted to an integer by lNombreDoubleToInt and
            // rendered by szCalcTotMinuteInStringHeureMin as an hours-and-minutes string. For
            // example, 165.0 minutes is passed on as the integer 165.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn01HourMinChaineTotal, ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn01)), false, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn02HourMinChaineTotal, ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn02)), false, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdAn03HourMinChaineTotal, ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn03)), false, null));
            // The grand-total string is built the same way from the header minute counter, so it
            // covers minutes from every period in the group, including periods outside 1 to 3.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbd.rcdDest, ConstantsModuleDao.cszNomChampTempBudgAct19tbdTotalGenHourMinChaineTotal, ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.vlfSomPxMinutes)), false, null));
            // Commits the row opened by AddNewRecordSetRcdDest. Nothing written above is stored
            // until this call.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbd, strTbaTbqArg.strArg);
        }
        /// <summary>
        /// Adds the row the cursor is on to the group being built. The header counters are summed
        /// by EtatPriberelTrim01, and the five totals go into the slot of the row's own period. A null
        /// on either side counts as zero. For example, 120 minutes already in An02 plus a period 2
        /// row with 45 minutes gives 165. Rows whose period is outside 1 to 3 add to the header
        /// totals but to no yearly slot.
        /// </summary>
        private void CumulNbrHeuresFromTbqRegroupeAn(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Header totals are summed first, from the same cursor row as the yearly slot below.
            ClassesDAO.EtatPriberelTrim01.CumulNbrHeuresFromTbqRegroupeEnteteStruRuptTbu01(ref strTbaTbqArg);
            // The period is re-read for every row, so a group may collect amounts in several
            // slots. For example, two rows of periods 1 and 3 fill An01 and An03 of one output
            // row.
            switch (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaNoPeriode))) {
                case 1:
                    // The stored slot value is also passed through lfNullZero, so a slot that was
                    // never set adds as zero instead of poisoning the sum.
                    strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaMontantFacture));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixRevientTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixVenteTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDureeMinutesTotal));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaHeureDecimaleTotal));
                    break;
                case 2:
                    strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaMontantFacture));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixRevientTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixVenteTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDureeMinutesTotal));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaHeureDecimaleTotal));
                    break;
                case 3:
                    strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaMontantFacture));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixRevientTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaPrixVenteTotalProBua));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaDureeMinutesTotal));
                    strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, ConstantsModuleDao.cszNomChampTempBudgAct01tbaHeureDecimaleTotal));
                    break;
            }
        }
        /// <summary>
        /// Control-break fill. Rows are read in grouping order, and consecutive rows with the same
        /// keys are merged into one output row. Trace for rows A, A, B: A1 starts the group, A2 is
        /// added, B causes a break that writes the A group and starts B, and the EOF after B writes
        /// the B group. The outer check then sees EOF and stops.
        /// </summary>
        private void RemplirTempBudgAct06WithTempBudgAct01(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            bool Cancel;
            string requete = "Select * From TempBudgAct01 ";
            requete += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            // The grouping only works if rows of one group are adjacent. The ORDER BY from
            // szRenvClauseOrderByWithStruOrderByTbaTbq provides that, and a different order would
            // split one group into several output rows.
            requete += " Order By " + ClassesDAO.EtatPriberelMois01.szRenvClauseOrderByWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);
            // Opens into the struct's shared cursor, which InitCpteurs and Cumul read from. It
            // must stay open until the loop ends.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, requete, strTbaTbqArg.strArg);
            if (((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0)
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                Cancel = false;
                // Marks the first pass, so that only the very first row starts a group here. Every
                // later group is started at a break.
                bool boolean = true;
                // Clears the group keys and counters once before the first group, so nothing from
                // an earlier use of the struct leaks into it.
                ClassesDAO.EtatPriberelTrim01.RazElementsGroupByStruRuptTbu01(ref strTbaTbqArg);
                while (!(Cancel))
                {
                    if (!(((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF))
                    {
                        if (boolean) {
                            boolean = false;
                            InitCpteursFromTbqRegroupePeriodeAn(ref strTbaTbqArg);
                        }
                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();
                        if (!(((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF))
                        {
                            // True means the new row belongs to a different group.
                            if (ClassesDAO.EtatPriberelTrim01.bTestAjoutHeureDebFinFromStruRuptTbu01Regroupe(ref strTbaTbqArg))
                            {
                                // Order matters here. The finished group is written from the
                                // counters first, and only then are the counters overwritten from
                                // the new row. Swapping these two calls would lose the finished
                                // group's totals.
                                AddEnregRegroupeInTempBudgAct06(ref strTbaTbqArg);
                                InitCpteursFromTbqRegroupePeriodeAn(ref strTbaTbqArg);
                            }
                            else {
                                CumulNbrHeuresFromTbqRegroupeAn(ref strTbaTbqArg);
                            }
                        }
                        else {
                            // Reaching EOF right after a move means the current group is the last
                            // one, so it is written here. The next turn of the loop then stops on
                            // EOF.
                            AddEnregRegroupeInTempBudgAct06(ref strTbaTbqArg);
                        }
                    }
                    else {
                        Cancel = true;
                    }
                }
            }
            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }
        /// <summary>
        /// Writes one output row per source row with no merging, in tbaNoEnreg order. All five
        /// totals of each row go into slot An01 whatever its period. This method does not write
        /// An02 or An03.
        /// </summary>
        private void RemplirTempBudgAct06WithTempBudgAct01WithoutRupture(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, bool bGrandLivreBudgetaireArg)
        {
            bool Cancel;

            ClassesDAO.EtatPriberelMois01.szRenvClauseOrderByWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);
            string requete = "Select * From TempBudgAct01 ";
            requete += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            // When the flag is set, only rows whose tbaOrigData equals BUA are read.
            // szRenvChaineSQL turns that text into the SQL literal that is appended.
            if (bGrandLivreBudgetaireArg)
            {
                requete += " AND tbaOrigData = " + ClassesDAO.Library.szRenvChaineSQL("BUA", false);
            }
            // Rows keep their source numbering order rather than the grouping order, because
            // nothing is merged here.
            requete += " Order By tbaNoEnreg";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, requete, strTbaTbqArg.strArg);
            if (((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0)
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                Cancel = false;
                while (!(Cancel))
                {
                    if (!(((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF))
                    {
                        // Loads the header counters from the current row. These values become both
                        // the grand totals and the An01 slot of the same output row.
                        ClassesDAO.EtatPriberelTrim01.InitCpteursFromStruRuptTbu01RegroupeEntete(ref strTbaTbqArg);
                        strTbaTbqArg.strRuptTbu.strAnneeSomMtFacture.vlfAn01 = strTbaTbqArg.strRuptTbu.vlfSomMtFacture;
                        strTbaTbqArg.strRuptTbu.strAnneeSomPxRevient.vlfAn01 = strTbaTbqArg.strRuptTbu.vlfSomPrixRevient;
                        strTbaTbqArg.strRuptTbu.strAnneeSomPxVente.vlfAn01 = strTbaTbqArg.strRuptTbu.vlfSomPxVente;
                        strTbaTbqArg.strRuptTbu.strAnneeSomPxMinutes.vlfAn01 = strTbaTbqArg.strRuptTbu.vlfSomPxMinutes;
                        strTbaTbqArg.strRuptTbu.strAnneeSomPxHeures.vlfAn01 = strTbaTbqArg.strRuptTbu.vlfSomPxHeures;
                        // Written before moving on, since each row is its own group.
                        AddEnregRegroupeInTempBudgAct06(ref strTbaTbqArg);
                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();
                    }
                    else {
                        Cancel = true;
                    }
                }
            }
            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }
        /// <summary>
        /// Runs the whole report on a prepared struct. The order of steps is: open the connection,
        /// read the period labels and the overall dates, clear the temporary tables, fill through
        /// the destination recordset, close it, build the export and close the connection. The
        /// connection opened here is the one every step in between uses.
        /// </summary>
        public void LancerRemplirTempBudgAct06WithTempBudgAct01WithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, bool bGrandLivreBudgetaireArg)
        {
            // Prefix of the destination columns, stored in the order-by structure that the sort
            // and label helpers use.
            strTbaTbqArg.strOrderByTbaTbq.szRadicalTempBudgAct = "tbd";
            // The application code is read once and reused for the WHERE clauses, the table
            // cleanup and every written row.
            strTbaTbqArg.vszCodeApplicationTbaTbqFrm = strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
            strTbaTbqArg.bCongesPayesRttSeuls = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;
            // Opens the connection before any read. It is closed at the end of this method through
            // strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // Must run before the fill, because every written row copies the period labels and
            // dates it sets.
            RensStruAnneeTbaTbu(ref strTbaTbqArg);
            // Called before any row is written. Each row later copies vDateDebFrm and vDateFinFrm
            // from the struct.
            ClassesDAO.EtatPriberelTrim01.RechDateDebFinTbaTbu(ref strTbaTbqArg);
            // The temporary tables are emptied for this application code before filling, so a
            // rerun does not mix its rows with those of a previous run.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct06(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct14(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct18(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct19(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            //*****************************
            //*** Remplir temp budg act 06 *
            //*****************************
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbd, strTbaTbqArg.strArg);
            // The grand-livre flag chooses between the grouped fill and the row-per-row fill
            // restricted to BUA rows.
            if (!bGrandLivreBudgetaireArg) {
                RemplirTempBudgAct06WithTempBudgAct01(ref strTbaTbqArg);
            }
            else {
                RemplirTempBudgAct06WithTempBudgAct01WithoutRupture(ref strTbaTbqArg, bGrandLivreBudgetaireArg);
            }
            // Closing the destination recordset ends the fill before EtatPriberelAn02 builds the
            // export from it.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbd, strTbaTbqArg.strArg);
            //*****************************************
            //* Renseigner Temp Budg Act 19 pour export
            //*****************************************
            ClassesDAO.EtatPriberelAn02.LancerRenseignerTempBudgAct19WithTempBudgAct06(ref strTbaTbqArg);
            // The connection is closed last, after the export step has finished using it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Public entry. It builds a fresh struct for each call, so no group counters or row
        /// numbers carry over from an earlier run, and then runs the full report.
        /// </summary>
        public void LancerRemplirTempBudgAct06WithTempBudgAct01(ref ConstantsTypes.StruArg strArgArg, bool bGrandLivreBudgetaireArg)
        {
            ConstantsTypes.StruTbaTbq strTbaTbqArg = new ConstantsTypes.StruTbaTbq(ArgumentsDAO, ClassesDAO);
            // Initialised with the same "tbd" prefix that the driver method sets again on the
            // order-by structure.
            strTbaTbqArg.Initialize("tbd");
            // Copies the caller's main filter into the struct. The caller's arguments are passed
            // by ref, as RensStruFiltrePrcp01 requires.
            strTbaTbqArg.RensStruFiltrePrcp01(ref strArgArg);
            strTbaTbqArg.SetCodeAppliEleFactAndStruArg();
            // The grouping order chosen by the filter is stored in strOrderByTbaTbq. That is the
            // same structure whose order clause sorts the grouped read.
            strTbaTbqArg.strOrderByTbaTbq.vszRegrptSqlFrm = ClassesDAO.EtatPriberel02.szRenvOrderRupture(ref strTbaTbqArg.strFiltrePrcp01);
            LancerRemplirTempBudgAct06WithTempBudgAct01WithStruTbaTbq(ref strTbaTbqArg, bGrandLivreBudgetaireArg);
        }
    }
}
