/*
 * Provides the invoice-level logic behind the billing screens: state labels, permission checks,
 * change tests, calls to the stored procedures that recompute amounts and payment schedules, Excel
 * exports, printing, loading of an invoice with its related records, row counts, and help or
 * tooltip texts. Most methods receive a StruRecondMission or StruArg by ref. That structure
 * carries the connection (strArg.strTbaSql) and the invoice being edited (strModifyFacture), which
 * the methods read or fill in place. Methods with bOpenCloseDatabaseArg open the base before their
 * query and close it afterwards only when that flag is true, so a caller that already holds the
 * base open passes false. The permission checks build on one another:
 * bDroitModifAcomptesNewOnFacture relies on bDroitModifEcheancierOnFacture,
 * bExisteEnregInLigFactAcompteWithStruRecondMission and bExisteDatasAcompteOldFacture.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace BillingDAO.Factures
{
    /// <summary>
    /// Keeps no invoice data of its own between calls; every method works on the structures passed
    /// in, and the two shared helper objects give access to the database and the libraries.
    /// </summary>
    public class Factures01
    {

        /// <summary>
        /// Supplies DatasCopyFilesOdbcVALBEDOR to the export filters and is passed on to every
        /// helper object this class builds, so they share the same arguments.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to all the helper libraries used here (CopyLibrary, Library, LibraryBdd,
        /// RechEnregTables, Factures02, ListeFactures01 and others); the same instance is also
        /// handed to each helper built in this class.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Performs the insert and the update of CommentaireFacture rows for
        /// UpdateCommentaireLigneFacture.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }


        /// <summary>
        /// Stores the two shared objects and builds the comment writer with the same pair, so its
        /// inserts and updates go through the same helpers as the rest of the class.
        /// </summary>
        public Factures01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Returns the label shown for an invoice's number or state; strFacArg is only read, even
        /// though it is passed by ref.
        /// </summary>
        public string szRenvNoPieceEtatFacture(ref TableFactures strFacArg)
        {

            var szRenvNoPieceEtatFacture = "";
            // State H is tested before the lock flag, so an invoice with state H returns PHF
            // whatever viFacVerrouillee holds.
            if (ClassesDAO.CopyLibrary.szNullVide(strFacArg.vszFacEtat) != "H")
            {
                // Pas un modèle de facture.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFacArg.viFacVerrouillee))
                {
                    // Worked cases: locked with vszFacNumeroPiece 'F0042' returns 'F0042'; locked
                    // with an empty number returns 'Verrouillée'; not locked returns 'Projet'.
                    if (ClassesDAO.CopyLibrary.szNullVide(strFacArg.vszFacNumeroPiece) == "")
                    {
                        szRenvNoPieceEtatFacture = "Verrouillée";
                    }
                    else
                    {
                        szRenvNoPieceEtatFacture = strFacArg.vszFacNumeroPiece;
                    }
                }
                else
                {
                    szRenvNoPieceEtatFacture = "Projet";
                }
            }
            else
            {
                // Facture modèle.
                szRenvNoPieceEtatFacture = "PHF";
            }

            return szRenvNoPieceEtatFacture;
        }
        /// <summary>
        /// Detaches a comment from one invoice line and deletes the CommentaireFacture row once no
        /// line in either line table refers to it any more. vlNoEnregLfiOrLfaArg identifies the
        /// line, vlLfaNoEnregCofArg identifies the comment, and the enum picks which table the line
        /// belongs to.
        /// </summary>
        public void DeleteCommentaireLigneFacture(StruArg strArgArg, int? vlNoEnregLfiOrLfaArg, int? vlLfaNoEnregCofArg, ConstantsTypes.EnumLfiOrLfa enumLfiOrLfaArg)
        {
            string szLibelleNbre, szSQLRequest;
            int lNbreLfa, lNbreLfi;

            // Both counts must still be zero after the two count queries for the comment row to be
            // deleted.
            lNbreLfa = 0;
            lNbreLfi = 0;

            // C'est mieux de faire les delete datas étape après étape, qu'en one batch Delete.
            if (enumLfiOrLfaArg == ConstantsTypes.EnumLfiOrLfa.lfi)
            {

                // Clears both the record number and the GUID reference of the printed line. This
                // runs before the counts below, so the line being detached is no longer counted as
                // a user of the comment.
                szSQLRequest = "Update LigneFactureImpr Set lfiNoEnregCof = NULL, lfiRefGuidCof = NULL";
                szSQLRequest += " Where lfiNoEnreg = ";
                szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregLfiOrLfaArg, false);

            }
            else if (enumLfiOrLfaArg == ConstantsTypes.EnumLfiOrLfa.lfa)
            {
                // Same detaching for a line of LignesFactures, which uses the lfa column prefix.
                szSQLRequest = "Update LignesFactures Set lfaNoEnregCof = NULL, lfaRefGuidCof = NULL";
                szSQLRequest += " Where lfaNoEnreg = ";
                szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregLfiOrLfaArg, false);


            }
            else
            {
                // Any other enum value leaves the request empty, and that empty string is still
                // passed to the execute call below.
                szSQLRequest = "";
            }

            // Errors are shown in a dialog and do not end the program, so the counts below run
            // even if this update failed.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLRequest, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Vérif s'il reste des enreg dans ces 2 tables avec le cOfNoEnreg.
            szLibelleNbre = "NbreLfi0011";
            // Counts the printed lines that still point to the comment; the alias is the column
            // name that bRechCountEnregInTable reads back.
            szSQLRequest = "Select Count(*) As " + szLibelleNbre;
            szSQLRequest += " From LigneFactureImpr Where lfiNoEnregCof = ";
            szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlLfaNoEnregCofArg, false);


            // The count is written into lNbreLfi through the ref argument.
            ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSQLRequest, szLibelleNbre, ref lNbreLfi);

            // The same alias is reused for the LignesFactures count, whose result goes into
            // lNbreLfa.
            szSQLRequest = "Select Count(*) As " + szLibelleNbre;
            szSQLRequest += " From LignesFactures Where lfaNoEnregCof = ";
            szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlLfaNoEnregCofArg, false);


            ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSQLRequest, szLibelleNbre, ref lNbreLfa);
            if ((lNbreLfa == 0) && (lNbreLfi == 0))
            {
                // On peut effacer l'enreg de la table commentaire.
                // On teste le champ de la table Lignes Factures / Factures Imprimées.
                szSQLRequest = "DELETE FROM CommentaireFacture WHERE cofNoEnreg = ";
                szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlLfaNoEnregCofArg, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLRequest, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            }
        }
        /// <summary>
        /// Saves the comment of one invoice line. strCofVpdArg holds the previous record number and
        /// GUID together with the values entered on screen; strCofResArg receives the record that
        /// is written. When the line had no comment yet, the new row is also linked to the line.
        /// </summary>
        public void UpdateCommentaireLigneFacture(ConstantsTypes.StruArg strArgArg, ref TableCommentaireFacture strCofVpdArg, ref TableCommentaireFacture strCofResArg, int? vlNoEnregLfiOrLfaArg, ConstantsTypes.EnumLfiOrLfa enumLfiOrLfaArg)
        {

            // A record number of zero, after lNullZero, means the line had no comment yet, so a
            // row with a freshly created GUID is inserted before the update below.
            if (ClassesDAO.CopyLibrary.lNullZero(strCofVpdArg.vlCofNoEnreg) == 0)
            {
                // La zone libellé explicatif est  vide avant mais pas maintenant, on rajoute un Guid dessus.
                strCofResArg.vszCofGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
                ReecritAjoutEnreg01.bAddRechEnregInTableCommentaireFacture(ref strArgArg, ref strCofResArg);
            }
            else
            {
                // Il existe au'un enreg dans la table commentaireFacture.
                // On récupère le NoEnreg et le Guid de l'Enreg avant.
                strCofResArg.vlCofNoEnreg = strCofVpdArg.vlCofNoEnreg;
                strCofResArg.vszCofGuid = strCofVpdArg.vszCofGuid;

            }

            // On recharge les champs avec les valeurs renseignées sur écran.
            strCofResArg.vszCofCodeCommentaire = strCofVpdArg.vszCofCodeCommentaire;
            strCofResArg.vszCofLibelleCommentaire = strCofVpdArg.vszCofLibelleCommentaire;

            // Puis MAJ de la table.
            ReecritAjoutEnreg01.bUpdateEnregTableCommentaireFacture(ref strArgArg, ref strCofResArg);


            // The test is made on strCofVpdArg again, not on strCofResArg, so the linking step
            // runs only for a comment that was just inserted.
            if (ClassesDAO.CopyLibrary.lNullZero(strCofVpdArg.vlCofNoEnreg) == 0)
            {

                string szSQLRequest;

                // On MAJ le champ lfaNoEnregCof avec le NoEnreg qui vient d'être inséré.
                // ainsi que le GUID s'il existe.
                if (enumLfiOrLfaArg == ConstantsTypes.EnumLfiOrLfa.lfi)
                {

                    // Across this class's request builders, the true flag is passed for a value
                    // followed by another item and false for the last value of the request.
                    szSQLRequest = "Update LigneFactureImpr Set lfiNoEnregCof = ";
                    // Reads strCofResArg.vlCofNoEnreg after the insert and update above, so the
                    // insert must come before this linking step.
                    szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strCofResArg.vlCofNoEnreg, true);
                    szSQLRequest += "lfiRefGuidCof = ";
                    szSQLRequest += ClassesDAO.Library.szRenvChaineSQL(strCofResArg.vszCofGuid, false);
                    szSQLRequest += " Where lfiNoEnreg = ";
                    szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregLfiOrLfaArg, false);

                }
                else if (enumLfiOrLfaArg == ConstantsTypes.EnumLfiOrLfa.lfa)
                {
                    szSQLRequest = "Update LignesFactures Set lfaNoEnregCof = ";
                    szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strCofResArg.vlCofNoEnreg, true);
                    szSQLRequest += "lfaRefGuidCof = ";
                    szSQLRequest += ClassesDAO.Library.szRenvChaineSQL(strCofResArg.vszCofGuid, false);
                    szSQLRequest += " Where lfaNoEnreg = ";
                    szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregLfiOrLfaArg, false);


                }
                else
                {
                    // With any other enum value the request stays empty and is still passed to the
                    // execute call.
                    szSQLRequest = "";
                }

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLRequest, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }
        /// <summary>
        /// Creates a new balloon tooltip on every hover and attaches it to the hovered control. The
        /// sender must be a Control, or the cast throws InvalidCastException.
        /// </summary>
        public void cmdChoixLibelle_MouseHover(object sender, EventArgs e)
        {
            var oToolTip = new ToolTip();
            oToolTip.IsBalloon = true;
            oToolTip.ToolTipTitle = "Choisir un libellé";
            // AutomaticDelay derives the other delays from this one value: InitialDelay becomes
            // 150 ms, ReshowDelay 30 ms and AutoPopDelay 1500 ms.
            oToolTip.AutomaticDelay = 150;
            oToolTip.SetToolTip((Control)sender, "Cliquer sur ce bouton pour rechercher un libellé dans la bibliothèque.");
        }
        /// <summary>
        /// Same tooltip setup as the label button, but with the comment title and text.
        /// </summary>
        public void cmdChoixCommentaire_MouseHover(object sender, EventArgs e)
        {
            var oToolTip = new ToolTip();
            oToolTip.IsBalloon = true;
            oToolTip.ToolTipTitle = "Choisir un commentaire";
            oToolTip.AutomaticDelay = 150;
            oToolTip.SetToolTip((Control)sender, "Cliquer sur ce bouton pour rechercher un commentaire dans la bibliothèque.");
        }
        /// <summary>
        /// Builds the explanatory label for a monthly preparation, lock or unlock run on invoices.
        /// iTypeTraitementArg selects the action word and vDateArg gives the month and the year.
        /// </summary>
        public string szRenvLibelleExplicatifForPrepVerrFactures(DateTime? vDateArg, int iTypeTraitementArg)
        {
            var szRenvLibelleExplicatifForPrepVerrFactures = "";

            // A null date returns an empty string, without looking at the processing type.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {

                // Only codes 4, 5 and 21 give an action word. Any other code leaves it empty, so
                // the result then begins with ' des factures du mois'.
                switch (iTypeTraitementArg)
                {
                    case 4:
                        {
                            szRenvLibelleExplicatifForPrepVerrFactures = "Verrouillage";
                            break;
                        }

                    case 5:
                        {
                            szRenvLibelleExplicatifForPrepVerrFactures = "Déverrouillage";
                            break;
                        }

                    case 21:
                        {
                            szRenvLibelleExplicatifForPrepVerrFactures = "Préparation";
                            break;
                        }
                }

                // Example: code 4 gives 'Verrouillage des factures du mois ', then the article
                // from szRenvArticleAvantNomMois, then the month name with its first letter
                // lowered, a space, and the four-digit year from szRenvoieAnneeAAAA.
                szRenvLibelleExplicatifForPrepVerrFactures = szRenvLibelleExplicatifForPrepVerrFactures + " des factures du mois " + ClassesDAO.Library.szRenvArticleAvantNomMois(vDateArg) + ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.Library.szRenvNomMois(vDateArg, true)) + Strings.Space(1) + ClassesDAO.Library.szRenvoieAnneeAAAA(vDateArg);

            }

            return szRenvLibelleExplicatifForPrepVerrFactures;
        }
        public Boolean bDroitModifDateReglementOnFacture(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            // A system user or a development session may always change the payment date; other
            // users may not do so on a credit note or a deposit invoice.
            bool bDroitModifDateReglementOnFacture;

            // Droit de modifier la date de règlement.
            if (!ClassesDAO.CoalaIni02.bUtilisateurSystemeOrEnDev(strRecondMissionArg.strArg))
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir) || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte))
                {

                    bDroitModifDateReglementOnFacture = false;

                }
                else
                {
                    bDroitModifDateReglementOnFacture = true;
                }
            }
            else
            {
                bDroitModifDateReglementOnFacture = true;
            }

            return bDroitModifDateReglementOnFacture;
        }
        /// <summary>
        /// Decides whether amounts and other data of an invoice line may be edited.
        /// </summary>
        public Boolean bDroitModifSomeDatasOnLigneFacture(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            // Refused when the form holds no saved invoice (record number zero after lNullZero) or
            // when the user lacks the bDroitAdmFact right.
            bool bDroitModifSomeDatasOnLigneFacture;

            // Il ne faut pas oublier de tester lNoEnregFacFrm,
            // sinon l'utilisateur pourrait créer des enregs avec lNoEnregFac = 0.
            // En admin ou admin_fact_lig_fact, il faut également pouvoir modifier le montant
            // d'une ligne par ex...
            if ((ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm) == 0) || (!strRecondMissionArg.strDroitsCollPriberel.bDroitAdmFact))
            {
                bDroitModifSomeDatasOnLigneFacture = false;
            }
            else
            {
                bDroitModifSomeDatasOnLigneFacture = true;
            }

            return bDroitModifSomeDatasOnLigneFacture;

        }
        /// <summary>
        /// Tells whether the invoice carries deposit data in its own fields: a non-empty deposit
        /// label or a non-zero deposit amount, each read after szNullVide or lfNullZero.
        /// </summary>
        public Boolean bExisteDatasAcompteOldFacture(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            bool bExisteDatasAcompteOldFacture;


            if ((ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleAcompte) != "") || (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacMontantAcompte) != 0))
            {
                bExisteDatasAcompteOldFacture = true;
            }
            else
            {
                bExisteDatasAcompteOldFacture = false;
            }

            return bExisteDatasAcompteOldFacture;
        }
        /// <summary>
        /// Decides whether new deposits may be entered. The rules are tested in this order, and the
        /// first one that matches decides the result.
        /// </summary>
        public Boolean bDroitModifAcomptesNewOnFacture(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            bool bDroitModifAcomptesNewOnFacture;

            // La date des acomptes, dépend de très nombreux paramètres.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
            {
                // Facture verrouillée.
                bDroitModifAcomptesNewOnFacture = false;
            }
            else if (!bDroitModifEcheancierOnFacture(ref strRecondMissionArg))
            {
                // Refused whenever the payment schedule itself may not be changed, which also
                // covers credit notes, deposit invoices, state H and users without the
                // bDroitAdmFact right.
                bDroitModifAcomptesNewOnFacture = false;
            }
            else if ((bExisteEnregInLigFactAcompteWithStruRecondMission(ref strRecondMissionArg, true) == false) && (bExisteDatasAcompteOldFacture(ref strRecondMissionArg) == true))
            {
                // Cette Facture n'est pas verrouillée.
                // On teste si on n'a pas de règlement en face.
                // Il n'y en a pas en face, maintenant on teste si les anciennes valeurs étaient renseignées.
                // Il ne faut pas oublier que SQL Server interprète le NULL / Vide comme une chaîne vide.
                bDroitModifAcomptesNewOnFacture = false;
            }
            else
            {
                bDroitModifAcomptesNewOnFacture = true;
            }

            return bDroitModifAcomptesNewOnFacture;

        }
        /// <summary>
        /// Decides whether the payment schedule of the loaded invoice may be changed.
        /// </summary>
        public Boolean bDroitModifEcheancierOnFacture(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            bool bDroitModifEcheancierOnFacture;

            // Refused when no invoice is loaded, when the state is H, or when the user lacks the
            // bDroitAdmFact right.
            if ((ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg) == 0) || (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strFac.vszFacEtat) == "H") || (!strRecondMissionArg.strDroitsCollPriberel.bDroitAdmFact))
            {
                bDroitModifEcheancierOnFacture = false;
            }
            else if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte) == false))
            {
                // Allowed only for an invoice that is neither a credit note nor a deposit invoice.
                bDroitModifEcheancierOnFacture = true;
            }
            else
            {
                bDroitModifEcheancierOnFacture = false;
            }

            return bDroitModifEcheancierOnFacture;

        }
        /// <summary>
        /// Decides whether the credit-note allocation data may be edited on the loaded invoice.
        /// </summary>
        public Boolean bDroitModifDatasImputationAvoir(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            bool bDroitModifDatasImputationAvoir = true;

            if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir)) || (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte)))
            {
                bDroitModifDatasImputationAvoir = false;
            }
            else
            {
                // En fait, ça ne sert à rien de mettre une date de règlement pour imputer un avoir,
                // pour trouver la facture que l'avoir vient compenser,
                // on passe par la date de la facture, le numéro de la facture sur l'avoir, + le numéro des avoirs sur la facture.
                switch (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat)
                {
                    case "I":
                    case "C":
                        {
                            break;
                        }

                    case "P":
                    case "H":
                        {
                            // Factures provisoires, modèle.
                            bDroitModifDatasImputationAvoir = false;
                            break;
                        }

                    // Every other state, including a null one (a null string in a switch matches
                    // no case), is refused in the same way as P and H.
                    default:
                        {
                            bDroitModifDatasImputationAvoir = false;
                            break;
                        }
                }
            }

            return bDroitModifDatasImputationAvoir;
        }
        /// <summary>
        /// Decides whether the data of the loaded invoice may be changed.
        /// bTesterFactureVerrouilleeArg defaults to true, and passing false skips the lock test.
        /// </summary>
        public Boolean bDroitModifDatasOneFacture(ref ConstantsTypes.StruRecondMission strRecondMissionArg, Boolean bTesterFactureVerrouilleeArg = true)
        {
            bool bDroitModifDatasOneFacture;

            // The tests run in this order: the admin right, then a loaded invoice, then, only when
            // requested, the lock flag.
            if (!strRecondMissionArg.strDroitsCollPriberel.bDroitAdmFact)
            {
                bDroitModifDatasOneFacture = false;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg) == 0)
            {
                // Aucune facture chargée.
                bDroitModifDatasOneFacture = false;
            }
            else if (bTesterFactureVerrouilleeArg == true)
            {
                // A locked invoice refuses changes only when the lock test was requested.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
                {
                    // Facture déjà verrouillée.
                    bDroitModifDatasOneFacture = false;

                }
                else
                {

                    bDroitModifDatasOneFacture = true;

                }
            }
            else
            {
                // On teste pas si la facture chargée est verrouillée.
                bDroitModifDatasOneFacture = true;
            }

            return bDroitModifDatasOneFacture;
        }
        /// <summary>
        /// Returns true when the deposit amount differs between the before and after snapshots of
        /// the invoice, both read through lfNullZero; the caller then recomputes the invoice
        /// amounts.
        /// </summary>
        public Boolean bTestRecalculMontantAcompteOnFacture(ref TableFactures strFacBeforeArg, ref TableFactures strFacAfterArg)
        {
            bool bTestRecalculMontantAcompteOnFacture;

            // Si le montant des acomptes a changé, on recalcule la zone des montants de la facture.
            if (ClassesDAO.CopyLibrary.lfNullZero(strFacBeforeArg.vlfFacMontantAcompte) != ClassesDAO.CopyLibrary.lfNullZero(strFacAfterArg.vlfFacMontantAcompte))
            {
                bTestRecalculMontantAcompteOnFacture = true;
            }
            else
            {
                bTestRecalculMontantAcompteOnFacture = false;
            }

            return bTestRecalculMontantAcompteOnFacture;
        }
        /// <summary>
        /// Returns true when the foreign-currency conversion rate differs between the two
        /// snapshots, compared after lfNullZero, so the foreign-currency amounts need recomputing.
        /// </summary>
        public Boolean bTestRecalculMontantDeviseEtrangereOnFacture(ref TableFactures strFacBeforeArg, ref TableFactures strFacAfterArg)
        {
            bool bTestRecalculMontantDeviseEtrangereOnFacture;

            // Si le taux de conversion des devises a changé, on recalcule la zone des montants de la facture.
            if (ClassesDAO.CopyLibrary.lfNullZero(strFacBeforeArg.vlfFacTauxConversionDeviseEtrangere) != ClassesDAO.CopyLibrary.lfNullZero(strFacAfterArg.vlfFacTauxConversionDeviseEtrangere))
            {
                bTestRecalculMontantDeviseEtrangereOnFacture = true;
            }
            else
            {
                bTestRecalculMontantDeviseEtrangereOnFacture = false;
            }

            return bTestRecalculMontantDeviseEtrangereOnFacture;
        }
        /// <summary>
        /// Runs a stored procedure with the invoice record number and the decimal count from
        /// lRenvNbreDecimalesForMonnaie. The database does the recomputation and strFacArg is not
        /// refreshed here, so the caller must reload the invoice to see the new values.
        /// </summary>
        public void RecalculerMontantDeviseEtrangereOneFacture(ConstantsTypes.StruArg strArgArg, ref TableFactures strFacArg)
        {
            // On appelle une proc stockée, valeurs ndes champs vlfFacMontantDeviseEtrangereTtc et vlfFacMontantDeviseEtrangereAcompte.
            var szSQLRequest = "EXECUTE procGICalculerUneFactureMontantDeviseEtrangere ";
            // The first argument is followed by true and the last by false, the same pattern used
            // by the other procedure calls.
            szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, true);
            szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLRequest, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Same call pattern as RecalculerMontantDeviseEtrangereOneFacture, but for the stored
        /// procedure that recomputes the deposit amount in the foreign currency; strFacArg is only
        /// read.
        /// </summary>
        public void RecalculerMontantAcompteEnDeviseEtrangereOneFacture(ref ConstantsTypes.StruArg strArgArg, ref TableFactures strFacArg)
        {
            // On appelle une proc stockée, valeurs ndes champs vlfFacMontant.
            var szSQLRequest = "EXECUTE procGICalculerUnEnregFactureMontantAcompteEnDeviseEtrangere ";
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, true);
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLRequest, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Decides whether the payment schedule must be rebuilt by comparing the fields it depends
        /// on between the before and after snapshots.
        /// </summary>
        public Boolean bTestRecalculEcheancierOnFacture(ref TableFactures strFacBeforeArg, ref TableFactures strFacAfterArg)
        {
            bool bTestRecalculEcheancierOnFacture;

            // Si un champ servant à réaliser un échéancier a été changé,
            // on recalcule l'échéancier.
            if ((ClassesDAO.CopyLibrary.szNullVide(strFacAfterArg.vszFacEtat) == "H") || (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFacAfterArg.viFacAvoir)) || (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strFacAfterArg.viFacAcompte)) || (ClassesDAO.CopyLibrary.iCompDate(strFacBeforeArg.vFacDateEcheance, strFacAfterArg.vFacDateEcheance) != 0) || (ClassesDAO.CopyLibrary.lfNullZero(strFacBeforeArg.vlfFacMontantAcompte) != ClassesDAO.CopyLibrary.lfNullZero(strFacAfterArg.vlfFacMontantAcompte)) || (ClassesDAO.CopyLibrary.lNullZero(strFacBeforeArg.vlFacNombreEcheance) != ClassesDAO.CopyLibrary.lNullZero(strFacAfterArg.vlFacNombreEcheance)) || (ClassesDAO.CopyLibrary.szNullVide(strFacBeforeArg.vszFacTypeEcheance) != ClassesDAO.CopyLibrary.szNullVide(strFacAfterArg.vszFacTypeEcheance)) || (ClassesDAO.CopyLibrary.lNullZero(strFacBeforeArg.vlFacNbreJoursMoisSemEcheance) != ClassesDAO.CopyLibrary.lNullZero(strFacAfterArg.vlFacNbreJoursMoisSemEcheance)))
            {
                // True without any comparison for state H, a credit note or a deposit invoice.
                // Otherwise it is true when the due date differs (iCompDate not 0), or when the
                // deposit amount, vlFacNombreEcheance, vszFacTypeEcheance or
                // vlFacNbreJoursMoisSemEcheance changed.
                bTestRecalculEcheancierOnFacture = true;
            }
            else
            {
                bTestRecalculEcheancierOnFacture = false;
            }

            return bTestRecalculEcheancierOnFacture;
        }
        /// <summary>
        /// Rebuilds the payment schedule in the database from the schedule fields of strFacArg;
        /// those fields must already hold the edited values.
        /// </summary>
        public void RecalculerEcheancierOneFacture(ConstantsTypes.StruArg strArgArg, ref TableFactures strFacArg)
        {
            // On appelle une proc stockée, valeurs ndes champs vlfFacMontantDeviseEtrangereTtc, vlfFacMontantDeviseEtrangereAcompte et vszFacMontantDeviseEtrangereRestantDu.
            var szSQLRequest = "EXECUTE procGIModifDonneesEcheancierFacture ";
            // Arguments in order: record number, money decimals, number of instalments, instalment
            // type, vlFacNbreJoursMoisSemEcheance and the invoice GUID; the order must match the
            // procedure's parameters.
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, true);
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(),true);
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNombreEcheance, true);
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacTypeEcheance, true);
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNbreJoursMoisSemEcheance, true);
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacGuid, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLRequest, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Exports the lines of the invoice open in the form to Excel through the generic export of
        /// AttacherTable01.
        /// </summary>
        public void LancerExportExcelLignesFactureWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            // L'exportation d'une facture affecte la facture en cours d'utilisation (si l'utilisateur a utilisé la recherche de facture avant,
            // la facture souhaitée ne sera plus la même, attention à la décocher avant de choisir une autre Facture. 22/03/2001.
            var oFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filter structure is initialised and then reset before the export fields are set,
            // so no earlier filter value carries over into this export.
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 Stru_Filtre_Prcp_01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            Stru_Filtre_Prcp_01.Initialize();
            oFiltrePrcp01.RazStruFiltreFrmPrincip01(ref Stru_Filtre_Prcp_01);

            // Limits the view to the lines of the invoice whose record number the form holds.
            var szWhere = " Where lfaNoEnregFac = ";
            szWhere = szWhere + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);

            // The view name is used both as the source table and as the Excel file name.
            var szTbaVueExport = "viewLignesFactures501";
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsClauseWhereSql = szWhere;
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";

            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsTableNameSql = szTbaVueExport;
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsPathFileNameXls = szTbaVueExport;

            AttacherTable01 oAttacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            // Le 3ème arg dit à la proc qu'il s'agit d'un export xls, les déclenchements sont différents.
            oAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strRecondMissionArg.strArg, Stru_Filtre_Prcp_01, true);

        }
        /// <summary>
        /// Same export as LancerExportExcelLignesFactureWithStruRecondMission, but for the deposit
        /// lines of the invoice.
        /// </summary>
        public void LancerExportExcelAcomptesWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            // L'exportation d'une facture affecte la facture en cours d'utilisation (si l'utilisateur a utilisé la recherche de facture avant,
            // la facture souhaitée ne sera plus la même, attention à la décocher avant de choisir une autre Facture. 22/03/2001.
            var oFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR); ;
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 Stru_Filtre_Prcp_01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            Stru_Filtre_Prcp_01.Initialize();
            oFiltrePrcp01.RazStruFiltreFrmPrincip01(ref Stru_Filtre_Prcp_01);

            // Deposit lines are filtered on lfcNoEnregFac, the invoice key in LigFactAcompte.
            var szWhere = " Where lfcNoEnregFac = ";
            szWhere = szWhere + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);

            // The view name again serves as both the source table and the file name.
            var szTbaVueExport = "viewLigFactAcompte02";
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsClauseWhereSql = szWhere;
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";

            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsTableNameSql = szTbaVueExport;
            Stru_Filtre_Prcp_01.strFiltreExportXls.vszExportXlsPathFileNameXls = szTbaVueExport;

            AttacherTable01 oAttacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            // Le 3ème arg dit à la proc qu'il s'agit d'un export xls, les déclenchements sont différents.
            oAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strRecondMissionArg.strArg, Stru_Filtre_Prcp_01, true);

        }
        /// <summary>
        /// Prints the statement of the invoice open in the form through ListeFactures01, using a
        /// structure built from the shared objects.
        /// </summary>
        public void LancerImprimerLignesFactureWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg, Boolean bImprimerFactureArg)
        {
            var strEtatListeFacture = new StruEtatListeFacture(ArgumentsDAO, ClassesDAO);
            strEtatListeFacture.Initialize();
            strEtatListeFacture.strArg = strRecondMissionArg.strArg;
            strEtatListeFacture.vlNoEnregFac = strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm;
            strEtatListeFacture.bImprimerFactureFrm = bImprimerFactureArg;
            // The schedule part is always requested; only the invoice part depends on
            // bImprimerFactureArg.
            strEtatListeFacture.bImprimerEcheancierFrm = true;
            
            ClassesDAO.ListeFactures01.LancerEtatListeFacturesWithStruEtatListeFacture(ref strEtatListeFacture);
        }
        /// <summary>
        /// Loads the invoice open in the form and its related records into strRecondMissionArg,
        /// within one open and close of the base. Results are cached through bStruForFactureLoaded.
        /// Returns false when the invoice no longer exists or when no invoice is cached.
        /// </summary>
        public Boolean bLoadDatasFacturesModifyWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg, Boolean bDialogMessArg, Boolean bLoadEvenDatasLoadedArg)
        {
            string szLibelleMessageToDisplay;
            Boolean bLoadDatasFacturesModifyWithStruRecondMission;

            // Receives the accounting year found for the invoice date; it is used only for the two
            // analytic flags.
            var strExercicesLocal = new TableExercices();

            // Loads when nothing is cached yet or when the caller forces a reload with
            // bLoadEvenDatasLoadedArg.
            if ((strRecondMissionArg.strModifyFacture.bStruForFactureLoaded == false) || (bLoadEvenDatasLoadedArg == true))
            {
                // On charge le struct de test uniquement la première fois.

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

                // The form's record number is copied into strFac before the lookup, which fills
                // the rest of strFac from Factures.
                strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg = strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFac))
                {
                    szLibelleMessageToDisplay = "Cette facture n'existe plus dans la base de données.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szLibelleMessageToDisplay, "");
                    // When the invoice is missing, the related lookups are skipped, but the
                    // currency lookup, the close and the cache flag below still run.
                    bLoadDatasFacturesModifyWithStruRecondMission = false;
                }
                else
                {
                    bLoadDatasFacturesModifyWithStruRecondMission = true;

                    // The group is read first because the entity lookup just below uses its
                    // vlGrpNoEnregDos, while the dossier lookup uses the invoice's own
                    // vlFacNoEnregDos.
                    strRecondMissionArg.strTablesMission.strGrp.vlGrpNoEnreg = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnregGrp;
                    ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strTablesMission.strGrp, strRecondMissionArg.strTablesMission.strGra);
                    ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions(strRecondMissionArg.strArg, ref strRecondMissionArg.strTablesMission, strRecondMissionArg.strTablesMission.strGrp.vlGrpNoEnregDos);
                    ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(strRecondMissionArg.strArg, ref strRecondMissionArg.strTablesMission, strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnregDos);
                    // The dossier history is read for the last day of the invoice's month, taken
                    // from vRechDateFinMois applied to vFacDate.
                    ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier(strRecondMissionArg.strArg, strRecondMissionArg.strHdoEntite, strRecondMissionArg.strTablesMission.strDosEntite, ClassesDAO.CopyLibrary.vRechDateFinMois(strRecondMissionArg.strModifyFacture.strFac.vFacDate));

                    // On répercute l'information sur les missions de la facture crée sur l'histo dossier.
                    ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFirstMis, strRecondMissionArg.strModifyFacture.strFirstMia, strRecondMissionArg.strModifyFacture.strFirstMic, strRecondMissionArg.strModifyFacture.strFirstMim, strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg);

                    // The invoice named by vlFacNoEnregFacVente goes into strFacVente.
                    strRecondMissionArg.strModifyFacture.strFacVente.vlFacNoEnreg = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnregFacVente;
                    ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFacVente);

                    // strFacAvoir is searched through bRechEnregTableFacturesWithNoEnregVente with
                    // this invoice's own record number.
                    strRecondMissionArg.strModifyFacture.strFacAvoir.vlFacNoEnreg = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
                    ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnregVente(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFacAvoir);

                    // The invoice label rows (strFab) and then the first invoice line
                    // (strFirstLfa) are looked up by this invoice's record number.
                    strRecondMissionArg.strModifyFacture.strFab.vlFabNoEnregFac = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
                    ClassesDAO.RechEnregTables.bRechEnregTableFactureLibelleWithNoEnregFac(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFab);

                    // On recherche le 1er enreg.
                    ClassesDAO.RechEnregTables.bRechEnregRechFirstLignesFacturesWithNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFirstLfa, strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg);


                    // The analytic accounting flags come from the accounting year of the entity
                    // that contains the invoice date; when no such year exists, both flags are
                    // false.
                    if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strRecondMissionArg.strArg, ref  strExercicesLocal, strRecondMissionArg.strTablesMission.strDosEntite, strRecondMissionArg.strModifyFacture.strFac.vFacDate))
                    {
                        strRecondMissionArg.strModifyMission.clsDatasExeCpt01.gbComptaAnalytiqueFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strExercicesLocal.viExeComptabilisationAnalytique);
                        // The analytic section is mandatory unless viExeComptaAnaSansControle is
                        // set, hence the negation.
                        strRecondMissionArg.strModifyMission.clsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strExercicesLocal.viExeComptaAnaSansControle);
                    }
                    else
                    {
                        // On considère l'entité en comptabilité commerciale.
                        strRecondMissionArg.strModifyMission.clsDatasExeCpt01.gbComptaAnalytiqueFrm = false;
                        strRecondMissionArg.strModifyMission.clsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = false;

                    }

                    // This flag comes from strDopEntite, which the entity lookup above fills.
                    strRecondMissionArg.strModifyMission.clsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strTablesMission.strDopEntite.viDopAffMessComptaAnalytiqueNon);

                }

                // Called with false because the base opened above is still open; it is closed
                // right after this call.
                LoadDatasDeviseMonnaieWithStruRecondMission(ref strRecondMissionArg, false);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

                // The flag is set even when the invoice was not found, so a later call takes the
                // cached branch unless a reload is forced.
                strRecondMissionArg.strModifyFacture.bStruForFactureLoaded = true;

            }
            else
            {
                // On retient que les datas ont bien été chargées.
                // On ne recharge pas les datas à chaque action, pour accélerer le programme.
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg) == 0)
                {
                    // The cached branch reports success only when strFac still holds a non-zero
                    // record number after lNullZero.
                    bLoadDatasFacturesModifyWithStruRecondMission = false;
                }
                else
                {
                    bLoadDatasFacturesModifyWithStruRecondMission = true;
                }
            }

            return bLoadDatasFacturesModifyWithStruRecondMission;
        }
        /// <summary>
        /// Loads the currency record of the invoice into strDmo. strFac must already hold the
        /// invoice, because its vlFacNoEnregDmo is the key.
        /// </summary>
        public void LoadDatasDeviseMonnaieWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg, Boolean bOpenCloseDatabaseArg)
        {
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
            }

            // Copies the invoice's currency key into strDmo before the lookup, which fills the
            // rest of the record.
            strRecondMissionArg.strModifyFacture.strDmo.vlDmoNoEnreg = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnregDmo;

            ClassesDAO.RechEnregTables.bRechEnregTableDeviseMonnaieWithNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strDmo);

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            }

        }
        /// <summary>
        /// Counts the FactureAnnexe rows of the invoice open in the form.
        /// </summary>
        public Boolean bExisteEnregInFactureAnnexeWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg, Boolean bOpenCloseDatabaseArg)
        {
            string szLibelleNbre;
            string szSQLRequest;
            int lNbre = 0;

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            }

            szLibelleNbre = "NbreFaa001";
            szSQLRequest = "Select Count(*) As " + szLibelleNbre + " From FactureAnnexe Where faaNoEnregFac = ";
            szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);


            // The result is the return value of bRechCountEnregInTable as it comes back.
            var bExisteEnregInFactureAnnexeWithStruRecondMission = ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondMissionArg.strArg, szSQLRequest, szLibelleNbre, ref lNbre);

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            }

            return bExisteEnregInFactureAnnexeWithStruRecondMission;

        }
        /// <summary>
        /// Counts the LigFactAcompte rows of the invoice open in the form, in the same way as the
        /// FactureAnnexe count. bDroitModifAcomptesNewOnFacture uses it with true for
        /// bOpenCloseDatabaseArg.
        /// </summary>
        public Boolean bExisteEnregInLigFactAcompteWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg, Boolean bOpenCloseDatabaseArg)
        {
            string szLibelleNbre;
            string szSQLRequest;
            int lNbre = 0;

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            }

            szLibelleNbre = "NbreLfc001";
            szSQLRequest = "Select Count(*) As " + szLibelleNbre + " From LigFactAcompte Where lfcNoEnregFac = ";
            szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);


            // As in the FactureAnnexe count, the result is the return value of
            // bRechCountEnregInTable.
            var bExisteEnregInLigFactAcompteWithStruRecondMission = ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondMissionArg.strArg, szSQLRequest, szLibelleNbre, ref lNbre);

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            }

            return bExisteEnregInLigFactAcompteWithStruRecondMission;
        }
        /// <summary>
        /// Counts the FactureEcheancier rows of one invoice; it takes a plain StruArg and record
        /// number instead of the mission structure.
        /// </summary>
        public Boolean bExisteEnregInFactureEcheancierWithStruRecondMission(ConstantsTypes.StruArg strArgArg, int? vlNoEnregFacArg, Boolean bOpenCloseDatabaseArg)
        {
            string szLibelleNbre;
            string szSQLRequest;
            int lNbre = 0;

            // différent de 0 si contient au'un enreg.
            Boolean bExisteEnregInFactureEcheancierWithStruRecondMission = false;

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            }

            szLibelleNbre = "NbreFae001";
            szSQLRequest = "Select Count(*) As " + szLibelleNbre + " From FactureEcheancier Where faeNoEnregFac = ";
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);


            ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSQLRequest, szLibelleNbre, ref lNbre);

            // Unlike the two counts above, the result here is taken from lNbre itself: true only
            // when at least one row was counted.
            if (lNbre >= 1)
            {
                bExisteEnregInFactureEcheancierWithStruRecondMission = true;
            }

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }

            return bExisteEnregInFactureEcheancierWithStruRecondMission;

        }
        /// <summary>
        /// Tells whether a line of the invoice uses the given VAT rate; true when at least one line
        /// is counted.
        /// </summary>
        public Boolean bExisteTauxTVAInLignesFacturesWithStruRecondMission(ref ConstantsTypes.StruArg strArgArg, int? vlNoEnregFacArg, String szWhSuppl, double? lfTauxTVAArg, bool bOpenCloseDatabaseArg)
        {
            bool bExisteTauxTVAInLignesFacturesWithStruRecondMission;
            string szLibelleNbre;
            string szSQLRequest;
            int lNbre;

            lNbre = 0;
            bExisteTauxTVAInLignesFacturesWithStruRecondMission = false;

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            }

            szLibelleNbre = "NbreLfa001";
            szSQLRequest = "Select Count(*) As " + szLibelleNbre + " From LignesFactures Where lfaNoEnregFac = ";
            // szWhSuppl is appended right after the invoice number, so it must be empty or begin
            // with ' And '. The clause built by RechInLignesFactures has that form.
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false) + szWhSuppl;
            // IsNull(lfaTauxTVA, 0) makes a line with no rate match a rate of 0, and the rate
            // argument goes through lfNullZero before being formatted.
            szSQLRequest = szSQLRequest + " And IsNull(lfaTauxTVA, 0) = " + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(lfTauxTVAArg),2,false,true);


            ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSQLRequest, szLibelleNbre, ref lNbre);

            if (lNbre >= 1)
            {
                bExisteTauxTVAInLignesFacturesWithStruRecondMission = true;
            }

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }

            return bExisteTauxTVAInLignesFacturesWithStruRecondMission;
        }
        /// <summary>
        /// Looks up a LignesFactures record and, when it is found, writes into szWh a clause that
        /// excludes that line; otherwise szWh keeps its incoming value.
        /// </summary>
        public void RechInLignesFactures(ref ConstantsTypes.StruRecondMission strRecondMissionArg, int? vlNoEnregFacArg, ref string szWh, bool bOpenCloseDatabaseArg)
        {
            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            }

            // The passed number is stored as strLfa.vlLfaNoEnreg and used as the line key for the
            // lookup below.
            strRecondMissionArg.strModifyFacture.strLfa.vlLfaNoEnreg = vlNoEnregFacArg;

            if (ClassesDAO.RechEnregTables.bRechEnregTableLignesFacturesWithNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strLfa))
            {
                // The clause starts with ' And ', so it can be passed as szWhSuppl to the
                // LignesFactures count and sum methods of this class.
                szWh = " And lfaNoEnreg <> " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strLfa.vlLfaNoEnreg, false);
            }

            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            }

        }
        /// <summary>
        /// Returns the sum of lfaMontant over the invoice's lines, narrowed by szWhSuppl, which
        /// follows the same rule as in the VAT-rate count.
        /// </summary>
        public double? lfRechSumLfaMontantWithStruRecondMission(ref ConstantsTypes.StruArg strArgArg, int? vlNoEnregFacArg, String szWhSuppl, Boolean bOpenCloseDatabaseArg)
        {
            string szLibelleNbre;
            string szSQLRequest;
            // The recordset is created here and closed through CloseNothingRecordSetADO before the
            // method returns.
            ADODB.Recordset oRecordset = new ADODB.RecordsetClass();
            double? lfRechSumLfaMontantWithStruRecondMission = default;

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            }

            szLibelleNbre = "SumLfaMontant001";
            szSQLRequest = "Select Sum(lfaMontant) As " + szLibelleNbre + " From LignesFactures Where lfaNoEnregFac = ";
            szSQLRequest = szSQLRequest + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false) + szWhSuppl;


            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordset, szSQLRequest, strArgArg);

            // With no row the result stays default, which is null. A SUM over no matching lines
            // comes back as one row holding NULL, which is read through vlfNullValueDbADODB.
            if (oRecordset.RecordCount > 0)
            {
                lfRechSumLfaMontantWithStruRecondMission = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oRecordset, szLibelleNbre);
            }

            // The recordset is closed before the optional close of the base.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordset);

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }

            return lfRechSumLfaMontantWithStruRecondMission;
        }
        /// <summary>
        /// Looks for an invoice dated on or after vDateFacVenteArg that holds a line to which one
        /// of the sale invoice's deposit lines points. When one is found, it is copied into
        /// strFacArg; vDateFacVenteArg is only read.
        /// </summary>
        public void RechDateAcompteSuperieurDateFactureWithStruRecondMission(ref ConstantsTypes.StruArg strArgArg, int? vlNoEnregFacVenteArg, ref TableFactures strFacArg, ref DateTime? vDateFacVenteArg, Boolean bOpenCloseDatabaseArg)
        {
            string szSQLRequest;
            ADODB.Recordset oRecordset = new ADODB.RecordsetClass();

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            }

            // Ne pas prendre les factures verrouillées, on les verrouillera
            // même si les acomptes correspondants sont saisis sur la prochaine ou sur une future facture.
            szSQLRequest = "Select Fac01.* From LigFactAcompte As Lfc01 ";
            // The joins go from the deposit lines of the sale invoice, to the invoice lines they
            // point to, and then to the invoices that hold those lines.
            szSQLRequest += " Inner Join LignesFactures As Lfa01 On (Lfa01.lfaNoEnreg = Lfc01.lfcNoEnregLfa)";
            szSQLRequest += " Inner Join Factures As Fac01 On (Fac01.facNoEnreg = Lfa01.lfaNoEnregFac)";
            szSQLRequest += " Where Lfc01.lfcNoEnregFac = ";
            szSQLRequest += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacVenteArg, false);
            szSQLRequest += " And Fac01.facDate >= ";
            szSQLRequest += ClassesDAO.Library.szRenvDateSQL(vDateFacVenteArg, true, false);



            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordset, szSQLRequest, strArgArg);

            // strFacArg is filled only when at least one invoice matches; otherwise it keeps its
            // incoming values, so the caller can test it afterwards.
            if (oRecordset.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactures(oRecordset, strFacArg);
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(oRecordset);

            if (bOpenCloseDatabaseArg == true)
            {

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }

        }
        /// <summary>
        /// Converts an amount into the invoice's foreign currency by dividing it by the invoice's
        /// conversion rate, then rounds it to that currency's decimal count.
        /// </summary>
        public double? vlfConvMontantEnDeviseEtrangereWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg, double? montant, Boolean bOpenCloseDatabaseArg)
        {
            double? vlfConvMontantEnDeviseEtrangereWithStruRecondMission;

            // A zero or null rate returns null, so no division by zero is attempted.
            if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere) != 0)
            {

                // Example: an amount of 120 with a rate of 1.2 gives 100, which is then rounded by
                // lfMoneyRounded.
                vlfConvMontantEnDeviseEtrangereWithStruRecondMission = ClassesDAO.CopyLibrary.lfNullZero(montant) / ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere);
                // The decimal count comes from Factures02, which receives bOpenCloseDatabaseArg
                // and may open and close the base according to it.
                vlfConvMontantEnDeviseEtrangereWithStruRecondMission = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(vlfConvMontantEnDeviseEtrangereWithStruRecondMission), ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg));
            }
            else
            {
                // Pas d'erreur, mais on ne divise pas par 0.
                vlfConvMontantEnDeviseEtrangereWithStruRecondMission = default;
            }

            return vlfConvMontantEnDeviseEtrangereWithStruRecondMission;

        }
        /// <summary>
        /// Fetches the printed-invoice data from which the amount due is read, and reports whether
        /// it was found.
        /// </summary>
        public Boolean bRechMontantDuOneFactureWithStruRecondMission(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
        {
            // The statement run with bImprimerFactureArg false comes first; the FactureImpr and
            // FactureImprDevise rows are read only after it.
            LancerImprimerLignesFactureWithStruRecondMission(ref strRecondMissionArg, false);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            // Both lookups are keyed by the form's invoice record number; they fill strFai and
            // strFid in place.
            strRecondMissionArg.strModifyFacture.strFai.vlFaiNoEnregFac = strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm;

            ClassesDAO.RechEnregTables.bRechEnregTableFactureImprWithNoEnregFac(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFai);

            strRecondMissionArg.strModifyFacture.strFid.vlFidNoEnregFac = strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm;

            ClassesDAO.RechEnregTables.bRechEnregTableFactureImprDeviseWithNoEnregFac(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFid);


            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            string szLibelleMessageToDisplay;
            Boolean bRechMontantDuOneFactureWithStruRecondMission;

            // Success depends only on a FactureImpr row having been found. On failure the error
            // dialog is always shown, because its first argument is true.
            if ((ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFai.vlFaiNoEnreg) == 0))
            {
                szLibelleMessageToDisplay = "Erreur. Il n'est pas possible de rechercher le montant dû de la facture.";
                ClassesDAO.CopyLibrary.DialogMess(true, szLibelleMessageToDisplay, "");
                bRechMontantDuOneFactureWithStruRecondMission = false;
            }
            else
            {
                bRechMontantDuOneFactureWithStruRecondMission = true;
            }

            return bRechMontantDuOneFactureWithStruRecondMission;

        }
        /// <summary>
        /// Opens the context help for the 'not collected' checkbox, worded for the invoice form or
        /// for a schedule instalment.
        /// </summary>
        public void AideChkFactureNonPrelevee(Boolean bFromEcheancierArg)
        {
            // Si on ne veut pas que la facture soit prise en compte dans l'état des prélèvements, on fait valider cette case.
            // Si cette case est cochée, le champ Imputation avoir est nulle.
            string szZone, szCheckBox;
            // Selects the zone wording and the checkbox caption that are inserted into the shared
            // sentence below.
            if (bFromEcheancierArg == false)
            {
                szZone = "la facture";
                szCheckBox = "Facture non prélevée";
            }
            else
            {
                szZone = "l'échéance";
                szCheckBox = "Echéance non prélevée";
            }

            string szExplicationZone = "Cocher la case '" + szCheckBox + "' pour que " + szZone + " ne soit pas prise en compte dans l'état des prélèvements.\r\nSi cette case est cochée, la zone 'Imputation avoir' sera nulle.";


            // The sentence about direct debits outside an invoice is added only for the invoice
            // checkbox.
            if (bFromEcheancierArg == false)
            {
                szExplicationZone = szExplicationZone + "\r\nSi c'est un " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture") + "," + Strings.Space(1) + "il n'est pas possible de renseigner cette zone.";
            }

            // The assembled text is shown in the context help window, not returned.
            ClassesDAO.Library.AppelFenetreAideContextuelle(szExplicationZone);
        }
        /// <summary>
        /// Builds the tooltip text of the instalment 'Montant TTC' zone, appending one segment per
        /// call through AjoutCRLFAndStringFrm.
        /// </summary>
        public string szRenvToolTipTextEcheanceMontantTTC(Boolean bAddCRLFArg)
        {
            string szRenvToolTipTextEcheanceMontantTTC = "";

            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextEcheanceMontantTTC, "Cette zone permet de modifier le montant à prélever, pour ", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextEcheanceMontantTTC, "rééchelonner l'échéancier. ", bAddCRLFArg);
            // Passes true instead of bAddCRLFArg, so this segment is handled as when line breaks
            // are requested, whatever the caller passed.
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextEcheanceMontantTTC, "Après modification de ce montant, la zone 'Montant TTC' ", true);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextEcheanceMontantTTC, "de la dernière échéance sera ajustée afin que la somme des ", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextEcheanceMontantTTC, "'Montant TTC' soit égale au montant dû de la facture. ", bAddCRLFArg);


            return szRenvToolTipTextEcheanceMontantTTC;
        }
        /// <summary>
        /// Builds the tooltip text of the 'Imputation avoir' zone. bFromEcheancierArg switches
        /// between the invoice wording and the schedule wording.
        /// </summary>
        public string szRenvToolTipTextImputationAvoirPrlvt(Boolean bAddCRLFArg, Boolean bFromEcheancierArg)
        {
            string szRenvToolTipTextImputationAvoirPrlvt;
            string szZone;

            szRenvToolTipTextImputationAvoirPrlvt = "";

            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "Cette zone permet de modifier le montant à prélever, pour ", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "prendre en compte un ou des avoirs ", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "produits pour le client courant. ", bAddCRLFArg);
            // These two segments pass true instead of bAddCRLFArg, as do the later segments that
            // start a new sentence block.
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "Le montant saisi dans cette zone sera retiré du montant à prélever.", true);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "La valeur absolue du montant saisi dans cette zone ne ", true);

            szZone = "peut être supérieure au montant ";
            // The limit sentence ends with the invoice's amount due or with the 'Montant TTC'
            // zone, depending on bFromEcheancierArg.
            if (bFromEcheancierArg == false)
            {
                szZone = szZone + "dû de la facture.";
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, szZone, bAddCRLFArg);
            }
            else
            {
                szZone = szZone + "saisi dans 'Montant TTC'.";
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, szZone, bAddCRLFArg);
            }

            if (bFromEcheancierArg == false)
            {
                // On the invoice form the zone cannot be filled when a schedule exists or for a
                // direct debit outside an invoice.
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "Si un échéancier existe sur la facture, ", true);
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "ou si c'est un " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture") + "," + Strings.Space(1), bAddCRLFArg);
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "il n'est pas possible de renseigner cette zone.", bAddCRLFArg);

            }
            else
            {


                // On the schedule, the text warns that instalment totals may differ from the
                // amount due, and that 'Montant TTC' applies when this zone is empty.
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "Préparation des prélèvements : si un chiffre est saisi ", true);
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "dans cette zone sur au moins une ligne de l'échéancier, ", bAddCRLFArg);
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "la somme des montants des échéances ne correspondra pas ", bAddCRLFArg);
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "forcément au montant dû de la facture.", bAddCRLFArg);

                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "Si aucun montant n'est saisi dans cette zone, ", true);
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "c'est le montant saisi dans 'Montant TTC' ", bAddCRLFArg);
                ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextImputationAvoirPrlvt, "qui sera retenu.", bAddCRLFArg);

            }


            return szRenvToolTipTextImputationAvoirPrlvt;
        }
        /// <summary>
        /// Builds the tooltip text of the instalment 'not collected' checkbox; bAddCRLFArg applies
        /// to every segment except the one that starts the second paragraph.
        /// </summary>
        public string szRenvToolTipTextChkEcheanceNonPrelevee(Boolean bAddCRLFArg)
        {
            string szRenvToolTipTextChkEcheanceNonPrelevee;
            szRenvToolTipTextChkEcheanceNonPrelevee = "";

            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextChkEcheanceNonPrelevee, "Cocher la case pour que l'échéance ne soit pas", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextChkEcheanceNonPrelevee, "prise en compte dans l'état des prélèvements.", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextChkEcheanceNonPrelevee, "Si cette case est cochée, la zone 'Imputation avoir' ", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextChkEcheanceNonPrelevee, "aura le montant négatif de la zone 'Montant TTC'.", bAddCRLFArg);

            // Passes true instead of bAddCRLFArg to start the paragraph about preparing direct
            // debits.
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextChkEcheanceNonPrelevee, "Préparation des prélèvements : si au moins une ligne de l'échéancier ", true);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextChkEcheanceNonPrelevee, "a cette case cochée, la somme des montants des échéances ", bAddCRLFArg);
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref szRenvToolTipTextChkEcheanceNonPrelevee, "ne correspondra pas forcément au montant dû de la facture.", bAddCRLFArg);

            return szRenvToolTipTextChkEcheanceNonPrelevee;
        }
        /// <summary>
        /// Builds a fixed tooltip with hard "\r\n" breaks and no flag; the two zone names go
        /// through szEntourerChaineWithApostrophes.
        /// </summary>
        public string szRenvToolTipTextEcheancierCommentairePrlvt()
        {
            string szRenvToolTipTextEcheancierCommentairePrlvt;

            szRenvToolTipTextEcheancierCommentairePrlvt = "Clic droit pour modifier" + "\r\n" + "le commentaire associé à l'échéance.";
            szRenvToolTipTextEcheancierCommentairePrlvt = szRenvToolTipTextEcheancierCommentairePrlvt + "\r\n" + "Si un montant est saisi dans la zone " + "\r\n";
            szRenvToolTipTextEcheancierCommentairePrlvt = szRenvToolTipTextEcheancierCommentairePrlvt + ClassesDAO.Library.szEntourerChaineWithApostrophes("Imputation avoir");
            szRenvToolTipTextEcheancierCommentairePrlvt = szRenvToolTipTextEcheancierCommentairePrlvt + ",\r\n" + "il faut saisir un motif dans la zone " + "\r\n";
            szRenvToolTipTextEcheancierCommentairePrlvt = szRenvToolTipTextEcheancierCommentairePrlvt + ClassesDAO.Library.szEntourerChaineWithApostrophes("Commentaire") + ".";

            return szRenvToolTipTextEcheancierCommentairePrlvt;
        }
    }
}
