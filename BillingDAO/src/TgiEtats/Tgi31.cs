/*
 * Finds production lines whose mission differs in entity or dossier code from the mission of the
 * invoice line they are attached to. It then either detaches each such line from its invoice line
 * or journals why the link was kept. The public entry opens the database, runs the correction
 * routine and closes the database. The correction routine copies the mismatched lines into a
 * temporary production table for the current application code, then reads that table back row by
 * row, checking the invoice link, category, header date filter and the mission's rules, while the
 * run mode viGrpLancerFrm chooses between unlinking and journaling. All state, including
 * recordsets, counters and the journal sequence number, travels in the StruProdFac01 passed by
 * reference, so the helpers depend on being called in this order on the same structure.
 */
using System;

using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Every helper reads the current row of rcdTprOrig, so that recordset must already be open and
    /// positioned before bTesteLigProdPriseEnCompte, bTesteSiLigneProdFacturable or
    /// SupprimeLienLigneProdLigneFac is called.
    /// </summary>
    public class Tgi31
    {
        /// <summary>
        /// Class contenant les paramètres généraux de l´application passés en argument
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Class contenant les fonctions locales à l´application
        /// </summary>
        Libraries.ClassesDAO ClassesDAO { get; set; }

        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both arguments are kept and also passed to the RenvQrySelectCtrl01 built here, so the
        /// instance shares the caller's settings and helper objects.
        /// </summary>
        public Tgi31(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// On retrouve les lignes de prod avec un identifiant mission différent de celui des lignes de factures
        /// </summary>
        private string szRenvQryLigProdAvecIdentDiffLigFac()
        {
            // Mis01 is the mission of the production line and Mis02 the mission of the invoice
            // line, both taken from viewMissions03, and a row is returned when their grpCodeEntite
            // or misCodeDossier differ. The inner join on LignesFactures keeps only production
            // lines linked to an invoice line, while the left joins keep lines with no category,
            // collaborator or product and leave those columns null. Only Mis01.* is selected, so
            // every mission column copied later belongs to the production line's own mission.
            return   "Select Pro01.*, Caf01.cafCodeCategorie, Mis01.*, Col01.colCodeCollabo, "
                    + "Lfa01.lfaNoEnregFac, Prd01.prdCodeProduit "
                    + "From LignesFactures As Lfa01 "
                    + "Inner Join Production As Pro01 On (Lfa01.lfaNoEnreg = Pro01.proNoEnregLfa) "
                    + "Inner Join viewMissions03 As Mis01 On (Mis01.misNoEnreg = Pro01.proNoEnregMis) "
                    + "Inner Join viewMissions03 As Mis02 On (Mis02.misNoEnreg = Lfa01.lfaNoEnregMis) "
                    + "Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Pro01.proNoEnregCaf) "
                    + "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Pro01.proNoEnregCol) "
                    + "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Pro01.proNoEnregPrd) "
                    + "Where Mis01.grpCodeEntite <> Mis02.grpCodeEntite Or "
                    + "Mis01.misCodeDossier <> Mis02.misCodeDossier ";
        }

        /// <summary>
        /// Remplir la table temporaire avec les données de la table production
        /// </summary>
        private void RemplirTableTempProduction(ref StruProdFac01 strProdFac01Arg)
        {
            // Copies every row of the mismatch query into the temporary production table,
            // numbering the rows 1, 2, 3 and so on in tprNoEnreg.
            bool arret;
            ADODB.Recordset rcdSql;
            string strSql;
            int l;
            int lNoEnregInterne;

            // A new recordset is created for the source query on each call and is closed at the
            // end of the method.
            rcdSql = new ADODB.RecordsetClass();

            // The temporary rows for this application code are deleted before any insert, so a
            // second run does not stack rows on top of the first.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Suppression contenu table temporaire
            ClassesDAO.SupprTablesTemp01.SupprTempProduction(strProdFac01Arg.strArg, strProdFac01Arg.strArg.strArgConst.vszCodeApplicationTbaFrm);

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche dans table production");

            // lNoEnregInterne is both the sequence written to tprNoEnreg and the count used for
            // the progress display.
            lNoEnregInterne = 0;

            strSql = szRenvQryLigProdAvecIdentDiffLigFac();
            // The source query is opened first, and only then is strRcdDestTpr reset by
            // CloseOpenRecordSetRcdDest to receive new rows.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSql, strSql, strProdFac01Arg.strArg);

            // Ouvrir recordset en ajout sur table temporaire
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strProdFac01Arg.strRcdDestTpr, strProdFac01Arg.strArg);

            // l holds the count last shown on screen, and starting it at -100000 makes the first
            // row display at once because 1 > -99945.
            l = -100000;

            // Rows are copied only when RecordCount is positive; with no rows nothing is inserted,
            // but both recordsets are still closed below.
            if (rcdSql.RecordCount > 0)
            {
                rcdSql.MoveFirst();
                arret = false;
                while (!arret)
                {
                    if (!(rcdSql.EOF))
                    {
                        lNoEnregInterne = lNoEnregInterne + 1;

                        // Each row follows the same sequence: AddNewRecordSetRcdDest, the field
                        // assignments, then UpdateAfterAddNewRecordSetRcdDest.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strProdFac01Arg.strRcdDestTpr, strProdFac01Arg.strArg);

                        // The same application code is used here, when the table was cleared, and
                        // when CorrigerLigProdAvecIdentDiffLigFac reads the table back.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tprNoPoste", strProdFac01Arg.strArg.GetUserIdCoalaFrm());

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tprCodeApplication", strProdFac01Arg.strArg.strArgConst.vszCodeApplicationTbaFrm);

                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tprNoEnreg", lNoEnregInterne);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_id_lig", rcdSql, "proNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_dte", rcdSql, "proDate");
                        // tpr_mois receives what vRechDateFinMois returns for proDate, the same
                        // helper used to compare production dates with rule months in
                        // bTesteSiLigneProdFacturable.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_mois", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdSql, "proDate")));
                        // tpr_type is written as null for every copied row.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_type", null);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_cat", rcdSql, "cafCodeCategorie");
                        // grpCodeEntite, grpCodeGroupe, misCodeDossier, micCodeMission and the
                        // other mission fields come from Mis01, the production line's mission, not
                        // from the invoice line's mission.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_ent", rcdSql, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_grp", rcdSql, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_col", rcdSql, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_dos", rcdSql, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_mis", rcdSql, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tprLibelleMission", rcdSql, "micLibelleMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_mil", rcdSql, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_pie", rcdSql, "proLieu");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_pro", rcdSql, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_lib", rcdSql, "proLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_nbr", rcdSql, "proNombre");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_dev", rcdSql, "proNoEnregProTP");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_mt", rcdSql, "proPrixRevientTotal");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_mtV", rcdSql, "proPrixVenteTotal");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_tva", rcdSql, "proMontantTVA_FM");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_ref_lig", rcdSql, "proNoEnregLfa");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tpr_nonF", rcdSql, "proLigneNonFacturable");
                        // tprProNoEnregMis keeps the production line's mission number, which
                        // bTesteSiLigneProdFacturable uses to select the rules.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tprProNoEnregMis", rcdSql, "misNoEnreg");
                        // tprNoEnregFac keeps the invoice number of the invoice line, which is
                        // used only in journal messages.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strProdFac01Arg.strRcdDestTpr.rcdDest, "tprNoEnregFac", rcdSql, "lfaNoEnregFac");

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strProdFac01Arg.strRcdDestTpr, strProdFac01Arg.strArg);

                        // Progress shows on row 1 and then each time the count passes the last
                        // shown value by more than 55, giving rows 1, 57, 113 and so on.
                        if (lNoEnregInterne > l + 55)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(lNoEnregInterne));
                            l = lNoEnregInterne;
                        }
                        rcdSql.MoveNext();
                    }
                    else
                    {
                        arret = true;
                    }
                }
            }

            // The source recordset is closed before the destination one, whether or not any rows
            // were copied.
            rcdSql.Close();
            // Fermer recordset d'ajout sur table temporaire
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strProdFac01Arg.strRcdDestTpr, strProdFac01Arg.strArg);
        }

        /// <summary>
        /// Mise en place du calcul des statuts des lignes de production n'ayant pas de ligne de facture issue du paramétrage des 'Règles / qualification du temps'
        /// Retrouve la qualité du prestataire associé à la ligne de production pour savoir si la ligne est facturable ou non
        /// </summary>
        private bool bTesteSiLigneProdFacturable(ref StruProdFac01 strProdFac01Arg)
        {
            // Reads the rules of the current row's mission and returns true at the first rule
            // whose category matches and for which iCompDate(production month, rule month) is zero
            // or more. It returns false when no rule matches or when the mission has no rules.
            bool arret;
            bool bLigProdFacturable;

            bLigProdFacturable = false;

            // Création the SQL statement
            string strSql = "SELECT Reg01.*, Caf01.* FROM Regles As Reg01 ";
            strSql += "INNER JOIN viewMissions03 As Mis01 ON (Mis01.misNoEnreg = Reg01.regNoEnregMis) ";
            strSql += "INNER JOIN CategorieFamille As Caf01 ON (Caf01.cafNoEnreg = Reg01.regNoEnregCaf) ";
            strSql = strSql + Strings.Space(1) + "Where" + Strings.Space(1);
            // The mission number comes from tprProNoEnregMis of the current temporary row and is
            // formatted by szRenvNbreSQLInteger before being added to the SQL text.
            strSql = strSql + "Mis01.misNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "tprProNoEnregMis"), false);
            // Rules are read newest regMois first; because any match gives true, the order only
            // decides how many rows are read before stopping, not the result.
            strSql = strSql + Strings.Space(1) + "Order By Reg01.regMois DESC";

            // rcdMis01 is reopened for each temporary row and closed at the end of this method, so
            // it is free again for the next row.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strProdFac01Arg.rcdMis01, strSql, strProdFac01Arg.strArg);

            if (strProdFac01Arg.rcdMis01.RecordCount > 0)
            {
                strProdFac01Arg.rcdMis01.MoveFirst();
                arret = false;
                while (!arret)
                {
                    if (!(strProdFac01Arg.rcdMis01.EOF))
                    {
                        // Tester 2 conditions :
                        //  - Qualité mission prestataire = Qualité ligne production
                        //  - SAUF TRANSPORT

                        bool bCondition1 = false;
                        // Category rule: a production line in KM or FM matches only an FM rule,
                        // and any other category must equal the rule's category. For example, KM
                        // against FM matches, KM against KM does not, FM against KM does not, and
                        // AB against AB matches.
                        if ((ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "cafCodeCategorie")) == "KM") || (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "cafCodeCategorie")) == "FM"))
                        {
                            if ((ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strProdFac01Arg.rcdMis01, "cafCodeCategorie")) == "FM"))
                            {
                                bCondition1 = true;
                            }
                        }
                        else if ((ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "cafCodeCategorie")) == ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strProdFac01Arg.rcdMis01, "cafCodeCategorie"))))
                        {
                            bCondition1 = true;
                        }

                        if (bCondition1)
                        {
                            // If either the production date or the rule month is null, the rule is
                            // passed over and can never match.
                            System.DateTime? vProdDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proDate");
                            System.DateTime? vRegMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strProdFac01Arg.rcdMis01, "regMois");
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vProdDate) && !ClassesDAO.CopyLibrary.bTesteIsNull(vRegMois))
                            {
                                // Both dates go through vRechDateFinMois before being compared,
                                // the same reduction stored in tpr_mois.
                                if (ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.CopyLibrary.vRechDateFinMois(vProdDate), ClassesDAO.CopyLibrary.vRechDateFinMois(vRegMois)) >= 0)
                                {
                                    bLigProdFacturable = true;
                                    arret = true;
                                }
                            }
                        }
                        // MoveNext also runs after a match has set arret; the loop then ends
                        // without reading the new position.
                        strProdFac01Arg.rcdMis01.MoveNext();
                    }
                    else
                    {
                        arret = true;
                    }
                }
            }

            // rcdMis01 is closed whether or not the query returned rules.
            strProdFac01Arg.rcdMis01.Close();

            return bLigProdFacturable;
        }

        /// <summary>
        /// Detaches the live production row behind the current temporary row from its invoice line
        /// by clearing proNoEnregLfa and proRefGuidLfa. It then journals the change, with wording
        /// and any status change chosen by viGrpLancerFrm.
        /// </summary>
        private void SupprimeLienLigneProdLigneFac(ref StruProdFac01 strProdFac01Arg)
        {
            string strSql;

            // The message stays empty for modes other than 1, 2 and 3.
            string strLogMessage = "";

            // Création the SQL statement
            strSql = "Select * From Production Where proNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnreg"), false);

            // The live Production row is read again because the temporary table is only a snapshot
            // taken at the start of the run.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strProdFac01Arg.rcdLigPro01, strSql, strProdFac01Arg.strArg);
            
            // The row changes only if it still exists and its current proNoEnregLfa equals the
            // value captured in the snapshot, with both passed through lNullZero so that null and
            // 0 compare as equal. If the link changed since the snapshot, nothing is updated or
            // journaled.
            if ((strProdFac01Arg.rcdLigPro01.RecordCount> 0) && (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdLigPro01, "proNoEnregLfa")) == ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnregLfa"))))
            {
                // Both link columns are cleared together, so the row keeps neither the invoice
                // line number nor its reference.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strProdFac01Arg.rcdLigPro01, "proNoEnregLfa", null);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strProdFac01Arg.rcdLigPro01, "proRefGuidLfa", null);

                // The message values are read from rcdTprOrig, which still holds the old invoice
                // line and invoice numbers, because only rcdLigPro01 has been cleared.
                if (strProdFac01Arg.strFiltrePrcp01.strWhSof.viGrpLancerFrm == 1)
                {
                    strLogMessage = "Ligne de production non refacturable " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnreg")));
                    strLogMessage = strLogMessage + " n'est plus affectée à la ligne de facture " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnregLfa")));
                    strLogMessage = strLogMessage + " / Facture " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "tprNoEnregFac")));
                    strLogMessage += ".";
                }
                else if (strProdFac01Arg.strFiltrePrcp01.strWhSof.viGrpLancerFrm == 2)
                {
                    strLogMessage = "Ligne de production refacturable " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnreg")));
                    strLogMessage = strLogMessage + " n'est plus affectée à la ligne de facture " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnregLfa")));
                    strLogMessage = strLogMessage + " / Facture " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "tprNoEnregFac")));
                    strLogMessage += ". Elle aura le statut 'facturée'.";
                    // Only mode 2 changes status: proLigneFacturee receives
                    // iRenvIntegerWithBoolean(true) and is saved by the same Update as the cleared
                    // link.
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strProdFac01Arg.rcdLigPro01, "proLigneFacturee", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                }
                else if (strProdFac01Arg.strFiltrePrcp01.strWhSof.viGrpLancerFrm == 3)
                {
                    strLogMessage = "Ligne de production refacturable " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnreg")));
                    strLogMessage = strLogMessage + " n'est plus affectée à la ligne de facture " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnregLfa")));
                    strLogMessage = strLogMessage + " / Facture " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "tprNoEnregFac")));
                    strLogMessage += ". Son statut 'facturable' / 'facturée' reste inchangé.";
                }

                // A single Update saves the cleared link and, in mode 2, the status, before any
                // journal entry is written.
                strProdFac01Arg.rcdLigPro01.Update(Type.Missing, Type.Missing);

                // Création du journal
                LibrariesBdd.TempJournal01 myTempJournal = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                // lNoEnregJournal is passed by reference, so whatever value AjouteEnregTempJournal
                // leaves in it is used by the next journal call in the same run.
                myTempJournal.AjouteEnregTempJournal(ref strProdFac01Arg.strArg, ref strLogMessage, ref strProdFac01Arg.lNoEnregJournal);
                // This shows lCpteur, the number of temporary rows already finished, because the
                // main loop increments it only after this call returns.
                ArgumentsDAO.AffCompteurInFrmMain01("Corriger Lignes de production " + Convert.ToString(strProdFac01Arg.lCpteur));
            }

            // rcdLigPro01 is closed on both paths, including when the row was missing or its link
            // had changed.
            strProdFac01Arg.rcdLigPro01.Close();
        }

        /// <summary>
        /// Test si ligne production a une ligne de facture associé et si ce n'est pas le cas teste pour savoir si ligne de production peut être facturée
        /// en fonction du paramétrage établi dans l'écran 'Règles / qualification du temps'
        /// </summary>
        private bool bTesteLigProdPriseEnCompte(ref StruProdFac01 strProdFac01Arg)
        {
            // Returns true only when the temporary row has a non-zero invoice line link, a
            // non-empty category, and passes the header date filter. A null start or end date
            // leaves that bound unchecked.
            bool bTeste;

            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnregLfa")) != 0 && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "cafCodeCategorie"))) != 0)
            {
                bTeste = true;
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strProdFac01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
                {
                    // The row is rejected when iCompDateNull(start date, proDate) is negative. The
                    // end check below uses the opposite argument order, (proDate, end date), with
                    // the same negative test.
                    if (ClassesDAO.CopyLibrary.iCompDateNull(strProdFac01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proDate")) < 0)
                    {
                        bTeste = false;
                    }
                }
                
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strProdFac01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
                {
                    if (ClassesDAO.CopyLibrary.iCompDateNull(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proDate"), strProdFac01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) < 0)
                    {
                        bTeste = false;
                    }
                }
            }
            else
            {
                // Rows with no invoice link or no category are never checked against rules and
                // never corrected.
                bTeste = false;
            }

            return bTeste;
        }

        /// <summary>
        /// Liste les lignes de prod avec un identifiant dossier différent de celui de la mission associé à la ligne de facture
        /// </summary>
        private void CorrigerLigProdAvecIdentDiffLigFac(ref StruProdFac01 strProdFac01Arg)
        {
            // Journal numbering restarts at 0 and the temporary journal is emptied, so the journal
            // holds only this run's messages.
            strProdFac01Arg.lNoEnregJournal = 0;

            // Suppression contenu de la table temporaire associé au journal
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strProdFac01Arg.strArg);

            // This call must come before the query below, because that query reads the temporary
            // production table this call fills.
            RemplirTableTempProduction(ref strProdFac01Arg);

            bool arret;

            // Création du statement SQL
            string strSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempProductionWithAliases(strProdFac01Arg.strArg, strProdFac01Arg.strArg.strArgConst.vszCodeApplicationTbaFrm);

            // rcdTprOrig stays open for the whole loop; the helpers read its current row but never
            // move it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strProdFac01Arg.rcdTprOrig, strSql, strProdFac01Arg.strArg);

            if (strProdFac01Arg.rcdTprOrig.RecordCount > 0)
            {
                strProdFac01Arg.rcdTprOrig.MoveFirst();
                arret = false;
                // As in RemplirTableTempProduction, starting lCpteurBis at -100000 shows row 1 at
                // once, and the display then refreshes each time lCpteur reaches lCpteurBis + 5,
                // giving rows 1, 6, 11 and so on.
                strProdFac01Arg.lCpteurBis = -100000;
                strProdFac01Arg.lCpteur = 0;
                while (!arret)
                {
                    if (!(strProdFac01Arg.rcdTprOrig.EOF))
                    {
                        if (bTesteLigProdPriseEnCompte(ref strProdFac01Arg))
                        {
                            // For a row that passes the filters: if it is not billable, it is
                            // unlinked in mode 1 and left untouched without a message in other
                            // modes. If it is billable, mode 1 keeps the link and journals it,
                            // while any other mode unlinks it; in mode 2 it is also marked
                            // proLigneFacturee, and in mode 3 its status is unchanged.
                            if (!bTesteSiLigneProdFacturable(ref strProdFac01Arg))
                            {
                                // Identification des mauvaises lignes de production et correction
                                if (strProdFac01Arg.strFiltrePrcp01.strWhSof.viGrpLancerFrm == 1)
                                {
                                    SupprimeLienLigneProdLigneFac(ref strProdFac01Arg);
                                }
                            }
                            else
                            {
                                // Identification des mauvaises lignes de production mais pas de
                                // correction :
                                // - Ligne production facturable
                                if (strProdFac01Arg.strFiltrePrcp01.strWhSof.viGrpLancerFrm == 1)
                                {
                                    // The message is built from rcdTprOrig values, and no database
                                    // row is changed on this path.
                                    string strLogMessage = "Ligne de production " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnreg")));
                                    strLogMessage = strLogMessage + " est affectée à une mauvaise ligne de facture (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "proNoEnregLfa")));
                                    strLogMessage = strLogMessage + ") / Facture " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strProdFac01Arg.rcdTprOrig, "tprNoEnregFac")));
                                    strLogMessage += ". Ce lien n'a pas été ";
                                    strLogMessage += "supprimé car cette ligne de production est refacturable.";
                                    // Création du journal
                                    LibrariesBdd.TempJournal01 myTempJournal = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO) ;
                                    myTempJournal.AjouteEnregTempJournal(ref strProdFac01Arg.strArg, ref strLogMessage, ref strProdFac01Arg.lNoEnregJournal);
                                }
                                else
                                {
                                    SupprimeLienLigneProdLigneFac(ref strProdFac01Arg);
                                }
                            }
                        }

                        // Every temporary row is counted, including rows skipped by
                        // bTesteLigProdPriseEnCompte.
                        strProdFac01Arg.lCpteur = strProdFac01Arg.lCpteur + 1;
                        if (strProdFac01Arg.lCpteur >= strProdFac01Arg.lCpteurBis + 5)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Corriger Lignes de production " + Convert.ToString(strProdFac01Arg.lCpteur));
                            strProdFac01Arg.lCpteurBis = strProdFac01Arg.lCpteur;
                        }
                        strProdFac01Arg.rcdTprOrig.MoveNext();
                    }
                    else
                    {
                        arret = true;
                    }
                }
            }

            // rcdTprOrig is closed after the loop, and lCpteur keeps the final row count.
            strProdFac01Arg.rcdTprOrig.Close();
        }

        //**********************************************************************////
        //**********************************************************************////
        //                                                                          ////
        //  DEBUT  DEBUT  DEBUT  DEBUT  DEBUT  DEBUT  DEBUT  DEBUT                   ////
        //                                                                          ////
        /// <summary>
        /// Chercher ligne de production ne correspondant pas au lien d'identification mission associé à la ligne de facture
        /// </summary>
        public void LancerLigProdAvecIdentDiffLigFacWithStruProdFac01(ref StruProdFac01 strProdFac01Arg)
        {
            // The status line display is prepared before any database work starts.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Opens the SQL Server connection used by every query in this run, with
            // EnumAffDialogException.Yes and EnumEndPrgException.No passed for error handling.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strProdFac01Arg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The caller must already have filled strFiltrePrcp01, since it supplies the run mode
            // and the date filter read during correction.
            CorrigerLigProdAvecIdentDiffLigFac(ref strProdFac01Arg);

            // The connection is closed through strArg.strTbaSql once the correction routine
            // returns.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strProdFac01Arg.strArg.strTbaSql);
        }
        //                                                                          ////
        //  FIN   FIN   FIN   FIN   FIN   FIN   FIN   FIN                           ////
        //                                                                          ////
        //**********************************************************************////
        //**********************************************************************////
    }
}
