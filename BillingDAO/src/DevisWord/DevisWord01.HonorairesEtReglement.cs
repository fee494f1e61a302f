using System;

using Microsoft.VisualBasic;
using System.Windows.Forms;

using ADODB;

using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Bibliography;


namespace BillingDAO.DevisWord
{
    public partial class DevisWord01
    {
        //===========================
        //===========================
        //= Ajoute Données Mission dans le word
        //===========================
        //===========================
        void AddDatasMissionHonorairesToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            //--- Variables locales ---
            ADODB.Recordset odbRsMission = new ADODB.Recordset();

            //---- code de la procédure -------
            try
            {
                // The left joins keep missions that have no adviser or no manager; their names
                // then come back null and are read through vszNullValueDbADODB.
                var szRequete = "Select Dmm01.*, Mic01.*, Col01.colNomCollabo As colNomCollMission, ";
                    szRequete += " Col02.colNomCollabo As colNomRspMission ";
                    szRequete += " From DevisLMMission As Dmm01 ";
                    szRequete += " Inner Join MissionCode As Mic01 On (Mic01.micNoEnreg = Dmm01.dmmNoEnregMic) ";
                    szRequete += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Dmm01.dmmNoEnregColCollaborateur) ";
                    szRequete += " Left Join Collaborateurs As Col02 On (Col02.colNoEnreg = Dmm01.dmmNoEnregColResponsable) ";
                    szRequete += " Where dmmNoEnregDdl = ";
                    // The quote key is formatted as an SQL integer before being appended, so this
                    // is the only value taken from the quote into the query text.
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDdl.vlDdlNoEnreg, false);
                    szRequete += " Order By Mic01.micLibelleMission";
                // The recordset is closed only on the success path; an exception skips the Close
                // and goes straight to the log.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(odbRsMission, szRequete, strDatasDevisWordArg.strArg);

