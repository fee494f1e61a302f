/*
 * Fills a temporary table with one row per collaborator price period, for a report on
 * collaborators' hourly cost and sale prices. The public entry point builds a StruTempsDuSite from
 * the caller's arguments and filters, opens the GI database, and calls RemplitTableTempPrixColl,
 * which clears earlier rows and runs a filtered collaborator query. For each collaborator,
 * ReadDatasHistoOneCollab reads its HistoCollaborateur rows, and AddOneEnregOnTempPrixColl writes
 * one destination row per history row, or a single row without prices when there is no history.
 * All working state is carried by the one StruTempsDuSite passed by ref: recordsets, current
 * collaborator, history row and the row counter.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using ADODB;
using Microsoft.VisualBasic;

namespace BillingDAO.TgiEtats
{
    public class Tgi43
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public Tgi43(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Writes one destination row. It combines the current collaborator row of rcdTempsADO, the
        /// running counter, the application code and the user id, plus the current rcdHco history
        /// row when bDatasFromHcoArg is true. The row is saved only by the update call at the end,
        /// so every setter must come before it.
        /// </summary>
        private void AddOneEnregOnTempPrixColl(ref StruTempsDuSite strTempsDuSiteArg, bool bDatasFromHcoArg)
        {
            // The counter goes up before it is written, and RemplitTableTempPrixColl resets it to
            // 0, so the first row gets 1. Numbering runs across all collaborators, not per
            // collaborator. For example, collaborator A with 3 history rows gets 1, 2 and 3, and a
            // following collaborator B with no history gets 4.
            strTempsDuSiteArg.lNoEnregTxc = strTempsDuSiteArg.lNoEnregTxc + 1;
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTxc, strTempsDuSiteArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcCodeApplication", strTempsDuSiteArg.vszCodeApplicationForTxc);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcNoEnreg", strTempsDuSiteArg.lNoEnregTxc);
            // The source names such as prdCodeProduitQualification and prdCodeProduitSiteNam are
            // column aliases built by szRenvQryForRptEnCoursOnTxc, so renaming an alias there
            // breaks this mapping.
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcCodeEntite", strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcLibelleEntite", strTempsDuSiteArg.rcdTempsADO, "dosNomDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcCodeCollabo", strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcNomCollabo", strTempsDuSiteArg.rcdTempsADO, "colNomCollabo");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcCodeQualification", strTempsDuSiteArg.rcdTempsADO, "prdCodeProduitQualification");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcLibelleQualification", strTempsDuSiteArg.rcdTempsADO, "prdLibelleProduitQualification");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcCodeSiteNam", strTempsDuSiteArg.rcdTempsADO, "prdCodeProduitSiteNam");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcLibelleSiteNam", strTempsDuSiteArg.rcdTempsADO, "prdLibelleProduitSiteNam");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcProfilCollaborateur", strTempsDuSiteArg.rcdTempsADO, "colProfilCollaborateur");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcNumeroCollaborateur", strTempsDuSiteArg.rcdTempsADO, "colNumeroCollaborateur");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcColEstBloqueArchive", strTempsDuSiteArg.rcdTempsADO, "colEstBloque");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcColSupprime", strTempsDuSiteArg.rcdTempsADO, "colCollaboSupprime");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcDateSuppressionCollabo", strTempsDuSiteArg.rcdTempsADO, "colDateSuppressionCollabo");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcDateVerrouTemporelSaisieTemps", strTempsDuSiteArg.rcdTempsADO, "colDateVerrou");

            // This is false when the collaborator has no history rows, and then the period label,
            // period dates and unit prices are not set by this method.
            if (bDatasFromHcoArg)
            {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcLibellePeriodePrixColl", strTempsDuSiteArg.strLstPrixColl.szLibellePeriode);
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcDateDebutPrixColl", strTempsDuSiteArg.strLstPrixColl.rcdHco, "hcoDateDebut");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcDateFinPrixColl", strTempsDuSiteArg.strLstPrixColl.rcdHco, "hcoDateFin");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcPrixUnitaireRevientColl", strTempsDuSiteArg.strLstPrixColl.rcdHco, "hcoPrixRevientHoraire");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTxc.rcdDest, "txcPrixUnitaireVenteColl", strTempsDuSiteArg.strLstPrixColl.rcdHco, "hcoPrixVenteHoraire");
            }

            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTxc, strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Builds the collaborator SQL: distinct collaborators, left-joined to their qualification
        /// product (colNoEnregPrd), their site product (colNoEnregPrdSiteNam) and their dossier.
        /// Left joins keep collaborators that lack any of these links. Conditions are collected in
        /// szWhere, each one preceded by a call to AjoutAndSqlWhereFrm.
        /// </summary>
        private string szRenvQryForRptEnCoursOnTxc(ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szFirstPart;
            string szWhere = "";
            string szQuery = "Select Distinct Col01.*, Prd01.prdCodeProduit As prdCodeProduitQualification, ";

            szQuery += "Prd01.prdLibelleProduit As prdLibelleProduitQualification, ";
            szQuery += "Prd02.prdCodeProduit As prdCodeProduitSiteNam, ";
            szQuery += "Prd02.prdLibelleProduit As prdLibelleProduitSiteNam, ";
            szQuery += "Dos01.dosCodeDossier, Dos01.dosNomDossier ";

            szQuery += "From Collaborateurs As Col01 ";
            szQuery += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Col01.colNoEnregPrd) ";
            szQuery += "Left Join Produits As Prd02 On (Prd02.prdNoEnreg = Col01.colNoEnregPrdSiteNam) ";
            szQuery += "Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Col01.colNoEnregDos) ";

            // The dossier condition is added only when a dossier code is given, and the value goes
            // through szRenvChaineSQL rather than being concatenated raw.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere = szWhere + "Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // Choice 2 filters on one collaborator code. Choice 3 applies a range whose two bounds
            // are each optional. Any other value adds no collaborator condition. For example,
            // choice 3 with only a start code gives just a colCodeCollabo >= condition.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
            {
                case 2:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                    }
                    break;

                case 3:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "Col01.colCodeCollabo >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "Col01.colCodeCollabo <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                    }

                    break;
            }

            // Extra condition on the blocked state of collaborators, built for the alias Col01. It
            // is appended only when szNullVide reports a non-empty result.
            szFirstPart = ClassesDAO.ElementsFacturation01.szRenQryWhereRptColEstBloque(ref strTempsDuSiteArg.strFiltrePrcp01, "Col01");

            if ((ClassesDAO.CopyLibrary.szNullVide(szFirstPart)) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere = szWhere + szFirstPart;
            }

            // With no condition at all, the query has no Where clause and returns every
            // collaborator.
            if (Strings.Len(szWhere) > 0)
            {
                szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1) + szWhere;
            }

            return szQuery;
        }

        /// <summary>
        /// Reads the history rows of the collaborator currently held in strCol, ordered by start
        /// date then end date, so that collaborator's destination rows follow period order. rcdHco
        /// is closed at the end so it can be reopened for the next collaborator.
        /// </summary>
        private void ReadDatasHistoOneCollab(ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szWhere;

            // Lecture des datas de l'historique des prix de revient et de vente du collaborateur en cours
            string szQuery = "Select Hco01.* From HistoCollaborateur As Hco01 ";

            szQuery = szQuery + " Where Hco01.hcoNoEnregCol = ";
            szQuery = szQuery + ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.strCol.vlColNoEnreg, false);
            szQuery = szQuery + " Order By Hco01.hcoDateDebut, Hco01.hcoDateFin";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.strLstPrixColl.rcdHco, szQuery, strTempsDuSiteArg.strArg);

            // Without history, one row is still written at the else branch, so every selected
            // collaborator appears in the table.
            if (strTempsDuSiteArg.strLstPrixColl.rcdHco.RecordCount > 0)
            {
                strTempsDuSiteArg.strLstPrixColl.rcdHco.MoveFirst();
                bool BoolSortieDemand = false;

                while (!BoolSortieDemand)
                {
                    if (!((strTempsDuSiteArg.strLstPrixColl.rcdHco).EOF))
                    {
                        // strHco is refreshed from the current history row before the label is
                        // built from its dates.
                        ClassesDAO.RensStructTables.RensStruTableHistoCollaborateur(strTempsDuSiteArg.strLstPrixColl.rcdHco, strTempsDuSiteArg.strHco);

                        szWhere = "";
                        
                        // Both dates give "Du d1 au d2", only an end date gives "Avant le d2", and
                        // only a start date gives "Après le d1". When neither date is set, the
                        // label stays empty.
                        if ((!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strHco.vHcoDateDebut)) && (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strHco.vHcoDateFin)))
                        {
                            szWhere = "Du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strHco.vHcoDateDebut) + " au "
                                 + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strHco.vHcoDateFin);
                        }
                        else if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strHco.vHcoDateFin))
                        {
                            szWhere = "Avant le " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strHco.vHcoDateFin);
                        }
                        else if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strHco.vHcoDateDebut))
                        {
                            szWhere = "Après le " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strHco.vHcoDateDebut);
                        }
                        
                        // The label is stored in strLstPrixColl because AddOneEnregOnTempPrixColl
                        // reads it from there.
                        strTempsDuSiteArg.strLstPrixColl.szLibellePeriode = szWhere;
                        AddOneEnregOnTempPrixColl(ref strTempsDuSiteArg, true);
                        (strTempsDuSiteArg.strLstPrixColl.rcdHco).MoveNext();
                    }
                    else
                    {
                        BoolSortieDemand = true;
                    }
                }
            }
            else
            {
                AddOneEnregOnTempPrixColl(ref strTempsDuSiteArg, false);
            }

            strTempsDuSiteArg.strLstPrixColl.rcdHco.Close();
        }

        /// <summary>
        /// Clears earlier rows, runs the collaborator query and prepares the destination recordset.
        /// It then walks the collaborators and closes both recordsets at the end.
        /// </summary>
        private void RemplitTableTempPrixColl(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Deletion is keyed by vszCodeApplicationForTxc, the same code written into each new
            // row, so that value must be set before this method runs.
            ClassesDAO.SupprTablesTemp01.SupprTempPrixColl(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTxc);

            string szQuery = szRenvQryForRptEnCoursOnTxc(ref strTempsDuSiteArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szQuery, strTempsDuSiteArg.strArg);

            // The destination recordset is prepared here, before any row is added, and is closed
            // at the end of this method.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTxc, strTempsDuSiteArg.strArg);


            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();

                bool BoolSortieDemand = false;
                // The counter is reset only when at least one collaborator is found, and rows are
                // numbered from here on.
                strTempsDuSiteArg.lNoEnregTxc = 0;

                while (!BoolSortieDemand)
                {
                    if (!strTempsDuSiteArg.rcdTempsADO.EOF)
                    {
                        // strCol must be filled first because ReadDatasHistoOneCollab filters on
                        // its vlColNoEnreg. rcdTempsADO must stay on this row until the history is
                        // written, because each written row copies collaborator fields from it, so
                        // MoveNext comes last.
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strTempsDuSiteArg.rcdTempsADO, strTempsDuSiteArg.strCol);
                        ReadDatasHistoOneCollab(ref strTempsDuSiteArg);
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        BoolSortieDemand = true;
                    }
                }
            }

            strTempsDuSiteArg.rcdTempsADO.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTxc, strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Public entry point. It builds the working structure, opens the GI database, fills the
        /// temporary table and closes the connection.
        /// </summary>
        public void LancerRemplitTableTempPrixCollWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruTempsDuSite strTempsDuSite = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strTbaTbqArg.strArg);
            // The report filters come straight from the caller's structure. They drive the Where
            // clause and supply the application code used below.
            strTempsDuSite.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();

            // The connection opens with a dialog shown on exception and no program end on
            // exception.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSite.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The application code stamped on rows, and used to delete old ones, comes from the
            // dossier filter. It is assigned after SetCodeAppliEleFactAndStruArg and before the
            // fill, since both the delete and every insert use it.
            strTempsDuSite.vszCodeApplicationForTxc = strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            // The status message is shown before the fill starts, and the delete step runs first.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            RemplitTableTempPrixColl(ref strTempsDuSite);

            // The connection is closed through strArg.strTbaSql after the fill.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSite.strArg.strTbaSql);
        }
    }
}
