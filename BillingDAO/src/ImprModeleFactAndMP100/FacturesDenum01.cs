/*
 * Un-numbers invoices that are already printed or posted. For each invoice, it clears the state
 * and number fields in Factures and deletes the invoice's stored PDFs, events and computed tables,
 * then writes a result message to an error table. LancerDenumeroterFacturesWithStruArg asks for
 * confirmation and the system password before calling LancerDenumeroterFactures. That method fills
 * a StruImprFactures through LoadStruImprFactures, opens the database, clears the error table and
 * walks the invoice recordset, calling DenumeroterUneFacture and EcrireMessErrorFactureDenum for
 * each row. The no-close flag on strTbaSql is set while the structure loads and cleared just
 * before the final close, so the connection stays open across the whole run.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ImprModeleFactAndMP100
    {
    //*** Ajouter une fenêtre Annuler facture (dénuméroter dates compta et comptabilisées). ***

    public class FacturesDenum01
        {
        /// <summary>
        /// Both DAO context objects come from the constructor and are also handed to
        /// ReecritAjoutEnreg01, so all helpers work on the same arguments and class instances.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private RazStructTables RazStructTables { get; set; }

        public FacturesDenum01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Déclarations pour les librairies de classes
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            RazStructTables = new RazStructTables();
            }

        /// <summary>
        /// Replaces whatever StruImprFactures the caller passed with a new instance. It loads the
        /// billing XML elements and activation timestamps and marks the processing as type 24. It
        /// then chooses the invoices either from the stored print selection or from the single
        /// record number passed in.
        /// </summary>
        private void LoadStruImprFactures(ref StruImprFactures strImprFacturesArg, ref StruArg strArgArg, bool bWithNoEnregFacInArgsArg, int? vlNoEnregFacFrmArg)
            {
            //Remplissage de la structure des arguments d'impression des factures
            strImprFacturesArg = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFacturesArg.Initialize();

            // The caller's arguments are attached after Initialize so the XML and timestamp loads
            // below read them.
            strImprFacturesArg.strArg = strArgArg;

            // Charger les éléments pour impression des factures
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesArg, true, true, EnumLoadFileXml.Yes);

            // -Recherche et charge les horodatages d'activation pour l'impression des factures groupes et/ou entités.
            strImprFacturesArg.RechActivationHorodatageFactures(true, true);

            //Dénuméroter : type de traitement 24
            strImprFacturesArg.iTypeTraitement = 24;

            // While true, intermediate closes leave the SQL Server connection open.
            // LancerDenumeroterFactures sets it back to false just before its own close.
            strImprFacturesArg.strArg.strTbaSql.bNoCloseDatabaseSqlServerOnClose = true;

            // Pour toutes les factures à dénuméroter
            if (!bWithNoEnregFacInArgsArg)
                {
                //Récupérer les factures sélectionnées par le blobImprFact (blb)
                ClassesDAO.ImprFact01.RensNoEnregFacImprForStruImprFactures(ref strImprFacturesArg);
                }
            else
                {
                // With a record number passed in, only that invoice is targeted. A null number
                // goes through CopyLibrary.lNullZero first.
                strImprFacturesArg.vlNoEnregFacImprFrm = ClassesDAO.CopyLibrary.lNullZero(vlNoEnregFacFrmArg);
                }
            }

        /// <summary>
        /// Nulls five fields on strFacArg and rewrites the Factures row through
        /// ArgumentsDAO.strArg. The PDF, event and computed-table deletions run only if that update
        /// returns true, so a failed update leaves every related row in place and only sets the
        /// failure message.
        /// </summary>
        public void DenumeroterUneFacture(StruArg strArgArg, ref String szMessArg, ref TableFactures strFacArg)
            {
            //Dans T_Factures RAZ des champs 'Etat' ...
            strFacArg.vszFacEtat = null;
            strFacArg.vszFacNumeroPiece = null;
            strFacArg.vlFacNumeroFacture = null;
            strFacArg.viFacDatasCalculeesRenseignees = null;
            strFacArg.viFacDatasCalculeesFactureTVA = null;
            if (ReecritAjoutEnreg01.bUpdateEnregTableFactures(ArgumentsDAO.strArg, ref strFacArg))
                {
                //Supprimer les pdf de cette facture dans FacturePdf
                string szRequete = "Delete From FacturePdf Where fapNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, false); ;
                // The three deletes run with no dialog and no program end on exception. Each is
                // keyed on the same vlFacNoEnreg as the updated Factures row.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                //Supprimer les pdf de cette facture dans FacturePdfElectro
                szRequete = "Delete From FacturePdfElectro Where fpeNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, false); ;
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                //Supprimer les événements de cette facture dans Evenements
                szRequete = "Delete From Evenements Where jevNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, false); ;
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                //Supprimer les tables calculées de cette facture
                ClassesDAO.ImprFact01.DeleteTablesCalculeesFacture(ArgumentsDAO.strArg, strFacArg.vlFacNoEnreg, EnumEndPrgException.Yes);


                // For record 1520 the message reads "Facture 1520 'dénumérotée'.", and the caller
                // stores it in the error table.
                szMessArg = string.Format("Facture {0} 'dénumérotée'.", strFacArg.vlFacNoEnreg);
                }
            else
                {
                szMessArg = string.Format("Facture {0} non 'dénumérotée' : erreur lors de l'update sur la table Factures.", strFacArg.vlFacNoEnreg);
                }
            }

        /// <summary>
        /// Stores one message row under the application code vszCodeAppliCptaImprFact. It is called
        /// once per processed invoice, or once when none qualify, so the error table holds the
        /// report for the whole run.
        /// </summary>
        private void EcrireMessErrorFactureDenum(ref StruImprFactures strImprFacturesArg, String szMessArg)
            {
            //Bilan mess d'erreurs dans la table des erreurs
            string szMess = szMessArg;

            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet( strImprFacturesArg.strArg, strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact, szMess);
            }

        /// <summary>
        /// Runs the whole un-numbering pass. Everything from the database open to the close sits
        /// inside the try, so an exception skips the recordset and connection closes at the end.
        /// </summary>
        private void LancerDenumeroterFactures(ref StruArg strArgArg, bool bWithNoEnregFacInArgsArg, int? vlNoEnregFacFrmArg)
            {
            StruImprFactures strImprFactures = new StruImprFactures(ArgumentsDAO, ClassesDAO);

            try
                {
                //Si affichage de la frm d'impression...alors la grise
                ArgumentsDAO.AffichageFrmMain01(false);

                String szMess;

                String szMessTrt = "Dénuméroter les factures";
                ArgumentsDAO.SetTitleInFrmMain01(szMessTrt);

                // This must run before the open below, because the open uses the strArg and
                // no-close flag that this call sets on strImprFactures.
                LoadStruImprFactures(ref strImprFactures, ref strArgArg, bWithNoEnregFacInArgsArg, vlNoEnregFacFrmArg);

                // Open database
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFactures.strArg, 3, EnumBaseOpened.BaseGI,
                    EnumAffDialogException.No, EnumEndPrgException.No);

                // Suppression de la table temp de message des erreurs
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strImprFactures.strArg, strImprFactures.strArg.strArgConst.vszCodeAppliCptaImprFact);

                // Factures à éditer
                ClassesDAO.ImprFact01.OpenRecordSetFacImprAndCompta(ref strImprFactures);

                // An empty recordset skips the loop and writes one explanatory message instead.
                if (strImprFactures.rcdFacADO.RecordCount > 0)
                    {
                    strImprFactures.rcdFacADO.MoveFirst();

                    //Attention il peut y avoir plusieurs factures à dénum pour le même N° de pièce (mais de dates différentes)
                    bool bFaire = false;

                    // The loop ends only when EOF is reached. Each row is handled separately
                    // because several invoices can share a piece number with different dates.
                    while (!bFaire)
                        {
                        if (strImprFactures.rcdFacADO.EOF == false)
                            {
                            // Charger les éléments d'une facture
                            ClassesDAO.RensStructTables.RensStruTableFactures(strImprFactures.rcdFacADO, strImprFactures.strFac);
                            ClassesDAO.RensStructTables.RensStruTableGroupes(strImprFactures.rcdFacADO, strImprFactures.strGrpFac);
                            ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strImprFactures.rcdFacADO, strImprFactures.strGraFac);
                            ClassesDAO.RensStructTables.RensStruTableDossierSuppl(strImprFactures.rcdFacADO, strImprFactures.strDop);
                            ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(strImprFactures.rcdFacADO, strImprFactures.strDod);
                            ClassesDAO.RensStructTables.RensStruTableDossiers(strImprFactures.rcdFacADO, strImprFactures.strDos);
                            ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(strImprFactures.rcdFacADO, strImprFactures.strDoq);

                            // Charger des données du dossier maître(du reprise de compta)
                            ClassesDAO.ImprFact01.ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref strImprFactures);

                            // Enregistrement de la table 'Factures'
                            ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strImprFactures.strArg, strImprFactures.strFac);

                            // Reset for each row so the stored message describes only the current
                            // invoice.
                            szMess = "";
                            DenumeroterUneFacture(strImprFactures.strArg, ref szMess, ref strImprFactures.strFac);

                            //Pour chaque facture à dénuméroter on cr -> Bilan mess d'erreurs dans la table des erreurs
                            EcrireMessErrorFactureDenum(ref strImprFactures, szMess);

                            // Closes the invoice-line recordset if the loads above opened it, so
                            // the next row starts with it closed and the flag matches.
                            if (strImprFactures.IsRcdLfaADOOpened)
                                {
                                strImprFactures.rcdLfaADO.Close();
                                strImprFactures.IsRcdLfaADOOpened = false; ;
                                }
                            //Table Facture suivante
                            strImprFactures.rcdFacADO.MoveNext();
                            }
                        else
                            {
                            bFaire = true;
                            }
                        }
                    }
                else
                    {
                    // The wording depends on the mode: the single-invoice text when a record
                    // number was passed, the all-invoices text otherwise.
                    if (bWithNoEnregFacInArgsArg)
                        {
                        szMess = "La facture ne peut être dénumérotée : ";
                        szMess += "elle n'est pas imprimée ou comptabilisée." ;
                        }
                    else
                        {
                        szMess = "Aucune facture ne peut être dénumérotée : les ";
                        szMess += "factures ne sont pas imprimées ou comptabilisées." ;
                        }
                    EcrireMessErrorFactureDenum(ref strImprFactures, szMess);
                    }

                //Fermer recordset
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFactures.rcdFacADO);

                // The flag must be false before CloseBaseSqlServerADO, or the connection would
                // stay open after the run.
                strImprFactures.strArg.strTbaSql.bNoCloseDatabaseSqlServerOnClose = false;
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFactures.strArg.strTbaSql);
                }
            catch (Exception excep)
                {
                // Errors are reported through the dialog and log helper with
                // EnumEndPrgException.Yes.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerDenumeroterFactures","",EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No,EnumFileNameLog.LocalBaseErreursLog);
                }

            }

        /// <summary>
        /// Public entry point for un-numbering every selected printed or posted invoice. It asks
        /// for confirmation, then for the system password. It builds a StruImprFactures here only
        /// to read the selected invoice number; LancerDenumeroterFactures builds its own.
        /// </summary>
        public void LancerDenumeroterFacturesWithStruArg(StruArg strArgArg)
            {
            bool bVbDefaultButton2;
            String szMess;

            StruImprFactures strImprFactures = new StruImprFactures(ArgumentsDAO, ClassesDAO);

            LoadStruImprFactures(ref strImprFactures, ref strArgArg, false, null);

            // When no form invoice number is set (zero after lNullZero), bVbDefaultButton2 is
            // true; otherwise false. The value is passed to bDialogMess.
            if (ClassesDAO.CopyLibrary.lNullZero(strImprFactures.vlNoEnregFacImprFrm) == 0)
                {
                // Pour toutes les factures à imprimer / comptabiliser
                bVbDefaultButton2 = true;
                }
            else
                {
                bVbDefaultButton2 = false;
                }
            szMess = "Confirmez-vous la dénumérotation des factures ?\r\n";
            szMess += "Cela concernera toutes les factures imprimées ou comptabilisées. ";
            szMess += "Aucune sélection de factures ne sera proposée.";
            if (ClassesDAO.Library.bDialogMess(bVbDefaultButton2, szMess, "Sage Gestion Cabinet Experts",
              EnumDefaultButtonMsgBoxYesNo.No))
                {
                // Demande mot de passe : saisie obligatoire
                if (ClassesDAO.CoalaIni02.TesterSaisirMotDePasseSysteme())
                    {
                    // Lancer lecture des factures et traitement
                    LancerDenumeroterFactures(ref strArgArg, false, null);
                    }
                }
            else
                {
                //Si annulation
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI,
                    EnumAffDialogException.No, EnumEndPrgException.No);

                // Suppression de la table temp de message des erreurs
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strArgArg, strArgArg.strArgConst.vszCodeAppliCptaImprFact);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                }
            }

        }
    }