                // With no rows, MoveFirst is never called and none of the mission bookmarks is
                // written; the template keeps its own text for them.
                if (odbRsMission.RecordCount > 0)
                {
                    //--- On se place sur le premier enregistrement de la table ---
                    odbRsMission.MoveFirst();
                    // Numbering starts at 1 and follows the Order By on the mission label, so a
                    // mission's bookmark suffix changes when labels are renamed or missions are
                    // added.
                    var iIndiceMission = 1;
                    //--- Boucle de parcours des missions ---
                    var bAppelRaFaire = false;
                    // The loop stops either at the end of the recordset or as soon as a bookmark
                    // write clears bOk, so a failure on one mission leaves the later missions
                    // unfilled.
                    while (!(bAppelRaFaire) && (strDatasDevisWordArg.strErrConvertPdf.bOk))
                    {
                        // End of recordset is checked inside the loop rather than in the while
                        // condition, and sets bAppelRaFaire to leave on the next test.
                        if (!odbRsMission.EOF)
                        {
                            //=== Formatage Titre
                            var szTitreConseillerMission = Convert.ToString("Conseiller " + ClassesDAO.LibraryBdd.vszNullValueDbADODB(odbRsMission, "micLibelleMission") + " :");
                            var szTitreResponsableMission = Convert.ToString("Responsable " + ClassesDAO.LibraryBdd.vszNullValueDbADODB(odbRsMission, "micLibelleMission") + " :");

                            //=== Tab plan et récup datas
                            var szTmpLibelleMissionHonoraire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(odbRsMission, "micLibelleMission");
                            var szTmpNomConseillerMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(odbRsMission, "colNomCollMission");
                            // This is the total before discount; the discounted total is written
                            // only once, in TOT_NET.
                            var szTmpMontantHonoraireMission = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(odbRsMission, "dmmPrixVenteTotalHTSansRemise");
                            var szTmpNomResponsableMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(odbRsMission, "colNomRspMission");
                            // The index is padded to two characters by szCompleteJMASMH, so the
                            // first mission targets bookmarks ending in its padded form; the
                            // template's bookmark names must use the same width.
                            var szTmpCompleteIndice = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(iIndiceMission), 2);

                            //===== Remplissage EnTete
                            ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ResponsableTitreMission" + szTmpCompleteIndice, szTitreResponsableMission);
                            ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ResponsableMission" + szTmpCompleteIndice, szTmpNomResponsableMission);
                            ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ConseillerTitreMission" + szTmpCompleteIndice, szTitreConseillerMission);
                            ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ConseillerMission" + szTmpCompleteIndice, szTmpNomConseillerMission);

                            //=== Planing et montant des Missions
                            ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "HonorairesLibelleMission" + szTmpCompleteIndice, szTmpLibelleMissionHonoraire);
                            ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PrestationsLibelleMission" + szTmpCompleteIndice, szTmpLibelleMissionHonoraire);
                            // Currency formatting follows the current culture of the running
                            // thread.
                            ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TotalHonorairesMission" + szTmpCompleteIndice, Strings.Format(szTmpMontantHonoraireMission, "Currency"));

                            //--- On se place sur l'enregistrement suivant ---
                            odbRsMission.MoveNext();
                            //--- Incrément du numéro de la mission
                            iIndiceMission = iIndiceMission + 1;
                        }
                        else
                        {
                            //--- On quitte le procédure ---
                            bAppelRaFaire = true;
                        }
                    }

                }
                //--- On ferme la table de travail ---
                odbRsMission.Close();
            }
            catch (Exception excep)
            {
                //--- Capture de l'erreur ---
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(excep, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur",
                    ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(excep, "AddDatasMissionHonorairesToDocWordPresentationDevis"), true);
            }
        }



        //===========================
        //===========================
        //= Renvoi les mode de réglement
        //===========================
        //===========================
        string szRenvModeReglementWithDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            //--- Variables locales ---
            StruDateDelaiRgltForImpr strLocal = new StruDateDelaiRgltForImpr();
            //--- code de la procédure -------
            //--- On initialise la structure local ---
            strLocal.Initialize();
            //--- on place les valeurs dans la structure locale ---
            strLocal.vlRegltJourFacturation = strDatasDevisWordArg.strPteModeRegltNam.viPteRegltEchJourDateFacture;
            // Only the payment settings are copied; the invoice-print fields below are set to
            // neutral values so the shared formatter builds the quote wording instead of an
            // invoice line.
            strLocal.vszRegltModeReglement = strDatasDevisWordArg.strPteModeRegltNam.vszPteRegltModeReglement;
            strLocal.vlRegltDelaiReglement = strDatasDevisWordArg.strPteModeRegltNam.vlPteRegltDelaiReglement;
            strLocal.vlRegltDateReglement = strDatasDevisWordArg.strPteModeRegltNam.vlPteRegltDateReglement;
            strLocal.viRegltDeCeMois = strDatasDevisWordArg.strPteModeRegltNam.viPteRegltDeCeMois;
            strLocal.viRegltEchJourDateFacture = strDatasDevisWordArg.strPteModeRegltNam.viPteRegltEchJourDateFacture;
            strLocal.vlRegltNombreEcheance = strDatasDevisWordArg.strPteModeRegltNam.vlPteRegltNombreEcheance;
            strLocal.vszRegltTypeEcheance = strDatasDevisWordArg.strPteModeRegltNam.vszPteRegltTypeEcheance;
            strLocal.vlRegltNbreJoursMoisSemEcheance = strDatasDevisWordArg.strPteModeRegltNam.vlPteRegltNbreJoursMoisSemEcheance;
            //--- le reste des datas ---
            strLocal.bImpressionFacture = false;
            // A zero amount is passed because no invoice amount exists at quote stage.
            strLocal.lfMontantHT = 0.0;
            // This field is a nullable value here, and null leaves the formatter to choose its
            // default.
            strLocal.viImprFactureSupprEnVotreAimable = null;
            //--- Renvoi du paragraphe avec un suivis détaillé ---
            return ClassesDAO.ImprFact02.szRenvModeReglementWithStruDateDelaiRgltForImpr(ref strLocal, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
        }


        //===========================
        //===========================
        //= Ajoute Données au devis Création/Frais de vie entrerprise
        //===========================
        //===========================
        void AddDatasDevisDateLMToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            //--- Variables locales ---
            double lfChiffreTmp;
            string szTmp;
            double lfTmp, lfTmpMontantRemise = 0;

            //---- code de la procédure -------
            try
            {
                //---------
                //--- Paragraphe Réserve de reprise des données de numérisé de clotûre des exercices précédents
                //--------
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On vérifie si le cabinet reprend les éléments ---
                    if (bRechDonneesComptablesNonRecuperablesDevisPM(ref strDatasDevisWordArg))
                    {
                        //--- Création de la parapgraphe en fonction du type de saisie ---
                        szTmp = "Sous réserve de reprise des données comptables de votre logiciel";
                    }
                    else
                    {
                        // An empty string is still written so the bookmark text is replaced by
                        // nothing when the firm does not take over the data.
                        szTmp = "";
                    }
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DONNEES_LOG_COMPTA_NON_RECUP", szTmp);
                }

                //---------
                //--- Paragraphe faction de paie faite par le cabinet exp tenue de la paie
                //--------
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On vérifie si le cabinet reprend les éléments ---
                    if (bRechPaieFaiteParCabinetDevisPM(ref strDatasDevisWordArg))
                    {
                        //--- Création de la parapgraphe en fonction du type de saisie ---
                        szTmp = "l’établissement des bulletins de salaires et des déclarations sociales";
                    }
                    else
                    {
                        // Written empty when the firm does not do the payroll, so the payroll
                        // sentence disappears from the letter.
                        szTmp = "";
                    }
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PARAGRAPHE_PAIE", szTmp);
                }

                //---------
                //--- Paragraphe suivi juridique faite par le cabinet exp tenue de la paie
                //--------
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On vérifie si le cabinet reprend les éléments ---
                    if (strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamAssembleeGenerale)
                    {
                        //--- Création de la parapgraphe en fonction du type de saisie ---
                        szTmp = "le suivi juridique courant" + Microsoft.VisualBasic.Strings.Space(1);
                    }
                    else
                    {
                        // Written empty when the product is not flagged for general meetings.
                        szTmp = "";
                    }
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PARAGRAPHE_SUIVI_JURIDIQUE", szTmp);
                }

                //--- Pour plus de lisibiltié on met le chiffre d'affaire en frs ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- Chiffre d'affaire ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CH_AFFAIRES",
                        Strings.Format(strDatasDevisWordArg.strDdl.vlfDdlChiffreAffaires, "Currency"));
                }
                //--- Nombre de salarié ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The headcount is passed as a number, not a formatted string, so
                    // RensOneBookMarkToDocWordPresentationDevis decides its display.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NB_SALARIES",
                        strDatasDevisWordArg.strDdl.vlfDdlNombreSalaries);
                }
                //--- Bulletins de salaire de lannée ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Yearly payslips are estimated as one per employee per month, e.g. 8
                    // employees give 96.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "BULLETINS_SALAIRES",
                        strDatasDevisWordArg.strDdl.vlfDdlNombreSalaries * 12);
                }
                //--- BULLETINS_SALAIRES ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- Total bulletins de salaire
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOTAL_BULL_SALAIRES_PAR_AN_DEVIS",
                        strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBulletinSalaire);
                }

                //--- On calcul le montant des factures clients + Factures modèle client ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Client and firm sales volumes are added, with nulls taken as zero, e.g. 30 +
                    // 10 gives 40.
                    lfChiffreTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteClient) +
                        ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteCabinet);
                    //--- On vérifie que le nombre n'est pas null ou égale à zero ---
                    if (lfChiffreTmp != 0)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FACT_CLIENTS",
                            lfChiffreTmp);
                    }
                }
                //--- On calcul le montant des factures Fournisseurs + Avoir modèle client  ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Same sum for purchase invoices, written only when non-zero.
                    lfChiffreTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatClient) +
                        ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatCabinet);
                    //--- On vérifie que le nombre n'est pas null ou égale à zero ---
                    if (lfChiffreTmp != 0)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FACT_FOURNISSEURS",
                            lfChiffreTmp);
                    }
                }


                //------------------- On renvoi les modalités de réglement de base  ---------
                //--- Modalité de réglement ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- Modalité de réglement ---
                    szTmp = ClassesDAO.ImprFact02.szRenvUnLibelleModeReglementWithCode(strDatasDevisWordArg.strPteModeRegltNam.vszPteRegltModeReglement);
                    // The stored payment mode is a code; it is turned into its label before being
                    // written.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "MODE_REGLEMENT", szTmp);
                }
                //--- Modalité de réglement du produit NAM ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- Modalité de réglement ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "MODE_REGLT_PREDEFINI",
                        strDatasDevisWordArg.strPrdModeRegltNam.vszPrdLibelleProduit);
                }


                //------------------- On renvoi les modalités de réglement de base avec prise en compte des factures acompteur des mensualisés  ---------
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- Modalité de réglement ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                        "CONDITION_REGLEMENT_DEVIS", szRenvModeReglementWithDevisPM(ref strDatasDevisWordArg));
                }


                //--- Logiciel comptable ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On recherche le logiciel comptable NAM associé au client ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LOGICIEL_COMPTABILITE",
                        strDatasDevisWordArg.strPrdLogicielNam.vszPrdLibelleProduit);
                }
                //--- Délai de réglementdes factures en acompte ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // This bookmark receives the same product label as MODE_REGLT_PREDEFINI.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DELAI_REGLEMENT_FACTURES_ACOMPTE",
                        strDatasDevisWordArg.strPrdModeRegltNam.vszPrdLibelleProduit);
                }

                //--- Période de facturation LM ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- Période de facturation ---                
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PERIODICITE_FACTURATION_DEVIS",
                        strDatasDevisWordArg.strMbu.vszMbuLibellePeriodicite);
                }
                //--- Type de réglage de facturation LM ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TYPE_REGLE_FACTURATION_DEVIS",
                        strDatasDevisWordArg.strCafDdl.vszCafLibelleCategorie);
                }
                //--- Gestion des types de facturation ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The stored flag is an integer and is converted to a boolean before choosing
                    // the wording.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strDdl.viDdlFacturationAuForfait))
                    {
                        //--- On bascule en factutation forfait ---
                        szTmp = "facturation au forfait";
                    }
                    else
                    {
                        //--- Type de facturation normalisée ---
                        szTmp = "facturation selon le plan de facturation défini";
                    }
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FACTURATION_FORFAIT_DEVIS",
                        szTmp);
                }
                //--- Nombre de règle de facturation + Période ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // A null number of billing periods is written as 0.
                    lfChiffreTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlDdlNbrePeriodicitePlanFacturation);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOMBRE_REGLES_FACTURATION_DEVIS",
                        lfChiffreTmp);
                }
                //--- Création des honoraires par Missions ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On place sous les balises le montant des honoraires pour les missons ---
                    AddDatasMissionHonorairesToDocWordPresentationDevis(ref strDatasDevisWordArg);
                }
                //---  Montant total des ventes ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On vérifie que le nombre n'est pas null ou égale à zero ---
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlPrixVenteTotalHTSansRemise);
                    // The total before discount is written only when non-zero.
                    if (lfTmp != 0)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_CLIENT",
                            Strings.Format(lfTmp, "Currency"));
                    }
                }
                //--- On bâti les paragraphe des remises ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //-------------- On calcul la remise accordée sur des missions ----------
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseTotalHTCategorieRC) +
                           ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseTotalHTCategorieRF);
                    //--- On garde pour les totaux ---
                    lfTmpMontantRemise = lfTmp;
                    //--- On vérifie que le nombre n'est pas null ou égale à zero ---
                    if (lfTmp != 0)
                    {
                        //--- On renvoi la parapgraphe REMISE ACCORDEE ---
                        szTmp = "Remise accordée";
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PARAGRAPHE_REMISE", szTmp);
                        //--- On renvoi le nombre ---
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_REMISE",
                            Strings.Format(lfTmp, "Currency"));
                    }
                }
                //--- On renvoi le total net sur les ventes ---
                if ((strDatasDevisWordArg.strErrConvertPdf.bOk) && (lfTmpMontantRemise != 0))
                {
                    //--- On vérifie que le nombre n'est pas null ou égale à zero ---
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlPrixVenteTotalHTAvecRemise);
                    // A zero net total leaves both the net label and the amount untouched.
                    if (lfTmp != 0)
                    {
                        //--- On renvoi la parapgraphe TOTAL NET ---
                        szTmp = "Total Net";
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PARAGRAPHE_TOTAL_NET", szTmp);
                        //--- On renvoi le nombre ---
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_NET",
                            Strings.Format(lfTmp, "Currency"));
                    }
                }
                //--- On bâti les paragraphe des remises GLOBALES ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //-------------- REMISE EN POURCENTAGE mais que pour le budget / LM ----------
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseGlobaleHTCategorieRC);
                    //--- On renvoi le nombre ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_REMISE_GLOBALE_RC",
                        Strings.Format(lfTmp, "Currency"));
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //-------------- REMISE EN POURCENTAGE ----------
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseGlobaleHTCategorieRF);
                    //--- On renvoi le nombre ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_REMISE_GLOBALE_RF",
                        Strings.Format(lfTmp, "Currency"));
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //-------------- TOTAL REMISE GLOBALE ----------
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseGlobaleHTCategorieRC) +
                        ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseGlobaleHTCategorieRF);
                    //--- On renvoi le nombre ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_REMISE_GLOBALE",
                        Strings.Format(lfTmp, "Currency"));
                }


                //--- On bâti les paragraphe des remises MISSIONS ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //-------------- REMISE EN POURCENTAGE RC ----------
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseMissionHTCategorieRC);
                    //--- On renvoi le nombre ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_REMISE_MISSION_RC",
                        Strings.Format(lfTmp, "Currency"));
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //-------------- REMISE EN POURCENTAGE RF ----------
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseMissionHTCategorieRF);
                    //--- On renvoi le nombre ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_REMISE_MISSION_RF",
                        Strings.Format(lfTmp, "Currency"));
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //-------------- TOTAL REMISE MISSION ----------
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseMissionHTCategorieRC) +
                        ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDdl.vlfDdlRemiseMissionHTCategorieRF);
                    //--- On renvoi le nombre ---
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TOT_REMISE_MISSION",
                        Strings.Format(lfTmp, "Currency"));
                }


                //--- On mets la datas pour le nobre de factures de ventes par mois estimées par notre service commercial ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On vérifie que le nombre n'est pas null ou égale à zero ---
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteClient) +
                        ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteCabinet);
                    // This recomputes the same sales sum as FACT_CLIENTS, written under the
                    // monthly bookmark only when non-zero.
                    if (lfTmp != 0)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NB_FACT_VENTES_MOIS",
                            lfTmp);
                    }
                }
                //--- On mets la datas pour le nobre de factures d'achats par mois estimées par notre service commercial ---
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    //--- On vérifie que le nombre n'est pas null ou égale à zero ---
                    lfTmp = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatClient) +
                        ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatCabinet);
                    // Same purchase sum as FACT_FOURNISSEURS, written only when non-zero.
                    if (lfTmp != 0)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NB_FACT_ACHATS_MOIS",
                            lfTmp);
                    }
                }

            }
            catch (Exception excep)
            {
                //--- Capture de l'erreur ---
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(excep, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur",
                    ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(excep, "AddDatasDevisDateLMToDocWordPresentationDevis"), true);
            }
        }


        //===========================
        //===========================
        //= Renvoi le libellé du type de paiement Mandat_SEPA
        //===========================
        //===========================
        string szRenvLibelleTypePaiementSepa(bool bPonctuelArg)
        {
            // Any value other than true yields the recurring payment label.
            if (bPonctuelArg)
            {
                //--- Paiement ponctuel ---
                return "Paiement ponctuel";
            }
            //--- Paiement non ponctuel ---
            return "Paiement récurrent / répétitif";
        }
    }
}
