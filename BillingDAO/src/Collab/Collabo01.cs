/*
 * Checks collaborators read from the SQL collaborator table, each joined to its entity row, for a
 * per-collaborator directory on disk, and reports the ones without it. The public entry method
 * opens the SQL Server base and, depending on strMaintSql.bRechCollabosWithMessErreur, prepares
 * either an error-log run or a destination-recordset run. It then walks the query result row by
 * row, filling the collaborator and entity structures before each per-row check. All state
 * (counters, record numbers, lookup results, the destination recordset) lives in the StruChgtMis
 * passed by ref, so values set at the start are read by every row's check.
 */
using System;
using ADODB;
using VB = Microsoft.VisualBasic;
using ADO = CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

using Recordset = ADODB.Recordset;
using RecordsetClass = ADODB.RecordsetClass;


namespace BillingDAO.Collab
{
    /// <summary>
    /// Methods reach the database and file helpers through ClassesDAO; run state is kept in the
    /// StruChgtMis argument rather than in fields.
    /// </summary>
    public class Collabo01
    {
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        Libraries.ClassesDAO ClassesDAO { get; set; }
        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        DataGridView01 DataGridView01 { get; set; }


        /// <summary>
        /// The same ArgumentsDAO and ClassesDAO instances are handed to each helper created here.
        /// </summary>
        public Collabo01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Tests, in order, for a missing entity code, an entity directory that cannot be found,
        /// and a missing collaborator directory; the first failure sets bExit and its text, and
        /// later tests are skipped.
        /// </summary>
        void RechercherOneCollaboInexistantInCoala(ref StruChgtMis strChgtMisArg)
        {
            String szPathBaseColSpeBilling, szPathBaseCollabo;
            Boolean bExit = false;

            // Starts empty so the message below leaves out the directory line when the path was
            // never built, as in the first two failure cases.
            szPathBaseCollabo = "";
            String szMess = "";
            String szMessErreur = "";
            try
            {
                // The entity code goes through szNullVide before its length is tested, and an
                // empty result counts as having no entity.
                if (VB.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier)) == 0)
                {
                    bExit = true;
                    szMessErreur = "Il n'a pas d'entité.";
                }
                else
                {
                    szPathBaseColSpeBilling = ClassesDAO.CoalaIni02.szRechRepertoireBaseEntite(strChgtMisArg.strArg, ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier));
                    if (VB.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathBaseColSpeBilling)) == 0)
                    {
                        bExit = true;
                        szMessErreur = "Il a une entité, mais il est impossible de définir le chemin du ";
                        szMessErreur += "répertoire de l'entité du collaborateur.";
                    }

                    // Only reached when the entity directory was found; otherwise
                    // szPathBaseCollabo stays empty.
                    if (!bExit)
                    {
                        // The path is the entity directory, then the folder "collabos", then the
                        // collaborator code, each part joined through szRajouteAntiBarre.
                        szPathBaseCollabo = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathBaseColSpeBilling) + "collabos";
                        szPathBaseCollabo = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathBaseCollabo) + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strCol.vszColCodeCollabo);
                        if (!System.IO.Directory.Exists(szPathBaseCollabo))
                        {
                            szMessErreur = "Il n'est pas présent dans Sage Production Experts";
                            szMessErreur += " : répertoire inexistant.";
                            bExit = true;
                        }
                    }
                }

                // A missing collaborator is counted in both modes; the entry method uses this
                // count for its summary dialog.
                if (bExit)
                {
                    strChgtMisArg.strMaintSql.lNbrCollabosInexistants = strChgtMisArg.strMaintSql.lNbrCollabosInexistants + 1;
                    // Error-log mode: the message names the collaborator, adds the entity line
                    // only when an entity code exists and the directory line only when a path was
                    // built.
                    if (strChgtMisArg.strMaintSql.bRechCollabosWithMessErreur)
                    {
                        szMess = "Collaborateur ";
                        szMess += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strCol.vszColNomCollabo);
                        szMess = szMess + " (" + strChgtMisArg.strMaintSql.strCol.vszColCodeCollabo + ").\r\n";
                        if (VB.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier)) > 0)
                        {
                            szMess += "Entité du collaborateur ";
                            szMess += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosNomDossier);
                            szMess = szMess + " (" + strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier + ").\r\n";
                        }
                        if (VB.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathBaseCollabo)) > 0)
                        {
                            szMess = szMess + "Répertoire propre au collaborateur : " + ClassesDAO.CopyLibrary.szNullVide(szPathBaseCollabo);
                            szMess += ".";
                        }
                        // When archiving is requested, the collaborator is flagged with the
                        // integer for true and linked by record number and Guid to the product
                        // looked up at the start, matching on the collaborator code; SQL errors
                        // are not shown in a dialog (EnumAffDialogException.No).
                        if (strChgtMisArg.strMaintSql.bArchiverCollaboInexistant)
                        {
                            String szQuery;
                            szQuery = "Update Collaborateurs Set colEstBloque = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                            szQuery = szQuery + "colNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strPrdArch.vlPrdNoEnreg, true);
                            szQuery = szQuery + "colRefGuidPrd = " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strPrdArch.vszPrdGuid, false);
                            szQuery += " Where colCodeCollabo = ";
                            szQuery += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strCol.vszColCodeCollabo, false);
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strChgtMisArg.strArg.strTbaSql, ADO.EnumAffDialogException.No, ADO.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            szMessErreur += "\r\nCollaborateur archivé dans la base SQL.";
                        }
                        // The error text goes after the identification lines; one error record per
                        // missing collaborator is stored under szCodeAppliForErreur, which the
                        // entry method later transfers to the journal.
                        szMess += szMessErreur;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMess);
                    }
                    else
                    {
                        // The counter is reset to 0 by the entry method and incremented before the
                        // record is added, so the first row gets number 1.
                        strChgtMisArg.strMaintSql.lNoEnregTcr = strChgtMisArg.strMaintSql.lNoEnregTcr + 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTcr, strChgtMisArg.strArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrNoPoste", strChgtMisArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrCodeApplication", strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrNoEnreg", strChgtMisArg.strMaintSql.lNoEnregTcr);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrCodeCollabo", strChgtMisArg.strMaintSql.strCol.vszColCodeCollabo);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrNomCollabo", strChgtMisArg.strMaintSql.strCol.vszColNomCollabo);
                        // This may be empty when the failure happened before the path was built.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrPathBaseCollabo", szPathBaseCollabo);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrCodeEntite", strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrNomEntite", strChgtMisArg.strMaintSql.strDos.vszDosNomDossier);
                        // Stores the current archive state of the collaborator, as read from its
                        // row.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrCollaboArchive", strChgtMisArg.strMaintSql.strCol.viColEstBloque);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr.rcdDest, "tcrNoEnregCol", strChgtMisArg.strMaintSql.strCol.vlColNoEnreg);
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTcr, strChgtMisArg.strArg);
                    }
                }
            }
            catch (Exception excep)
            {
                // The exception is shown with the collaborator code and not rethrown, so the
                // caller's loop goes on with the next row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "RechercherOneCollaboInexistantInCoala", strChgtMisArg.strMaintSql.strCol.vszColCodeCollabo);
            }
        }

        /// <summary>
        /// Builds the SELECT used by the walk: the left join keeps collaborators without an entity,
        /// and their empty entity fields then lead to the "no entity" case in the per-row check.
        /// </summary>
        String szRenvQryForCollabosInexistantsCommeDP(ref StruChgtMis strChgtMisArg)
        {
            String szQuery;
            String szWhere = "";
            String szChampsArchive = "";

            szQuery = "Select Col01.*, Dos01.* From Collaborateurs As Col01 ";
            szQuery += " Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Col01.colNoEnregDos) ";
            szChampsArchive = "Col01.colEstBloque";
            // viGrpColArchive 1 keeps active rows (flag 0 or null), 2 keeps archived rows (flag
            // 1), and any other value adds no filter.
            switch (ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strMaintSql.viGrpColArchive))
            {
                case 1:
                    //Actif
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                    szWhere = szWhere + "(" + szChampsArchive + " = 0 Or " + szChampsArchive + " Is Null)";
                    break;
                case 2:
                    //Archivé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                    szWhere = szWhere + szChampsArchive + " = 1";
                    break;
            }
            // The Where keyword is added only when a filter was built; for example, value 2 gives
            // a Where on Col01.colEstBloque = 1 before the Order By.
            if (VB.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szWhere)) != 0)
            {
                szQuery = szQuery + VB.Strings.Space(1) + "Where" + VB.Strings.Space(1) + szWhere;
            }
            // Sorted by name, then by code, so rows are processed and logged in name order.
            szQuery = szQuery + VB.Strings.Space(1) + "Order By Col01.colNomCollabo, Col01.colCodeCollabo";
            return szQuery;
        }

        /// <summary>
        /// Runs the per-row check over every returned row; the current row's collaborator and
        /// entity fields are copied into the shared structure first, because the check reads only
        /// that structure.
        /// </summary>
        void ParcourirCollabosInexistantsInCoala(ref StruChgtMis strChgtMisArg)
        {
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcpHoraire01;
            Recordset adrstHoraires;
            String szQuery;
            Boolean bFin;

            adrstHoraires = new RecordsetClass();
            strFiltrePrcpHoraire01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strFiltrePrcpHoraire01.Initialize();

            szQuery = szRenvQryForCollabosInexistantsCommeDP(ref strChgtMisArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(adrstHoraires, szQuery, strChgtMisArg.strArg);
            if (adrstHoraires.RecordCount > 0)
            {
                adrstHoraires.MoveFirst();
                bFin = false;
                // The loop ends on EOF rather than on a row count, after MoveNext has passed the
                // last row.
                while (!bFin)
                {
                    if (!adrstHoraires.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(adrstHoraires, strChgtMisArg.strMaintSql.strCol);
                        ClassesDAO.RensStructTables.RensStruTableDossiers(adrstHoraires, strChgtMisArg.strMaintSql.strDos);
                        RechercherOneCollaboInexistantInCoala(ref strChgtMisArg);
                        adrstHoraires.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            // Reached whether or not rows were returned, so the recordset is closed in both cases.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adrstHoraires);
        }

        /// <summary>
        /// Entry point: opens the base, prepares the chosen mode, resets the counter, walks the
        /// rows, reports, then closes the base.
        /// </summary>
        public void LancerRechercherCollabosInexistantsInCoala(ref StruChgtMis strChgtMisArg)
        {
            try
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, ADO.EnumAffDialogException.No, ADO.EnumEndPrgException.No);
                if (strChgtMisArg.strMaintSql.bRechCollabosWithMessErreur)
                {
                    // Error-log mode clears this application's earlier error records, then looks
                    // up category "T" and, inside it, the product "SortiInactif"; their record
                    // number and Guid are what the archive update writes.
                    ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur);
                    strChgtMisArg.strMaintSql.strCafArch.vszCafCodeCategorie = "T";
                    ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strCafArch);

                    // The category record number must be copied before the product lookup, which
                    // searches by code and this category number.
                    strChgtMisArg.strMaintSql.strPrdArch.vlPrdNoEnregCaf = strChgtMisArg.strMaintSql.strCafArch.vlCafNoEnreg;
                    strChgtMisArg.strMaintSql.strPrdArch.vszPrdCodeProduit = "SortiInactif";
                    ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdArch, strChgtMisArg.strMaintSql.strPteArch, strChgtMisArg.strMaintSql.strPraArch);
                }
                else
                {
                    // Destination-recordset mode clears the earlier temporary rows for this
                    // application code and opens the destination recordset; the counter reset
                    // makes numbering restart at 1.
                    ClassesDAO.SupprTablesTemp01.SupprTempCtrlTemps(strChgtMisArg.strArg, strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm);
                    ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTcr, strChgtMisArg.strArg);
                    strChgtMisArg.strMaintSql.lNoEnregTcr = 0;
                }

                // Reset before the walk so the summary counts only this run, for example 3 when
                // three rows fail a check.
                strChgtMisArg.strMaintSql.lNbrCollabosInexistants = 0;
                ParcourirCollabosInexistantsInCoala(ref strChgtMisArg);

                if (strChgtMisArg.strMaintSql.bRechCollabosWithMessErreur)
                {
                    String szMess;
                    // With a count of 3 the text reads "3 collaborateurs n'existent pas dans",
                    // followed by the shared closing words.
                    if (strChgtMisArg.strMaintSql.lNbrCollabosInexistants == 0)
                    {
                        szMess = "Tous les collaborateurs existent dans ";
                    }
                    else
                    {
                        szMess = System.Convert.ToString(strChgtMisArg.strMaintSql.lNbrCollabosInexistants);
                        szMess += " collaborateurs n'existent pas dans ";
                    }
                    szMess += "Sage Production Experts.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }

                // Error-log mode moves the error records to the journal and shows the report; the
                // other mode closes the destination recordset filled row by row.
                if (strChgtMisArg.strMaintSql.bRechCollabosWithMessErreur)
                {
                    BillingDAO.LibrariesBdd.TempJournal01 _temp_journal01 = new BillingDAO.LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                    _temp_journal01.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, false, true);
                }
                else
                {
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTcr, strChgtMisArg.strArg);
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
            catch (Exception excep)
            {
                // Any failure in the opening, lookups or reporting is shown in a dialog named
                // after this method and is not rethrown.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerRechercherCollabosInexistantsInCoala");
            }
        }


    }


}  // End Namespace 
