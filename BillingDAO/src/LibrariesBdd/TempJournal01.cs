/*
 * Fills the temporary journal table (prefix tjo) from the Erreur table and shows it as a report.
 * LancerTransfertErreurVersTempJournal runs SupprTempJournal, then copies each Erreur row for the
 * current user and application code into tjo through AjouteEnregTempJournalWithStruRcdDest, which
 * numbers and writes one record on an already open destination. AjouteEnregTempJournal wraps a
 * single such write with its own open and close. TransfertErrVersTjoAndAfficheReport chains the
 * transfer, the check for journal rows and the report dialog, and decides which step opens and
 * closes the SQL Server base.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace BillingDAO.LibrariesBdd
{
    public class TempJournal01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }

        public TempJournal01(ArgumentsDAO myArgumentsDAO,
                             ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// Writes one journal line through a destination that is opened and closed just for this
        /// call. lNoEnregArg is raised by one inside and returned through ref.
        /// </summary>
        public void AjouteEnregTempJournal(ref BillingDAO.ConstantsTypes.StruArg strArgArg,
                                           ref string szTexteArg,
                                           ref int lNoEnregArg)
        {
            StruRcdDest strRcdDestTjoTmp = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTjoTmp.Initialize("tjo");

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRcdDestTjoTmp, strArgArg);

            AjouteEnregTempJournalWithStruRcdDest(ref strArgArg, ref strRcdDestTjoTmp, ref szTexteArg, ref lNoEnregArg);

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRcdDestTjoTmp, strArgArg);
        }

        /// <summary>
        /// Expects strRcdDestTjoArg to be already opened by CloseOpenRecordSetRcdDest. It adds and
        /// updates one record but leaves the recordset open for the next call.
        /// </summary>
        public void AjouteEnregTempJournalWithStruRcdDest(ref BillingDAO.ConstantsTypes.StruArg strArgArg,
                                                          ref StruRcdDest strRcdDestTjoArg,
                                                          ref string szTexteArg,
                                                          ref int lNoEnregArg)
        {
            // The counter is raised before the write: a caller passing 0 gets a record numbered 1,
            // and 1 back in lNoEnregArg.
            lNoEnregArg = lNoEnregArg + 1;

            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRcdDestTjoArg, strArgArg);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDestTjoArg.rcdDest, "tjoNoPoste", strArgArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDestTjoArg.rcdDest, "tjoCodeApplication", strArgArg.strArgConst.vszCodeApplicationTjoFrm);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDestTjoArg.rcdDest, "tjoNoEnreg", lNoEnregArg);
            // Strings.Mid keeps at most the first 3870 characters, so a 5000-character message
            // loses its last 1130. A shorter text is written whole.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDestTjoArg.rcdDest, "tjoTexte", Strings.Mid(szTexteArg, 1, 3870));

            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRcdDestTjoArg, strArgArg);
        }

        public void TransfertErrVersTjoAndAfficheReport(BillingDAO.ConstantsTypes.StruArg strArgArg,
                                                        string szCodeAppliArg,
                                                        bool bOpenDatabaseArg,
                                                        bool bCloseDatabaseArg)
        {
            bool bOpenDatabaseTmp;

            // When asked to open, the base is opened here once and the transfer is told not to
            // open it again. Otherwise bOpenDatabaseArg is false, so the else branch passes false
            // too.
            if (bOpenDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, (int)BillingDAO.ConstantsTypes.EnumAffMessage.DisplayException, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                               
                bOpenDatabaseTmp = false;
            }
            else
            {
                bOpenDatabaseTmp = bOpenDatabaseArg;
            }

            // The transfer is never asked to close, because bRechEnregTempJournal still has to
            // read the journal before the base may be closed below.
            LancerTransfertErreurVersTempJournal(ref strArgArg, szCodeAppliArg, bOpenDatabaseTmp, false);

            ArgumentsDAO.CacherFenFrmMain01();

            bool biExisteEnreg;

            biExisteEnreg = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempJournal(strArgArg);

            if (bCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }

            // The modal report dialog appears only when the journal holds at least one record.
            if (biExisteEnreg)
            {
                FrmRptTempJournal01 frmRptTempJournal01Tmp = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                frmRptTempJournal01Tmp.ShowDialog();
            }
        }

        public void LancerTransfertErreurVersTempJournal(ref BillingDAO.ConstantsTypes.StruArg strArgArg,
                                                         string vszCodeAppliArg,
                                                         bool bOpenDatabaseArg,
                                                         bool bCloseDatabaseArg)
        {
            int lNoEnregTmp;
            string szSqlTmp;
            bool bCheckEofTmp;
            ADODB.Recordset rcdErreursTmp = new ADODB.RecordsetClass();
            int iLongeurTmp;
            int iiTmp;
            int lTotEnregPrcpAffMsgTmp;
            string vhszPrcpMessageTmp;
            string szCurCarTmp;
            StruRcdDest strRcdDestVersTjoTmp = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            if (bOpenDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, (int)BillingDAO.ConstantsTypes.EnumAffMessage.DisplayException, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            }

            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strArgArg);

            strRcdDestVersTjoTmp.Initialize("tjo");

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRcdDestVersTjoTmp, strArgArg);

            szSqlTmp = "Select * From Erreur ";
            // Selects only the error rows for the current user id and the given application code.
            // Both values pass through szRenvChaineSQL before they are joined into the SQL text.
            szSqlTmp = szSqlTmp + "Where errNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szSqlTmp = szSqlTmp + " And errCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdErreursTmp, szSqlTmp, strArgArg);

            // Rows are copied only for a positive RecordCount. ADO reports -1 when the cursor
            // cannot count, and then nothing is copied.
            if (rcdErreursTmp.RecordCount > 0)
            {
                rcdErreursTmp.MoveFirst();

                bCheckEofTmp = false;
                lNoEnregTmp = 0;
                // Starting at -1000 makes the first row always refresh the counter display, since
                // any count exceeds -970.
                lTotEnregPrcpAffMsgTmp = -1000;
                while (!bCheckEofTmp)
                {
                    if (!rcdErreursTmp.EOF)
                    {
                        vhszPrcpMessageTmp = "";
                        // The length is taken once from errLibelle passed through
                        // vszNullValueDbADODB and szNullVide. The loop below then reads the field
                        // again for each character.
                        iLongeurTmp = Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdErreursTmp, "errLibelle")));

                        for (iiTmp = 1; iiTmp <= iLongeurTmp; iiTmp++)
                        {
                            szCurCarTmp = Strings.Mid(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdErreursTmp, "errLibelle"), iiTmp, 1);
                            // Each line feed (code 10) becomes a carriage return plus line feed,
                            // so a\nb is stored as a\r\nb. A pair that is already CR LF becomes CR
                            // CR LF.
                            if (Strings.Asc(szCurCarTmp) == 10)
                            {
                                vhszPrcpMessageTmp = vhszPrcpMessageTmp + "\r\n";
                            }
                            else
                            {
                                vhszPrcpMessageTmp = vhszPrcpMessageTmp + szCurCarTmp;
                            }
                        }

                        lNoEnregTmp++;

                        // lNoEnregTmp is passed by ref, so the value raised inside the write
                        // carries over to the next row.
                        this.AjouteEnregTempJournalWithStruRcdDest(ref strArgArg, ref strRcdDestVersTjoTmp, ref vhszPrcpMessageTmp, ref lNoEnregTmp);

                        // The counter display is refreshed only when the count has grown by more
                        // than 30 since its last refresh.
                        if (lNoEnregTmp > (lTotEnregPrcpAffMsgTmp + 30))
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transférer le journal de traitement " + Convert.ToString(lNoEnregTmp));
                            lTotEnregPrcpAffMsgTmp = lNoEnregTmp;
                        }

                        rcdErreursTmp.MoveNext();
                    }
                    else
                    {
                        bCheckEofTmp = true;
                    }
                }
            }

            rcdErreursTmp.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRcdDestVersTjoTmp, strArgArg);

            if (bCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
        }
    }
}
