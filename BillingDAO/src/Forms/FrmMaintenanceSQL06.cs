/*
 * Provides a maintenance dialog that clears the facDateReglement column of invoices for one month
 * and one entity. The Load handler fills the month combo, then fills the entity combo from the
 * Dossiers table over a short-lived SqlConnection. Validation can start from the Valider button,
 * or from Enter on that button or in either combo. It checks both selections, asks for
 * confirmation, counts the matching invoices and asks again with that count, then runs the update
 * and closes the form. The count and the update share one WHERE clause builder, so the number
 * shown is the set of rows the update targets.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    ///--------------------------------------------------------------
    /// <summary>   Form update For library FrmMaintenanceSQL06. </summary>
    ///--------------------------------------------------------------
    public partial class FrmMaintenanceSQL06
    {
        ///--------------------------------------------------------------
        /// <summary>   ArgumentsDAO. </summary>
        ///--------------------------------------------------------------
        private ArgumentsDAO ArgumentsDAO { get; set; }

        ///--------------------------------------------------------------
        /// <summary>   ClassesDAO. </summary>
        ///--------------------------------------------------------------
        private ClassesDAO ClassesDAO { get; set; }

        ///--------------------------------------------------------------
        /// <summary>   RenvQrySelectCtrl01. </summary>
        ///--------------------------------------------------------------
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        ///--------------------------------------------------------------
        /// <summary>   ClsForDataCombo for control clsForDataComboEntiteProd. </summary>
        ///--------------------------------------------------------------
        private ClsForDataCombo clsForDataComboEntiteProd;

        ///--------------------------------------------------------------
        /// <summary>   Constructor for FrmMaintenanceSQL06 class. </summary>
        /// <remarks>   Declare controls events of the form. </remarks>
        /// 
        /// <param name="myArgumentsDAO">   The ArgumentsDAO. </param>
        /// <param name="myClassesDAO">     The ClassesDAO. </param>
        ///--------------------------------------------------------------
        public FrmMaintenanceSQL06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            // The two DAO objects are stored first because the helpers created next and every
            // later handler reach the libraries and the database through them.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.clsForDataComboEntiteProd = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);

            // Event handlers are attached only after InitializeComponent, since the buttons and
            // combos do not exist before it runs.
            this.InitializeComponent();
            Icon = BillingDAO.EnumResources.copieTableSqlSvr;
            // Appends the text returned by szGetNomServeurWithTiret to the title set by the
            // designer.
            this.Text = this.Text + ClassesDAO.Library.szGetNomServeurWithTiret();

            this.Load += this.FrmMaintenanceSQL06_Load;

            this.cmdAnnuler.Click += this.cmdAnnuler_Click;
            this.cmdAnnuler.KeyDown += this.cmdAnnuler_KeyDown;

            this.cmdValider.Click += this.cmdValider_Click;
            this.cmdValider.KeyDown += this.cmdValider_KeyDown;

            this.dbcMoisPlanning.KeyDown += this.dbcMoisPlanning_KeyDown;
            this.dbcCodeEntiteSelProd.KeyDown += this.dbcCodeEntiteSelProd_KeyDown;

        }

        ///--------------------------------------------------------------
        /// <summary>   Load controls for the entity combo. </summary>
        /// <remarks>   Open connection and launch LoadDatas and after close connection. </remarks>
        ///--------------------------------------------------------------
        private void LoadControlesForStatutProduction()
        {

            // The connection starts as null and is assigned by OpenConnectionSQLWithSqlConnection
            // through ref; it lives only for the load and bind below and is closed right after.
            SqlConnection kSQLConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref kSQLConnection, 3);
            //
            clsForDataComboEntiteProd.LoadDatas(kSQLConnection, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers");
            // The combo shows dosNomCodeDossier001 and its value is dosCodeDossier, which
            // OnValidateFrm reads back as the selected value and the WHERE clause compares with
            // Dos01.dosCodeDossier.
            clsForDataComboEntiteProd.ConnectDbComboToDatas(this.dbcCodeEntiteSelProd, "dosNomCodeDossier001", "dosCodeDossier", null);
            //  
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(kSQLConnection);
            //
        }


        /// <summary>
        /// Fills the month combo first, then the entity combo; OnValidateFrm needs both filled to
        /// find a month and an entity.
        /// </summary>
        private void FrmMaintenanceSQL06_Load(System.Object sender, EventArgs e)
        {
            //Combo mois budget activités production 
            DateTime? dDateArg = Microsoft.VisualBasic.DateAndTime.DateSerial(2013, 1, 1);
            //
            ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref this.dbcMoisPlanning, dDateArg, null, null, null, 15);
            // 
            LoadControlesForStatutProduction();
            // 
        }

        ///--------------------------------------------------------------
        /// <summary>   Abort and close form. </summary>
        ///--------------------------------------------------------------
        private void AbortAndCloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Builds the filter shared by the count and the update. It keeps invoices whose group
        /// belongs to the dossier with the given code, whose facDate falls in the month and year
        /// CopyLibrary derives from vDateArg, whose facDateReglement is set and which have at least
        /// one FactureEcheancier row. Because of the Is Not NULL test, once the update has run, a
        /// second count for the same month and entity returns zero.
        /// </summary>
        private string szRenvQryWhereForFactureFrm(DateTime? vDateArg, string szCodeEntiteArg)
        {
            return 
                " Where facNoEnregGrp In (Select Grp01.grpNoEnreg From Groupes As Grp01 " + 
                "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Grp01.grpNoEnregDos) " + 
                "Where Dos01.dosCodeDossier = " + this.ClassesDAO.Library.szRenvChaineSQL(szCodeEntiteArg, false) + ")" + 
                " And Month(facDate) = " + this.ClassesDAO.Library.szRenvNbreSQLInteger((System.Nullable<Int32>)ClassesDAO.CopyLibrary.lMoisDate(vDateArg), false) + 
                " And Year(facDate) = " + this.ClassesDAO.Library.szRenvNbreSQLInteger((System.Nullable<Int32>)ClassesDAO.CopyLibrary.lAnneeDate(vDateArg), false) + 
                " And facDateReglement Is Not NULL" + 
                " And facNoEnreg In (Select faeNoEnregFac From FactureEcheancier)";
        }

        ///--------------------------------------------------------------
        /// <returns>   True if it succeeds, false if it fails. </returns>
        ///--------------------------------------------------------------
        private bool bTesteNombreFacturesFrm(DateTime? vDateArg, string szCodeEntiteArg)
        {
            bool bLaFonctionRetour = default(bool);
            string szfieldCount = default(string);
            string szQry = default(string);
            int lNbreFact = 0;
            string szMess = default(string);
            //
            bLaFonctionRetour = true;
            //
            lNbreFact = 0;
            // Alias given to Count(*) so bRechCountEnregInTable can read the result column by this
            // name into lNbreFact.
            szfieldCount = "NbreFact0001";
            //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            //
            szQry = "Select Count(*) As " + szfieldCount + " From Factures ";
            szQry = szQry + szRenvQryWhereForFactureFrm(vDateArg, szCodeEntiteArg);
            //
            ClassesDAO.RechEnregTables.bRechCountEnregInTable(this.ArgumentsDAO.strArg, szQry, szfieldCount, ref lNbreFact);
            //
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(this.ArgumentsDAO.strArg.strTbaSql);
            //
            if (lNbreFact == 0)
            {
                // No matching invoice: the user is told and false stops the update.
                szMess = "Aucune facture n\'est sélectionnée.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bLaFonctionRetour = false;
            }
            else
            {
                // The second confirmation shows the count; for example 12 matching rows gives a
                // message ending in "12 factures." Answering No, the default button, returns
                // false.
                szMess = "Voulez vous mettre à nul la date de génération du prélèvement ? \r\n";
                szMess = szMess + "Cela concernera " + System.Convert.ToString(lNbreFact);
                szMess = szMess + " factures.";
                if (!this.ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bLaFonctionRetour = false;
                }
                //
            }
            //
            return bLaFonctionRetour;
            //
        }

        /// <summary>
        /// Runs the UPDATE with the same filter as the count, so it clears facDateReglement on the
        /// rows whose number the user just confirmed. The connection is closed before the
        /// completion message appears.
        /// </summary>
        private void SetToNullFacDateReglement(DateTime? vDateArg, string szCodeEntiteArg)
        {
            //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            //
            string szQry = "Update Factures Set facDateReglement = NULL ";
            szQry = szQry + szRenvQryWhereForFactureFrm(vDateArg, szCodeEntiteArg);
            //
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, this.ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            //  
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(this.ArgumentsDAO.strArg.strTbaSql);
            //
            string szMess = "Traitement terminé.";
            //
            this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

        }

        ///--------------------------------------------------------------
        /// <summary>   Called when [validate form]. </summary>
        /// <remarks>   Checks the month and entity, asks for confirmation and
        ///                 sets the direct debit generation date of the invoices to null. </remarks>
        ///--------------------------------------------------------------
        private void OnValidateFrm()
        {
            //
            bool bTraite = true;
            //
            string szCodeEntite = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteSelProd);
            string szMess = "";
            //
            DateTime? vDateArg = this.ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(this.ClassesDAO.Library.szRenvContenuDbComboWithText(this.dbcMoisPlanning));
            // Each check runs only while bTraite is still true, so the user sees at most one error
            // message and the form stays open for correction.
            if (bTraite && this.ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                bTraite = false;
                szMess = "Sélectionner un mois.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            // An entity code that szNullVide reduces to an empty string stops processing with its
            // own message.
            if (bTraite && this.ClassesDAO.CopyLibrary.szNullVide(szCodeEntite) == "")
            {
                bTraite = false;
                szMess = "Sélectionner une entité.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            if (bTraite)
            {
                // First confirmation, asked before any database access; No is the default button.
                szMess = "Voulez vous mettre à nul la date de génération du prélèvement ? \r\n";
                szMess = szMess + "Avec l\'effacement de cette date, les factures pourront être à nouveau " + "prélevées via l\'état des prélèvements.";
                if (!this.ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bTraite = false;
                }
            }
            //
            if (bTraite)
            {
                // The count step opens and closes its own database session and can still cancel
                // after the user has agreed above.
                bTraite = bTesteNombreFacturesFrm(vDateArg, szCodeEntite);
            }
            // 
            if (bTraite)
            {

                SetToNullFacDateReglement(vDateArg, szCodeEntite);

                // The form closes only after the update has run; every earlier refusal leaves it
                // open.
                this.Close();

            }
            //
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        ///--------------------------------------------------------------
        /// <summary>   Key down on list And valider. </summary>
        /// <remarks>   Validation of form if key press is Enter, closing if Escape. </remarks>
        ///--------------------------------------------------------------
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {

            // The two tests are independent, so any other key does nothing; Enter validates even
            // while focus is inside a combo.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }

        }


        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Closes the form whenever bKeyDownEscapeOrEnter returns true for the key, so on this
            // button Enter cancels rather than validates.
            if (this.ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            };

        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter on Valider validates and Escape closes, the same as in the two combos.
            KeyDownOnListAndValider(e);
        }

        private void dbcMoisPlanning_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcCodeEntiteSelProd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

    }
}
