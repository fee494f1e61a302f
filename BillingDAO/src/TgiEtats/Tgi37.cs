/*
 * Builds the per-dossier ledger rows of the TempGrdLivColSyn work table for the current user and
 * filter, then adds running invoiced-minus-produced gaps and display labels to them. The two
 * public Lancer entry points each build a StruTraitTgl state and hand it to
 * RemplirTempGrandLivCollParDossier. That method clears the table, fills it in a production pass
 * and then an invoicing pass, and calls RenseignerTsnCumulFactProd and then
 * RensLibelleTempGrdLivColSyn. The cumul step walks the rows in order and keeps the break keys and
 * running totals in strTraitTglArg.strRuptTgl, which every helper reads and changes through ref.
 * It writes subtotals each time the dossier, millesime or year-month changes between two
 * consecutive rows.
 */
using System;
using ADODB;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.TgiEtats
{
    public class Tgi37
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Supplies every library, SQL builder and sibling Tgi class this type calls, so all
        /// database work here goes through it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public Tgi37(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO: myArgumentsDAO, myClassesDAO: myClassesDAO);


        }


        /// <summary>
        /// Starts a new dossier group from the row the recordset is on: loads the break keys, sets
        /// the running gap to this row's gap alone, and stores that gap on the row itself.
        /// </summary>
        private void InitCpteursFromTsn02(ref StruTraitTgl strTraitTglArg)
        {
            try
            {
                strTraitTglArg.strRuptTgl.vszCodeDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnCodeDossier");
                strTraitTglArg.strRuptTgl.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnCodeMillesime");
                strTraitTglArg.strRuptTgl.vszAnneeMois = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnAnneeMois");
                strTraitTglArg.strRuptTgl.vDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnDateProdFact");

                strTraitTglArg.strRuptTgl.vszCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnCategorie");
                strTraitTglArg.strRuptTgl.vszCodeProduitForTgl = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnCodeProduit");
                strTraitTglArg.strRuptTgl.vlNoEnregPrdForTgl = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnNoEnregPrd");


                // The row's gap is invoiced minus produced, for example tsnMontantFacture 120 and
                // tsnMontantProduction 100 give 20.
                double lfDiff = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnMontantFacture")) - this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnMontantProduction"));
                // Assigned rather than added, so a new dossier does not carry over the previous
                // dossier's running gap.
                strTraitTglArg.strRuptTgl.vlfEcart = lfDiff;
                // The general total is added to and never reset here, so it keeps growing across
                // every dossier of the run; lfNullZero lets the null set in
                // RenseignerTsnCumulFactProd act as the starting point.
                strTraitTglArg.strRuptTgl.vlfEcartGeneralTgl = ClassesDAO.CopyLibrary.lfNullZero(strTraitTglArg.strRuptTgl.vlfEcartGeneralTgl) + lfDiff;


                // This row gets its value through the open recordset and Update(), while later
                // rows are written by CumulFromTsn02 with an UPDATE statement keyed on tsnNoEnreg,
                // so rcdTsnADO must be opened updatable.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.rcdTsnADO, "tsnCumulFactProd", strTraitTglArg.strRuptTgl.vlfEcart);

                strTraitTglArg.rcdTsnADO.Update();
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "InitCpteursFromTsn02", String.Empty, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Compares the current row's keys with the stored ones from the previous row and writes
        /// the millesime and year-month subtotals that this change closes. Returns true only when
        /// the dossier itself changed, which tells the caller to write the dossier subtotal and
        /// restart the counters. Returns false on any exception.
        /// </summary>
        private bool bTestAjoutFromTsn02(ref StruTraitTgl strTraitTglArg)
        {
            bool bReturn = false;
            try
            {
                bReturn = false;

                bool bMillesime = false;
                bool bAnneeMois = false;
                // A dossier change also counts as a millesime and year-month change, so all three
                // subtotals are written for the dossier that just ended.
                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnCodeDossier")))
                {
                    bReturn = true;
                    bMillesime = true;
                    bAnneeMois = true;

                }
                // A millesime change inside the same dossier forces a year-month write as well,
                // because the year-month subtotal is keyed on dossier, millesime and month.
                if (!bMillesime)
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnCodeMillesime")))
                    {
                        bMillesime = true;
                        bAnneeMois = true;
                    }
                }


                // Checked only when no higher key has changed. Example: previous D1/M1/202301 and
                // current D1/M1/202302 sets only bAnneeMois, writes the 202301 subtotal and
                // returns false.
                if (!bAnneeMois)
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strTraitTglArg.strRuptTgl.vszAnneeMois) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnAnneeMois")))
                    {
                        bAnneeMois = true;
                    }
                }

                // The writes run before the stored keys are refreshed, so the UPDATE statements
                // still target the group that has just ended.
                if (bMillesime)
                {
                    ModifEnregDansTsn02Millesime(ref strTraitTglArg);
                }
                if (bAnneeMois)
                {
                    ModifEnregDansTsn02AnneeMois(ref strTraitTglArg);
                    // The year-month key is refreshed before the millesime key because
                    // ModifEnregDansTsn02AnneeMois, called just above, must still see the old
                    // millesime.
                    strTraitTglArg.strRuptTgl.vszAnneeMois = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnAnneeMois");
                }
                if (bMillesime)
                {
                    // The millesime key is refreshed last. On a dossier change the caller then
                    // clears and reloads every key anyway.
                    strTraitTglArg.strRuptTgl.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnCodeMillesime");
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "bTestAjoutFromTsn02", String.Empty, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bReturn;
        }

        /// <summary>
        /// Adds the current row's gap to the dossier's running gap and to the general total, then
        /// writes the running gap into this row's tsnCumulFactProd. Example: running 20, row 50
        /// invoiced and 80 produced gives -30, so the row gets -10.
        /// </summary>
        private void CumulFromTsn02(ref StruTraitTgl strTraitTglArg)
        {
            double lfDiff;
            string szSql = String.Empty;
            try
            {
                lfDiff = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnMontantFacture")) - this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnMontantProduction"));

                strTraitTglArg.strRuptTgl.vlfEcart = ClassesDAO.CopyLibrary.lfNullZero(strTraitTglArg.strRuptTgl.vlfEcart) + lfDiff;
                strTraitTglArg.strRuptTgl.vlfEcartGeneralTgl = ClassesDAO.CopyLibrary.lfNullZero(strTraitTglArg.strRuptTgl.vlfEcartGeneralTgl) + lfDiff;


                // Only the one row is updated: the temp-table filter plus its tsnNoEnreg taken
                // from the recordset. The amount is formatted with the currency decimal count.
                szSql = "Update TempGrdLivColSyn Set tsnCumulFactProd = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLDouble(strTraitTglArg.strRuptTgl.vlfEcart, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szSql += " " + "And" + " ";
                szSql += "TempGrdLivColSyn.tsnNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTglArg.rcdTsnADO, "tsnNoEnreg"), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "CumulFromTsn02", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Clears the break keys and the running amounts before a new dossier group.
        /// vlfEcartGeneralTgl is deliberately left alone so the run-wide total survives the reset.
        /// </summary>
        public void RazElementsRuptTsn01(ref StruTraitTgl strTraitTglArg)
        {
            strTraitTglArg.strRuptTgl.vszCodeDossier = null;
            strTraitTglArg.strRuptTgl.vszCodeCollabo = null;
            strTraitTglArg.strRuptTgl.vszCodeMillesime = null;
            strTraitTglArg.strRuptTgl.vszAnneeMois = null;

            strTraitTglArg.strRuptTgl.vszCategorie = null;
            strTraitTglArg.strRuptTgl.vszCodeProduitForTgl = null;
            strTraitTglArg.strRuptTgl.vlNoEnregPrdForTgl = null;

            strTraitTglArg.strRuptTgl.vDate = null;

            strTraitTglArg.strRuptTgl.vlfNombreHeures = null;
            strTraitTglArg.strRuptTgl.vlfMontantFacture = null;
            strTraitTglArg.strRuptTgl.vlfMontantProduction = null;
            strTraitTglArg.strRuptTgl.vlfEcart = null;

        }

        /// <summary>
        /// Writes the running gap reached at the end of a dossier to tsnCumulFactProdUnDossier on
        /// every row of that dossier within the temp-table filter.
        /// </summary>
        private void ModifEnregDansTsn02Dossier(ref StruTraitTgl strTraitTglArg)
        {
            string szSql = String.Empty;
            try
            {
                szSql = "Update TempGrdLivColSyn Set tsnCumulFactProdUnDossier = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLDouble(strTraitTglArg.strRuptTgl.vlfEcart, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szSql += " " + "And" + " ";
                szSql += "tsnCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszCodeDossier, false);


                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "ModifEnregDansTsn02Dossier", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes the current running gap to tsnCumulFactProdMillesime on the rows of the stored
        /// dossier and millesime. The gap is not reset at a millesime break, so the value is the
        /// dossier's running total up to the end of that millesime.
        /// </summary>
        private void ModifEnregDansTsn02Millesime(ref StruTraitTgl strTraitTglArg)
        {
            string szSql = String.Empty;
            try
            {
                szSql = "Update TempGrdLivColSyn Set tsnCumulFactProdMillesime = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLDouble(strTraitTglArg.strRuptTgl.vlfEcart, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szSql += " " + "And" + " ";
                szSql += "tsnCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszCodeDossier, false);
                szSql += " " + "And" + " ";
                szSql += "tsnCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszCodeMillesime, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "ModifEnregDansTsn02Millesime", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Same as the millesime write, narrowed to the stored dossier, millesime and year-month
        /// and written to tsnCumulFactProdAnneeMois.
        /// </summary>
        private void ModifEnregDansTsn02AnneeMois(ref StruTraitTgl strTraitTglArg)
        {
            string szSql = String.Empty;
            try
            {
                szSql = "Update TempGrdLivColSyn Set tsnCumulFactProdAnneeMois = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLDouble(strTraitTglArg.strRuptTgl.vlfEcart, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szSql += " " + "And" + " ";
                szSql += "tsnCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszCodeDossier, false);
                szSql += " " + "And" + " ";
                szSql += "tsnCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszCodeMillesime, false);
                szSql += " " + "And" + " ";
                szSql += "tsnAnneeMois = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strRuptTgl.vszAnneeMois, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "ModifEnregDansTsn02AnneeMois", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Opens the detail rows selected by strTpiRupt.szQrySelect and walks them one by one,
        /// comparing each row with the previous one. It cumulates gaps, writes subtotals at each
        /// break and shows a progress counter. The recordset is closed at the end, or left to the
        /// catch if something throws.
        /// </summary>
        private void RenseignerTsnCumulFactProdOneDos(ref StruTraitTgl strTraitTglArg)
        {
            try
            {
                string szMessageComment = "Rechercher les données " + strTraitTglArg.strTpiRupt.szCodeAffRuptTpi + " ";
                bool bFin;

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTglArg.rcdTsnADO, strTraitTglArg.strTpiRupt.szQrySelect, strTraitTglArg.strArg);

                // With no rows the loop is skipped and the counter stays unchanged, so the
                // caller's final writes only run if some call processed at least one row.
                if (strTraitTglArg.rcdTsnADO.RecordCount > 0)
                {
                    strTraitTglArg.rcdTsnADO.MoveFirst();

                    bFin = false;
                    while (!bFin)
                    {
                        if (!strTraitTglArg.rcdTsnADO.EOF)
                        {
                            // Only when strTpiRupt.bDebBcle is set does the current row start the
                            // group; the flag is cleared so later rows go through the break test
                            // instead.
                            if (strTraitTglArg.strTpiRupt.bDebBcle)
                            {
                                strTraitTglArg.strTpiRupt.bDebBcle = false;
                                InitCpteursFromTsn02(ref strTraitTglArg);
                            }

                            // The cursor moves before the test, so bTestAjoutFromTsn02 compares
                            // the newly reached row with the keys stored from the row before it.
                            strTraitTglArg.rcdTsnADO.MoveNext();

                            // On the last row MoveNext reaches EOF, so that row gets no test. The
                            // loop then ends at the next pass, and the caller writes the final
                            // subtotals.
                            if (!strTraitTglArg.rcdTsnADO.EOF)
                            {
                                if (bTestAjoutFromTsn02(ref strTraitTglArg))
                                {
                                    // Order matters: the dossier subtotal uses the old keys and
                                    // gap, RazElementsRuptTsn01 clears them, and
                                    // InitCpteursFromTsn02 loads the new dossier from the current
                                    // row.
                                    ModifEnregDansTsn02Dossier(ref strTraitTglArg);
                                    RazElementsRuptTsn01(ref strTraitTglArg);
                                    InitCpteursFromTsn02(ref strTraitTglArg);
                                }
                                else
                                {
                                    CumulFromTsn02(ref strTraitTglArg);

                                }
                            }


                            // Progress is shown when the count passes the last shown value by more
                            // than 105. With the start value of -100000, the first row is shown at
                            // once (1 > -99895), and after that at 107, 213 and so on.
                            strTraitTglArg.lCpteurCumulFactProd = strTraitTglArg.lCpteurCumulFactProd + 1;
                            if (strTraitTglArg.lCpteurCumulFactProd > strTraitTglArg.lCpteurBisCumulFactProd + 105)
                            {
                                ArgumentsDAO.AffCompteurInFrmMain01(szMessageComment + System.Convert.ToString(strTraitTglArg.lCpteurCumulFactProd));
                                strTraitTglArg.lCpteurBisCumulFactProd = strTraitTglArg.lCpteurCumulFactProd;
                            }

                        }
                        else
                        {
                            bFin = true;
                        }
                    } //while not bFin

                }


                // Closing here lets the next call of this method reopen rcdTsnADO on another
                // query.
                strTraitTglArg.rcdTsnADO.Close();

            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "RenseignerTsnCumulFactProdOneDos", String.Empty, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Fills the customer account and the label columns of TempGrdLivColSyn with a series of
        /// UPDATE statements. Each statement either joins a reference table or, as a second step,
        /// copies the code into a label that is still null. lCpteur only numbers the steps for the
        /// progress line, 1 to 6.
        /// </summary>
        public void RensLibelleTempGrdLivColSyn(ref StruTraitTgl strTraitTglArg)
        {
            string szWhere = String.Empty;
            string szSql = String.Empty;
            int lCpteur;
            StruCompteClient strCompteClientCcc = new StruCompteClient();
            try
            {
                strCompteClientCcc.Initialize();

                lCpteur = 0;

                // Every statement below appends its own conditions directly after this filter,
                // which is why it ends with " And ".
                szWhere = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTraitTglArg.strArg, "TempGrdLivColSyn");
                szWhere = szWhere + " " + "And" + " ";

                //Compte client
                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lCpteur));
                // These names tell RenseignerCompteClient which table and columns to read and
                // fill; the application code column and value are left empty.
                strCompteClientCcc.szTableNameCcc = "TempGrdLivColSyn";
                strCompteClientCcc.szFieldNoPosteCcc = "tsnNoPoste";
                strCompteClientCcc.szFieldCodeApplicationCcc = "";
                strCompteClientCcc.szFieldCompteClientCcc = "tsnCompteClient";
                strCompteClientCcc.szFieldCodeEntiteCcc = "tsnCodeEntite";
                strCompteClientCcc.szFieldCodeDossierCcc = "tsnCodeDossier";
                strCompteClientCcc.vszCodeApplicationCcc = "";
                ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strTraitTglArg.strArg, ref strCompteClientCcc);

                //Libellé du dossier
                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lCpteur));

                // Takes the dossier name, owner code and closing date from Dossiers. Only rows
                // missing an account, owner code or closing date are touched, so rows already
                // complete keep their values.
                szSql = "UPDATE TempGrdLivColSyn ";
                szSql += "Set TempGrdLivColSyn.tsnLibelleDossier = Dossiers.dosNomDossier, ";
                szSql += "TempGrdLivColSyn.tsnCodeProprietaireDossier = Dossiers.dosProprietaireDossier, ";
                szSql += "TempGrdLivColSyn.tsnDateClotureDossier = Dossiers.dosDateCloture ";
                szSql += "From TempGrdLivColSyn, Dossiers ";
                szSql += szWhere;
                szSql += "(TempGrdLivColSyn.tsnCodeDossier = Dossiers.dosCodeDossier) And ";
                szSql += "(TempGrdLivColSyn.tsnCompteClient Is Null Or ";
                szSql += "TempGrdLivColSyn.tsnCodeProprietaireDossier Is Null Or ";
                szSql += "TempGrdLivColSyn.tsnDateClotureDossier Is Null)";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lCpteur));

                // Any row whose dossier had no match in Dossiers falls back to showing its code as
                // the label, so no dossier label stays null.
                szSql = "UPDATE TempGrdLivColSyn ";
                szSql += "Set TempGrdLivColSyn.tsnLibelleDossier = TempGrdLivColSyn.tsnCodeDossier ";
                szSql += szWhere;
                szSql += "TempGrdLivColSyn.tsnLibelleDossier Is Null";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                //Le libellé du propriétaire du dossier est forcement le nom de la base de comptable
                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lCpteur));

                // The owner code is looked up as a dossier code in Dossiers, so the owner's label
                // is that dossier's name.
                szSql = "UPDATE TempGrdLivColSyn ";
                szSql += "Set TempGrdLivColSyn.tsnLibelleProprietaireDossier = Dossiers.dosNomDossier ";
                szSql += "From TempGrdLivColSyn, Dossiers ";
                szSql += szWhere;
                szSql += "(TempGrdLivColSyn.tsnCodeProprietaireDossier = Dossiers.dosCodeDossier)";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lCpteur));

                // Same fallback for owners with no match: the label becomes the owner code.
                szSql = "UPDATE TempGrdLivColSyn ";
                szSql += "Set TempGrdLivColSyn.tsnLibelleProprietaireDossier = TempGrdLivColSyn.tsnCodeProprietaireDossier ";
                szSql += szWhere;
                szSql += "TempGrdLivColSyn.tsnLibelleProprietaireDossier Is Null";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);


                //Libellé du produit
                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lCpteur));

                // Matches products on the record number tsnNoEnregPrd, not on the code. Rows
                // without a product code or with a label already set are skipped.
                szSql = "UPDATE TempGrdLivColSyn ";
                szSql += "Set TempGrdLivColSyn.tsnLibelleProduit = Produits.prdLibelleProduit ";
                szSql += "From TempGrdLivColSyn, Produits ";
                szSql += szWhere;
                szSql += "(TempGrdLivColSyn.tsnNoEnregPrd = Produits.prdNoEnreg) And ";
                szSql += "TempGrdLivColSyn.tsnLibelleProduit Is Null And ";
                szSql += "TempGrdLivColSyn.tsnCodeProduit Is Not Null";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                //Libellé du collaborateur
                lCpteur = lCpteur + 1;
                ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lCpteur));

                // Collaborator labels have no code fallback, so rows with no match in
                // Collaborateurs keep a null tsnLibelleCollabo.
                szSql = "UPDATE TempGrdLivColSyn ";
                szSql += "Set TempGrdLivColSyn.tsnLibelleCollabo = Collaborateurs.colNomCollabo ";
                szSql += "From TempGrdLivColSyn, Collaborateurs ";
                szSql += szWhere;
                szSql += "(TempGrdLivColSyn.tsnCodeCollabo = Collaborateurs.colCodeCollabo) And ";
                szSql += "TempGrdLivColSyn.tsnLibelleCollabo Is Null";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "RensLibelleTempGrdLivColSyn", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Computes every cumulative gap for the current user's rows. It sets up a rupture
        /// structure on TempGrdLivColSyn and runs RenseignerTsnCumulFactProdOneDos either once per
        /// outer record or once for the whole table. It then writes the subtotals of the last group
        /// and the general total.
        /// </summary>
        private void RenseignerTsnCumulFactProd(ref StruTraitTgl strTraitTglArg)
        {
            //Ecart général
            strTraitTglArg.strRuptTgl.vlfEcartGeneralTgl = null;
            //Compteur d'affichage des ecarts
            strTraitTglArg.lCpteurBisCumulFactProd = -100000;
            // Counts processed rows across every call of RenseignerTsnCumulFactProdOneDos; a value
            // above zero after the loops is the signal that final subtotals must be written.
            strTraitTglArg.lCpteurCumulFactProd = 0;


            RazElementsRuptTsn01(ref strTraitTglArg);

            strTraitTglArg.strTpiRupt.Initialize();
            // Restricts the rupture queries to the rows of the current user's post.
            strTraitTglArg.strTpiRupt.szQryWhereAll = "TempGrdLivColSyn.tsnNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strArg.GetUserIdCoalaFrm(), false);
            strTraitTglArg.strTpiRupt.szTableName = "TempGrdLivColSyn";



            // tsnCodeDossier is the only field added with both flags true; the others are added
            // with both false. The break test in RenseignerTsnCumulFactProdOneDos only spots
            // changes between consecutive rows, so rows sharing dossier, millesime and month must
            // arrive next to each other.
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "tsnCodeDossier", (int)EnumTypeVariable.StrTypString, true, true);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "tsnCodeMillesime", (int)EnumTypeVariable.StrTypString, false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "tsnAnneeMois", (int)EnumTypeVariable.StrTypString, false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "tsnDateProdFact", (int)EnumTypeVariable.StrTypDate, false, false);


            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "tsnCategorie", (int)EnumTypeVariable.StrTypString, false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "tsnCodeProduit", (int)EnumTypeVariable.StrTypString, false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTglArg.strTpiRupt, "tsnNoEnreg", (int)EnumTypeVariable.StrTypLong, false, false);




            // When bTesterIfNeedRuptureWithStruTpiRupt returns true, the outer recordset rcdTpi is
            // walked and each record gets its own detail pass. Otherwise, when the table has rows,
            // one query built by RenvQryWithoutBoucleWithStruTpiRupt feeds a single pass.
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTglArg.strTpiRupt, ref strTraitTglArg.strArg))
            {
                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt, ref strTraitTglArg.strArg))
                {
                    while (!strTraitTglArg.strTpiRupt.bFinBcle)
                    {
                        if (!strTraitTglArg.strTpiRupt.rcdTpi.EOF)
                        {
                            // Prepares strTpiRupt for this outer record before
                            // RenseignerTsnCumulFactProdOneDos opens its detail query from
                            // strTpiRupt.szQrySelect.
                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt);

                            RenseignerTsnCumulFactProdOneDos(ref strTraitTglArg);

                            strTraitTglArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                        {
                            strTraitTglArg.strTpiRupt.bFinBcle = true;
                        }

                    } //while not bFinBcle
                }

                // Runs whenever the rupture path was taken, even if
                // bAvantDebutBouclePrincipaleWithStruTpiRupt returned false and the loop never
                // ran.
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt);
            }
            else if (strTraitTglArg.strTpiRupt.lNbreEnregInTable > 0)
            {
                ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTglArg.strTpiRupt);

                RenseignerTsnCumulFactProdOneDos(ref strTraitTglArg);
            }

            // The loop writes subtotals only when a break is seen, so the last millesime,
            // year-month and dossier are written here with the keys and gap still held in
            // strRuptTgl.
            if (strTraitTglArg.lCpteurCumulFactProd > 0)
            {
                //Sauvegarde des derniers enregistrements
                ModifEnregDansTsn02Millesime(ref strTraitTglArg);
                ModifEnregDansTsn02AnneeMois(ref strTraitTglArg);
                ModifEnregDansTsn02Dossier(ref strTraitTglArg);


                //Le général
                string szSql = "Update TempGrdLivColSyn Set tsnCumulFactProdGeneral = ";
                // The general total goes to every row of this user's post, filtered only by
                // tsnNoPoste and not by the full temp-table filter.
                szSql += ClassesDAO.Library.szRenvNbreSQLDouble(strTraitTglArg.strRuptTgl.vlfEcartGeneralTgl, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                szSql = szSql + " " + "Where" + " " + "tsnNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strArg.GetUserIdCoalaFrm(), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);



            }
        }

        /// <summary>
        /// Runs the whole build in order: open the database, build the filter, clear and fill the
        /// work table in two passes, then compute gaps and labels. If the filter cannot be built,
        /// nothing is filled, but the database is still closed.
        /// </summary>
        private void RemplirTempGrandLivCollParDossier(ref StruTraitTgl strTraitTglArg)
        {
            // Every query in the run uses the connection held in strTraitTglArg.strArg.strTbaSql,
            // which CloseBaseSqlServerADO releases at the end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTglArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // bCreeQryWhereFrmSof builds the filter conditions into strFiltrePrcp01; a false
            // result skips the whole fill.
            if (ClassesDAO.Tgi13.bCreeQryWhereFrmSof(ref strTraitTglArg.strFiltrePrcp01))
            {
                // The table is emptied first so rows from an earlier run of the same post do not
                // get mixed into the totals.
                ClassesDAO.SupprTablesTemp01.SupprTempGrdLivColSyn(strTraitTglArg.strArg);
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTsn, strTraitTglArg.strArg);
                strTraitTglArg.lNoEnregTsnAdd = 0;

                strTraitTglArg.vDateDeb01 = strTraitTglArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
                strTraitTglArg.vDateFin01 = strTraitTglArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
                // Same filler, run twice: first with bProduction true, then false. The destination
                // recordset is closed and reopened between the passes and closed after the second.
                strTraitTglArg.strRuptTgl.bProduction = true;
                ClassesDAO.Tgi20.RemplirTempGrdLivColSynDossierWithProOrFac(ref strTraitTglArg);

                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTsn, strTraitTglArg.strArg);
                strTraitTglArg.strRuptTgl.bProduction = false;
                ClassesDAO.Tgi20.RemplirTempGrdLivColSynDossierWithProOrFac(ref strTraitTglArg);
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTsn, strTraitTglArg.strArg);


                // Gaps must be computed after both passes, because each row's gap uses the
                // invoiced and produced amounts together.
                RenseignerTsnCumulFactProd(ref strTraitTglArg);

                RensLibelleTempGrdLivColSyn(ref strTraitTglArg);
            }

            // Reached whether or not the filter was built; an exception thrown above would skip
            // it, since this method has no catch.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTglArg.strArg.strTbaSql);

        }
        /// <summary>
        /// Entry point that takes its filter from the shared ArgumentsDAO.strFiltrePrcp01,
        /// converted by AppliFiltrePrcp01, and runs the full build on a fresh state.
        /// </summary>
        public void LancerRemplirTempGrandLivCollParDossierWithStruArg(StruArg strArgArg)
        {
            StruTraitTgl structraitTglAcc = new StruTraitTgl(myArgumentsDAO: this.ArgumentsDAO, myClassesDAO: this.ClassesDAO);
            // Initialize() runs before any field is set, so the assignments below are not
            // overwritten.
            structraitTglAcc.Initialize();

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            structraitTglAcc.strArg = strArgArg;
            var temp1 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            structraitTglAcc.strFiltrePrcp01 = temp1.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            RemplirTempGrandLivCollParDossier(ref structraitTglAcc);


        }
        /// <summary>
        /// Entry point that takes both the arguments and the filter from the given StruTbaTbq; the
        /// ref parameter is only read here.
        /// </summary>
        public void LancerRemplirTempGrandLivCollParDossierWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruTraitTgl structraitTglAcc = new StruTraitTgl(myArgumentsDAO: this.ArgumentsDAO, myClassesDAO: this.ClassesDAO);
            structraitTglAcc.Initialize();

            structraitTglAcc.strArg = strTbaTbqArg.strArg;
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The filter is copied as it is, with no AppliFiltrePrcp01 conversion, unlike the
            // StruArg entry point.
            structraitTglAcc.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            RemplirTempGrandLivCollParDossier(ref structraitTglAcc);


        }

    }

}
