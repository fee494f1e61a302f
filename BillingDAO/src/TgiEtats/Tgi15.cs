/*
 * Fills the TempGrdLivre work table for the current user id (tglNoPoste) with production rows and
 * invoice-line rows, then completes and totals them. Both public entry points build a StruTraitTgl
 * and pass it by reference through RemplirLaTableTempGrdLivre. That struct carries the filters,
 * the shared destination and source recordsets, the running row number and a marker collaborator
 * code. RemplirLaTableTempGrdLivre opens the database, calls SupprTempGrdLivre, copies production,
 * writes invoice amounts and gaps, and optionally adds invoice lines. It then deletes production
 * rows duplicated by those lines, fills labels, invoice numbers and differences, writes group
 * sums, and closes the database. The two copy passes and the difference pass read their source in
 * batches, driven by the strRuptBclePro settings and one shared three-branch loop.
 */
using System;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using ADODB;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// remplissage table TempGrdLivre
    /// </summary>
    public class Tgi15
    {
        /// <summary>
        /// Arguments de DAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Classes pour DAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Select des Infos a Traiter
        /// </summary>
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="myArgumentsDAO">Arguments de DAO</param>
        /// <param name="myClassesDAO">Appel des classes issues de DAO</param>
        public Tgi15(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Keeps both shared objects: the methods below reach database, SQL-formatting and
            // table helpers through ClassesDAO and show progress text through
            // ArgumentsDAO.AffCompteurInFrmMain01.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Renseigner un champ dans la table temporaire
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void RensChampTglMontantDiffEcFac(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Configures the batch reader over TempGrdLivre, keyed on tglNoEnreg and limited to
            // rows whose tglNoPoste equals the current user id. The batch method builds its SELECT
            // from these fields through szRenvQryForSelectBoucleWithStruRuptBclePro, so they must
            // be set before the counting call below.
            strTraitTglArg.strRuptBclePro.szDebQry = "";
            strTraitTglArg.strRuptBclePro.szTableName = "TempGrdLivre";
            strTraitTglArg.strRuptBclePro.szAliasName = "";
            strTraitTglArg.strRuptBclePro.szAliasNameForBornes = "TempGrdLivre";
            strTraitTglArg.strRuptBclePro.szFieldName = "tglNoEnreg";
            // The user id goes through szRenvChaineSQL before entering the WHERE text; it is the
            // same id that both copy passes write into tglNoPoste, so only this user's rows are
            // read.
            strTraitTglArg.strRuptBclePro.szQryWhereAll = "tglNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.strArg.GetUserIdCoalaFrm(), false);

            // Same three-way pattern as the two copy passes. When the counting call returns true,
            // the loop keeps calling the batch method and skips a pass whenever
            // bTesteFinBclePrincipaleBorneWithStruRuptBclePro returns true. When it returns false,
            // the batch method runs once only if lNombreEnregPro is positive; with zero records
            // nothing is read or updated.
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro, ref strTraitTglArg.strArg))
            {
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro);
                // No code in this class sets bFinBcle, so ending this loop rests entirely on the
                // LibraryBdd helper calls made on strRuptBclePro.
                while (strTraitTglArg.strRuptBclePro.bFinBcle == false)
                {
                    if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro) == false)
                    {
                        this.RensChampTglMontantDiffEcFacBoucle(ref strTraitTglArg);
                    }
                }
            }
            else
            {
                if (strTraitTglArg.strRuptBclePro.lNombreEnregPro > 0)
                {
                    RensChampTglMontantDiffEcFacBoucle(ref strTraitTglArg);
                }
            }
        }
        /// <summary>
        /// Renseigner un champ dans la table temporaire
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void RensChampTglMontantDiffEcFacBoucle(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Reads one batch of TempGrdLivre rows and, for each row, computes tglMontantEcart
            // minus tglMontantFacture. It writes the result to tglMontantDiffEcFac with a separate
            // UPDATE keyed on that row's tglNoEnreg, so the open recordset itself is never
            // modified.
            string szSql;
            bool bFin;
            long lOrdre;
            long lMem;
            long lNbreMaj;
            double? vlDiff;
            ADODB.Recordset rcdGrdLivre = new ADODB.Recordset();

            // Shown once per batch; the running count that replaces it is local to this call and
            // restarts at zero for each batch.
            ArgumentsDAO.AffCompteurInFrmMain01("Traiter les données I");

            // The SELECT comes entirely from strRuptBclePro as set by RensChampTglMontantDiffEcFac
            // and advanced by the loop helpers between calls.
            szSql = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdGrdLivre, szSql, strTraitTglArg.strArg);
            // An empty batch skips the loop, but the recordset is still closed at the end of the
            // method.
            if (rcdGrdLivre.RecordCount > 0)
            {
                rcdGrdLivre.MoveFirst();
                bFin = false;
                lOrdre = 0;
                // Starting the marker at -100000 makes the first row always show progress: row 1
                // passes 1 > -99900, then the next display is at row 102 (102 > 1 + 100), then
                // 203.
                lMem = -100000;
                lNbreMaj = 0;
                while (bFin==false)
                {
                    if (!rcdGrdLivre.EOF)
                    {
                        lOrdre++;

                        // Example: a production row whose gap was set to 200 (invoice 1200 minus
                        // sale value 1000) and whose invoice amount is 1200 gives 200 - 1200 =
                        // -1000. An invoice row inserted with both fields equal to lfaMontant, say
                        // 500, gives 500 - 500 = 0.
                        vlDiff = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdGrdLivre, "tglMontantEcart")) -
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdGrdLivre, "tglMontantFacture"));
                        // Rows with a zero difference get no UPDATE, so their tglMontantDiffEcFac
                        // keeps whatever it held before; lNbreMaj counts only the rows actually
                        // written.
                        if (vlDiff != 0)
                        {
                            szSql = "UPDATE TempGrdLivre ";
                            // The value is formatted with the currency decimal count from
                            // lRenvNbreDecimalesForMonnaie before being placed in the SET clause.
                            szSql += "Set TempGrdLivre.tglMontantDiffEcFac = " + ClassesDAO.Library.szRenvNbreSQLDouble(vlDiff, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                            // The WHERE clause from szRenvQryWhereTempGrdLivre comes first, and
                            // the tglNoEnreg test narrows it to the current row. tglNoEnreg is
                            // unique within a run because both copy passes number rows from one
                            // shared counter.
                            szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre");
                            szSql += " And TempGrdLivre.tglNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdGrdLivre, "tglNoEnreg"), false);
                            // The flags ask the helper to show a dialog and end the program if the
                            // statement fails, so a failing update stops the whole fill rather
                            // than returning.
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                            lNbreMaj++;
                        }
                        // The progress text shows both the rows read so far and the rows updated
                        // so far, for example "Traiter les données 102 37".
                        if (lOrdre > lMem + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Traiter les données " +
                                Convert.ToString(lOrdre) + Strings.Space(1) + Convert.ToString(lNbreMaj));

                            lMem = lOrdre;
                        }
                        // Moving on is required on every path; without it EOF would never be
                        // reached and the loop would not end.
                        rcdGrdLivre.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            // Closed whether or not any row was read, since the recordset was opened before the
            // RecordCount test.
            rcdGrdLivre.Close();
        }
        /// <summary>
        /// Renseigner un champ dans la table temporaire
        /// avec les infos des factures
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        public void RensNoEnregFactureTempGrdLivre(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Sets tglNoEnregFacture from the matching invoice line's lfaNoEnregFac on rows that
            // carry an invoice line number, overwriting any value already present. Rows with a
            // null line number, or whose line is not found in LignesFactures, are left unchanged.
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour d'un libelle");
            string szSql = "UPDATE TempGrdLivre ";
            szSql += "Set TempGrdLivre.tglNoEnregFacture = LignesFactures.lfaNoEnregFac ";
            szSql += "From TempGrdLivre, LignesFactures";
            // The text from szRenvQryWhereTempGrdLivre is appended straight after the FROM list
            // with no separator and is followed by " And", so it has to supply its own leading
            // space and WHERE keyword.
            szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre");
            szSql += " And (TempGrdLivre.tglNoEnregLigneFacture = LignesFactures.lfaNoEnreg)";
            szSql += " And TempGrdLivre.tglNoEnregLigneFacture Is Not Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Renseigner un champ dans la table temporaire
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        public void RensLibelleTempGrdLivre(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Runs twelve numbered steps, each shown to the user as its step number. Most steps
            // are an UPDATE built on the same WHERE prefix; two delegate to ElementsFacturation01.
            // Order matters: each fallback step copies a code into a label only where the
            // preceding join left the label null, so a fallback must run after its join.
            string szSql;
            string szSqlDeb;
            long lCpt;

            // Carries the table and field names that RenseignerCompteClient uses in step 4;
            // Initialize gives the fields not set below their starting values.
            ConstantsTypes.StruCompteClient strCpt = new ConstantsTypes.StruCompteClient();
            strCpt.Initialize();

            lCpt = 0;
            // szSqlDeb ends with " And ", so every query below appends its first condition
            // directly after it without adding a connector.
            szSqlDeb = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre"); 
            szSqlDeb = szSqlDeb + Strings.Space(1) + "And" + Strings.Space(1);
            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 1: product label from Produits, joined on tglNoEnregPrd. Invoice-origin rows
            // have null tglCodeProduit and tglNoEnregPrd, so they are not touched and keep the
            // lfaLibelle copied at insert.
            szSql = "UPDATE TempGrdLivre ";
            szSql += "Set TempGrdLivre.tglLibelleProduit = Produits.prdLibelleProduit ";
            szSql += "From TempGrdLivre, Produits";
            szSql += szSqlDeb;
            szSql += "(TempGrdLivre.tglNoEnregPrd = Produits.prdNoEnreg)";
            szSql += " And TempGrdLivre.tglCodeProduit Is Not Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 2: rows that have a product code but got no label in step 1 take the code
            // itself as their label.
            szSql = "UPDATE TempGrdLivre  ";
            szSql += "Set TempGrdLivre.tglLibelleProduit = TempGrdLivre.tglCodeProduit ";
            szSql += szSqlDeb;
            szSql += "TempGrdLivre.tglCodeProduit Is Not Null And ";
            szSql += "TempGrdLivre.tglLibelleProduit Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //
            // libelle dossier
            //
            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 3: folder name from Dossiers, matched on tglCodeDossier; rows without a
            // matching folder are left unchanged because the UPDATE only reaches joined rows.
            szSql = "UPDATE TempGrdLivre ";
            szSql += "Set TempGrdLivre.tglLibelleDossier = Dossiers.dosNomDossier ";
            szSql += "From TempGrdLivre, Dossiers ";
            szSql += szSqlDeb;
            szSql += "(TempGrdLivre.tglCodeDossier = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //
            // nom collaborateur
            // compte client d'abord

            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 4: tells RenseignerCompteClient which TempGrdLivre columns hold the post,
            // client account, entity and folder; the application code field and value are both
            // left empty.
            strCpt.szTableNameCcc = "TempGrdLivre";
            strCpt.szFieldNoPosteCcc = "tglNoPoste";
            strCpt.szFieldCodeApplicationCcc = "";
            strCpt.szFieldCompteClientCcc = "tglCompteClient";
            strCpt.szFieldCodeEntiteCcc = "tglCodeEntite";
            strCpt.szFieldCodeDossierCcc = "tglCodeDossier";
            strCpt.vszCodeApplicationCcc = "";
            ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strTraitTglArg.strArg, ref strCpt);
            
            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 5: collaborator name into tglLibelleCollabo01. Rows carrying the marker code
            // from szCodeCollFacture are excluded, which are the invoice rows and the AN/FAE
            // production rows whose label was already set at insert.
            szSql = "UPDATE TempGrdLivre ";
            szSql += "Set TempGrdLivre.tglLibelleCollabo01 = Collaborateurs.colNomCollabo ";
            szSql += "From TempGrdLivre, Collaborateurs ";
            szSql += szSqlDeb;
            szSql += "(TempGrdLivre.tglCodeCollabo = Collaborateurs.colCodeCollabo) And ";
            szSql += "TempGrdLivre.tglCodeCollabo Is Not Null And ";
            szSql += "TempGrdLivre.tglCodeCollabo <> " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeCollFacture, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 6: unmatched, non-marker rows with a collaborator code take the code as
            // tglLibelleCollabo01.
            szSql = "UPDATE TempGrdLivre  ";
            szSql += "Set TempGrdLivre.tglLibelleCollabo01 = TempGrdLivre.tglCodeCollabo ";
            szSql += szSqlDeb;
            szSql += "TempGrdLivre.tglCodeCollabo Is Not Null And ";
            szSql += "TempGrdLivre.tglCodeCollabo <> " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeCollFacture, false);
            // A second " And " is needed here because the text already ends with a complete
            // condition.
            szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
            szSql += "TempGrdLivre.tglLibelleCollabo01 Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            // nom editeur
            //
            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 7: the same name lookup as step 5 but into tglLibelleCollabo02, so ordinary
            // rows end up with the name in both label columns.
            szSql = "UPDATE TempGrdLivre ";
            szSql += "Set TempGrdLivre.tglLibelleCollabo02 = Collaborateurs.colNomCollabo ";
            szSql += "From TempGrdLivre, Collaborateurs ";
            szSql += szSqlDeb;
            szSql += "(TempGrdLivre.tglCodeCollabo = Collaborateurs.colCodeCollabo) And ";
            szSql += "TempGrdLivre.tglCodeCollabo Is Not Null And ";
            szSql += "TempGrdLivre.tglCodeCollabo <> " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeCollFacture, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 8: fallback for tglLibelleCollabo02, mirroring step 6.
            szSql = "UPDATE TempGrdLivre  ";
            szSql += "Set TempGrdLivre.tglLibelleCollabo02 = TempGrdLivre.tglCodeCollabo ";
            szSql += szSqlDeb;
            szSql += "TempGrdLivre.tglCodeCollabo Is Not Null And ";
            szSql += "TempGrdLivre.tglCodeCollabo <> " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeCollFacture, false);
            szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
            szSql += "TempGrdLivre.tglLibelleCollabo02 Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //
            // Compléter libellé N°Doc
            //
            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 9: only marker rows linked to an invoice. tglLibelleCollabo02 becomes
            // tglLibelleCollabo01 plus the piece number, so "(facture) " and "F0042" give
            // "(facture) F0042"; IsNull turns a missing piece number into ''. Invoice date and
            // number are copied too. Rows whose tglNoEnregFacture is still null are not matched
            // here, and step 12 fills that field only afterwards.
            szSql = "UPDATE TempGrdLivre ";
            szSql += "Set TempGrdLivre.tglLibelleCollabo02 = TempGrdLivre.tglLibelleCollabo01 + IsNull(Factures.facNumeroPiece, ''), ";
            szSql += "TempGrdLivre.tglDateFacture = Factures.facDate, ";
            szSql += "TempGrdLivre.tglNumeroFacture = Factures.facNumeroPiece ";
            szSql += "From TempGrdLivre, Factures ";
            szSql += szSqlDeb;
            szSql += "(TempGrdLivre.tglNoEnregFacture = Factures.facNoEnreg) And ";
            // Equality with the marker code is the reverse of the exclusion in steps 5 to 8, so
            // this step and those steps touch disjoint sets of rows.
            szSql += "TempGrdLivre.tglCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTglArg.szCodeCollFacture, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            // libéllés sur missions
            //
            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 10: mission labels filled by the shared helper for table TempGrdLivre with
            // column prefix "tgl".
            ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTglArg.strArg, "TempGrdLivre", "tgl", true, false, false, null);

            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 11: any row still without a mission label takes its mission code instead.
            szSql = "UPDATE TempGrdLivre  ";
            szSql += "Set TempGrdLivre.tglLibelleMission = TempGrdLivre.tglCodeMission ";
            szSql += szSqlDeb;
            szSql += "TempGrdLivre.tglLibelleMission Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //
            // complémenter le n° enreg facture depuis la ligne facture
            //
            lCpt++;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpt));
            // Step 12: fills tglNoEnregFacture from the invoice line, and only where it is still
            // null, so values written at insert are kept.
            szSql = "UPDATE TempGrdLivre ";
            szSql += "Set TempGrdLivre.tglNoEnregFacture = LignesFactures.lfaNoEnregFac ";
            szSql += "From TempGrdLivre, LignesFactures ";
            szSql += szSqlDeb;
            szSql += "(TempGrdLivre.tglNoEnregLigneFacture = LignesFactures.lfaNoEnreg) And ";
            szSql += "TempGrdLivre.tglNoEnregLigneFacture Is Not Null And ";
            szSql += "TempGrdLivre.tglNoEnregFacture Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Rensigner la date fin mission
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void RensDateFinMissionForEnregLignesFactures(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Makes the same helper call, with identical arguments, as step 10 of
            // RensLibelleTempGrdLivre; RemplirLaTableTempGrdLivre runs it just before that method.
            ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTglArg.strArg, "TempGrdLivre", "tgl", true, false, false, null);
        }
        /// <summary>
        /// Remplir la table temporaire TempGrdLivre avec les lignesFacture
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void AjouterLigneFactureInTempGrdLivre(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // The shared destination recordset strRcdDestTgl goes through
            // CloseOpenRecordSetRcdDest before any row is added, the same call
            // TransfererProductionVersTgl makes before its batches. AddNewRecordSetRcdDest in the
            // batch method writes to this recordset.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);
            // The filter starts from szWhereBal010 and passes through AjoutAndSqlWhereFrm by
            // reference. It then gets an IN list of category codes built from the same
            // strSelProdCat flags that RenseignerTglEcart_Facture tests one by one.
            string szCriteres = strTraitTglArg.strFiltrePrcp01.strWhSof.szWhereBal010;
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCriteres);
            szCriteres += "LignesFactures.cafCodeCategorie In ";
            szCriteres += ClassesDAO.ElementsFacturation01.szQryWhereInLstSelLignesFacturesCat(ref strTraitTglArg.strFiltrePrcp01.strSelProdCat, false);
            // Batch reader over viewEtatsTgl02 under the alias LignesFactures, keyed on
            // lfaNoEnreg, so the category condition above can name
            // LignesFactures.cafCodeCategorie.
            strTraitTglArg.strRuptBclePro.szDebQry = "";
            strTraitTglArg.strRuptBclePro.szTableName = "viewEtatsTgl02";
            strTraitTglArg.strRuptBclePro.szAliasName = "LignesFactures";
            strTraitTglArg.strRuptBclePro.szAliasNameForBornes = "LignesFactures";
            strTraitTglArg.strRuptBclePro.szFieldName = "lfaNoEnreg";
            strTraitTglArg.strRuptBclePro.szQryWhereAll = szCriteres;

            // Same counting and batching pattern as RensChampTglMontantDiffEcFac; with zero
            // records the batch method is never called.
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro, ref strTraitTglArg.strArg))
            {
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro);
                while (strTraitTglArg.strRuptBclePro.bFinBcle == false)
                {
                    if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro) == false)
                    {
                        this.AjouterLigneFactureInTempGrdLivreBoucle(ref strTraitTglArg);
                    }
                }
            }
            else
            {
                if (strTraitTglArg.strRuptBclePro.lNombreEnregPro > 0)
                {
                    AjouterLigneFactureInTempGrdLivreBoucle(ref strTraitTglArg);
                }
            }
            // Passed through the same call again after the batches so the destination recordset is
            // left in the state this helper produces.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);
        }
        /// <summary>
        /// Remplir la table temporaire TempGrdLivre,boucle sur les enregistrements
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void AjouterLigneFactureInTempGrdLivreBoucle(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Reads one batch of invoice lines and appends a TempGrdLivre row for each line whose
            // NoEnregProd01 is null. Row numbers continue from strTraitTglArg.lNoEnregTgl, and
            // invoice-origin rows are tagged so later passes can tell them from production rows.
            string szSql;
            bool bFin;
            long lMemLec;
            bool bOk;
            ADODB.Recordset rcdLfa = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données facture");

            szSql = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLfa, szSql, strTraitTglArg.strArg);
            if (rcdLfa.RecordCount > 0)
            {
                rcdLfa.MoveFirst();
                bFin = false;
                // Same progress scheme as the other loops, but driven by the shared row counter,
                // so display points depend on how many rows were already added.
                lMemLec = -100000;
                while (bFin == false)
                {
                    if (!rcdLfa.EOF)
                    {
                        bOk = true;
                        // A non-null NoEnregProd01 marks the line as skipped: no row is added and
                        // the counter does not move, but the cursor still advances below.
                        if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdLfa, "NoEnregProd01"))
                        {
                            bOk = false;
                        }
                        if (bOk)
                        {
                            // Incremented before use, and never reset in this method, so after 350
                            // production rows the first invoice row gets tglNoEnreg 351.
                            strTraitTglArg.lNoEnregTgl = strTraitTglArg.lNoEnregTgl + 1;

                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);
                            // Same post value as production rows, so the WHERE helpers and
                            // RensChampTglMontantDiffEcFac see both kinds of rows.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoPoste", strTraitTglArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnreg", strTraitTglArg.lNoEnregTgl);
                            // GROUPE et DOSSIER
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeEntite", rcdLfa, "grpCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeGroupe", rcdLfa, "grpCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregGrp", rcdLfa, "grpNoEnreg");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregMic", rcdLfa, "micNoEnreg");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregMis", rcdLfa, "misNoEnreg");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregDos", rcdLfa, "misNoEnregDos");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleGroupe", rcdLfa, "grpLibelle");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeDossier", rcdLfa, "misCodeDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeMission", rcdLfa, "micCodeMission");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeMillesime", rcdLfa, "misCodeMillesime");
                            // Production-only figures are written as null on invoice rows; the
                            // sums later add only non-null values for them.
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglDateFinMission", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglTempsSaisi", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglFraisMission", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglFraisDebours", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglPrixVenteTotal", null);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglPrixRevientTotal", null);
                            // This line number is what RenseignerTglEcart_Facture,
                            // SupprLignesFacturesDejaPresentesTgl and the invoice-number updates
                            // join on.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregLigneFacture", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdLfa, "lfaNoEnreg")));
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCategorie", rcdLfa, "cafCodeCategorie");
                            // The marker code keeps these rows out of the collaborator name steps
                            // and puts them into step 9 of RensLibelleTempGrdLivre.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeCollabo", strTraitTglArg.szCodeCollFacture);
                            // Null product code and product number keep these rows out of the
                            // Produits join and the code fallback, so tglLibelleProduit stays the
                            // invoice line text set below.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeProduit", null);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregPrd", null);
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleProduit", rcdLfa, "lfaLibelle");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleLigneFacture", rcdLfa, "lfaLibelle");
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglTypeProduit", null);

                            // The trailing space separates this prefix from the piece number
                            // appended in step 9, giving "(facture) F0042" rather than
                            // "(facture)F0042".
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleCollabo01", "(facture) ");


                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregProduction", null);
                            // Both amount and gap are the line amount, so
                            // RensChampTglMontantDiffEcFacBoucle computes a zero difference for
                            // these rows and leaves tglMontantDiffEcFac unwritten.
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglMontantFacture", rcdLfa, "lfaMontant");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglMontantEcart", rcdLfa, "lfaMontant");
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregFacture", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdLfa, "lfaNoEnregFac")));
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglDateMouvement", rcdLfa, "facDate");
                            // tglMois is derived from facDate through vRechDateFinMois, the same
                            // derivation the production pass applies to proDate.
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglMois", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdLfa, "facDate")));
                            // Marks the row as invoice-origin (true); production rows get false,
                            // and SupprLignesFacturesDejaPresentesTgl compares these two values.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglOrigViewEtatsTgl02", ClassesDAO.Library.iRenvIntegerWithBoolean(true));


                            // Commits the new row; without it the values set above would not be
                            // stored before the next AddNew.
                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);

                            if (strTraitTglArg.lNoEnregTgl > lMemLec + 100)
                            {
                                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données facture " + Convert.ToString(strTraitTglArg.lNoEnregTgl));

                                lMemLec = strTraitTglArg.lNoEnregTgl;
                            }
                        }

                        // Runs for skipped lines too, so a skipped line never stalls the loop.
                        rcdLfa.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            rcdLfa.Close();
        }
        /// <summary>
        /// Renseigner la table TempGrdLivre avec les infos ecart
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void RenseignerTglEcart_Facture(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Loads the invoice lines referenced by TempGrdLivre rows. For each line whose
            // category is selected by its filter flag, it writes the line amount and the gap
            // (amount minus tglPrixVenteTotal) onto the first TempGrdLivre row returned for that
            // line.
            string szSql;
            bool bFin;
            bool bSel;
            long lOrdre;
            long lMem;
            double? vlMontant;
            double? vlEcart;

            ADODB.Recordset rcdTgl = new ADODB.Recordset();


            // Distinct in the subquery lists each line number once even when several TempGrdLivre
            // rows point to the same line.
            szSql = "SELECT Caf01.cafCodeCategorie, Lfa01.lfaMontant, Lfa01.lfaNoEnreg ";
            szSql += "FROM LignesFactures As Lfa01 ";
            szSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) ";
            szSql += "Where Lfa01.lfaNoEnreg In ";
            szSql += "(Select Distinct Tgl01.tglNoEnregLigneFacture ";
            szSql += "From TempGrdLivre As Tgl01 ";
            szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "Tgl01") + ")";

            // rcdTglOrig lives in the shared struct and is opened again later by
            // UpdateSommesTempGrdLivre, which is why it is closed at the end of this method.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTglArg.rcdTglOrig, szSql, strTraitTglArg.strArg);
            if (strTraitTglArg.rcdTglOrig.RecordCount > 0)
            {
                strTraitTglArg.rcdTglOrig.MoveFirst();
                bFin = false;
                lOrdre = 0;
                lMem = -100000;
                strTraitTglArg.vlNoEnregLigFac = null;
                while (bFin == false)
                {
                    if (!strTraitTglArg.rcdTglOrig.EOF)
                    {
                        bSel = false;
                        vlEcart = null;
                        // Each category code maps to one bSelFact flag from the user's category
                        // selection; a code missing from this list leaves bSel false, so that line
                        // is read but causes no update.
                        switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTglArg.rcdTglOrig, "cafCodeCategorie")))
                        {
                            case "FO":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactFO)
                                {
                                    bSel = true;
                                }
                                break;
                            case "AC":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactAC)
                                {
                                    bSel = true;
                                }
                                break;
                            case "ACFO":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactACFO)
                                {
                                    bSel = true;
                                }
                                break;
                            case "CO":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactCO)
                                {
                                    bSel = true;
                                }
                                break;
                            case "RC":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactRC)
                                {
                                    bSel = true;
                                }
                                break;
                            case "RF":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactRF)
                                {
                                    bSel = true;
                                }
                                break;
                            case "PR":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactPR)
                                {
                                    bSel = true;
                                }
                                break;
                            case "RA":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactRA)
                                {
                                    bSel = true;
                                }
                                break;
                            case "ACBU":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactACBU)
                                {
                                    bSel = true;
                                }
                                break;
                            case "ACLI":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactACLI)
                                {
                                    bSel = true;
                                }
                                break;
                            case "RABU":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactRABU)
                                {
                                    bSel = true;
                                }
                                break;
                            case "RALI":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactRALI)
                                {
                                    bSel = true;
                                }
                                break;
                            case "RAFO":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactRAFO)
                                {
                                    bSel = true;
                                }
                                break;
                            case "FD":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactFD)
                                {
                                    bSel = true;
                                }
                                break;
                            case "TP":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactTP)
                                {
                                    bSel = true;
                                }
                                break;
                            case "BU":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactBU)
                                {
                                    bSel = true;
                                }
                                break;
                            case "LI":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactLI)
                                {
                                    bSel = true;
                                }
                                break;
                            case "FM":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactFM)
                                {
                                    bSel = true;
                                }
                                break;
                             case "AN":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactAN)
                                {
                                    bSel = true;
                                }
                                break;
                             case "FOAC":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactFOAC)
                                {
                                    bSel = true;
                                }
                                break;
                            case "FAE":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactFAE)
                                {
                                    bSel = true;
                                }
                                break;
                            case "EXFOAC":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactEXFOAC)
                                {
                                    bSel = true;
                                }
                                break;
                            case "EXTP":
                                if (strTraitTglArg.strFiltrePrcp01.strSelProdCat.bSelFactEXTP)
                                {
                                    bSel = true;
                                }
                                break;
                        }
                        if (bSel)
                        {
                            vlMontant = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTglOrig, "lfaMontant");

                            // The text from szRenvQryTempGrdLivre must already end in a WHERE
                            // condition, since " And" is appended directly to it.
                            szSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrdLivre(strTraitTglArg.strArg);
                            szSql += " And tglNoEnregLigneFacture = ";
                            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTglArg.rcdTglOrig, "lfaNoEnreg"), false);
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTgl, szSql, strTraitTglArg.strArg);
                            // Only the first row returned is updated, so if several production
                            // rows share one invoice line, the others keep their previous amount
                            // and gap.
                            if (rcdTgl.RecordCount > 0)
                            {
                                rcdTgl.MoveFirst();
                                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdTgl, "tglMontantFacture", vlMontant);
                                // Example: line amount 1200 and row sale value 1000 give a gap of
                                // 1200 - 1000 = 200, stored in tglMontantEcart beside
                                // tglMontantFacture 1200.
                                vlEcart = ClassesDAO.CopyLibrary.lfNullZero(vlMontant) - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTgl, "tglPrixVenteTotal"));
                                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdTgl, "tglMontantEcart", vlEcart);
                                // Writes both fields back through the open recordset rather than
                                // by SQL statement.
                                rcdTgl.Update();
                            }
                            // Closed inside the selected branch right after use, so rcdTgl can be
                            // opened again for the next line.
                            rcdTgl.Close();
                        }
                        lOrdre++;
                        if (lOrdre > lMem + 10)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Traiter les données facture - production " + Convert.ToString(lOrdre));
                            lMem = lOrdre;
                        }
                        strTraitTglArg.rcdTglOrig.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            strTraitTglArg.rcdTglOrig.Close();
        }
        /// <summary>
        /// Remplir la table temporaire TempGrdLivre, attention boucle!
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        public void TransfererProductionVersTgl(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
           // Starts the shared row counter at 0 for this run; the invoice pass continues from
           // where this pass leaves it, keeping tglNoEnreg unique across both kinds of rows.
           strTraitTglArg.lNoEnregTgl = 0;
           // The destination recordset is reset through the same helper as in
           // AjouterLigneFactureInTempGrdLivre before rows are added.
           ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);
           strTraitTglArg.strRuptBclePro.szDebQry = "";
           // Batch reader over viewEtatsTgl01 under the alias Production, keyed on proNoEnreg and
           // filtered by szWhereProd.
           strTraitTglArg.strRuptBclePro.szTableName = "viewEtatsTgl01";
           strTraitTglArg.strRuptBclePro.szAliasName = "Production";
           strTraitTglArg.strRuptBclePro.szAliasNameForBornes = "Production";
           strTraitTglArg.strRuptBclePro.szFieldName = "proNoEnreg";
           // Sets the bound alias to szAliasName, which was already "Production" two lines above,
           // so the value does not change.
           strTraitTglArg.strRuptBclePro.szAliasNameForBornes = strTraitTglArg.strRuptBclePro.szAliasName;
           strTraitTglArg.strRuptBclePro.szQryWhereAll = strTraitTglArg.strFiltrePrcp01.strWhSof.szWhereProd;

            // Same counting and batching pattern as the other passes; with zero production records
            // no row is added and the counter stays at 0.
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro, ref strTraitTglArg.strArg))
            {
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro);
                while (strTraitTglArg.strRuptBclePro.bFinBcle == false)
                {
                    if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro) == false)
                    {
                        this.TransfererProductionVersTglBoucle(ref strTraitTglArg);
                    }
                }
            }
            else
            {
                if (strTraitTglArg.strRuptBclePro.lNombreEnregPro > 0)
                {
                    TransfererProductionVersTglBoucle(ref strTraitTglArg);
                }
            }
            // Ends with CloseRecordSetRcdDest rather than CloseOpenRecordSetRcdDest, which
            // AjouterLigneFactureInTempGrdLivre calls again before adding invoice rows.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);
        }
        /// <summary>
        /// Remplir la table temporaire TempGrdLivre, boucle
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void TransfererProductionVersTglBoucle(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Copies one batch of production records into new TempGrdLivre rows. It splits the
            // sale value into mission costs, disbursements or time according to the category code,
            // and tags AN and FAE records with the marker collaborator code and a fixed label.
            string szSql;
            bool bFin;
            long lMemLec;
            double? vlFraisMissionFac;
            double? vlFraisDeboursFac;
            double? vlTempsSaisiFac;
            ADODB.Recordset rcdProd = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données production");

            szSql = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTglArg.strRuptBclePro);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProd, szSql, strTraitTglArg.strArg);
            // Set before the RecordCount test, but only read inside the loop, so an empty batch
            // never uses it.
            lMemLec = -100000;
            if (rcdProd.RecordCount > 0)
            {
                rcdProd.MoveFirst();
                bFin = false;
                while (bFin == false)
                {
                    if (!rcdProd.EOF)
                    {
                        // FM and KM records report their sale value as mission costs; every other
                        // category leaves tglFraisMission null.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "FM"
                            || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "KM")
                        {
                            vlFraisMissionFac = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdProd, "proPrixVenteTotal");
                        }
                        else
                        {
                            vlFraisMissionFac = null;
                        }

                        // BU, FD and LI records report their sale value as disbursements, so a BU
                        // record with proPrixVenteTotal 80 gives tglFraisDebours 80 and null
                        // mission costs.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "BU" ||
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "FD" ||
                            ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "LI")
                        {
                            vlFraisDeboursFac = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdProd, "proPrixVenteTotal");
                        }
                        else
                        {
                            vlFraisDeboursFac = null;
                        }

                        // Only TP records carry a time figure, taken from proNombre rather than
                        // from the sale value; a TP record with proNombre 7.5 stores 7.5 as
                        // tglTempsSaisi.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "TP")
                        {
                            vlTempsSaisiFac = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdProd, "proNombre");
                        }
                        else
                        {
                            vlTempsSaisiFac = null;
                        }

                        // Incremented before use, so the first production row of a run gets
                        // tglNoEnreg 1.
                        strTraitTglArg.lNoEnregTgl = strTraitTglArg.lNoEnregTgl + 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoPoste", strTraitTglArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnreg", strTraitTglArg.lNoEnregTgl);
                        // GROUPE et DOSSIER
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeEntite", rcdProd, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeGroupe", rcdProd, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregGrp", rcdProd, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregMic", rcdProd, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregMis", rcdProd, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregDos", rcdProd, "misNoEnregDos");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleGroupe", rcdProd, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeDossier", rcdProd, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeMission", rcdProd, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeMillesime", rcdProd, "misCodeMillesime");

                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglDateFinMission", null);
                        // The three split values go through vlfRenvoieDoubleNullWithDouble before
                        // being written; the null set for other categories is passed on to it.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglTempsSaisi", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlTempsSaisiFac));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglFraisMission", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlFraisMissionFac));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglFraisDebours", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlFraisDeboursFac));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglPrixVenteTotal", rcdProd, "proPrixVenteTotal");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglPrixRevientTotal", rcdProd, "proPrixRevientTotal");
                        // The invoice line link of the production record is the key used later to
                        // attach invoice amounts and to delete rows duplicated by invoice-origin
                        // rows.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregLigneFacture", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdProd, "proNoEnregLfa")));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCategorie", rcdProd, "cafCodeCategorie");
                        // Ordinary rows take their real collaborator code; the AN and FAE branches
                        // below replace it with the marker code.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeCollabo", rcdProd, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeProduit", rcdProd, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregPrd", rcdProd, "proNoEnregPrd");

                        // tglANouveau is written only for AN and FAE records; other rows keep
                        // whatever the new-row defaults give them.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "AN"
                            ||ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "FAE")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglANouveau", 1);
                        }
                        // tglTypeProduit is set only for TP and FD, and the product label only for
                        // BU and LI; other categories get their product label in
                        // RensLibelleTempGrdLivre.
                        switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")))
                        {
                            case "TP":
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglTypeProduit", "TP");
                                break;
                            case "FD":
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglTypeProduit", "FD");
                                break;
                            case "BU":
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleProduit", rcdProd, "prdLibelleProduit");
                                break;
                            case "LI":
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleProduit", rcdProd, "prdLibelleProduit");
                                break;
                            case "AN":
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeCollabo", strTraitTglArg.szCodeCollFacture);
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleCollabo01", "(à nouveaux)");
                                break;
                            case "FAE":
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeCollabo", strTraitTglArg.szCodeCollFacture);
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleCollabo01", "(Facture à établir)");
                                break;
                       }

                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglNoEnregProduction", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdProd, "proNoEnreg")));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglDateMouvement", rcdProd, "proDate");
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglMois", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdProd, "proDate")));
                        // These two tests write the same fields as the AN and FAE cases of the
                        // switch above and run after it, so their values are the ones stored; for
                        // FAE the label ends up as "(facture à établir)" in lower case.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "AN")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeCollabo", strTraitTglArg.szCodeCollFacture);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleCollabo01", "(à nouveaux)");
                        }
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "cafCodeCategorie")) == "FAE")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglCodeCollabo", strTraitTglArg.szCodeCollFacture);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglLibelleCollabo01", "(facture à établir)");
                        }

                        // Production-origin flag (false), the counterpart of the true written by
                        // the invoice pass.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglOrigViewEtatsTgl02", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        // Only the value "EC" is copied into tglEtatEnCoursSimple; any other
                        // state, including null, stores null.
                        if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdProd, "proEtatEnCours")) == "EC")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglEtatEnCoursSimple", rcdProd, "proEtatEnCours");
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTglArg.strRcdDestTgl.rcdDest, "tglEtatEnCoursSimple", null);
                        }
                        
                        // Commits the new row before the counter test and before moving to the
                        // next record.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTglArg.strRcdDestTgl, strTraitTglArg.strArg);

                        // Progress is keyed to the shared counter, so the first row always shows
                        // and then roughly every 101 rows.
                        if (strTraitTglArg.lNoEnregTgl > lMemLec + 100)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTglArg.lNoEnregTgl));

                            lMemLec = strTraitTglArg.lNoEnregTgl;
                        }
                        rcdProd.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            rcdProd.Close();
        }
        /// <summary>
        /// Mise a jour des sommes de la table temporaire
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void UpdateSommesTempGrdLivre(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Writes two levels of totals of sale value, invoice amount and gap onto the rows
            // themselves. The first pass uses the Collaborateur report filter and fills the
            // tglSomCol fields; the second uses the Mission filter and fills the tglSomMis fields.
            string szSql;

            // Sums are read through the shared rcdTglOrig, which RenseignerTglEcart_Facture closed
            // at its end.
            szSql = "SELECT Sum(tglPrixVenteTotal) As Nbre01, ";
            szSql += "Sum(tglMontantFacture) As Nbre02, ";
            szSql += "Sum(tglMontantEcart) As Nbre03 ";
            szSql += "FROM TempGrdLivre ";
            szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivreForRpt(strTraitTglArg.strArg, "TempGrdLivre", ConstantsTypes.EnumRptTypeGrandLivre.Collaborateur);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTglArg.rcdTglOrig, szSql, strTraitTglArg.strArg);
            if (strTraitTglArg.rcdTglOrig.RecordCount > 0)
            {
                szSql = "UPDATE TempGrdLivre ";
                // Only the last of the three formatted values passes false as third argument, as
                // does the single assignment in RensChampTglMontantDiffEcFacBoucle. The SQL text
                // contains no literal comma between the assignments.
                szSql = szSql + "Set TempGrdLivre.tglSomColPrixVenteTotal = " + ClassesDAO.Library.szRenvNbreSQLDouble(
                        ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTglOrig, "Nbre01")),
                        ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);

                szSql = szSql + "TempGrdLivre.tglSomColMontantfacture = " + ClassesDAO.Library.szRenvNbreSQLDouble(
                    ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTglOrig, "Nbre02")),
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);

                szSql = szSql + "TempGrdLivre.tglSomColMontantEcart = " + ClassesDAO.Library.szRenvNbreSQLDouble(
                    ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTglOrig, "Nbre03")),
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                szSql += Strings.Space(1);
                // The UPDATE uses the same report filter as the SELECT, so the totals land on the
                // same rows they were summed from.
                szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivreForRpt(strTraitTglArg.strArg, "TempGrdLivre", ConstantsTypes.EnumRptTypeGrandLivre.Collaborateur);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                    ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            // Closed before the second pass opens the same recordset object with a new query.
            strTraitTglArg.rcdTglOrig.Close();
            //
            // mission
            //
            szSql = "SELECT Sum(tglPrixVenteTotal) As Nbre01, ";
            szSql += "Sum(tglMontantFacture) As Nbre02, ";
            szSql += "Sum(tglMontantEcart) As Nbre03 ";
            szSql += "FROM TempGrdLivre ";
            szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivreForRpt(strTraitTglArg.strArg, "TempGrdLivre", ConstantsTypes.EnumRptTypeGrandLivre.Mission); 
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTglArg.rcdTglOrig, szSql, strTraitTglArg.strArg);
            if (strTraitTglArg.rcdTglOrig.RecordCount > 0)
            {
                szSql = "UPDATE TempGrdLivre ";
                szSql = szSql + "Set TempGrdLivre.tglSomMisPrixVenteTotal = " + ClassesDAO.Library.szRenvNbreSQLDouble(
                        ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTglOrig, "Nbre01")),
                        ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);

                szSql = szSql + "TempGrdLivre.tglSomMisMontantfacture = " + ClassesDAO.Library.szRenvNbreSQLDouble(
                    ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTglOrig, "Nbre02")),
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);

                szSql = szSql + "TempGrdLivre.tglSomMisMontantEcart = " + ClassesDAO.Library.szRenvNbreSQLDouble(
                    ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTglArg.rcdTglOrig, "Nbre03")),
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
                szSql += Strings.Space(1);
                szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivreForRpt(strTraitTglArg.strArg, "TempGrdLivre", ConstantsTypes.EnumRptTypeGrandLivre.Mission);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                    ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            // Leaves rcdTglOrig closed once both passes are done.
            strTraitTglArg.rcdTglOrig.Close();
        }
        /// <summary>
        /// Supprimer ce qui est deja present dans la table temporaire TempGrdLivre
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void SupprLignesFacturesDejaPresentesTgl(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // Deletes production-origin rows (flag false) whose invoice line number also appears
            // on an invoice-origin row (flag true) in viewTempGrdLivre01 under the same filter. It
            // has to run after AjouterLigneFactureInTempGrdLivre has added those invoice-origin
            // rows.
            string szSql;
            szSql = "Delete From TempGrdLivre ";

            szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "TempGrdLivre");
            szSql += " And tglOrigViewEtatsTgl02 = ";
            // The flag values are produced by iRenvIntegerWithBoolean, the same conversion used
            // when the rows were written, so the comparisons match what was stored.
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szSql += " And tglNoEnregLigneFacture In ";
            szSql += " (Select Tgl02.tglNoEnregLigneFacture From viewTempGrdLivre01 As Tgl02 ";
            szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strTraitTglArg.strArg, "Tgl02");
            szSql += " And Tgl02.tglOrigViewEtatsTgl02 = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false) + ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTglArg.strArg.strTbaSql,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes,
                    ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Remplir la table temporaire TempGrdLivre
        /// </summary>
        /// <param name="strTraitTglArg"> </param>
        private void RemplirLaTableTempGrdLivre(ref ConstantsTypes.StruTraitTgl strTraitTglArg)
        {
            // ouvrir la base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTglArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // All filling depends on bCreeQryWhereFrmSof building the filter clauses; when it
            // returns false nothing is written, but the database is still closed at the end.
            if (ClassesDAO.Tgi13.bCreeQryWhereFrmSof(ref strTraitTglArg.strFiltrePrcp01) == true)
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");
                // A fixed marker code is stored before any copy runs. The production pass writes
                // it into AN and FAE rows, the invoice pass into every invoice row, and
                // RensLibelleTempGrdLivre selects or excludes rows by comparing against it.
                strTraitTglArg.szCodeCollFacture = "Collabo Null Issu De Facture 95175348620 1478523690 4567891230";
                // Runs before the copy passes, which write new rows starting from tglNoEnreg 1.
                ClassesDAO.SupprTablesTemp01.SupprTempGrdLivre(strTraitTglArg.strArg);
                // Production must be copied first: RenseignerTglEcart_Facture only looks at
                // invoice lines referenced by rows already in the table, and this call resets the
                // shared row counter.
                TransfererProductionVersTgl(ref strTraitTglArg);
                // Runs before invoice-origin rows exist, so it only updates production rows that
                // point to an invoice line.
                RenseignerTglEcart_Facture(ref strTraitTglArg);

                bool bFac = true;

                // The invoice-line pass is skipped only for the per-collaborator activity summary
                // output when the collaborator choice is RepartitionGroupeClient; every other
                // combination adds invoice rows.
                if (strTraitTglArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == (int) ConstantsTypes.EnumEtatSortie.RecapitulatifChargesActivitesParCollabo)
                {
                    if (strTraitTglArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi == (int)ConstantsTypes.EnumCollabos.RepartitionGroupeClient)
                    {
                        bFac = false;
                    }
                }
                if (bFac)
                {

                    AjouterLigneFactureInTempGrdLivre(ref strTraitTglArg);
                }
                // Runs whether or not invoice rows were added, after both copy passes and before
                // any label or amount pass reads the table.
                SupprLignesFacturesDejaPresentesTgl(ref strTraitTglArg);
                // RENSEIGNER MONTANT PRODUCTION ET MONTANT FACTURE
                RensDateFinMissionForEnregLignesFactures(ref strTraitTglArg);
                // Labels, invoice numbers and differences depend on rows and amounts set by the
                // earlier passes, and the sums come last so they include every remaining row.
                RensLibelleTempGrdLivre(ref strTraitTglArg);
                RensNoEnregFactureTempGrdLivre(ref strTraitTglArg);
                RensChampTglMontantDiffEcFac(ref strTraitTglArg);
                UpdateSommesTempGrdLivre(ref strTraitTglArg);
            }
            // Closes the connection opened at the start of this method, on both branches of the
            // filter test.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTglArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Appeler la procedure de remplissage avec une structure de base
        /// </summary>
        /// <param name="strArgArg"> </param>
        public void LancerRemplirLaTableTempGrdLivreWithStruArg(ConstantsTypes.StruArg strArgArg)
        {
            // The work struct is created from this instance's two shared objects and initialised
            // before any field is filled in.
            ConstantsTypes.StruTraitTgl strTraitTglArg = new ConstantsTypes.StruTraitTgl(this.ArgumentsDAO, this.ClassesDAO);
            strTraitTglArg.Initialize();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            strTraitTglArg.strArg = strArgArg;
            // Builds the filter struct from ArgumentsDAO.strFiltrePrcp01, passed by reference,
            // through a new AppliFiltrePrcp01 instance.
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 clsAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR); 
            strTraitTglArg.strFiltrePrcp01 = clsAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            this.RemplirLaTableTempGrdLivre(ref strTraitTglArg);
         }
         /// <summary>
        /// Appeler la procedure de remplissage avec une structure de base
        /// </summary>
        /// <param name="strTbaTbqArg"> </param>
        public void LancerRemplirLaTableTempGrdLivreWithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Same start as the other entry point, but the filter struct is taken ready-made from
            // the caller's StruTbaTbq along with its strArg.
            ConstantsTypes.StruTraitTgl strTraitTglArg = new ConstantsTypes.StruTraitTgl(this.ArgumentsDAO, this.ClassesDAO);
            strTraitTglArg.Initialize();
            strTraitTglArg.strArg = strTbaTbqArg.strArg;
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // Copied from the argument, so changes the fill makes to
            // strTraitTglArg.strFiltrePrcp01 act on the copy held in the work struct.
            strTraitTglArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            this.RemplirLaTableTempGrdLivre(ref strTraitTglArg);
        }
    }
}
