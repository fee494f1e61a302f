using System;
using System.Reflection;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.RelevesRelances;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Forms;



namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        // Préparer Relevés et relances

        private void RensPiedEnteteReleveRelanceOnTil(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // Rens entete et pied de page des relevés/relances
            this.RensDonneesEditionReleves(ref strRelevesRelancesArg);

            // The output type picks which pair of texts is written, statement or reminder, but
            // both pairs land in the same tilEnteteReleve and tilPiedReleve columns. Any other
            // enum value leaves those two columns as they were.
            switch (strRelevesRelancesArg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm)
            {
                case EnumTypeSortieReleveRelance.Releve:
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEnteteReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvEnteteReleveEntiteDossier(ref strRelevesRelancesArg)));
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilPiedReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvPiedReleveEntiteDossier(ref strRelevesRelancesArg)));
                    break;

                case EnumTypeSortieReleveRelance.Relance:
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEnteteReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvEnteteRelanceEntiteDossier(ref strRelevesRelancesArg)));
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilPiedReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvPiedRelanceEntiteDossier(ref strRelevesRelancesArg)));
                    break;
            }
            
            // Strings.Mid with start 1 keeps at most the first 20 characters of the civility and
            // the first 50 of the name. The Update that follows saves every Til field set in this
            // method in one call, before the Ter row is touched.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteCiviliteRspEntreprise, Strings.Mid(strRelevesRelancesArg.vszTitreCiviliteRspCab, 1, 20));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteNomRspEntreprise, Strings.Mid(strRelevesRelancesArg.vszNomRspCab, 1, 50));
            // Sauvegarder
            ((ADODB._Recordset)strRelevesRelancesArg.rcdTilOrig).Update(Missing.Value, Missing.Value);

            // Dans Ter
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTerOrig, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terTitreCivilite, strRelevesRelancesArg.vszTitreCiviliteClient);
            // These values go on the current Ter row, so the caller must have moved rcdTerOrig to
            // the row that matches the current Til row before calling.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTerOrig, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terActiviteClient, strRelevesRelancesArg.vszActiviteClient);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.rcdTerOrig, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLibelleReleveRelance, strRelevesRelancesArg.vszLibelleEtatReleveRelance);
            ((ADODB._Recordset)strRelevesRelancesArg.rcdTerOrig).Update(Missing.Value, Missing.Value);
        }

        /// <summary>
        /// Preparation pass. The order matters: the temporary rows for this user and application
        /// code are cleared first, then the Ter/Trr/Til destination recordsets are prepared, then
        /// the account walk fills them. Only after that are they closed so their rows reach the
        /// server, and errors are transferred last, so the journal holds this run's messages only.
        /// </summary>
        private void RelevesRelancesPreparerWithStruRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // Dans l'ordre : Préparer les enregistrements Ter, Trr et Til
            //                Renseigner les données non renseignées dans la structure strRelevesRelancesArg.strRelevesRelancesXml
            //                Renseigner les dossier entité et exercice
            //                Parcourir les comptes de l'exercice
            // Début
            strRelevesRelancesArg.strArg.strTrait.bFrmMain01IsShown = false;
            // The flag is reset first, and the main form is touched only when it can be displayed,
            // so a run without the form still gets the same data work.
            if (this.ArgumentsDAO.CanFrmMain01BeDisplayed())
            {
                this.ArgumentsDAO.CacherControlesFrmMain01();
                this.ArgumentsDAO.SetTitleInFrmMain01("Calcul des relevés et relances");
            }
            // Record counters restart at zero for each run, before the account walk numbers new
            // Ter, Til and Trr rows.
            strRelevesRelancesArg.lNoEnregTerTil = 0;
            strRelevesRelancesArg.lNoEnregTrr = 0;

            // PribeRel 001420 - Début
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            // PribeRel 001420 - Fin

            strRelevesRelancesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = this.ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);

            // The error table is cleared for this application code and the stored procedure
            // empties the temporary tables for this user and code. Every procedure argument except
            // the last is built with the true flag, and the last (a null integer) with false.
            this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr);
            string szReqSql = "EXECUTE procGISupprContenuTablesTempoWithCodeApplication ";
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strArg.GetUserIdCoalaFrm(), true);
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.szCodeApplicationTerTrr, true);
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(null, true);
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(null, true);
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(null, true);
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(null, false);
            // PribeRel 000141 - Début
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRelevesRelancesArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // PribeRel 000141 - Fin

            // Préparer les tables temporaires
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTer, strRelevesRelancesArg.strArg);
            // The three destination recordsets are prepared before any branch runs and are closed
            // again after the checks whatever their outcome, so they are always released even when
            // no account is walked.
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTrr, strRelevesRelancesArg.strArg);
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTil, strRelevesRelancesArg.strArg);

            // An empty entity code skips all lookups and records only the 'Renseigner l'entité.'
            // error. The later checks are nested, so each failure stops the cascade at that level.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeEntite) == false)
            {
                // Missing values of the XML structure are filled only once an entity is known, and
                // before the entity dossier and the exercise date are used.
                this.RensDatasNonRenseigneesInStruRelevesRelancesXml(ref strRelevesRelancesArg);
                if (this.bRechEnregDossierEntiteReleves(ref strRelevesRelancesArg) == true)
                {
                    // The exercise is found from the single date vDateExerciceEntite and written
                    // into strExeEntite, which the account walk then uses for its account and line
                    // queries.
                    if (this.ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strRelevesRelancesArg.strArg, ref strRelevesRelancesArg.strExeEntite, strRelevesRelancesArg.strDosEntite, strRelevesRelancesArg.strRelevesRelancesXml.vDateExerciceEntite) == true)
                    {
                        // for each collectif
                        this.ParcourirCompteExercice(ref strRelevesRelancesArg);
                    }
                    else
                    {
                        // szReqSql is reused here as error text. The date is written in the format
                        // of szRenvoieDatePourExportXML inside the message.
                        szReqSql = "A la date d'exercice choisie (";
                        szReqSql = szReqSql + this.ClassesDAO.Library.szRenvoieDatePourExportXML(strRelevesRelancesArg.strRelevesRelancesXml.vDateExerciceEntite);
                        szReqSql = szReqSql + "), il n'y a pas d'exercice comptable pour l'entité choisie. ";
                        this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szReqSql);
                    }
                }
                else
                {
                    szReqSql = "L'entité choisie n'existe pas dans la base de données.";
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szReqSql);

                }
            }
            else
            {
                szReqSql = "Renseigner l'entité.";
                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szReqSql);
            }

            // Mettre à jour les enregistrements modifiés de Ter, Trr et Til sur le serveur Sql
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTil, strRelevesRelancesArg.strArg);
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTrr, strRelevesRelancesArg.strArg);
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTer, strRelevesRelancesArg.strArg);

            // Transférer les messages d'erreurs sur TempJournal
            LibrariesBdd.TempJournal01 objTempJournal01;
            // Error records written under szCodeApplicationTerTrr during this run are moved to
            // TempJournal. LancerRelevesRelancesPreparerWithStruRelevesRelances then checks
            // TempJournal to decide whether to show the report.
            objTempJournal01 = new LibrariesBdd.TempJournal01(this.ArgumentsDAO, this.ClassesDAO);
            objTempJournal01.LancerTransfertErreurVersTempJournal(ref strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, true, true);

            // The progress counter is cleared and the form hidden, whatever branch was taken
            // above.
            this.ArgumentsDAO.AffCompteurInFrmMain01("");
            this.ArgumentsDAO.CacherFenFrmMain01();
        }

        /// <summary>
        /// Pre-edit pass. It assumes the preparation pass has filled Ter, Trr and Til for this user
        /// and application code. It opens the base, merges Trr into Ter, then, if the entity
        /// dossier exists, walks the selected Til rows to write their texts. The base is closed at
        /// the end whether or not the dossier was found.
        /// </summary>
        private void AvantEditerRelevesRelancesWithStruRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szReqSql;
            string szMessageLocal;
            int lNoEnregDosDossierPrecedentLocal;
            bool bSortirLocal;

            strRelevesRelancesArg.strArg.strTrait.bFrmMain01IsShown = false;
            if (this.ArgumentsDAO.CanFrmMain01BeDisplayed())
            {
                this.ArgumentsDAO.CacherControlesFrmMain01();
                this.ArgumentsDAO.SetTitleInFrmMain01("Calcul des relevés et relances");
            }
            strRelevesRelancesArg.lNoEnregTerTil = 0;
            strRelevesRelancesArg.lNoEnregTrr = 0;

            // Unlike the preparation pass, missing XML values are filled here unconditionally,
            // before the base is opened and without an entity check.
            this.RensDatasNonRenseigneesInStruRelevesRelancesXml(ref strRelevesRelancesArg);
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            strRelevesRelancesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = this.ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);

            // Mettre à jour Ter avec Trr
            szReqSql = "EXECUTE procGIUpdateTerWithTrr ";
            // Ter is updated from Trr for this user and application code before the print options
            // and the texts are written on Ter.
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strArg.GetUserIdCoalaFrm(), true);
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.szCodeApplicationTerTrr, false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRelevesRelancesArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Options d'impression
            szReqSql = "Update TempEditRelance Set terImprimerDetailLignesComptables = ";
            // The two print options are converted from booleans to integers by
            // iRenvIntegerWithBoolean and written on every Ter row of this user and application
            // code, selected or not.
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(strRelevesRelancesArg.strRelevesRelancesXml.bImprimerDetailLignesComptables), false);
            szReqSql = szReqSql + ", terImprimerNomAdresseEntite = ";
            szReqSql = szReqSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(strRelevesRelancesArg.strRelevesRelancesXml.bImprimerAdresseNomEntite), false);
            szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1) + "terNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strArg.GetUserIdCoalaFrm(), false);
            szReqSql = szReqSql + " And terCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.szCodeApplicationTerTrr, false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRelevesRelancesArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // If the entity dossier is not found, no recordset is opened and the method goes
            // straight to closing the base.
            if (this.bRechEnregDossierEntiteReleves(ref strRelevesRelancesArg) == true)
            {
                // Til
                szReqSql = "Select Til01.*, Dor02.* From TempLibelle As Til01";
                // Joining DossierRelance on the entity dossier number puts the dor columns on each
                // Til row, so RensStruTableDossierRelance can read them from rcdTilOrig directly.
                szReqSql = szReqSql + " Inner Join DossierRelance As Dor02 On (Til01.tilNoEnregDosEntite = Dor02.dorNoEnregDos) ";
                szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1);
                szReqSql = szReqSql + "Til01.tilNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strArg.GetUserIdCoalaFrm(), false);
                szReqSql = szReqSql + " And Til01.tilCodeApplication = ";
                szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.szCodeApplicationTerTrr, false);
                // Only selected rows are kept; a null tilSelectionClient counts as 0 and is left
                // out. When sending by mail, the rows are further limited to the single client
                // account given in strRelRelParMail.
                szReqSql = szReqSql + " And IsNull(Til01.tilSelectionClient, 0) = 1";
                if (strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm == true)
                {
                    szReqSql = szReqSql + " And Til01.tilCompteClient = ";
                    szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strRelRelParMail.szCompteClient, false);
                }
                // Til and Ter use the same filters and the same ordering (dossier number, then
                // record number). The loop below moves both recordsets together, so it relies on
                // the two queries returning matching rows in the same order.
                szReqSql = szReqSql + " Order By Til01.tilNoEnregDosDossier, Til01.tilNoEnreg";
                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRelevesRelancesArg.rcdTilOrig, szReqSql, strRelevesRelancesArg.strArg);

                // Ter
                szReqSql = "Select * From TempEditRelance As Ter01 ";
                szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1);
                szReqSql = szReqSql + "Ter01.terNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strArg.GetUserIdCoalaFrm(), false);
                szReqSql = szReqSql + " And Ter01.terCodeApplication = ";
                szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.szCodeApplicationTerTrr, false);
                szReqSql = szReqSql + " And IsNull(Ter01.terSelectionClient, 0) = 1";
                if (strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm == true)
                {
                    szReqSql = szReqSql + " And Ter01.terCompteClient = ";
                    szReqSql = szReqSql + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strRelRelParMail.szCompteClient, false);
                }
                szReqSql = szReqSql + " Order By Ter01.terNoEnregDosDossier, Ter01.terNoEnreg";
                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRelevesRelancesArg.rcdTerOrig, szReqSql, strRelevesRelancesArg.strArg);

                // Work starts only if Til has rows. Ter is moved to its first row at the same
                // time, and the loop ends on Til's EOF alone.
                if (((ADODB._Recordset)strRelevesRelancesArg.rcdTilOrig).RecordCount > 0)
                {
                    ((ADODB._Recordset)strRelevesRelancesArg.rcdTilOrig).MoveFirst();
                    ((ADODB._Recordset)strRelevesRelancesArg.rcdTerOrig).MoveFirst();
                    bSortirLocal = false;
                    lNoEnregDosDossierPrecedentLocal = 0;
                    while (bSortirLocal == false)
                    {
                        if (((ADODB._Recordset)strRelevesRelancesArg.rcdTilOrig).EOF == false)
                        {
                            // The DossierRelance part of the structure is refilled from every Til
                            // row, while the dossier data below is refreshed only when the dossier
                            // changes.
                            this.ClassesDAO.RensStructTables.RensStruTableDossierRelance(strRelevesRelancesArg.rcdTilOrig, strRelevesRelancesArg.strDorEntite);
                            szMessageLocal = "Recherche des données " + Convert.ToString(this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoEnregDosDossier)));
                            this.ArgumentsDAO.AffCompteurInFrmMain01(szMessageLocal);
                            // Données du dossier
                            if (lNoEnregDosDossierPrecedentLocal != this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoEnregDosDossier)))
                            {
                                strRelevesRelancesArg.strDos.vlDosNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoEnregDosDossier);
                                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDos);
                                this.bRechEnregDossierDossierReleves(ref strRelevesRelancesArg);
                                lNoEnregDosDossierPrecedentLocal = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoEnregDosDossier));
                            }
                            // The reminder level of the current row is stored on the structure
                            // before RensPiedEnteteReleveRelanceOnTil writes this row's texts.
                            strRelevesRelancesArg.vlNiveauRelance = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdTilOrig, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNiveauRelance);
                            this.RensPiedEnteteReleveRelanceOnTil(ref strRelevesRelancesArg);
                            ((ADODB._Recordset)strRelevesRelancesArg.rcdTilOrig).MoveNext();
                            ((ADODB._Recordset)strRelevesRelancesArg.rcdTerOrig).MoveNext();
                        }
                        else
                        {
                            bSortirLocal = true;
                        }
                    }
                }
                ((ADODB._Recordset)strRelevesRelancesArg.rcdTilOrig).Close();
                ((ADODB._Recordset)strRelevesRelancesArg.rcdTerOrig).Close();
            }

            // The base is closed and the form hidden on both paths, including when the entity
            // dossier was not found.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelancesArg.strArg.strTbaSql);
            this.ArgumentsDAO.CacherFenFrmMain01();
        }

        /// <summary>
        /// The code comes from strArgConst of the given argument, not from the form.
        /// </summary>
        public string szRenvCodeApplicationForStruRelevesRelancesAndForm(StruArg strArgArg)
        {
            return strArgArg.strArgConst.vszCodeApplicationRelRelFrm;
        }

        /// <summary>
        /// The base is reopened after preparation only to check whether TempJournal has entries,
        /// then closed again; the report opens as a modal dialog only when there are entries.
        /// </summary>
        public void LancerRelevesRelancesPreparerWithStruRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bExisteJournalLocal;

            strRelevesRelancesArg.szCodeApplicationTerTrr = this.szRenvCodeApplicationForStruRelevesRelancesAndForm(strRelevesRelancesArg.strArg);
            this.RelevesRelancesPreparerWithStruRelevesRelances(ref strRelevesRelancesArg);

            // Afficher le journal s'il contient des messages
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            bExisteJournalLocal = this.ClassesDAO.RechEnregTablesTemp01.bRechEnregTempJournal(strRelevesRelancesArg.strArg);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelancesArg.strArg.strTbaSql);
            if (bExisteJournalLocal == true)
            {
                FrmRptTempJournal01 objFrmRptTempJournal01 = new FrmRptTempJournal01(this.ArgumentsDAO, this.ClassesDAO);
                objFrmRptTempJournal01.ShowDialog();
            }
        }

        /// <summary>
        /// Batch entry point for preparation. A new structure is initialised and given the caller's
        /// strArg, and the selection criteria come from the main filter, passed by reference. No
        /// journal report is shown afterwards.
        /// </summary>
        public void LancerRelevesRelancesPreparerWithStruMouli(ref StruMouli strMouliArg)
        {
            StruRelevesRelances strReleveRelanceLocal = new StruRelevesRelances(this.ArgumentsDAO, this.ClassesDAO);
            strReleveRelanceLocal.Initialize();
            strReleveRelanceLocal.strArg = strMouliArg.strArg;

            // Recherche des informations qui ont été demandées par l'utilisateur
            AppliFiltrePrcp01 objFiltre = new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Only the strRelevesRelancesXml part of the filter result is kept; the rest of the
            // structure keeps its Initialize values.
            strReleveRelanceLocal.strRelevesRelancesXml = objFiltre.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strRelevesRelancesXml;
            strReleveRelanceLocal.szCodeApplicationTerTrr = this.szRenvCodeApplicationForStruRelevesRelancesAndForm(strMouliArg.strArg);
            this.RelevesRelancesPreparerWithStruRelevesRelances(ref strReleveRelanceLocal);
        }

        public void LancerAvantEditerRelevesRelancesWithStruRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            strRelevesRelancesArg.szCodeApplicationTerTrr = this.szRenvCodeApplicationForStruRelevesRelancesAndForm(strRelevesRelancesArg.strArg);
            this.AvantEditerRelevesRelancesWithStruRelevesRelances(ref strRelevesRelancesArg);
        }

        /// <summary>
        /// Batch entry point for the pre-edit pass, built the same way as the preparation variant.
        /// </summary>
        public void LancerAvantEditerRelevesRelancesWithStruMouli(ref StruMouli strMouliArg)
        {
            // Edition relevés et relances.
            StruRelevesRelances strReleveRelanceLocal = new StruRelevesRelances(this.ArgumentsDAO, this.ClassesDAO);
            strReleveRelanceLocal.Initialize();
            strReleveRelanceLocal.strArg = strMouliArg.strArg;

            // Recherche des informations qui ont été demandées par l'utilisateur
            // via le formulaire FrmRelevesRelances
            AppliFiltrePrcp01 objFiltre = new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strReleveRelanceLocal.strRelevesRelancesXml = objFiltre.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strRelevesRelancesXml;
            // The code is read directly from strArgConst, which is the same value that
            // szRenvCodeApplicationForStruRelevesRelancesAndForm returns.
            strReleveRelanceLocal.szCodeApplicationTerTrr = strMouliArg.strArg.strArgConst.vszCodeApplicationRelRelFrm;
            this.AvantEditerRelevesRelancesWithStruRelevesRelances(ref strReleveRelanceLocal);
        }
    }
}
