/*
 * Fills the bookmarks of a Word quote presentation document from the quote data in a
 * StruDatasDevisWord, which is passed by ref through every method and serves as their shared
 * state. Date bookmarks get formatted dates from strDdl. Client and associate bookmarks are filled
 * from SQL queries on a dossier record number, chosen by bDossierClientArg, either as one joined
 * string or as one paragraph per row. Mission services are written as table rows with a label and
 * two check boxes. Dispatchers set szCurrentBookMark and then read bBookMarkExists, bNewRowExists
 * and bFontSizeExists after calls into DevisWord02, and loops stop once strErrConvertPdf.bOk is
 * false. Every method except the two query builders catches its own exceptions and logs them
 * through EcrireLigneInErreursDevisLMLog instead of rethrowing.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;

namespace BillingDAO.DevisWord
{
    public partial class DevisWord01
    {
        #region Dates
        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Affichage des dates.
        /// </summary>
        private void AddDatasDatesDevisToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // All nine dates share one try block, so an exception from any bookmark call skips
            // every date after it and goes straight to the catch.
            try
            {
                //Date de création
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The bOk check is repeated before each date because the struct is passed by
                    // ref and read fresh each time. If the flag is false at the start, or turns
                    // false after one call, the remaining date bookmarks are skipped. Each stored
                    // date goes through szRenvoieDatePourExportXML before it is handed over with
                    // its bookmark name.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DATE_CREATION_DEVIS", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateCreation));
                }
                //Date de validation
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DATE_VALIDATION_DEVIS", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateValidation));
                }
                //Date de signature
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DATE_SIGNATURE_DEVIS", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateSignature));
                }
                //Date d'invalidation
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DATE_INVALIDATION_DEVIS", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateInvalidation));
                }
                //Date d'expiration
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DATE_EXPIRATION_DEVIS", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateExpiration));
                }
                //Date du début de la facturation
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DATE_DEBUT_DEVIS", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateDebutDevis));
                }
                //Date de fin de la facturation
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DATE_FIN_DEVIS", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateFinDevis));
                }
                //Date de début de l'exercice
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The two exercise bookmarks have no _DEVIS suffix, so a template must use
                    // exactly DEBUT_EXERCICE and FIN_EXERCICE.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "DEBUT_EXERCICE", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateDebutExercice));
                }
                //Date de fin de l'exercice
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "FIN_EXERCICE", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strDdl.vDdlDateFinExercice));
                }
            }
            catch (Exception Err)
            {
                // The method name is put into the formatted message so the log shows which step
                // failed.
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasDatesDevisToDocWordPresentationDevis");
                // strErrConvertPdf goes by ref, so whatever the logger records in it is seen by
                // the caller and by later bOk checks.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }

        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Affiche la date du jour.
        /// </summary>
        public void AddDatasDateDuJourToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Unlike the nine stored dates, DATE_JOUR is written without any bOk check, so it is
            // still attempted after an earlier failure. This method is public, while the
            // stored-date method is private.
            try
            {
                // The value from vDateJour goes through the same formatter as the stored dates, so
                // DATE_JOUR comes out in the same format.
                var szDateProp = ClassesDAO.CopyLibrary.vDateJour();
                ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_JOUR", ClassesDAO.Library.szRenvoieDatePourExportXML(szDateProp));
            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasDateDuJourToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }
        #endregion Dates

        #region Clients
        /// <summary>
        /// Requete pour remplir les clients principaux au devis.
        /// </summary>
        private String szRenvQryForClientsPrincipaux(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            // Builds the query used by both client writers, which open it into rcdDdlClie. The
            // query returns the record number and the label from DossierPrincipClient for one
            // dossier.
            string szSql = "Select dpcNoEnreg, dpcLibelleClientPrincipal From DossierPrincipClient ";
            szSql += " Where dpcNoEnregDos = ";
            // When the flag is true, the record number comes from strDosDossier; when it is false,
            // it comes from strDosEntite. The dispatcher passes the same flag, so the _CLIENT
            // bookmarks use strDosDossier and the _CABINET bookmarks use strDosEntite.
            if (bDossierClientArg)
            {
                // The number is formatted by szRenvNbreSQLInteger and concatenated into the SQL
                // text rather than bound as a parameter.
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg, false);
            }
            else
            {
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strTablesMission.strDosEntite.vlDosNoEnreg, false);
            }

            //uniquement les enregs avec lib
            szSql += " And IsNull(dpcLibelleClientPrincipal, '') <> ''";

            // The dpcNumeroClient ordering sets the order in which names appear, both in the
            // joined text and in the paragraphs.
            szSql += " Order By dpcNumeroClient";
            return szSql;
        }

        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Ajouter les clients principaux avec virgule.
        /// </summary>
        private void AddDatasClientsPrincipauxWithVirguleToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            try
            {
                //une requête pour ouvrir la table dossierPrincipClient
                string szSql = szRenvQryForClientsPrincipaux(ref strDatasDevisWordArg, bDossierClientArg);
                // Opens the rcdDdlClie recordset held in the struct. It is closed after the loop,
                // so the same object can be opened again by the line-break variant, which the
                // dispatcher may run next.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasDevisWordArg.rcdDdlClie, szSql, strDatasDevisWordArg.strArg);

                // Starts empty, so with no rows the bookmark is still filled, with an empty
                // string.
                string szValue = "";

                //recensement
                if (strDatasDevisWordArg.rcdDdlClie.RecordCount > 0)
                {
                    // Reached only when RecordCount is positive. ADO reports -1 when a cursor
                    // cannot count its rows, and that case also skips the loop and leaves szValue
                    // empty.
                    strDatasDevisWordArg.rcdDdlClie.MoveFirst();
                    bool bEOF = false;
                    // The loop ends at EOF or as soon as bOk is false. In the second case, the
                    // names gathered so far are still written to the bookmark below.
                    while ((bEOF == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        if (!strDatasDevisWordArg.rcdDdlClie.EOF)
                        {
                            string szValueTemp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasDevisWordArg.rcdDdlClie, "dpcLibelleClientPrincipal");
                            // AjoutVirguleOrderByFrm receives the text built so far before each
                            // name is appended. For rows A then B, the order is: helper on empty
                            // text, append A, helper on the text holding A, append B.
                            ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szValue);
                            szValue += szValueTemp;
                            strDatasDevisWordArg.rcdDdlClie.MoveNext();
                        }
                        else
                        {
                            bEOF = true;
                        }
                    }
                }
                // Closed whether or not any rows were found; the bookmark is filled only after
                // this point.
                strDatasDevisWordArg.rcdDdlClie.Close();

                //on renseigne le bookmark trvu
                ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, strDatasDevisWordArg.szCurrentBookMark, szValue);
            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasClientsPrincipauxWithVirguleToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }

        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Ajouter les clients principaux avec retour à la ligne.
        /// </summary>
        private void AddDatasClientsPrincipauxWithCrLfToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            try
            {
                //une requête pour ouvrir la table dossierPrincipClient
                string szSql = szRenvQryForClientsPrincipaux(ref strDatasDevisWordArg, bDossierClientArg);
                // Uses the same rcdDdlClie object as the comma variant; that variant closed it on
                // its normal path.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasDevisWordArg.rcdDdlClie, szSql, strDatasDevisWordArg.strArg);

                //recensement
                if (strDatasDevisWordArg.rcdDdlClie.RecordCount > 0)
                {
                    strDatasDevisWordArg.rcdDdlClie.MoveFirst();
                    bool bEOF = false;
                    // lNoClientAssocie starts at 1 and rises by one after each paragraph, and the
                    // paragraph helper sees it through the struct. The first row runs with 1 and
                    // the second with 2; after three rows the value is left at 4.
                    strDatasDevisWordArg.lNoClientAssocie = 1;
                    while ((bEOF == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        if (!strDatasDevisWordArg.rcdDdlClie.EOF)
                        {
                            // Each label becomes its own paragraph after the bookmark instead of
                            // being joined. The bookmark name is not passed here; it reaches the
                            // helper only through szCurrentBookMark in the struct.
                            string szLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasDevisWordArg.rcdDdlClie, "dpcLibelleClientPrincipal");

                            //on place le curseur au bookmark trouvé
                            ClassesDAO.DevisWord02.AddParagraphTextAfterBookMarkPrestationDevis(ref strDatasDevisWordArg, szLibelle);

                            strDatasDevisWordArg.lNoClientAssocie = strDatasDevisWordArg.lNoClientAssocie + 1;
                            strDatasDevisWordArg.rcdDdlClie.MoveNext();
                        }
                        else
                        {
                            bEOF = true;
                        }
                    }
                }
                // Closed on the normal path whether or not rows were found; no single bookmark
                // text is written in this variant.
                strDatasDevisWordArg.rcdDdlClie.Close();

            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasClientsPrincipauxWithCrLfToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }

        /// <summary>
        /// Procédure pour ajouter les données avec les bookmarks ou les textes à changer.
        /// Ajouter les clients principaux.
        /// </summary>
        public void AddDatasClientsPrincipauxToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            try
            {
                //clients principaux avec virgules
                if (bDossierClientArg)
                {
                    // szCurrentBookMark must be set before the comma writer runs, because that
                    // writer takes the target bookmark from the struct rather than from a
                    // parameter.
                    strDatasDevisWordArg.szCurrentBookMark = "CLIENTS_PRINCIP_VIRG_CLIENT";
                }
                else
                {
                    strDatasDevisWordArg.szCurrentBookMark = "CLIENTS_PRINCIP_VIRG_CABINET";
                }
                // bBookMarkExists is read right after this lookup; a template without this
                // bookmark simply gets no comma-separated client list.
                ClassesDAO.DevisWord02.RechOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, strDatasDevisWordArg.szCurrentBookMark);
                if (strDatasDevisWordArg.bBookMarkExists)
                {
                    AddDatasClientsPrincipauxWithVirguleToDocWordPresentationDevis(ref strDatasDevisWordArg, bDossierClientArg);
                }

                //clients principaux avec retours à la ligne
                if (bDossierClientArg)
                {
                    // The line-break bookmark is looked up on its own, so a template may hold the
                    // comma form, the line-break form, both or neither. When both exist, the same
                    // query runs twice.
                    strDatasDevisWordArg.szCurrentBookMark = "CLIENTS_PRINCIP_CR_CLIENT";
                }
                else
                {
                    strDatasDevisWordArg.szCurrentBookMark = "CLIENTS_PRINCIP_CR_CABINET";
                }
                ClassesDAO.DevisWord02.RechOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, strDatasDevisWordArg.szCurrentBookMark);
                if (strDatasDevisWordArg.bBookMarkExists)
                {
                    AddDatasClientsPrincipauxWithCrLfToDocWordPresentationDevis(ref strDatasDevisWordArg, bDossierClientArg);
                }

            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasClientsPrincipauxToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }
        #endregion Clients

        #region Associes
        /// <summary>
        /// Requete pour remplir les dossiers associés au devis.
        /// </summary>
        private String szRenvQryForAssocies(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            // Same shape as the client query, but on DossierAssocie. It keeps only non-empty
            // doaNomComplet values, filters by the same dossier or entity number chosen by the
            // flag, and orders by doaNumeroAssocie.
            string szSql = "Select doaNoEnreg, doaNomComplet From DossierAssocie ";
            szSql += " Where doaNoEnregDos = ";
            if (bDossierClientArg)
            {
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg, false);
            }
            else
            {
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strTablesMission.strDosEntite.vlDosNoEnreg, false);
            }

            //uniquement les enregs avec lib
            szSql += " And IsNull(doaNomComplet, '') <> ''";
            szSql += " Order By doaNumeroAssocie";
            return szSql;
        }

        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Ajouter les associés avec virgule.
        /// </summary>
        public void AddDatasAssociesWithVirguleToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            try
            {
                //une requête pour ouvrir la table DossierAssocie
                string szSql = szRenvQryForAssocies(ref strDatasDevisWordArg, bDossierClientArg);
                // Uses rcdDdlAss from the struct, which is separate from rcdDdlClie. It is opened
                // here and closed after the loop.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasDevisWordArg.rcdDdlAss, szSql, strDatasDevisWordArg.strArg);

                // Starts empty, so no rows yields an empty bookmark. This method is public; a
                // caller outside the dispatcher must set szCurrentBookMark first, because the
                // final write targets it.
                string szValue = "";

                //recensement
                if (strDatasDevisWordArg.rcdDdlAss.RecordCount > 0)
                {
                    strDatasDevisWordArg.rcdDdlAss.MoveFirst();
                    bool bEOF = false;
                    int lCpteur = 2;
                    // As with clients, a false bOk ends the loop early and the partial list is
                    // still written.
                    while ((bEOF == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        if (!strDatasDevisWordArg.rcdDdlAss.EOF)
                        {
                            string szValueTemp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasDevisWordArg.rcdDdlAss, "doaNomComplet");
                            // Same separator handling as the client list: the helper sees the
                            // accumulated text before each name is added.
                            ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szValue);
                            szValue += szValueTemp;
                            strDatasDevisWordArg.rcdDdlAss.MoveNext();
                            lCpteur++;
                        }
                        else
                        {
                            bEOF = true;
                        }
                    }
                }
                strDatasDevisWordArg.rcdDdlAss.Close();

                //on renseigne le bookmark trvu
                ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, strDatasDevisWordArg.szCurrentBookMark, szValue);
            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasAssociesWithVirguleToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }

        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Ajouter les associés avec retour à la ligne.
        /// </summary>
        private void AddDatasAssociesWithCrLfToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            try
            {
                //une requête pour ouvrir la table DossierAssocie
                string szSql = szRenvQryForAssocies(ref strDatasDevisWordArg, bDossierClientArg);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasDevisWordArg.rcdDdlAss, szSql, strDatasDevisWordArg.strArg);

                //recensement
                if (strDatasDevisWordArg.rcdDdlAss.RecordCount > 0)
                {
                    strDatasDevisWordArg.rcdDdlAss.MoveFirst();
                    bool bEOF = false;
                    // lNoClientAssocie is shared with the client paragraphs and is reset to 1
                    // here, so any value left by the client pass is discarded.
                    strDatasDevisWordArg.lNoClientAssocie = 1;
                    while ((bEOF == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        if (!strDatasDevisWordArg.rcdDdlAss.EOF)
                        {
                            string szNomComplet = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasDevisWordArg.rcdDdlAss, "doaNomComplet");

                            //on place le curseur au bookmark trouvé
                            ClassesDAO.DevisWord02.AddParagraphTextAfterBookMarkPrestationDevis(ref strDatasDevisWordArg, szNomComplet);

                            // Increments after each paragraph, so the nth associate is written
                            // while the counter holds n.
                            strDatasDevisWordArg.lNoClientAssocie = strDatasDevisWordArg.lNoClientAssocie + 1;
                            strDatasDevisWordArg.rcdDdlAss.MoveNext();
                        }
                        else
                        {
                            bEOF = true;
                        }
                    }
                }
                // Closed on the normal path whether or not any associates were found.
                strDatasDevisWordArg.rcdDdlAss.Close();

            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasAssociesWithCrLfToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }

        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Ajouter les associés.
        /// </summary>
        public void AddDatasAssociesToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg,
            bool bDossierClientArg)
        {
            try
            {
                //associés avec virgules
                if (bDossierClientArg)
                {
                    // Same bookmark pattern as the clients. The flag picks the _CLIENT or _CABINET
                    // suffix, matching the record number used by szRenvQryForAssocies.
                    strDatasDevisWordArg.szCurrentBookMark = "ASSOCIES_VIRG_CLIENT";
                }
                else
                {
                    strDatasDevisWordArg.szCurrentBookMark = "ASSOCIES_VIRG_CABINET";
                }
                // szCurrentBookMark is set just above and is read by the comma writer, so this
                // order must be kept.
                ClassesDAO.DevisWord02.RechOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, strDatasDevisWordArg.szCurrentBookMark);
                if (strDatasDevisWordArg.bBookMarkExists)
                {
                    AddDatasAssociesWithVirguleToDocWordPresentationDevis(ref strDatasDevisWordArg, bDossierClientArg);
                }

                //associés avec retours à la ligne
                if (bDossierClientArg)
                {
                    strDatasDevisWordArg.szCurrentBookMark = "ASSOCIES_CR_CLIENT";
                }
                else
                {
                    strDatasDevisWordArg.szCurrentBookMark = "ASSOCIES_CR_CABINET";
                }
                // Looked up independently of the comma form, so both, one or neither associate
                // list may be filled.
                ClassesDAO.DevisWord02.RechOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, strDatasDevisWordArg.szCurrentBookMark);
                if (strDatasDevisWordArg.bBookMarkExists)
                {
                    AddDatasAssociesWithCrLfToDocWordPresentationDevis(ref strDatasDevisWordArg, bDossierClientArg);
                }
            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasAssociesToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }
        #endregion Associes

        #region XML

        #region Prestations Mission

        /// <summary>
        /// Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Ajouter les prestations lmMission pour une mission lmMission du devis.
        /// BOUCLE
        /// </summary>
        private void AddDatasPrestationsMissionToDocXmlWordPresentationDevisBoucle(
            ref StruDatasDevisWord strDatasDevisWordArg,
            int lCpteurArg)
        {
            // A local recordset rather than one from the struct, so this nested query leaves
            // rcdDdlMic, which the caller is walking, untouched.
            ADODB.Recordset rcdDdlTemp = new ADODB.Recordset();
            String szErreur;
            try
            {
                //BOOKMARK SUIVANT
                String szNomBookMark = "DEB_" + Convert.ToString(lCpteurArg + 0);

                // The row bookmark is DEB_ followed by the counter; adding 0 leaves the number
                // unchanged. The caller starts at 2, so the first mission looks for DEB_2 and the
                // second for DEB_3. When the template lacks that bookmark, bNewRowExists is false
                // and the mission writes nothing.
                ClassesDAO.DevisWord02.RechTableRowOneLinePrestationToDocWordPresentationDevis(ref strDatasDevisWordArg, szNomBookMark);
                if (strDatasDevisWordArg.bNewRowExists)
                {
                    //Une requête pour ouvrir les prestations associées à la mission
                    string szSql = "Select Distinct Prd01.prdLibelleProduit, Dlm01.dlmPrestationEffectueeParClientDevis";
                    szSql += " From DevisLM As Dlm01 ";
                    szSql += " Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Dlm01.dlmNoEnregPrd) ";
                    szSql += " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
                    szSql += " Where Dlm01.dlmNoEnregDmm = ";
                    // strDmm.vlDmmNoEnreg comes from the mission row the caller copied into strDmm
                    // just before this call, so that copy must happen first.
                    szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDmm.vlDmmNoEnreg, false);
                    // Lines with a NULL or zero dlmNombre and lines flagged as non-billable are
                    // dropped; products without a label are dropped by the next condition.
                    szSql += " And IsNull(Dlm01.dlmNombre, 0) <> 0";
                    szSql += " And IsNull(Dlm01.dlmPrestationDevisNonFacturable, 0) = 0";
                    szSql += " And IsNull(Prd01.prdLibelleProduit, '') <> ''";
                    // The inner join on CategorieFamille selects no columns but still drops
                    // products whose prdNoEnregCaf matches no category. Distinct applies to the
                    // label and flag pair: a product quoted twice with the same flag gives one
                    // row, but with both flag values it gives two.
                    szSql += " Order By Prd01.prdLibelleProduit";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDdlTemp, szSql, strDatasDevisWordArg.strArg);

                    if (rcdDdlTemp.RecordCount > 0)
                    {
                        rcdDdlTemp.MoveFirst();
                        bool bEOF = false;
                        // lCpteurLineInTableCell counts the rows added for this mission. It starts
                        // at 0 and rises by one per product, and the row helpers can read it
                        // through the struct.
                        strDatasDevisWordArg.lCpteurLineInTableCell = 0;

                        // The check-box column font size (column 1) and the label cell font size
                        // are looked up once, before any row is added. This happens only when
                        // there is at least one product.
                        ClassesDAO.DevisWord02.RechSetFontSizeOfCellCheckBoxPresentationDevis(ref strDatasDevisWordArg, 1);
                        ClassesDAO.DevisWord02.RechSetFontSizeOfCellLibellePrestationPresentationDevis(ref strDatasDevisWordArg);

                        while ((bEOF == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                        {
                            if (!rcdDdlTemp.EOF)
                            {
                                //on ajoute une ligne pour la prestation
                                strDatasDevisWordArg.cell = null;

                                // The label goes into column 0 of the new row.
                                string szLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDdlTemp, "prdLibelleProduit");
                                // dlmPrestationEffectueeParClientDevis is read as an integer and
                                // converted to a boolean that decides which of the two boxes is
                                // checked.
                                bool bForClieOuCab = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDdlTemp, "dlmPrestationEffectueeParClientDevis"));

                                // cell is cleared just before this, then a new row is added and
                                // its cell located, so the writes that follow target that new row.
                                ClassesDAO.DevisWord02.AddNewRowAndRechCellOneLinePrestationDevis(ref strDatasDevisWordArg);
                                ClassesDAO.DevisWord02.AddTableCellTextOneLinePrestationDevis(ref strDatasDevisWordArg, 0, szLibelleProduit);
                                // Exactly one of the two boxes is checked. Column 1 is checked
                                // when the flag is false and column 2 when it is true; for
                                // example, a flag of 0 gives column 1 checked and column 2
                                // unchecked.
                                ClassesDAO.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref strDatasDevisWordArg, 1, (bForClieOuCab == false));
                                ClassesDAO.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref strDatasDevisWordArg, 2, (bForClieOuCab));
                                strDatasDevisWordArg.lCpteurLineInTableCell = strDatasDevisWordArg.lCpteurLineInTableCell + 1;

                                rcdDdlTemp.MoveNext();
                            }
                            else
                            {
                                bEOF = true;
                            }
                        }
                    }
                    // Closed only inside the bNewRowExists branch; when the bookmark is missing,
                    // the recordset was never opened.
                    rcdDdlTemp.Close();
                }
            }
            catch (Exception Err)
            {
                szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasPrestationsMissionToDocXmlWordPresentationDevisBoucle");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }

        /// <summary> Procédure pour ajouter les données avec les boomarks ou les textes à changer.
        /// Ajouter les prestations lmMission pour une mission lmMission du devis. </summary>
        private void AddDatasPrestationsMissionToDocWordPresentationDevis(
            ref StruDatasDevisWord strDatasDevisWordArg)
        {
            try
            {
                //Une requête pour ouvrir les lmMission du devis

                string szSql = "Select Dmm01.*, Mic01.* From DevisLMMission As Dmm01 ";
                szSql += " Inner Join MissionCode As Mic01 On (Mic01.micNoEnreg = Dmm01.dmmNoEnregMic) ";
                szSql += " Where dmmNoEnregDdl = ";
                // Lists the missions of quote strDdl.vlDdlNoEnreg joined to MissionCode. The
                // micLibelleMission order below decides which mission is matched with DEB_2, DEB_3
                // and so on.
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDdl.vlDdlNoEnreg, false);
                szSql += " Order By Mic01.micLibelleMission";
                // rcdDdlMic belongs to the struct and stays positioned on the current mission
                // while the nested product query runs on its own recordset.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasDevisWordArg.rcdDdlMic, szSql, strDatasDevisWordArg.strArg);

                if (strDatasDevisWordArg.rcdDdlMic.RecordCount > 0)
                {
                    strDatasDevisWordArg.rcdDdlMic.MoveFirst();
                    bool bEOF = false;
                    // The counter starts at 2 and rises once per mission, even when that mission's
                    // bookmark is missing. With three missions, the bookmarks sought are DEB_2,
                    // DEB_3 and DEB_4.
                    int lCpteur = 2;

                    // A false bOk stops the walk, so the remaining missions get no rows.
                    while ((bEOF == false) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        if (!strDatasDevisWordArg.rcdDdlMic.EOF)
                        {
                            //area Copie de propriétés pour le devis lmMission
                            ClassesDAO.RensStructTables.RensStruTableDevisLMMission(strDatasDevisWordArg.rcdDdlMic, strDatasDevisWordArg.strDmm);
                            //on travaille sur une ligne
                            AddDatasPrestationsMissionToDocXmlWordPresentationDevisBoucle(ref strDatasDevisWordArg, lCpteur);

                            // Moves on only after the nested call returns, so the nested method
                            // always works on the mission just copied into strDmm.
                            strDatasDevisWordArg.rcdDdlMic.MoveNext();
                            lCpteur = lCpteur + 1;
                        }
                        else
                        {
                            bEOF = true;
                        }
                    }
                }
                // Closed whether or not any missions were found.
                strDatasDevisWordArg.rcdDdlMic.Close();

            }
            catch (Exception Err)
            {
                string szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasPrestationsMissionToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }
        #endregion Prestations Mission

        #region ListeTrvx
        /// <summary>
        /// Procédure pour ajouter les données avec les bookmarks ou les textes à changer.
        /// Ajouter les répartition du temps de travail. TOUS
        /// </summary>
        private void AddDatasRepartTrvxToDocWordPresentationDevisOneElement(
            ref StruDatasDevisWord strDatasDevisWordArg,
            String szNameBookMarkArg,
            int lColumnArg,
            bool bValueArg)
        {
            string szErreur;
            try
            {
                // With bValueArg false nothing is written, so only true values produce a box; the
                // box written below is therefore always checked.
                if (bValueArg)
                {
                    //on cherche une rangée par rapport au bookmark trouvé
                    ClassesDAO.DevisWord02.RechTableRowOneLinePrestationToDocWordPresentationDevis(ref strDatasDevisWordArg, szNameBookMarkArg);
                    if (strDatasDevisWordArg.bNewRowExists)
                    {
                        //RECHERCHER LA TAILLE DE LA POLICE DANS LA COLONNE
                        ClassesDAO.DevisWord02.RechFontSizeOfCellParagraphPresentationDevis(ref strDatasDevisWordArg, lColumnArg);
                        // The font size found in column lColumnArg is kept in fsForCheckBox. When
                        // none is found, the field is set to null, so a size left over from an
                        // earlier cell is not reused.
                        if (strDatasDevisWordArg.bFontSizeExists)
                        {
                            strDatasDevisWordArg.fsForCheckBox = strDatasDevisWordArg.fsRech;
                        }
                        else
                        {
                            strDatasDevisWordArg.fsForCheckBox = null;
                        }

                        // The same lColumnArg is used for the font lookup and for the box.
                        // fsForCheckBox is set just before this call and reaches it through the
                        // struct.
                        ClassesDAO.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref strDatasDevisWordArg, lColumnArg, bValueArg);
                    }
                }
            }
            catch (Exception Err)
            {
                // szErreur is declared before the try and assigned only here, then passed to the
                // logger with the shared error struct.
                szErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(Err, "AddDatasRepartTrvxToDocWordPresentationDevisOneElement");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(Err, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErreur, false);
            }
        }
        #endregion ListeTrvx

        #endregion XML
    }
}
