/*
 * Writes the edits made on the form back to the product that is selected in the activity tree. The
 * method first fills the shared load-form structure and opens the main database. It then re-reads
 * the product row and its two companion rows by the node's record number, and overwrites the
 * fields the form controls according to the node's category code. After range checks on the day of
 * month, a family lookup and a check for an empty label, it updates the three rows in one call. It
 * then stores clones back on the tree node's Tag and reloads the form from that node. If the
 * record is missing or the label is empty, it shows one combined message instead of saving. In
 * both cases it reaches the closing of the database.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        #region PROPRIETES, ATTRIBUTS, VARIABLES, EVENEMENTS, CONSTANTES

        #endregion

        #region FONCTIONS & PROCEDURES

        #region REQUETES 'CREATE,SELECT,INSERT,UPDATE,DELETE'

        #region ECRITURE
        #region Enregistrement d'un produit de type FD ou TP
        /// <summary>
        /// Returns false when the product row can no longer be found or the label is empty, and
        /// true otherwise. The return value reflects only these checks, because the result of the
        /// update call further down is not read.
        /// </summary>
        private bool bEnregistrerOneProductTPFDFrm()
        {
            //Initialisation des param db principaux
            StruGestProdLoadForm m_strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

            // Holds the data of the selected node: the product, its ter row, its other row and its
            // category. It is used to locate the record and to pick the switch case. On success it
            // is refreshed with clones and stored back on the node's Tag.
            StruGestionProduit strGestionProduitNodeSelected;

            // Product row. It is filled from the database by the lookup below and then partly
            // overwritten from the form, so any field the form does not set keeps its stored value
            // in the update.
            TableProduits Object_TablePrdEnreg = new TableProduits();
            // Product ter row (Pte fields). It is filled by the same lookup as the product row,
            // and it receives most of the category-specific settings chosen in the switch.
            TableProduitTer Object_TablePteEnreg = new TableProduitTer();
            // Third row, filled by the same lookup call. The form sets only its label
            // concatenation flag.
            TableProduitAutre Object_TablePraEnreg = new TableProduitAutre();
            // Used only when bProdTP is true, to check that the family picked in the combo exists
            // and to read its Guid.
            TableFamille Object_TableFamEnreg = new TableFamille();
            // Periodicity row, looked up by the Mbu record number. Its weekly flag decides whether
            // the day-of-month value (quantième) is kept.
            TablePeriodicite Object_TableMirEnreg = new TablePeriodicite();

            // Set to true only by the TP and FD cases. Every other category, including a code that
            // matches no case, leaves it false, and the product's family link is then cleared.
            bool bProdTP = false;
            // Result flag. It is turned false by a missing product row or an empty label, and it
            // then blocks the save and triggers the message box.
            bool bOkForm = true;

            // Collects the reason for a failure. The closing sentence is appended to it just
            // before it is shown.
            string m_szErrorMessage = "";

            //Déterminer le couple Produit/ProdTer selectionné
            strGestionProduitNodeSelected = strRenvStruGestionProduitNodeSelected();

            //Init param db pour les procedure à venir
            m_strGestProdLoadForm.Initialize();

            // The general form data must be transferred before the TP/FD-specific data and before
            // the database is opened, because the open call reads m_strGestProdLoadForm.strArg as
            // filled by these transfers.
            TransfererDatasToStruGestProdLoadFrm(ref m_strGestProdLoadForm);

            // Passes the selected node's data by ref, so this call can adjust what the rest of the
            // method reads from strGestionProduitNodeSelected.
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref m_strGestProdLoadForm, ref strGestionProduitNodeSelected);
            // Opens the BaseGI SQL Server database. Every lookup and the update below run against
            // this connection until it is closed at the end of the method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(m_strGestProdLoadForm.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            // The key comes from the tree node, not from any form control, so the row being edited
            // is always the one behind the selected node.
            Object_TablePrdEnreg.vlPrdNoEnreg = strGestionProduitNodeSelected.strPrd.vlPrdNoEnreg;
            // The `!` applies before the `== true`, so this branch is taken when the lookup
            // returns false. A successful lookup fills all three row objects with the current
            // database values, and the form then overwrites only part of them.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(m_strGestProdLoadForm.strArg, Object_TablePrdEnreg, Object_TablePteEnreg, Object_TablePraEnreg) == true)
            {
                // The product was deleted, or can no longer be read, since the tree was loaded.
                // Nothing is written in that case.
                m_szErrorMessage = "Ce produit n'existe plus dans la base de données.";
                bOkForm = false;
            }
            else
            {
                // The external-activity flag comes from an option button, so it is read straight
                // from Checked rather than through the check-box helper used for the other flags.
                Object_TablePrdEnreg.viPrdTypeExterne = ClassesDAO.Library.iRenvIntegerWithBoolean(optTypeActiviteExterne.Checked);
                // The flags from here up to the VAT rate are common to every category. They are
                // set before the switch, so they apply even when the category code matches no
                // case.
                Object_TablePrdEnreg.viPrdNonFacturable =  ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkActiviteNonFacturableTP, false));
                Object_TablePrdEnreg.viPrdVerrouilleEspaceExpert = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleEspaceExpert, false));
                Object_TablePteEnreg.viPteAffectationToAllModelesDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllModelesDevis, false));
                Object_TablePteEnreg.viPteAjoutAutomPrestationOnModeleDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAjoutAutomPrestationOnModeleDevis, false));
                Object_TablePteEnreg.viPtePrestationAjoutableDansPrestationsMissionDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationAjoutableDansPrestationsMissionDevis, false));
                Object_TablePteEnreg.viPtePrestationVisibleInDimTravailDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationVisibleInDimTravailDevis, false));

                // These expert-space flags are stored on the product row, while the
                // quotation-model flags set just above are stored on the ter row.
                Object_TablePrdEnreg.viPrdActiviteEspaceExpert = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdActiviteEE, false));
                Object_TablePrdEnreg.viPrdEvenementEspaceExpert = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdEvenementEE, false));

                Object_TablePrdEnreg.viPrdMotifAbsenceAfficherListe = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdAfficherListeAbsence, false));

                Object_TablePrdEnreg.viPrdMotifAbsence = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdMotifAbsence, false));

                Object_TablePrdEnreg.viPrdFDAvecCompteAuxiliaire = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkProdFDAvecCompteAuxiliaire, false));

                // Billing without VAT and the VAT rate below are both read from the FD controls,
                // but they are stored for every category.
                Object_TablePrdEnreg.viPrdFacturationSansTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdFDFacturationFDSansTva, false));

                // The text is first normalised for the decimal separator and only then converted
                // to a double. This chain of helpers is the same one used by every decimal field
                // in this method.
                Object_TablePrdEnreg.vlfPrdTauxTva = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal((ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProdFDTauxTVA.Text, true))), true, false);

                // Each category reads its own group of controls: those ending in TP, BULI, Pack or
                // Remise. A ter field that a case does not assign keeps the value read from the
                // database. A code that matches no case leaves only the common fields changed.
                switch (strGestionProduitNodeSelected.strCaf.vszCafCodeCategorie)
                {
                    // TP sets the widest group of fields, including forfait, valorisation mode,
                    // qualification, quantième, Mbu and Col.
                    case "TP":
                        bProdTP = true;
                        // Nullable, so that an empty or unreadable duration reaches the division
                        // below as null instead of zero.
                        int? m_lMinutesNombreStandardLettreMiss;

                        // The text is read as an HH:MM duration and converted to minutes.
                        m_lMinutesNombreStandardLettreMiss = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreStandardLettreMissionTP.Text, true), false, true);

                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionTP, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleTP, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitTP.Text, true);
                        // Converts the minutes to hours. For example "01:30" gives 90 minutes, and
                        // 90 / 60.0 = 1.5. A null minute count gives a null result, because the
                        // division is lifted over int?.
                        Object_TablePteEnreg.vlfPteNombreStandardLettreMission = m_lMinutesNombreStandardLettreMiss / 60.0;

                        // The combo's selected value is its record number as text, which is
                        // converted back to an integer before being stored as the link to the
                        // mission.
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionTP), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualitatifNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCritereQualitatifTP), true, true);

                        Object_TablePteEnreg.viPteTypeAssembleeGenerale = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteTypeAssembleeGeneraleTP, false));

                        Object_TablePteEnreg.viPteTypeSaisieTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteTypeSaisieTVATP, false));
                        //saisie liasse fiscale => option pour la préstation
                        Object_TablePteEnreg.viPteTypeLiasseFiscale = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteTypeLiasseFiscaleTP, false));
                        Object_TablePteEnreg.viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis, false));
                        // Grouping product record number from the TP grouping combo. The BULI
                        // categories read the same field from dbcPteNoEnregPrdRegrptBULI.
                        Object_TablePteEnreg.vlPteNoEnregPrdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdRegrptTP), true, true);
                        Object_TablePteEnreg.viPteForfaitActivite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteForfaitActiviteTP, false));

                        Object_TablePteEnreg.vlPteNoEnregPrdModeValorisationLM = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdModeValorisationLM), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualification = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdQualification), true, true);
                        // The forfait quantity is kept only while the forfait flag is set.
                        // Clearing it to null when the flag is off stops an old quantity from
                        // being saved with a product that is no longer a forfait.
                        if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Object_TablePteEnreg.viPteForfaitActivite) == false)
                        {
                            Object_TablePteEnreg.vlfPteQuantiteForfaitActiviteLettreMission = null;
                        }
                        else
                        {
                            // Parsed as a decimal number with the separator normalised first, like
                            // the VAT rate.
                            Object_TablePteEnreg.vlfPteQuantiteForfaitActiviteLettreMission = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteQuantiteForfaitActiviteLettreMission.Text, true)), true, false);
                        }
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptTP), true, true);
                        Object_TablePteEnreg.viPtePrestationDevisNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationDevisNonFacturableTP, false));
                        Object_TablePteEnreg.viPtePrestationProduitRegroupement = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationProduitRegroupementTP, false));
                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisTP, false));
                        Object_TablePteEnreg.viPtePrestationEffectueeParClientDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationEffectueeParClientDevisTP, false));
                        Object_TablePteEnreg.viPtePrestationLieeLogicielComptabilite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationLieeLogicielComptabiliteTP, false));
                        // Any integer is accepted here, and its range of 0 to 31 is checked after
                        // the switch.
                        Object_TablePteEnreg.vlPteQuantieme = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteQuantieme.Text, true), true, true);
                        Object_TablePteEnreg.vlPteNoEnregMbu = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregMbu), true, true);
                        Object_TablePteEnreg.vlPteNoEnregCol = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregCol), true, true);

                        // Sets the quotation destination fields of the ter row. TP, FD and the
                        // BULI-style categories pass false, while PACKNAM, RC and RF pass true.
                        // COEFFQUALITATNAM and QUALITATIFNAM do not call it at all.
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, false);
                        break;

                    // FD shares the TP check boxes and combos, but it reads its comment from its
                    // own text box.
                    case "FD":
                        // FD is the only category besides TP that keeps a family link.
                        bProdTP = true;

                        //FD
                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionTP, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleTP, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitFD.Text, true);
                        // Unlike TP, FD reads the same text box as a plain decimal number rather
                        // than as HH:MM, so "1.5" stays 1.5 and is not divided by 60.
                        Object_TablePteEnreg.vlfPteNombreStandardLettreMission = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreStandardLettreMissionTP.Text, true)), true, false);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionTP), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualitatifNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCritereQualitatifTP), true, true);
                        Object_TablePteEnreg.viPteTypeAssembleeGenerale = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteTypeAssembleeGeneraleTP, false));
                        Object_TablePteEnreg.viPteTypeSaisieTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteTypeSaisieTVATP, false));
                        Object_TablePteEnreg.viPteTypeLiasseFiscale = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteTypeLiasseFiscaleTP, false));
                        Object_TablePteEnreg.viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis, false));
                        Object_TablePteEnreg.vlPteNoEnregPrdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdRegrptTP), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualification = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdQualification), true, true);
                        Object_TablePteEnreg.vlPteQuantieme = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteQuantieme.Text, true), true, true);
                        Object_TablePteEnreg.vlPteNoEnregMbu = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregMbu), true, true);
                        Object_TablePteEnreg.vlPteNoEnregCol = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregCol), true, true);
                        // FD stores the forfait flag but does not touch the forfait quantity,
                        // which therefore keeps the value read from the database.
                        Object_TablePteEnreg.viPteForfaitActivite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteForfaitActiviteTP, false));

                        Object_TablePteEnreg.vlPteNoEnregPrdModeValorisationLM = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdModeValorisationLM), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptTP), true, true);
                        Object_TablePteEnreg.viPtePrestationDevisNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationDevisNonFacturableTP, false));
                        Object_TablePteEnreg.viPtePrestationProduitRegroupement = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationProduitRegroupementTP, false));
                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisTP, false));
                        Object_TablePteEnreg.viPtePrestationEffectueeParClientDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationEffectueeParClientDevisTP, false));
                        Object_TablePteEnreg.viPtePrestationLieeLogicielComptabilite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationLieeLogicielComptabiliteTP, false));

                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, false);
                        break;

                    // The pack category takes its letter-of-mission and lock flags from the TP
                    // check boxes, but its comment, mission, assignment and standard number from
                    // the Pack controls. Its grouped-product valorisation comes from the BULI
                    // combo.
                    case "PACKNAM":
                        bProdTP = false;

                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionTP, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleTP, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitPackNam.Text, true);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionPACK), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptBULI), true, true);
                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisPack, false));
                        // The standard number is taken here as a decimal, not as an HH:MM
                        // duration.
                        Object_TablePteEnreg.vlfPteNombreStandardLettreMission = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreStandardLettreMissionPack.Text, true)), true, false);
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, true);
                        break;

                    case "ECRITURENAM":
                        bProdTP = false;

                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationProduitRegroupement = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationProduitRegroupementBULI, false));

                        //ecriture
                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionBULI, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleBULI, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitBULI.Text, true);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualitatifNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCritereQualitatifBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdRegrptBULI), true, true);
                        Object_TablePteEnreg.viPtePrestationDevisNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationDevisNonFacturableBULI, false));
                        Object_TablePteEnreg.viPtePrestationEffectueeParClientDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationEffectueeParClientDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationLieeLogicielComptabilite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationLieeLogicielComptabiliteBULI, false));
                        // The HH:MM:SS text is converted to a number of seconds by the library
                        // helper and stored as the time per quotation operation.
                        Object_TablePteEnreg.vlPteNombreSecondesParOperationDevis = ClassesDAO.Library.vlRenvSecondesWithStringHHMMSS(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreSecondesParOperationDevisBULI.Text, true));
                        Object_TablePteEnreg.vlPteNoEnregPrdTypeEcritureNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdTypeEcritureNam), true, true);
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, false);
                        break;

                    case "FACTURENAM":
                        bProdTP = false;

                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationProduitRegroupement = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationProduitRegroupementBULI, false));

                        //facture
                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionBULI, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleBULI, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitBULI.Text, true);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualitatifNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCritereQualitatifBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdRegrptBULI), true, true);
                        Object_TablePteEnreg.viPtePrestationDevisNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationDevisNonFacturableBULI, false));
                        Object_TablePteEnreg.viPtePrestationEffectueeParClientDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationEffectueeParClientDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationLieeLogicielComptabilite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationLieeLogicielComptabiliteBULI, false));
                        Object_TablePteEnreg.vlPteNombreSecondesParOperationDevis = ClassesDAO.Library.vlRenvSecondesWithStringHHMMSS(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreSecondesParOperationDevisBULI.Text, true));
                        Object_TablePteEnreg.vlPteNoEnregPrdTypeFactureNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdTypeFactureNam), true, true);
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, false);
                        break;

                    // Qualitative-coefficient category. Its comment comes from the Remise text
                    // box. It does not call the destination routine, so the destination fields
                    // keep their stored values.
                    case "COEFFQUALITATNAM":
                        bProdTP = false;

                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationProduitRegroupement = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationProduitRegroupementBULI, false));

                        //coeff qualitat
                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionBULI, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleBULI, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitRemise.Text, true);
                        // The coefficient is parsed as a decimal with the separator normalised
                        // first, and is stored only for this category.
                        Object_TablePteEnreg.vlfPteValeurCoefficientCritereQualitat = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteValeurCoefficientCritereQualitat.Text, true)), true, false);
                        break;

                    // Qualitative-criterion category. Only the letter-of-mission flag, the lock
                    // flag and the comment change, and no destination routine runs.
                    case "QUALITATIFNAM":
                        bProdTP = false;

                        //critere Qualitat
                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionTP, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleTP, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitQualitat.Text, true);
                        break;

                    // The RC and RF cases read exactly the same Remise controls and differ only in
                    // their case label.
                    case "RC":
                        bProdTP = false;

                        //remise collab
                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionTP, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleTP, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitRemise.Text, true);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionRemise), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptBULI), true, true);
                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisRemise, false));
                        Object_TablePteEnreg.vlfPteNombreStandardLettreMission = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreStandardLettreMissionRemise.Text, true)), true, false);
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, true);
                        break;

                    case "RF":
                        bProdTP = false;

                        //remise facture
                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionTP, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleTP, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitRemise.Text, true);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionRemise), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptBULI), true, true);
                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisRemise, false));
                        Object_TablePteEnreg.vlfPteNombreStandardLettreMission = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreStandardLettreMissionRemise.Text, true)), true, false);
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, true);
                        break;

                    // The BU and LI cases set the same fields as ECRITURENAM, except for the
                    // writing-entry type link.
                    case "BU":
                        bProdTP = false;

                        //BU
                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationProduitRegroupement = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationProduitRegroupementBULI, false));

                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionBULI, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleBULI, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitBULI.Text, true);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualitatifNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCritereQualitatifBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdRegrptBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptBULI), true, true);
                        Object_TablePteEnreg.viPtePrestationDevisNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationDevisNonFacturableBULI, false));
                        Object_TablePteEnreg.viPtePrestationEffectueeParClientDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationEffectueeParClientDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationLieeLogicielComptabilite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationLieeLogicielComptabiliteBULI, false));
                        Object_TablePteEnreg.vlPteNombreSecondesParOperationDevis = ClassesDAO.Library.vlRenvSecondesWithStringHHMMSS(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreSecondesParOperationDevisBULI.Text, true));
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, false);
                        break;

                    case "LI":
                        bProdTP = false;

                        //LI
                        Object_TablePteEnreg.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPteAffectationToAllMissionsDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationProduitRegroupement = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationProduitRegroupementBULI, false));

                        Object_TablePrdEnreg.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMissionBULI, false));
                        Object_TablePrdEnreg.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouilleBULI, false));
                        Object_TablePteEnreg.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireProduitBULI.Text, true);
                        Object_TablePteEnreg.vlPteNoEnregMic = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdMissionBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdQualitatifNam = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCritereQualitatifBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdRegrptBULI), true, true);
                        Object_TablePteEnreg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPteNoEnregPrdValorProdRegrptBULI), true, true);
                        Object_TablePteEnreg.viPtePrestationDevisNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationDevisNonFacturableBULI, false));
                        Object_TablePteEnreg.viPtePrestationEffectueeParClientDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationEffectueeParClientDevisBULI, false));
                        Object_TablePteEnreg.viPtePrestationLieeLogicielComptabilite = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationLieeLogicielComptabiliteBULI, false));
                        Object_TablePteEnreg.vlPteNombreSecondesParOperationDevis = ClassesDAO.Library.vlRenvSecondesWithStringHHMMSS(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPteNombreSecondesParOperationDevisBULI.Text, true));
                        EnregCtrlDestinationPrestationOnPteDevisFrm(ref Object_TablePteEnreg, false);
                        break;
                }

                // The label is read for every category after the switch. An empty label is
                // rejected further down, after all the other fields have been prepared.
                Object_TablePrdEnreg.vszPrdLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleActivite.Text, true);
                Object_TablePraEnreg.praConcatActiviteLibelle = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ConcatActiviteLibelle, false));
                
                // These two lines link the ter row to its product through the record number and
                // the Guid that were loaded from the database, not through any value on the form.
                Object_TablePteEnreg.vlPteNoEnregPrd = Object_TablePrdEnreg.vlPrdNoEnreg;
                Object_TablePteEnreg.vszPteRefGuidPrd = Object_TablePrdEnreg.vszPrdGuid;

                // lNullZero turns a null into 0, so null passes this test and goes on to the
                // periodicity check. For example, 45 or -1 is cleared to null here, while 0 to 31
                // is kept unless the periodicity is weekly.
                if(ClassesDAO.CopyLibrary.lNullZero(Object_TablePteEnreg.vlPteQuantieme) < 0 || ClassesDAO.CopyLibrary.lNullZero(Object_TablePteEnreg.vlPteQuantieme) > 31)
                {
                    Object_TablePteEnreg.vlPteQuantieme = null;
                }
                else
                {
                    // Looks up the periodicity chosen in the Mbu combo. The lookup's return value
                    // is not checked, and only the weekly flag is used afterwards.
                    Object_TableMirEnreg.vlMbuNoEnreg = Object_TablePteEnreg.vlPteNoEnregMbu;
                    ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(m_strGestProdLoadForm.strArg, Object_TableMirEnreg);

                    // For a weekly periodicity a day of month has no use, so quantième is cleared
                    // even if it is between 0 and 31.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Object_TableMirEnreg.viMbuPeriodiciteHebdomadaire))
                    {
                        Object_TablePteEnreg.vlPteQuantieme = null;
                    }
                }

                // The auxiliary account is stored only when the form-level flag marks the dossier
                // as an entity. The analytic section also requires the analytic-accounting flag.
                // When these flags are off, both fields keep their stored values.
                if (gbDossierEstEntiteFrm)
                {
                    Object_TablePrdEnreg.vszPrdCompte = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdFDCompteAux);
                    if (gbComptaAnalytiqueFrm)
                    {
                        Object_TablePrdEnreg.vszPrdCodeSectionAnalytique = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrdFDSectAnaAux);
                    }
                }

                // Only TP and FD keep a family. For every other category, both the family number
                // and the family Guid are set to null, so the update removes any earlier link.
                if (bProdTP == true)
                {
                    //TABLE DES FAMILLES
                    Object_TableFamEnreg.vlFamNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcFamilleActivite), true, true);
                    // A family number that is not found, such as an empty combo, clears both the
                    // number and the Guid, so the product never points to a family that does not
                    // exist.
                    if (ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithNoEnreg(m_strGestProdLoadForm.strArg, Object_TableFamEnreg) == false)
                    {
                        Object_TablePrdEnreg.vlPrdNoEnregFam = null;
                        Object_TablePrdEnreg.vszPrdRefGuidFam = null;
                    }
                    else
                    {
                        Object_TablePrdEnreg.vlPrdNoEnregFam = Object_TableFamEnreg.vlFamNoEnreg;
                        Object_TablePrdEnreg.vszPrdRefGuidFam = Object_TableFamEnreg.vszFamGuid;
                    }
                }
                else
                {
                    Object_TablePrdEnreg.vlPrdNoEnregFam = null;
                    Object_TablePrdEnreg.vszPrdRefGuidFam = null;
                }

                // szNullVide maps null to "", so both a null and an empty label fail this test.
                if (ClassesDAO.CopyLibrary.szNullVide(Object_TablePrdEnreg.vszPrdLibelleProduit) == "")
                {
                    m_szErrorMessage = "Renseigner le libellé du produit.";
                    bOkForm = false;
                    // Reloads the three rows from the database, throwing away the form edits, so
                    // that the stored label can be put back into the text box. Nothing is written,
                    // because bOkForm is already false.
                    Object_TablePrdEnreg.vlPrdNoEnreg = strGestionProduitNodeSelected.strPrd.vlPrdNoEnreg;
                    ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(m_strGestProdLoadForm.strArg, Object_TablePrdEnreg, Object_TablePteEnreg, Object_TablePraEnreg);
                    txtLibelleActivite.Text = Object_TablePrdEnreg.vszPrdLibelleProduit;
                }

                // Saving happens only when both checks passed.
                if (bOkForm == true)
                {
                    // Runs for every category, not only TP. It must come before the update so that
                    // whatever it changes in the ter row is written too.
                    PriseEnCompteModeValorisationTPFrm(ref m_strGestProdLoadForm, ref Object_TablePteEnreg, false);

                    // A single call updates the product, ter and other rows, using the same
                    // connection arguments as the lookups.
                    ReecritAjoutEnreg01.bUpdateEnregTableProduits(ref m_strGestProdLoadForm.strArg, ref Object_TablePrdEnreg, ref Object_TablePteEnreg, ref Object_TablePraEnreg);

                    // Clones are stored so that the node's data does not share objects with the
                    // locals of this method.
                    strGestionProduitNodeSelected.strPrd = Object_TablePrdEnreg.Clone();
                    strGestionProduitNodeSelected.strPte = Object_TablePteEnreg.Clone();
                    strGestionProduitNodeSelected.strPra = Object_TablePraEnreg.Clone();

                    // Requires the tree to still have a selected node. The refreshed data must be
                    // on the Tag before the reload so that the node and the form agree.
                    trvActivites.SelectedNode.Tag = strGestionProduitNodeSelected;
                    // Refills the controls from the saved node, so the form shows the values as
                    // they were written, for example a quantième that was cleared to null.
                    LoadDatasForProduitTPAndFD(ref m_strGestProdLoadForm, ref strGestionProduitNodeSelected, false, false);
                }
            }

            // A single box shows both the reason and the closing sentence, for example "Renseigner
            // le libellé du produit." followed by a line break and "Enregistrement non réalisé.".
            if (bOkForm == false)
            {
                m_szErrorMessage += "\r\nEnregistrement non réalisé.";
                ClassesDAO.CopyLibrary.DialogMess(true, m_szErrorMessage, "Sage Gestion Cabinet Experts");
            }

            //Fermer base de données         
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(m_strGestProdLoadForm.strArg.strTbaSql);

            // True means only that the checks passed and the update was attempted.
            return bOkForm;
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
