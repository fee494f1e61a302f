using System;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using static BillingDAO.ConstantsTypes.EnumBaseOpened;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Fills a temporary report table with one row per unlocked product of type TP, numbering the
    /// rows and showing progress on the main form.
    /// </summary>
    public class Tgi36
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public Tgi36(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Opens the database, clears earlier temporary rows, copies each matching product into
        /// strRcdDestTru, then closes the source set, the destination and the connection, even when
        /// no product matched.
        /// </summary>
        void RemplirEtatActivitesSaisieTemps(ref StruEleFact strEleFactArg)
        {
            int iCompteur;
            bool bQuitterLoop;
            string szTruTpr;
            string szTruLibellePro;
            string szSelect;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEleFactArg.strArg, 3, BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The count restarts at zero, so the first row written gets truNoEnreg 1 and later
            // rows follow on without gaps.
            strEleFactArg.lNoEnregTru = 0;

            // Runs before any row is added, so each row written afterwards comes from this run
            // only.
            ClassesDAO.SupprTablesTemp01.SupprTempRptProdUser(strEleFactArg.strArg, strEleFactArg.szCodeAppliEleFact, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);

            // Only products whose type is TP and whose prdVerrou, read as 0 when null, equals the
            // integer given for false are selected.
            szSelect = "Select * From viewProduits02 Where prdTypeProduit = ";
            szSelect += ClassesDAO.Library.szRenvChaineSQL("TP", false);
            szSelect = szSelect + Strings.Space(1) + "And" + Strings.Space(1);
            szSelect += "IsNull(prdVerrou, 0) = ";
            szSelect += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEleFactArg.JeuCmaOrig, szSelect, strEleFactArg.strArg);

            // The counter starts far below any record number, so the first record already
            // refreshes the progress message.
            iCompteur = -100000;
            // With an empty result, MoveFirst is skipped and nothing is written, but the closing
            // steps below still run.
            if (strEleFactArg.JeuCmaOrig.RecordCount > 0)
            {
                strEleFactArg.JeuCmaOrig.MoveFirst();
                bQuitterLoop = false;
                // The loop ends only when EOF is reached; the MoveNext at the end of each pass is
                // what moves it there.
                while (!bQuitterLoop)
                {
                    if (!strEleFactArg.JeuCmaOrig.EOF)
                    {
                        strEleFactArg.lNoEnregTru = strEleFactArg.lNoEnregTru + 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoPoste", strEleFactArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeApplication", strEleFactArg.szCodeAppliEleFact);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnreg", strEleFactArg.lNoEnregTru);
                        // The product code is copied from the source column as it stands, while
                        // type and label go through szNullVide before being written.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeProduit", strEleFactArg.JeuCmaOrig, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truLibelleFamille", strEleFactArg.JeuCmaOrig, "famCodeFamille");
                        szTruTpr = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "prdTypeProduit"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCatProduction", szTruTpr);
                        szTruLibellePro = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "prdLibelleProduit"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truLibelleProduit", szTruLibellePro);
                        // Each row is saved before the next AddNew, so the rows are written one at
                        // a time.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
                        // The message refreshes only when the number passes the last shown one by
                        // more than 5, so at records 1, 7, 13 and so on.
                        if (strEleFactArg.lNoEnregTru > iCompteur + 5)
                        {
                            iCompteur = strEleFactArg.lNoEnregTru;
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + Convert.ToString(strEleFactArg.lNoEnregTru));
                        }
                        strEleFactArg.JeuCmaOrig.MoveNext();
                    }
                    else
                    {
                        bQuitterLoop = true;
                    }
                }
            }
            // The source set is closed here in every case, so the next call can reopen JeuCmaOrig
            // with a new query.
            strEleFactArg.JeuCmaOrig.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEleFactArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds a fresh StruEleFact for each run, so no state from an earlier call reaches the
        /// fill.
        /// </summary>
        public void LancerRemplirEtatActivitesSaisieTempsWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruEleFact strEleFactMain = new StruEleFact(ArgumentsDAO, ClassesDAO);

            // Initialize comes first so that the application code, the arguments and the currency
            // settings set next are not reset afterwards.
            strEleFactMain.Initialize();
            strEleFactMain.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);
            strEleFactMain.SetCodePaysAndDecimalesForMonnaie();

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            // The status line is prepared before this first message, and the fill then replaces
            // the message with its transfer count.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            strEleFactMain.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            RemplirEtatActivitesSaisieTemps(ref strEleFactMain);
        }
    }
}
