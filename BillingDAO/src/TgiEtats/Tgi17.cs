/*
 * Builds a two-stage work-in-progress report in the temporary tables TempTravEnCours and
 * TempTravEnCoursSimp, with every row stamped with the id returned by GetUserIdCoalaFrm. A public
 * entry point sets up a new StruTraitTtc and calls RemplirLaTableTempTravEnCours. That method
 * clears both tables, builds the filter strings, and copies invoice totals (FAC) and production
 * lines of categories FD/FM/KM (PROD_FD), TP (PROD_REAL) and AN (PROD_TEC) into TempTravEnCours. A
 * series of SQL updates then fills labels, display dates and months, and computed totals on those
 * rows. A control-break pass reads the rows back by key and writes one summed row per group into
 * TempTravEnCoursSimp. The methods share state only through the StruTraitTtc passed by reference,
 * which carries the connection arguments, filters, recordsets and running counters.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using EnumAffDialogException = CalneLia.BillingCore.Database.EnumAffDialogException;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Holds the two injected dependency objects and nothing else. Each entry point builds its own
    /// StruTraitTtc, so one run's counters and recordsets live in that struct rather than in this
    /// instance.
    /// </summary>
    public class Tgi17
    {
        /// <summary>
        /// Supplies the progress messages on the main form and, for the StruArg entry point, the
        /// stored filter and the ODBC data used to read it; it is also passed to each new
        /// StruTraitTtc.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every database helper, temporary-table routine and calculation library
        /// the fill uses; it is also passed to each new StruTraitTtc.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Only stores the dependencies and builds a RenvQrySelectCtrl01 from the same pair; no
        /// connection is opened or queried until one of the Lancer methods runs.
        /// </summary>
        public Tgi17(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        ///     This procedure complete la colonne Libelle de la table TempTravEncours
        /// </summary>
        private void RensLibelleTempTravEnCours(ref StruTraitTtc strTraitTtcArg)
        {
            string szQryTempTmp;
            string szRequete;
            int lpbUneFois;

            // The filter for this user's TempTravEnCours rows is built once and reused by nearly
            // every update below. It is placed directly after the SET or FROM part of each
            // statement, so it has to open the WHERE clause itself. The trailing ' And ' then lets
            // each update append exactly one more condition, which means every statement that uses
            // szQryTempTmp must end with a condition.
            szQryTempTmp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempTravEnCours(strTraitTtcArg.strArg, "TempTravEnCours");
            szQryTempTmp += Strings.Space(1) + "And" + Strings.Space(1);

            // lpbUneFois only numbers the progress message. It is 1 for the first step and is
            // bumped before each following one, so the status line reads 'Mise a jour des libellés
            // 16' at the last of the sixteen steps.
            lpbUneFois = 0;
            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));


            // Mise a jour dans le fichier TempTravEnCours du libellé de l'entité GI en fonction du code entite.
            szRequete = "UPDATE TempTravEnCours ";
            // UPDATE ... FROM with the join in the WHERE clause: a row whose ttcCodeEntite matches
            // no dosCodeDossier is left untouched. If several Dossiers rows share one code, SQL
            // Server applies only one of them, and which one is not defined.
            szRequete += "Set TempTravEnCours.ttcLibelleEntite = Dossiers.dosNomDossier ";
            szRequete += "From TempTravEnCours, Dossiers ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcCodeEntite = Dossiers.dosCodeDossier";

            // Runs on the connection in strArg.strTbaSql, which RemplirLaTableTempTravEnCours
            // opens before any transfer. Every update in this method goes through the same call
            // with the same flags.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));

            // Mettre a jour le libellé du dossier selon code et nom
            szRequete = "UPDATE TempTravEnCours ";
            // The dossier label is the name, a space, then the code. For example, name 'Alpha'
            // with code 'A01' gives 'Alpha A01'. Under SQL Server's default null concatenation, a
            // null name makes the whole label null.
            szRequete += "Set TempTravEnCours.ttcLibelleDossier = (Dossiers.dosNomDossier + ' ' + Dossiers.dosCodeDossier) ";
            szRequete += "From TempTravEnCours, Dossiers ";
            szRequete += szQryTempTmp;
            szRequete += "(TempTravEnCours.ttcCodeDossier = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            // Mettre a jour le libellé du collaborateur selon code et nom
            szRequete = "UPDATE TempTravEnCours ";
            // Besides the collaborator name, this step copies colNoEnregPrd into
            // ttcNoEnregPrdQualif. The next update joins Produits on that column, so this step has
            // to run first, or the qualification join would only see the unset column.
            szRequete += "Set TempTravEnCours.ttcLibelleCollabo = Collaborateurs.colNomCollabo, ";
            szRequete += "TempTravEnCours.ttcNoEnregPrdQualif = Collaborateurs.colNoEnregPrd ";
            szRequete += "From TempTravEnCours, Collaborateurs ";
            szRequete += szQryTempTmp;
            szRequete += "(TempTravEnCours.ttcCodeCollabo = Collaborateurs.colCodeCollabo)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            // Mettre a jour le libellé de la qualification du collaborateur selon code et nom
            szRequete = "UPDATE TempTravEnCours ";
            // Joins on the product record number stored by the previous step and writes both the
            // product label and the product code. Rows with no product match keep a null
            // qualification and a null qualification code.
            szRequete += "Set TempTravEnCours.ttcQualifCollabo = Produits.prdLibelleProduit, ";
            szRequete += "TempTravEnCours.ttcCodeQualifCollabo = Produits.prdCodeProduit ";
            szRequete += "From TempTravEnCours, Produits ";
            szRequete += szQryTempTmp;
            szRequete += "(TempTravEnCours.ttcNoEnregPrdQualif = Produits.prdNoEnreg)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);


            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            // Libelle Qualif vide
            szRequete = "UPDATE TempTravEnCours  ";
            // Fallback for rows whose product matched but had no label: the code is shown instead.
            // ttcCodeQualifCollabo is only set where the product join matched, so rows that
            // matched nothing stay null after this step.
            szRequete += "Set TempTravEnCours.ttcQualifCollabo = TempTravEnCours.ttcCodeQualifCollabo ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcCodeQualifCollabo Is Not Null And ";
            szRequete += "TempTravEnCours.ttcQualifCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            // Libelle Collabo vide
            szRequete = "UPDATE TempTravEnCours  ";
            // Any row still without a collaborator label takes its collaborator code. Rows that
            // carry no collaborator code stay null; this includes the FAC rows, because
            // TransfererFacturation never writes one.
            szRequete += "Set TempTravEnCours.ttcLibelleCollabo = TempTravEnCours.ttcCodeCollabo ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcLibelleCollabo Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            // Step 7 hands mission labelling for TempTravEnCours, with column prefix 'ttc', to
            // ElementsFacturation01. Step 8 then fills any mission label still null with the
            // mission code, using the same fallback pattern as the collaborator label.
            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            // Recherche du libelle mission avec le code mission
            ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTtcArg.strArg, "TempTravEnCours", "ttc", false, false, false, null);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));

            // Libelle Mission vide
            szRequete = "UPDATE TempTravEnCours  ";
            szRequete += "Set TempTravEnCours.ttcLibelleMission = TempTravEnCours.ttcCodeMission ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcLibelleMission Is Null";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            // Only PROD_REAL rows, whose ttcLibelle was left null during transfer, get
            // 'collaborator(qualification)', e.g. 'Alpha(Senior)'. This step runs after both
            // fallbacks, so either part may be a code rather than a name. Under SQL Server's
            // default null concatenation, a qualification that is still null makes the whole label
            // null.
            szRequete += "Set TempTravEnCours.ttcLibelle = TempTravEnCours.ttcLibelleCollabo + '(' +";
            szRequete += "TempTravEnCours.ttcQualifCollabo + ')' ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcOrigLigne = 'PROD_REAL'";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            // The display date is chosen by origin. FAC rows use the invoice date, and the three
            // PROD_* origins use the production date. The next steps do the same for the month.
            // ttcMoisAffiche is one of the grouping keys in RemplirTableTempTrvEnCoursSimp, so a
            // row gets a month only if its origin is one of these four.
            szRequete += "Set TempTravEnCours.ttcDateAffichee = TempTravEnCours.ttcDateFacture ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcOrigLigne = 'FAC'";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            szRequete += "Set TempTravEnCours.ttcDateAffichee = TempTravEnCours.ttcDateProduction ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcOrigLigne In ('PROD_FD', 'PROD_REAL', 'PROD_TEC')";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            // The production month copied here is the ttcMoisProduction value each transfer
            // derived from proDate with vRechDateFinMois; FAC rows take ttcMoisLigneFacture,
            // derived the same way from facDate.
            szRequete += "Set TempTravEnCours.ttcMoisAffiche = TempTravEnCours.ttcMoisProduction ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcOrigLigne In ('PROD_FD', 'PROD_REAL', 'PROD_TEC')";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            szRequete += "Set TempTravEnCours.ttcMoisAffiche = TempTravEnCours.ttcMoisLigneFacture ";
            szRequete += szQryTempTmp;
            szRequete += "TempTravEnCours.ttcOrigLigne = 'FAC'";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            // This step takes the base filter without the trailing ' And ', so no origin condition
            // is added and every row in the user's set is updated. The transfers write
            // ttcTecDebProduction only on PROD_TEC rows, so other origins copy an unset value into
            // ttcTecDebut.
            szRequete += "Set TempTravEnCours.ttcTecDebut = TempTravEnCours.ttcTecDebProduction ";
            // Ligne modifiee pour empecher le calcul du TEC si row = PROD_TEC
            szRequete += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempTravEnCours(strTraitTtcArg.strArg, "TempTravEnCours");
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            // Total to invoice = expenses + realised production, each null read as 0, and it is
            // written only when the sum is nonzero. For example, 120 and null give 120, while 0
            // and null leave the column null. This step must run before the next one, which reads
            // it.
            szRequete += "Set TempTravEnCours.ttcTotalAFacturer = ";
            szRequete += "IsNull(TempTravEnCours.ttcFraisDebours, 0) + ";
            szRequete += "IsNull(TempTravEnCours.ttcProdRealisee, 0) ";
            szRequete += szQryTempTmp;
            szRequete += "(IsNull(TempTravEnCours.ttcFraisDebours, 0) + ";
            szRequete += "IsNull(TempTravEnCours.ttcProdRealisee, 0)) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            lpbUneFois += 1;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lpbUneFois));
            szRequete = "UPDATE TempTravEnCours  ";
            // Displayed closing balance = opening TEC + invoiced - total to invoice, with nulls
            // read as 0 and written only when nonzero. A FAC row with ttcFacturation 300 gives
            // 300. A PROD_REAL row with ttcProdRealisee 500, and so a total of 500, gives -500. A
            // PROD_TEC row with ttcTecDebut 1000 gives 1000.
            szRequete += "Set TempTravEnCours.ttcTecFinAffiche = ";
            szRequete += "IsNull(TempTravEnCours.ttcTecDebut, 0) + ";
            szRequete += "IsNull(TempTravEnCours.ttcFacturation, 0) - ";
            szRequete += "IsNull(TempTravEnCours.ttcTotalAFacturer, 0) ";
            szRequete += szQryTempTmp;
            szRequete += "(IsNull(TempTravEnCours.ttcTecDebut, 0) + ";
            szRequete += "IsNull(TempTravEnCours.ttcFacturation, 0) - ";
            szRequete += "IsNull(TempTravEnCours.ttcTotalAFacturer, 0)) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strTraitTtcArg.strArg.strTbaSql, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours
        ///     avec les données TEC Début.
        /// </summary>
        private void TransfererProductionTecDebut(ref StruTraitTtc strTraitTtcArg)
        {
            string szReq;

            // The destination recordset on TempTravEnCours is reset before each transfer and
            // closed again at the end. The AddNew calls in the loop method rely on it being open
            // while the slices are copied.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

            // Only the SELECT list goes into szDebQry, with no FROM or WHERE. The view name, the
            // filter and the split field are handed over separately in the struct fields set
            // below.
            szReq = "SELECT Production.proDate, ";
            szReq += "Production.grpCodeEntite, ";
            szReq += "Production.grpCodeGroupe, Production.grpNoEnreg, ";
            szReq += "Production.grpLibelle, Production.misCodeDossier, ";
            szReq += "Production.misCodeMillesime, ";
            szReq += "Production.micCodeMission,";
            szReq += "Production.colCodeCollabo, ";
            szReq += "Production.proPrixVenteTotal, ";
            szReq += "Production.proPrixRevientTotal, ";
            szReq += "Production.proNombre, ";
            szReq += "Production.proNoEnreg, Production.cafCodeCategorie, ";
            szReq += "Production.micNoEnreg, ";
            szReq += "Production.misNoEnreg, Production.misNoEnregDos, ";
            szReq += "Production.proLibelle ";

            // The three production transfers share one strRuptBclePro, so each one overwrites the
            // column list, filter, view, aliases and field name set by the previous one before it
            // starts its own loop.
            strTraitTtcArg.strRuptBclePro.szDebQry = szReq;

            // Category 'AN' selects the rows that become PROD_TEC. The user filter
            // szQryWhereProduction, filled earlier by CreeQryWhereFrmPrincip01, is appended with
            // And only when it is non-empty; an empty filter leaves just the category test.
            szReq = "Production.cafCodeCategorie = 'AN' ";
            if (Strings.Len(strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction) > 0)
            {
                szReq += Strings.Space(1) + "And" + Strings.Space(1);
                szReq += strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction + Strings.Space(1);
            }
            strTraitTtcArg.strRuptBclePro.szQryWhereAll = szReq;
            // All three production transfers read viewEtatsTgl01 under the alias Production and
            // give the library proNoEnreg as the key field of the bounded loop.
            strTraitTtcArg.strRuptBclePro.szTableName = "viewEtatsTgl01";
            strTraitTtcArg.strRuptBclePro.szAliasName = "Production";
            strTraitTtcArg.strRuptBclePro.szAliasNameForBornes = "Production";
            strTraitTtcArg.strRuptBclePro.szFieldName = "proNoEnreg";
            // *******************************************************
            // *******************     BOUCLE     ********************
            // Compter les enregistrements avant de lire le fichier
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro, ref strTraitTtcArg.strArg))
            {
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro);
                while (!strTraitTtcArg.strRuptBclePro.bFinBcle)
                    // Fin d'une sous poche de sql
                    if (!ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro))
                        // Traitement de la boucle
                        TransfererProductionTecDebutBoucle(ref strTraitTtcArg);
            }
            // Sinon on passe au moins une fois dans la boucle
            // 16/05/2003 pour gestion du DBNUll
            else if (strTraitTtcArg.strRuptBclePro.lNombreEnregPro > 0)
                TransfererProductionTecDebutBoucle(ref strTraitTtcArg);
            // Releases the TempTravEnCours destination so the next transfer can reset it and start
            // from a fresh recordset.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
        }

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours
        ///     avec les données TEC Début. with a loop
        /// </summary>
        private void TransfererProductionTecDebutBoucle(ref StruTraitTtc strTraitTtcArg)
        {
            string szQueryBcleSup;
            int j;
            bool bFin3;

            ADODB.Recordset rcdTmpProd;
            rcdTmpProd = new ADODB.Recordset();

            // On execute la requete
            szQueryBcleSup = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpProd, szQueryBcleSup, strTraitTtcArg.strArg);

            // j holds the row counter at the last progress message. Starting at -100000 makes the
            // first row qualify, because lNoEnregTtc is then above -100000 + 555. After that a
            // message appears once the counter passes the last shown value by more than 555, e.g.
            // shown at 1 and next at 557.
            j = -100000;

            // The RecordCount test guards MoveFirst. An empty slice, or a cursor that reports -1
            // because its count is unknown, copies nothing.
            if (rcdTmpProd.RecordCount > 0)
            {
                rcdTmpProd.MoveFirst();

                bFin3 = false;
                while (!bFin3)
                {
                    if (!rcdTmpProd.EOF)
                    {
                        // lNoEnregTtc is shared by all four transfers and is not reset between
                        // them, so ttcNoEnreg keeps rising across FAC, PROD_FD, PROD_REAL and
                        // PROD_TEC rows in one run.
                        strTraitTtcArg.lNoEnregTtc += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

                        // recuperation numero poste dans string pour calcul index avec date et heure
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoPoste", strTraitTtcArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnreg", strTraitTtcArg.lNoEnregTtc);

                        // 'PROD_TEC' is the origin tag that the label updates, bTestAjoutTts and
                        // AjoutUnEnregDansTts switch on as a string literal. Renaming it means
                        // changing every one of those comparisons.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcOrigLigne", "PROD_TEC");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeEntite", rcdTmpProd, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeGroupe", rcdTmpProd, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregGrp", rcdTmpProd, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMic", rcdTmpProd, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMis", rcdTmpProd, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregDos", rcdTmpProd, "misNoEnregDos");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelleGroupe", rcdTmpProd, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeDossier", rcdTmpProd, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMission", rcdTmpProd, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMillesime", rcdTmpProd, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeCollabo", rcdTmpProd, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcDateProduction", rcdTmpProd, "proDate");
                        // The month is derived from proDate by vRechDateFinMois, using the
                        // null-aware read of the date. The result later becomes ttcMoisAffiche,
                        // one of the grouping keys.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcMoisProduction", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdTmpProd, "proDate")));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregProduction", rcdTmpProd, "proNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcTypeCatProduction", rcdTmpProd, "cafCodeCategorie");

                        // The unit price comes from the total cost (proPrixRevientTotal) and the
                        // quantity (proNombre) via lfCalcPrixUnitaire. lfFix then applies the
                        // currency's unit-price decimal count. The stored value is exactly what
                        // bTestAjoutTts compares, so the decimals kept here decide which lines can
                        // merge.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcPrixUnitaireProduction", ClassesDAO.Library.lfFix(ClassesDAO.Library.lfCalcPrixUnitaire(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTmpProd, "proPrixRevientTotal"), ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTmpProd, "proNombre")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelle", "En cours");
                        // The opening TEC is stored raw in ttcTecDebProduction and, after
                        // lfNullZero and Math.Abs, in ttcTecFinProduction, so -250 is stored as
                        // -250 and as 250. RensLibelleTempTravEnCours later copies the raw column
                        // into ttcTecDebut.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcTecDebProduction", rcdTmpProd, "proPrixVenteTotal");

                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcTecFinProduction", Math.Abs(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTmpProd, "proPrixVenteTotal"))));

                        // Commits the new row before the progress check. The source cursor
                        // advances only after the write has been made.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
                        if (strTraitTtcArg.lNoEnregTtc > j + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données travaux en cours " + Convert.ToString(strTraitTtcArg.lNoEnregTtc));
                            j = strTraitTtcArg.lNoEnregTtc;
                        }


                        // EOF is the only thing that sets bFin3, so this MoveNext is what lets the
                        // loop end.
                        rcdTmpProd.MoveNext();
                    }
                    else
                        bFin3 = true;
                }
            }
            rcdTmpProd.Close();
        }

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours
        ///     avec les données Production Realisée.
        /// </summary>
        private void TransfererProductionReal(ref StruTraitTtc strTraitTtcArg)
        {
            string szReq;

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

            szReq = "SELECT Production.proDate, ";
            szReq += "Production.grpCodeEntite, ";
            szReq += "Production.grpCodeGroupe, Production.grpNoEnreg, ";
            szReq += "Production.grpLibelle, Production.misCodeDossier, ";
            szReq += "Production.misCodeMillesime, ";
            szReq += "Production.micCodeMission, ";
            szReq += "Production.colCodeCollabo, ";
            szReq += "Production.proPrixRevientTotal, ";
            // proPrixRevientTotal is selected twice: once under its own name for the unit price,
            // and once as proReal, which becomes ttcProdRealisee. So realised production is valued
            // at proPrixRevientTotal, while the other two production transfers use
            // proPrixVenteTotal.
            szReq += "Production.proPrixRevientTotal AS proReal, ";
            szReq += "Production.proNoEnreg, Production.cafCodeCategorie, ";
            szReq += "Production.micNoEnreg, ";
            szReq += "Production.misNoEnreg, Production.misNoEnregDos, ";
            szReq += "Production.proNombre ";

            strTraitTtcArg.strRuptBclePro.szDebQry = szReq;

            // Selects the category 'TP' rows, which are tagged PROD_REAL below, and adds the
            // optional user production filter only when it is non-empty.
            szReq = "Production.cafCodeCategorie = 'TP' AND ";
            szReq += "Production.cafCodeCategorie <> 'AN' ";
            if (Strings.Len(strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction) > 0)
            {
                szReq += Strings.Space(1) + "And" + Strings.Space(1);
                szReq += strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction + Strings.Space(1);
            }
            strTraitTtcArg.strRuptBclePro.szQryWhereAll = szReq;
            strTraitTtcArg.strRuptBclePro.szTableName = "viewEtatsTgl01";
            strTraitTtcArg.strRuptBclePro.szAliasName = "Production";
            strTraitTtcArg.strRuptBclePro.szAliasNameForBornes = "Production";
            strTraitTtcArg.strRuptBclePro.szFieldName = "proNoEnreg";
            // *******************************************************
            // *******************     BOUCLE     ********************
            // Compter les enregistrements avant de lire le fichier
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro, ref strTraitTtcArg.strArg))
            {
                // Same bounded-loop pattern as the opening-TEC transfer, here calling
                // TransfererProductionRealBoucle for each slice or once for an unsplit selection.
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro);
                while (!strTraitTtcArg.strRuptBclePro.bFinBcle)
                    // Fin d'une sous poche de sql
                    if (!ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro))
                        // Traitement de la boucle
                        TransfererProductionRealBoucle(ref strTraitTtcArg);
            }
            // Sinon on passe au moins une fois dans la boucle
            // 16/05/2003 pour gestion du DBNUll
            else if (strTraitTtcArg.strRuptBclePro.lNombreEnregPro > 0)
                TransfererProductionRealBoucle(ref strTraitTtcArg);
            // Releases the TempTravEnCours destination so TransfererProductionTecDebut can reset
            // it for its own rows.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
        }

        /// <summary>
        /// Copies one slice of TP production into TempTravEnCours as PROD_REAL rows. It follows the
        /// same cursor, numbering and progress pattern as TransfererProductionTecDebutBoucle; only
        /// the amounts and the label differ.
        /// </summary>
        private void TransfererProductionRealBoucle(ref StruTraitTtc strTraitTtcArg)
        {
            string szQueryBcleSup;
            int j;
            bool bFin3;

            ADODB.Recordset rcdTmpProd;
            rcdTmpProd = new ADODB.Recordset();

            // On execute la requete
            szQueryBcleSup = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpProd, szQueryBcleSup, strTraitTtcArg.strArg);

            j = -100000;

            if (rcdTmpProd.RecordCount > 0)
            {
                rcdTmpProd.MoveFirst();

                bFin3 = false;
                while (!bFin3)
                {
                    if (!rcdTmpProd.EOF)
                    {
                        // Numbering continues from the rows already written by
                        // TransfererFacturation and TransfererProductionFD, which run before this
                        // transfer in RemplirLaTableTempTravEnCours.
                        strTraitTtcArg.lNoEnregTtc += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

                        // recuperation numero poste dans string pour calcul index avec date et heure
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoPoste", strTraitTtcArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnreg", strTraitTtcArg.lNoEnregTtc);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcOrigLigne", "PROD_REAL");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeEntite", rcdTmpProd, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeGroupe", rcdTmpProd, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregGrp", rcdTmpProd, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMic", rcdTmpProd, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMis", rcdTmpProd, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregDos", rcdTmpProd, "misNoEnregDos");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelleGroupe", rcdTmpProd, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeDossier", rcdTmpProd, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMission", rcdTmpProd, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMillesime", rcdTmpProd, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeCollabo", rcdTmpProd, "colCodeCollabo");
                        // ttcProdRealisee and ttcHeures (proNombre) are the amounts this origin
                        // fills. ttcProdRealisee feeds ttcTotalAFacturer in the label step, and
                        // both are summed per group in TempTravEnCoursSimp.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcProdRealisee", rcdTmpProd, "proReal");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcDateProduction", rcdTmpProd, "proDate");
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcMoisProduction", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdTmpProd, "proDate")));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregProduction", rcdTmpProd, "proNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcTypeCatProduction", rcdTmpProd, "cafCodeCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcPrixUnitaireProduction", ClassesDAO.Library.lfFix(ClassesDAO.Library.lfCalcPrixUnitaire(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTmpProd, "proPrixRevientTotal"), ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTmpProd, "proNombre")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcHeures", rcdTmpProd, "proNombre");
                        // The label is left null here. RensLibelleTempTravEnCours later builds it
                        // from the collaborator and the qualification, and it does so for
                        // PROD_REAL rows only.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelle", null);

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
                        if (strTraitTtcArg.lNoEnregTtc > j + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les temps collaborateurs " + Convert.ToString(strTraitTtcArg.lNoEnregTtc));
                            j = strTraitTtcArg.lNoEnregTtc;
                        }


                        rcdTmpProd.MoveNext();
                    }
                    else
                        bFin3 = true;
                }
            }
            rcdTmpProd.Close();
        }

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours
        ///     avec les données Production FD.
        /// </summary>
        private void TransfererProductionFD(ref StruTraitTtc strTraitTtcArg)
        {
            string szReq;

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

            szReq = "SELECT Production.proDate, ";
            szReq += "Production.grpCodeEntite, ";
            szReq += "Production.grpCodeGroupe, Production.grpNoEnreg, ";
            szReq += "Production.grpLibelle, Production.misCodeDossier, ";
            szReq += "Production.misCodeMillesime, ";
            szReq += "Production.micCodeMission, ";
            szReq += "Production.colCodeCollabo, ";
            // The sale price total is selected as fraisdebours and stored in ttcFraisDebours. For
            // FD, FM and KM lines, this is the amount later added into ttcTotalAFacturer.
            szReq += "Production.proPrixVenteTotal AS fraisdebours, ";
            szReq += "Production.proNoEnreg, Production.cafCodeCategorie, ";
            szReq += "Production.micNoEnreg, ";
            szReq += "Production.misNoEnreg, Production.misNoEnregDos, ";
            szReq += "Production.proLibelle ";

            strTraitTtcArg.strRuptBclePro.szDebQry = szReq;

            // One transfer covers three categories. They share the PROD_FD tag and are told apart
            // later by ttcTypeCatProduction, which bTestAjoutTts and AjoutUnEnregDansTts use to
            // keep FD lines separate from FM and KM lines.
            szReq = "Production.cafCodeCategorie In ('FD', 'FM', 'KM') ";
            if (Strings.Len(strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction) > 0)
            {
                szReq += Strings.Space(1) + "And" + Strings.Space(1);
                szReq += strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction + Strings.Space(1);
            }
            strTraitTtcArg.strRuptBclePro.szQryWhereAll = szReq;
            strTraitTtcArg.strRuptBclePro.szTableName = "viewEtatsTgl01";
            strTraitTtcArg.strRuptBclePro.szAliasName = "Production";
            strTraitTtcArg.strRuptBclePro.szAliasNameForBornes = "Production";
            strTraitTtcArg.strRuptBclePro.szFieldName = "proNoEnreg";
            // *******************************************************
            // *******************     BOUCLE     ********************
            // Compter les enregistrements avant de lire le fichier
            if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro, ref strTraitTtcArg.strArg))
            {
                // Same bounded-loop pattern as the other production transfers, calling
                // TransfererProductionFDBoucle for each slice, or once when the selection is not
                // split.
                ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro);
                while (!strTraitTtcArg.strRuptBclePro.bFinBcle)
                    // Fin d'une sous poche de sql
                    if (!ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro))
                        // Traitement de la boucle
                        TransfererProductionFDBoucle(ref strTraitTtcArg);
            }
            // Sinon on passe au moins une fois dans la boucle
            // 16/05/2003 pour gestion du DBNUll
            else if (strTraitTtcArg.strRuptBclePro.lNombreEnregPro > 0)
                TransfererProductionFDBoucle(ref strTraitTtcArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
        }

        /// <summary>
        /// Copies one slice as PROD_FD rows with the same numbering and progress pattern as the
        /// other loops. The row's own proLibelle becomes ttcLibelle, which grouped FD rows keep.
        /// </summary>
        private void TransfererProductionFDBoucle(ref StruTraitTtc strTraitTtcArg)
        {
            string szQueryBcleSup;
            int j;
            bool bFin3;

            ADODB.Recordset rcdTmpProd;
            rcdTmpProd = new ADODB.Recordset();

            // On execute la requete
            szQueryBcleSup = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTtcArg.strRuptBclePro);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpProd, szQueryBcleSup, strTraitTtcArg.strArg);

            j = -100000;

            if (rcdTmpProd.RecordCount > 0)
            {
                rcdTmpProd.MoveFirst();

                bFin3 = false;
                while (!bFin3)
                {
                    if (!rcdTmpProd.EOF)
                    {
                        // Numbering continues directly after the FAC rows, because this transfer
                        // runs second in RemplirLaTableTempTravEnCours.
                        strTraitTtcArg.lNoEnregTtc += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

                        // recuperation numero poste dans string pour calcul index avec date et heure
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoPoste", strTraitTtcArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnreg", strTraitTtcArg.lNoEnregTtc);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcOrigLigne", "PROD_FD");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeEntite", rcdTmpProd, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeGroupe", rcdTmpProd, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregGrp", rcdTmpProd, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMic", rcdTmpProd, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMis", rcdTmpProd, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregDos", rcdTmpProd, "misNoEnregDos");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelleGroupe", rcdTmpProd, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeDossier", rcdTmpProd, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMission", rcdTmpProd, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMillesime", rcdTmpProd, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeCollabo", rcdTmpProd, "colCodeCollabo");

                        // The only amount set for this origin. FD, FM and KM lines therefore
                        // contribute to ttcTotalAFacturer and, through it, reduce
                        // ttcTecFinAffiche.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcFraisDebours", rcdTmpProd, "fraisdebours");

                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcDateProduction", rcdTmpProd, "proDate");
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcMoisProduction", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdTmpProd, "proDate")));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregProduction", rcdTmpProd, "proNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcTypeCatProduction", rcdTmpProd, "cafCodeCategorie");
                        // For FM and KM lines this per-line label is later replaced in
                        // TempTravEnCoursSimp by 'FM/KM de ' plus the collaborator label; FD lines
                        // keep it.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelle", rcdTmpProd, "proLibelle");

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
                        if (strTraitTtcArg.lNoEnregTtc > j + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données Production FD " + Convert.ToString(strTraitTtcArg.lNoEnregTtc));
                            j = strTraitTtcArg.lNoEnregTtc;
                        }


                        rcdTmpProd.MoveNext();
                    }
                    else
                        bFin3 = true;
                }
            }
            rcdTmpProd.Close();
        }

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours
        ///     avec les données facturation.
        /// </summary>
        private void TransfererFacturation(ref StruTraitTtc strTraitTtcArg)
        {
            string szReq;
            int j;
            bool bFin3;

            ADODB.Recordset rcdTmp;
            rcdTmp = new ADODB.Recordset();

            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des lignes facturees");
            // Unlike the production transfers, this is one plain query rather than a bounded loop.
            // Invoice lines from viewEtatsTtc01 are summed with lfaMontant per facNoFacture,
            // facDate, group, dossier, mission, millesime and entity, so each FAC row carries the
            // total of its lines.
            szReq = "SELECT viewEtatsTtc01.facDate, ";
            szReq += "viewEtatsTtc01.grpCodeGroupe, viewEtatsTtc01.grpNoEnreg, ";
            szReq += "viewEtatsTtc01.grpLibelle, viewEtatsTtc01.misCodeMillesime, ";
            szReq += "viewEtatsTtc01.misCodeDossier, ";
            szReq += "viewEtatsTtc01.micCodeMission, ";
            szReq += "viewEtatsTtc01.grpCodeEntite, ";
            szReq += "viewEtatsTtc01.micNoEnreg, ";
            szReq += "viewEtatsTtc01.misNoEnreg, viewEtatsTtc01.misNoEnregDos, ";
            szReq += "viewEtatsTtc01.facNoFacture, ";
            szReq += "Sum(viewEtatsTtc01.lfaMontant) As facturation ";
            szReq += "FROM viewEtatsTtc01 ";

            // ---------------------------------------------
            if (Strings.Len(strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereFacturation) > 0)
            {
                szReq += Strings.Space(1) + "Where" + Strings.Space(1);
                szReq += strTraitTtcArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereFacturation + Strings.Space(1);
            }
            // 29.04.2007
            szReq += "GROUP BY viewEtatsTtc01.facDate, ";
            szReq += "viewEtatsTtc01.grpCodeGroupe, viewEtatsTtc01.grpNoEnreg, ";
            szReq += "viewEtatsTtc01.grpLibelle, viewEtatsTtc01.misCodeMillesime, ";
            szReq += "viewEtatsTtc01.misCodeDossier, ";
            szReq += "viewEtatsTtc01.micCodeMission, ";
            szReq += "viewEtatsTtc01.grpCodeEntite, ";
            szReq += "viewEtatsTtc01.micNoEnreg, ";
            szReq += "viewEtatsTtc01.misNoEnreg, viewEtatsTtc01.misNoEnregDos, ";
            szReq += "viewEtatsTtc01.facNoFacture ";
            // ---------------------------------------------

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmp, szReq, strTraitTtcArg.strArg);

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

            j = -100000;

            if (rcdTmp.RecordCount > 0)
            {
                rcdTmp.MoveFirst();

                bFin3 = false;
                while (!bFin3)
                {
                    if (!rcdTmp.EOF)
                    {
                        // FAC rows are written first in a run, so they take the lowest ttcNoEnreg
                        // values after whatever lNoEnregTtc held on entry.
                        strTraitTtcArg.lNoEnregTtc += 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);

                        // recuperation numero poste dans string pour calcul index avec date et heure
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoPoste", strTraitTtcArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnreg", strTraitTtcArg.lNoEnregTtc);


                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcOrigLigne", "FAC");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeEntite", rcdTmp, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeGroupe", rcdTmp, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregGrp", rcdTmp, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMic", rcdTmp, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregMis", rcdTmp, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcNoEnregDos", rcdTmp, "misNoEnregDos");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelleGroupe", rcdTmp, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeDossier", rcdTmp, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMission", rcdTmp, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcCodeMillesime", rcdTmp, "misCodeMillesime");
                        // Only invoicing columns are filled for FAC rows. No collaborator code and
                        // no production amount is written, so those columns stay unset for every
                        // FAC row.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcFacturation", rcdTmp, "facturation");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcDateFacture", rcdTmp, "facDate");
                        // The invoice month comes from facDate by vRechDateFinMois, as for
                        // production rows. RensLibelleTempTravEnCours copies it into
                        // ttcMoisAffiche.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcMoisLigneFacture", ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdTmp, "facDate")));

                        // 29.04.2007
                        // Ajout du libellé facture avec numéro pour les
                        // lignes facturées (Par exemple "Facture F245")
                        // Si le numéro de facture est vide le libellé
                        // sera "Facture projet" (sinon le libelle deviens "Facture FF - 0001-0455")
                        // ---------------------------------------------------
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmp, "facNoFacture"))) > 0)
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelle", "Facture " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmp, "facNoFacture")));
                        else
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTtc.rcdDest, "ttcLibelle", "Facture projet");
                        // ----------------------------------------------------

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
                        if (strTraitTtcArg.lNoEnregTtc > j + 555)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données facturees " + Convert.ToString(strTraitTtcArg.lNoEnregTtc));
                            j = strTraitTtcArg.lNoEnregTtc;
                        }


                        rcdTmp.MoveNext();
                    }
                    else
                        bFin3 = true;
                }
            }
            // This method opened its own source cursor, so it closes it here before releasing the
            // destination.
            rcdTmp.Close();

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTtcArg.strRcdDestTtc, strTraitTtcArg.strArg);
        }

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours avec les données de la
        ///     table TempTrvEnCoursSimp pour la rupture elements commun aux 3 productions collab
        /// </summary>

        #region ************* Bigger Procedures à revoir par des mini*******************************

        private void InitCpteursLibCollProdFromTtc(ref StruTraitTtc strTraitTtcArg)
        {
            // Starts a new group from the row rcdOrigTtc is on: labels, amounts, dates and extra
            // columns become the group's values. strRuptTtc receives the key that bTestAjoutTts
            // compares against following rows. The cursor must be on the group's first row, and
            // the amounts read here are the starting totals that
            // IncrementeCompteursCollProdFromTtc adds to.
            strTraitTtcArg.vszLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelleEntite");
            strTraitTtcArg.vszLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelleDossier");
            strTraitTtcArg.vszLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelleCollabo");
            strTraitTtcArg.vszQualifCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcQualifCollabo");
            strTraitTtcArg.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelleMission");

            // Quantitatifs
            strTraitTtcArg.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelleMission");
            strTraitTtcArg.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcHeures");
            strTraitTtcArg.vlfTecDebut = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecDebut");
            strTraitTtcArg.vlfProdRealisee = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcProdRealisee");
            strTraitTtcArg.vlfFraisDebours = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcFraisDebours");
            strTraitTtcArg.vlfTotalAFacturer = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTotalAFacturer");
            strTraitTtcArg.vlfFacturation = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcFacturation");
            strTraitTtcArg.vlfTecFin = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecFin");
            strTraitTtcArg.vlfTecFinAffiche = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecFinAffiche");
            strTraitTtcArg.vlfTecDebProduction = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecDebProduction");
            strTraitTtcArg.vlfTecFinProduction = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecFinProduction");

            // Dates
            strTraitTtcArg.vDateAffichee = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcDateAffichee");
            strTraitTtcArg.vDateFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcDateFacture");
            strTraitTtcArg.vMoisLigneFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcMoisLigneFacture");
            strTraitTtcArg.vDateProduction = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcDateProduction");
            strTraitTtcArg.vMoisProduction = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcMoisProduction");

            // Cle segmentation Tempo TEMPTRAVENCOURSSIMP
            strTraitTtcArg.vlfTaux = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTaux");
            strTraitTtcArg.vMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcMois");
            strTraitTtcArg.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeGroupe");
            strTraitTtcArg.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeMillesime");
            strTraitTtcArg.vszLibelleGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelleGroupe");
            strTraitTtcArg.vszLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelleProduit");
            strTraitTtcArg.vszLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcLibelle");
            // These eight values form the grouping key. They are the same fields registered on
            // strTpiRupt in RemplirTableTempTrvEnCoursSimp, and AjoutUnEnregDansTts writes them as
            // the grouped row's key columns.
            strTraitTtcArg.strRuptTtc.vszOrigLigne = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcOrigLigne");
            strTraitTtcArg.strRuptTtc.vszCat = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTypeCatProduction");
            strTraitTtcArg.strRuptTtc.vszEnt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeEntite");
            strTraitTtcArg.strRuptTtc.vszMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeMission");
            strTraitTtcArg.strRuptTtc.vMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcMoisAffiche");
            strTraitTtcArg.strRuptTtc.vszDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeDossier");
            strTraitTtcArg.strRuptTtc.vszColl = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeCollabo");
            strTraitTtcArg.strRuptTtc.vlfPrixUnitaire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcPrixUnitaireProduction");
        }

        /// <summary>
        ///     Test Ajout ST
        /// </summary>
        private bool bTestAjoutTts(ref StruTraitTtc strTraitTtcArg)
        {
            // Called after the cursor has moved to the next row, it decides whether that row
            // starts a new group (true) or is summed into the current one (false). A next row of
            // origin FAC or PROD_TEC, or PROD_FD with category FD, always breaks, so each such row
            // gets its own TempTravEnCoursSimp row. Only PROD_REAL rows and FM/KM rows can be
            // merged.
            bool lbRenv;
            bool lbTestStatutFDTTS;

            lbRenv = false;
            lbTestStatutFDTTS = false;

            // The switch reads the next row's ttcOrigLigne through szNullVide. An origin outside
            // the four cases leaves both flags false and goes through the full key comparison
            // below.
            switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcOrigLigne")))
            {
                case "PROD_REAL":
                    lbRenv = false;
                    break;
                case "FAC":
                    lbRenv = true;
                    break;
                case "PROD_FD":
                    // FD lines always break. FM and KM lines do not break here; instead they set
                    // lbTestStatutFDTTS, so the category check below only counts when FD is
                    // involved.
                    if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTypeCatProduction")) == "FD")
                        lbRenv = true;
                    else
                    {
                        lbRenv = false;
                        lbTestStatutFDTTS = true;
                    }
                    break;
                case "PROD_TEC":
                    lbRenv = true;
                    break;
            }

            if (!lbRenv)
            {
                // Any single differing key forces a break. The checks are independent of each
                // other, so their order does not change the result.
                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszOrigLigne) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcOrigLigne")))
                    lbRenv = true;
                // For PROD_REAL the category must match exactly. For FM and KM the category is
                // compared only when one side is FD, so an FM line followed by a KM line with the
                // same other keys is merged. For example, amounts 10 and 5 sum into one row of 15,
                // labelled 'FM/KM de ...'.
                if (!lbTestStatutFDTTS)
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszCat) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTypeCatProduction")))
                        lbRenv = true;
                }
                else if ((ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszCat) == "FD") || (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTypeCatProduction")) == "FD"))
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszCat) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTypeCatProduction")))
                        lbRenv = true;
                }
                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszEnt) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeEntite")))
                    lbRenv = true;
                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszMis) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeMission")))
                    lbRenv = true;
                // Months are compared with iCompDateNull, and any nonzero result counts as a
                // difference.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strTraitTtcArg.strRuptTtc.vMois, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcMoisAffiche")) != 0)
                    lbRenv = true;
                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszDos) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeDossier")))
                    lbRenv = true;
                if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszColl) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcCodeCollabo")))
                    lbRenv = true;
                // Unit prices are compared as doubles after lfNullZero, so any difference in the
                // stored value splits the group.
                if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.strRuptTtc.vlfPrixUnitaire) != ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcPrixUnitaireProduction")))
                    lbRenv = true;
            }
            return lbRenv;
        }

        /// <summary>
        ///     Ajouter un enregistrement dans TempTravEnCoursSimp
        /// </summary>
        private void AjoutUnEnregDansTts(ref StruTraitTtc strTraitTtcArg)
        {
            // Writes the current group as one TempTravEnCoursSimp row, numbered by lNoEnregTts and
            // stamped with the same user id. The amounts are the totals accumulated since
            // InitCpteursLibCollProdFromTtc; labels, dates and keys are those of the group's first
            // row. The method reads only the struct, never rcdOrigTtc, which by now may already
            // sit on the next group or at EOF.
            strTraitTtcArg.lNoEnregTts += 1;
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTts, strTraitTtcArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsNoPoste", strTraitTtcArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsNoEnreg", strTraitTtcArg.lNoEnregTts);

            // libelles
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelleEntite", strTraitTtcArg.vszLibelleEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelleDossier", strTraitTtcArg.vszLibelleDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelleCollabo", strTraitTtcArg.vszLibelleCollabo);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsQualifCollabo", strTraitTtcArg.vszQualifCollabo);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelleMission", strTraitTtcArg.vszLibelleMission);

            // Quantitatifs
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsHeures", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfHeures));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTecDebut", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfTecDebut));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsProdRealisee", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfProdRealisee));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsFraisDebours", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfFraisDebours));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTotalAFacturer", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfTotalAFacturer));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsFacturation", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfFacturation));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTecFin", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfTecFin));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTecFinAffiche", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfTecFinAffiche));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTecDebProduction", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfTecDebProduction));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTecFinProduction", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.vlfTecFinProduction));

            // Cle segmentation Tempo TEMPTRAVENCOURSSIMP
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsOrigLigne", strTraitTtcArg.strRuptTtc.vszOrigLigne);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTypeCatProduction", strTraitTtcArg.strRuptTtc.vszCat);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsCodeEntite", strTraitTtcArg.strRuptTtc.vszEnt);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsCodeMission", strTraitTtcArg.strRuptTtc.vszMis);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsMoisAffiche", strTraitTtcArg.strRuptTtc.vMois);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsCodeDossier", strTraitTtcArg.strRuptTtc.vszDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsCodeCollabo", strTraitTtcArg.strRuptTtc.vszColl);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsPrixUnitaireProduction", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTtcArg.strRuptTtc.vlfPrixUnitaire));

            // Dates
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsDateAffichee", strTraitTtcArg.vDateAffichee);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsDateFacture", strTraitTtcArg.vDateFacture);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsMoisLigneFacture", strTraitTtcArg.vMoisLigneFacture);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsDateProduction", strTraitTtcArg.vDateProduction);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsMoisProduction", strTraitTtcArg.vMoisProduction);

            // Cle segmentation Tempo TEMPTRAVENCOURSSIMP
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsTaux", strTraitTtcArg.vlfTaux);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsMois", strTraitTtcArg.vMois);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsCodeGroupe", strTraitTtcArg.vszCodeGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsCodeMillesime", strTraitTtcArg.vszCodeMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelleGroupe", strTraitTtcArg.vszLibelleGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelleProduit", strTraitTtcArg.vszLibelleProduit);

            // The row label depends on the group's origin. FD lines and the other three origins
            // keep the first row's label. FM and KM groups, which may combine several lines, get
            // 'FM/KM de ' plus the collaborator label, cut to 249 characters by Strings.Left. Any
            // other origin leaves ttsLibelle unset.
            switch (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszOrigLigne))
            {
                case "PROD_REAL":
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelle", strTraitTtcArg.vszLibelle);
                    break;
                case "FAC":
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelle", strTraitTtcArg.vszLibelle);
                    break;
                case "PROD_FD":
                    if (ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.strRuptTtc.vszCat) == "FD")
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelle", strTraitTtcArg.vszLibelle);
                    else
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelle", Strings.Left("FM/KM de " + ClassesDAO.CopyLibrary.szNullVide(strTraitTtcArg.vszLibelleCollabo), 249));
                    break;
                case "PROD_TEC":
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTtcArg.strRcdDestTts.rcdDest, "ttsLibelle", strTraitTtcArg.vszLibelle);
                    break;

            }

            // Commits the grouped row. strRcdDestTts has to be open, which
            // RemplirTableTempTrvEnCoursSimp ensures just before its loop.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTtcArg.strRcdDestTts, strTraitTtcArg.strArg);
        }

        /// <summary>
        ///     Increment Compteurs CollProd for from TTC
        /// </summary>
        private void IncrementeCompteursCollProdFromTtc(ref StruTraitTtc strTraitTtcArg)
        {
            // Adds the current row's amounts into the group's running totals, with both sides
            // passed through lfNullZero. For example, hours 2, 3 and 1.5 give 2, then 5, then 6.5.
            // Labels, dates and keys stay as InitCpteursLibCollProdFromTtc set them from the
            // group's first row.
            strTraitTtcArg.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcHeures"));
            strTraitTtcArg.vlfTecDebut = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfTecDebut) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecDebut"));
            strTraitTtcArg.vlfProdRealisee = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfProdRealisee) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcProdRealisee"));
            strTraitTtcArg.vlfFraisDebours = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfFraisDebours) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcFraisDebours"));
            strTraitTtcArg.vlfTotalAFacturer = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfTotalAFacturer) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTotalAFacturer"));
            strTraitTtcArg.vlfFacturation = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfFacturation) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcFacturation"));
            strTraitTtcArg.vlfTecFin = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfTecFin) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecFin"));
            strTraitTtcArg.vlfTecFinAffiche = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfTecFinAffiche) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecFinAffiche"));
            strTraitTtcArg.vlfTecDebProduction = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfTecDebProduction) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecDebProduction"));
            strTraitTtcArg.vlfTecFinProduction = ClassesDAO.CopyLibrary.lfNullZero(strTraitTtcArg.vlfTecFinProduction) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTtcArg.rcdOrigTtc, "ttcTecFinProduction"));
        }

        #endregion

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours
        ///     avec les données de la table TempTrvEnCoursSimp
        /// </summary>
        private void RemplirTableTempTrvEnCoursSimp(ref StruTraitTtc strTraitTtcArg)
        {
            // strRuptTTC : On stocke les ruptures
            // strRuptTTS : pour remplir la table
            strTraitTtcArg.strRuptTtc.vszOrigLigne = null;
            // The stored key is cleared before the walk. It is rewritten from the first row by
            // InitCpteursLibCollProdFromTtc before any comparison uses it.
            strTraitTtcArg.strRuptTtc.vszCat = null;
            strTraitTtcArg.strRuptTtc.vszEnt = null;
            strTraitTtcArg.strRuptTtc.vszMis = null;
            strTraitTtcArg.strRuptTtc.vMois = null;
            strTraitTtcArg.strRuptTtc.vszDos = null;
            strTraitTtcArg.strRuptTtc.vszColl = null;
            strTraitTtcArg.strRuptTtc.vlfPrixUnitaire = null;
            // lNoEnregTts numbers the grouped rows from 1. lCpteurBis at -100000 guarantees a
            // progress message on the first row, in the same way as j in the transfer loops.
            strTraitTtcArg.lNoEnregTts = 0;
            strTraitTtcArg.lCpteurBis = -100000;
            strTraitTtcArg.lCpteurAffTts = 0;

            // 15/07/2004
            // On s'assure que l'on positionne la table a Dossier/Collaborateur/qualifprod
            // /mois/code mission/OrigLigne/Type prod/prixunitaire
            strTraitTtcArg.strTpiRupt.Initialize();
            // Reads only this user's rows: szRenvChaineSQL turns the GetUserIdCoalaFrm id into an
            // SQL literal. The grouping loop compares each row only with the one after it, so rows
            // of one group must arrive next to each other for the sums to be complete.
            strTraitTtcArg.strTpiRupt.szQryWhereAll = "TempTravEnCours.ttcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTtcArg.strArg.GetUserIdCoalaFrm(), false);
            strTraitTtcArg.strTpiRupt.szTableName = "TempTravEnCours";
            // The fields are registered in this order: origin, category, entity, mission, month,
            // dossier, collaborator, unit price. These are the same eight kept in strRuptTtc. The
            // first five carry the flags true, true and the last three false, false.
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcOrigLigne", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeStr), true, true);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcTypeCatProduction", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeStr), true, true);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcCodeEntite", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeStr), true, true);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcCodeMission", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeStr), true, true);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcMoisAffiche", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeDat), true, true);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcCodeDossier", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeStr), false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcCodeCollabo", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeStr), false, false);
            ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTtcArg.strTpiRupt, "ttcPrixUnitaireProduction", Convert.ToInt32(EnumTypeFieldInTableRupt.TypeNum), false, false);

            // 11/12/2003 - Pour que le clodage marche on ferme le recordset de destination
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTtcArg.strRcdDestTts, strTraitTtcArg.strArg);

            // Same split-or-single pattern as the transfers. When bTesterIfNeedRupture... returns
            // true, each record of rcdTpi triggers AppelDansBouclePrincipale... and then one call
            // of the body on strTpiRupt.szQrySelect. When it returns false but lNbreEnregInTable
            // is positive, RenvQryWithoutBoucle... prepares the query and the body runs once.
            if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTtcArg.strTpiRupt, ref strTraitTtcArg.strArg))
            {
                if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTtcArg.strTpiRupt, ref strTraitTtcArg.strArg))
                {
                    while (!strTraitTtcArg.strTpiRupt.bFinBcle)
                    {
                        // rcdTpi is the cursor that drives the calls; the body reads the actual
                        // rows through rcdOrigTtc, and both must advance independently.
                        if (!strTraitTtcArg.strTpiRupt.rcdTpi.EOF)
                        {
                            ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTtcArg.strTpiRupt);
                            RemplirTableTempTrvEnCoursSimpBoucle(ref strTraitTtcArg);
                            strTraitTtcArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                            strTraitTtcArg.strTpiRupt.bFinBcle = true;
                    }
                }
                // Runs whenever the looping branch was taken, whether or not
                // bAvantDebutBouclePrincipale... returned true.
                ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTtcArg.strTpiRupt);
            }
            else if (strTraitTtcArg.strTpiRupt.lNbreEnregInTable > 0)
            {
                ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTtcArg.strTpiRupt);
                RemplirTableTempTrvEnCoursSimpBoucle(ref strTraitTtcArg);
            }

            // The destination was reset just before the loop and is closed once all grouped rows
            // are written.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTtcArg.strRcdDestTts, strTraitTtcArg.strArg);
        }

        private void RemplirTableTempTrvEnCoursSimpBoucle(ref StruTraitTtc strTraitTtcArg)
        {
            // Opens the prepared query in rcdOrigTtc, the shared cursor that
            // InitCpteursLibCollProdFromTtc, bTestAjoutTts and IncrementeCompteursCollProdFromTtc
            // all read as the current row. It is closed at the end of this call.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTtcArg.rcdOrigTtc, strTraitTtcArg.strTpiRupt.szQrySelect, strTraitTtcArg.strArg);

            if (strTraitTtcArg.rcdOrigTtc.RecordCount > 0)
            {
                strTraitTtcArg.rcdOrigTtc.MoveFirst();

                // Control-break walk: a group starts on one row, then the cursor moves to the next
                // row. That row either closes the group (write it, then start a new group from
                // that row) or is added to it. After the last row, the open group is written. For
                // rows A, A, B: init A, add A, write the A group and init B, then at EOF write B.
                bool bFin3 = false;
                while (!bFin3)
                {
                    if (!strTraitTtcArg.rcdOrigTtc.EOF)
                    {
                        // bDebBcle is only cleared here. While it is set, no group has been
                        // started, so the first row must initialise the key and totals before any
                        // comparison.
                        if (strTraitTtcArg.strTpiRupt.bDebBcle)
                        {
                            strTraitTtcArg.strTpiRupt.bDebBcle = false;

                            // Lire les données
                            InitCpteursLibCollProdFromTtc(ref strTraitTtcArg);
                        }

                        // on passe a l'enregistrement suivant et teste si il y a rupture
                        // sur le champ(Ligne chd)
                        strTraitTtcArg.rcdOrigTtc.MoveNext();
                        // The EOF test has to follow MoveNext, because bTestAjoutTts and the
                        // increment read the row just reached. At EOF there is no such row, so the
                        // pending group is written instead.
                        if (!strTraitTtcArg.rcdOrigTtc.EOF)
                        {
                            // On test rupture car autre enregistrement present
                            if (bTestAjoutTts(ref strTraitTtcArg))
                            {
                                // Ajouter l'enregistrement dans TTS
                                AjoutUnEnregDansTts(ref strTraitTtcArg);

                                // Lire les données
                                InitCpteursLibCollProdFromTtc(ref strTraitTtcArg);
                            }
                            else
                                // Pas de rupture, incrémenter les cpteurs
                                IncrementeCompteursCollProdFromTtc(ref strTraitTtcArg);
                        }
                        // Pas de rupture on est en EOF, il faut ajouter l'enregistrement dans TTS
                        else
                            AjoutUnEnregDansTts(ref strTraitTtcArg);

                        // Pour barre de progression
                        strTraitTtcArg.lCpteurAffTts += 1;
                        // A message is shown at the first row and then every 256 rows read, e.g.
                        // at 1, 257 and 513. lCpteurAffTts counts rows read, while the message
                        // shows lNoEnregTts, the grouped rows written so far.
                        if (strTraitTtcArg.lCpteurAffTts > strTraitTtcArg.lCpteurBis + 255)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données calculées " + Convert.ToString(strTraitTtcArg.lNoEnregTts));
                            strTraitTtcArg.lCpteurBis = strTraitTtcArg.lCpteurAffTts;
                        }
                    }
                    else
                        bFin3 = true;
                }
            }
            // Closing here lets the next slice reopen rcdOrigTtc with its own query.
            strTraitTtcArg.rcdOrigTtc.Close();
        }

        /// <summary>
        ///     This procedure remplit la table TempTravEnCours
        ///     avec les données facturation.
        /// </summary>
        private void RemplirLaTableTempTravEnCours(ref StruTraitTtc strTraitTtcArg)
        {
            // Ouvrir la base SqlServer
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTtcArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Suppression des enregistrements dans TempTravEnCours
            ClassesDAO.SupprTablesTemp01.SupprTempTravEnCours(strTraitTtcArg.strArg);
            // Both temporary tables are cleared before anything is written. After that the steps
            // must keep their order. CreeQryWhereFrmPrincip01 fills the production and invoicing
            // filters the transfers read. The four transfers create every row and share
            // lNoEnregTtc. RensLibelleTempTravEnCours needs all rows present. Grouping runs only
            // when bRechEnregTempTravEnCours finds rows, and it relies on the finished labels and
            // ttcMoisAffiche. The connection opened first is closed at the end.
            ClassesDAO.SupprTablesTemp01.SupprTempTrvEnCoursSimp(strTraitTtcArg.strArg);

            // Création des chaines de segmentation
            ClassesDAO.ElementsFacturation01.CreeQryWhereFrmPrincip01(ref strTraitTtcArg.strFiltrePrcp01);

            // remplir la table facturation
            TransfererFacturation(ref strTraitTtcArg);

            // Remplir la table Production FD
            TransfererProductionFD(ref strTraitTtcArg);

            // remplir la table production Real.
            TransfererProductionReal(ref strTraitTtcArg);

            // remplir la table temps
            TransfererProductionTecDebut(ref strTraitTtcArg);

            // Libellé des entités Groupe, Dossier, Millesime
            RensLibelleTempTravEnCours(ref strTraitTtcArg);

            // Intégrer dans la table TempTravEnCours
            if (ClassesDAO.RechEnregTablesTemp01.bRechEnregTempTravEnCours(strTraitTtcArg.strArg))
                RemplirTableTempTrvEnCoursSimp(ref strTraitTtcArg);

            // Fermer la base
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTtcArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Entry point that takes its filter from the application's stored selection. A new
        /// StruTraitTtc is built and initialised for this run, and strArgArg supplies the
        /// connection arguments. AppliFiltrePrcp01, built on DatasCopyFilesOdbcVALBEDOR, turns
        /// ArgumentsDAO.strFiltrePrcp01 into the working filter before the fill runs.
        /// </summary>
        public void LancerRemplirLaTableTempTravEnCoursWithStruArg(StruArg strArgArg)
        {
            StruTraitTtc strTraitTtc;

            strTraitTtc = new StruTraitTtc(ArgumentsDAO, ClassesDAO);
            strTraitTtc.Initialize();

            // Préparer string
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            strTraitTtc.strArg = strArgArg;

            // The stored filter is passed by reference, so GetStruFiltrePrcp01 may update
            // ArgumentsDAO.strFiltrePrcp01 as well as returning the filter used for this run.
            var appFiltrePrcp = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strTraitTtc.strFiltrePrcp01 = appFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");
            RemplirLaTableTempTravEnCours(ref strTraitTtc);
        }

        // *** Function appeller à partir de la v5
        public void LancerRemplirLaTableTempTravEnCoursWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            // Same fill as the StruArg entry point, but the caller supplies both the arguments and
            // a ready filter in strTbaTbqArg, so no AppliFiltrePrcp01 lookup takes place.
            // CreeQryWhereFrmPrincip01 still builds the query strings from that filter inside the
            // fill, and strTbaTbqArg itself is only read.
            StruTraitTtc strTraitTtc;

            strTraitTtc = new StruTraitTtc(ArgumentsDAO, ClassesDAO);
            strTraitTtc.Initialize();

            // On test pour gestion des var. globales
            strTraitTtc.strArg = strTbaTbqArg.strArg;

            // Préparer la ligne 1 de status coala VBA
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            strTraitTtc.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            RemplirLaTableTempTravEnCours(ref strTraitTtc);
        }
    }
}
