using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        private void cmdSauverPeriodeActiviteEntDos_Click(object sender, System.EventArgs e)
        {
            SaveOrRazPeriodeActiviteEntDosFrm(EnumSaveRazDataGrid.Save);
        }

        private void cmdSauverPeriodeHistoDos_Click(object sender, System.EventArgs e)
        {
            SaveOrRazPeriodeHistoDosFrm(EnumSaveRazDataGrid.Save);
        }

        private void cmdRazActivitePack_Click(object sender, System.EventArgs e)
        {
            SaveOrRazActivitePackFrm(EnumSaveRazDataGrid.Raz);
        }

        private void cmdRazPrestationsProdRegrpt_Click(object sender, System.EventArgs e)
        {
            SaveOrRazPrestationsProdRegrptFrm(EnumSaveRazDataGrid.Raz);
        }

        private void cmdRazActiviteQualitat_Click(object sender, System.EventArgs e)
        {
            SaveOrRazActiviteQualitatFrm(EnumSaveRazDataGrid.Raz);
        }

        private void cmdRazPeriodeActiviteAllEntAllDos_Click(object sender, System.EventArgs e)
        {
            SaveOrRazPeriodeActiviteAllEntAllDosFrm(EnumSaveRazDataGrid.Raz);
        }

        private void cmdRazPeriodeActiviteEntDos_Click(object sender, System.EventArgs e)
        {
            SaveOrRazPeriodeActiviteEntDosFrm(EnumSaveRazDataGrid.Raz);
        }

        private void cmdRazPeriodeHistoDos_Click(object sender, System.EventArgs e)
        {
            SaveOrRazPeriodeHistoDosFrm(EnumSaveRazDataGrid.Raz);
        }

        private void cmdAjoutActivitePack_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgPrestationsPack, 0))
            {
                ClassesDAO.GestionCodeProduit06.AppelFenetreChoixForPrestationsPackAllCategories(ref strStruGestProdLoadForm, ref strStruGestionProduit, null, false);
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PrestationsPack, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSauverProduitCategComptable_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);
            ClassesDAO.GestionCodeProduit08.EnregistrerDatasTableauProduitCategComptable(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (strStruGestProdLoadForm.bTableauSauvegarde)
            {
                LoadDataGridHistoriqueProduitCategComptableFrm(ref strStruGestProdLoadForm, ref strStruGestionProduit);
            }
        }

        private void CheckUnckeckProduitCategComptable(bool bCocherArg)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (!gbDroitsLectureSeuleFrm)
            {
                ClassesDAO.GestionCodeProduit08.CocherDecocherTableauProduitCategComptable(ref strStruGestProdLoadForm,
                    ref strStruGestionProduit,
                    bCocherArg);
            }
        }

        private void cmdCheckProduitCategComptable_Click(object sender, System.EventArgs e)
        {
            CheckUnckeckProduitCategComptable(true);
        }

        private void cmdUncheckProduitCategComptable_Click(object sender, System.EventArgs e)
        {
            CheckUnckeckProduitCategComptable(false);
        }

        private void cmdSupprActivitePack_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (dtgPrestationsPack.Rows.Count > 0 &&
                !ClassesDAO.CopyLibrary.bTesteIsNull(dtgPrestationsPack.CurrentRow))
            {
                dtgPrestationsPack.Rows.RemoveAt(dtgPrestationsPack.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridPrestationsPack = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PrestationsPack, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdAjoutActiviteQualitat_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgPrestationsQualitat, 0))
            {
                ClassesDAO.GestionCodeProduit05.AppelFenetreChoixPrestationsQualitat(ref strStruGestProdLoadForm, ref strStruGestionProduit, null);
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PrestationsQualitat, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdAjoutPrestationsProdRegrpt_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgPrestationsProdRegrpt, 0))
            {
                ClassesDAO.GestionCodeProduit09.AppelFenetreChoixPrestationsProdRegrpt(ref strStruGestProdLoadForm, ref strStruGestionProduit);
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PrestationsProdRegrpt, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSupprPrestationsProdRegrpt_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (dtgPrestationsProdRegrpt.Rows.Count > 0 && 
                !ClassesDAO.CopyLibrary.bTesteIsNull(dtgPrestationsProdRegrpt.CurrentRow))
            {
                dtgPrestationsProdRegrpt.Rows.RemoveAt(dtgPrestationsProdRegrpt.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridPrestationsProdRegrpt = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PrestationsProdRegrpt, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSupprActiviteQualitat_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (dtgPrestationsQualitat.Rows.Count > 0 && 
                !ClassesDAO.CopyLibrary.bTesteIsNull(dtgPrestationsQualitat.CurrentRow))
            {
                dtgPrestationsQualitat.Rows.RemoveAt(dtgPrestationsQualitat.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridPrestationsQualitat = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PrestationsQualitat, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdAjoutPeriodeTarifDegr_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgPeriodeTarifDegr, 0))
            {
                dtgPeriodeTarifDegr.Rows.Add();
                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgPeriodeTarifDegr);

                strStruGestProdLoadForm.bModifDataGridPeriodeTarifDegr = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PeriodeTarifDegr, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdAjoutPeriodeTarifVolu_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgPeriodeTarifVolu, 0))
            {
                dtgPeriodeTarifVolu.Rows.Add();
                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgPeriodeTarifVolu);

                strStruGestProdLoadForm.bModifDataGridPeriodeTarifVolu = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PeriodeTarifVolu, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSupprPeriodeTarifDegr_Click(object sender, System.EventArgs e)
        {
            SupprimerTableauOnePeriodeTarifDegrOrVoluFrm(true, false);
        }

        private void cmdSupprPeriodeTarifVolu_Click(object sender, System.EventArgs e)
        {
            SupprimerTableauOnePeriodeTarifDegrOrVoluFrm(false, true);
        }

        private void cmdAjouterTarifTarifDegr_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgPeriodeTarifDegr.CurrentRow))
            {
                if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgTarifsTarifsDegr, 0))
                {
                    dtgTarifsTarifsDegr.Rows.Add();
                    ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgTarifsTarifsDegr);

                    var iLigneSelectionnee = dtgPeriodeTarifDegr.CurrentRow.Index;
                    TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
                    TransfererDatasToStruGestProdLoadFormTarifDegrFrm(ref strStruGestProdLoadForm, ref strStruGestionProduit);
                    ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strStruGestProdLoadForm,
                        ref strStruGestProdLoadForm.strOneLinePeriodeFOAC,
                        iLigneSelectionnee);
                    ClassesDAO.GestionCodeProduit01.SetVpeNoEnregToLastLineAddedOnTableauTarif(ref strStruGestProdLoadForm);
                    strStruGestProdLoadForm.bModifDataGridTarifsTarifsDegr = true;
                    SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.TarifsTarifsDegr, EnumSetFlagDataGrid.ToFalse);
                }
            }
        }

        private void cmdAjouterTarifTarifVolu_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgPeriodeTarifVolu.CurrentRow))
            {
                if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgTarifsTarifsVolu, 0))
                {
                    dtgTarifsTarifsVolu.Rows.Add();
                    ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgTarifsTarifsVolu);

                    var iLigneSelectionnee = dtgPeriodeTarifVolu.CurrentRow.Index;
                    TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
                    TransfererDatasToStruGestProdLoadFormTarifVolu(ref strStruGestProdLoadForm, ref strStruGestionProduit);
                    ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strStruGestProdLoadForm,
                        ref strStruGestProdLoadForm.strOneLinePeriodeFOAC,
                        iLigneSelectionnee);

                    ClassesDAO.GestionCodeProduit01.SetVpeNoEnregToLastLineAddedOnTableauTarif(ref strStruGestProdLoadForm);
                    strStruGestProdLoadForm.bModifDataGridTarifsTarifsVolu = true;
                    SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.TarifsTarifsVolu, EnumSetFlagDataGrid.ToFalse);
                }
            }
        }

        private void cmdSupprimerTarifTarifDegr_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgTarifsTarifsDegr.CurrentRow))
            {
                dtgTarifsTarifsDegr.Rows.RemoveAt(dtgTarifsTarifsDegr.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridTarifsTarifsDegr = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.PeriodeTarifDegr, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSupprimerTarifTarifVolu_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgTarifsTarifsVolu.CurrentRow))
            {
                dtgTarifsTarifsVolu.Rows.RemoveAt(dtgTarifsTarifsVolu.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridTarifsTarifsVolu = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.TarifsTarifsVolu, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSauverTarifTarifVolu_Click(object sender, System.EventArgs e)
        {
            SaveOrRazTableauxTarifDegrOrVoluFrm(false, true, EnumSaveRazDataGrid.Save);
        }

        private void cmdSauverTarifTarifDegr_Click(object sender, System.EventArgs e)
        {
            SaveOrRazTableauxTarifDegrOrVoluFrm(true, false, EnumSaveRazDataGrid.Save);
        }

        private void cmdSauverPeriodeTarifVolu_Click(object sender, System.EventArgs e)
        {
            SaveOrRazTableauxTarifDegrOrVoluFrm(false, true, EnumSaveRazDataGrid.Save);
        }

        private void cmdSauverPeriodeTarifDegr_Click(object sender, System.EventArgs e)
        {
            SaveOrRazTableauxTarifDegrOrVoluFrm(true, false, EnumSaveRazDataGrid.Save);
        }

        private void cmdRazPeriodeTarifVolu_Click(object sender, System.EventArgs e)
        {
            SaveOrRazTableauxTarifDegrOrVoluFrm(false, true, EnumSaveRazDataGrid.Raz);
        }

        private void cmdRazPeriodeTarifDegr_Click(object sender, System.EventArgs e)
        {
            SaveOrRazTableauxTarifDegrOrVoluFrm(true, false, EnumSaveRazDataGrid.Raz);
        }

        private void cmdAjoutPeriodeActiviteAllEntAllDos_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            ClassesDAO.GestionCodeProduit14.bAddOneLineDataGridHistoAllEntAllDos(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.ActiviteAllEntAllDos, EnumSetFlagDataGrid.ToFalse);
        }

        private void cmdAjoutPeriodeActiviteEntDos_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            ClassesDAO.GestionCodeProduit03.bAddOneLineDataGridHistoEntDos(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.ActiviteEntDos, EnumSetFlagDataGrid.ToFalse);
        }

        private void cmdSupprPeriodeActiviteAllEntAllDos_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (dtgActiviteAllEntAllDos.Rows.Count > 0 && 
                !ClassesDAO.CopyLibrary.bTesteIsNull(dtgActiviteAllEntAllDos.CurrentRow))
            {
                dtgActiviteAllEntAllDos.Rows.RemoveAt(dtgActiviteAllEntAllDos.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridActiviteAllEntAllDos = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.ActiviteAllEntAllDos, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSupprPeriodeActiviteEntDos_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (dtgActiviteEntDos.Rows.Count > 0 && 
                !ClassesDAO.CopyLibrary.bTesteIsNull(dtgActiviteEntDos.CurrentRow))
            {
                dtgActiviteEntDos.Rows.RemoveAt(dtgActiviteEntDos.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridActiviteEntDos = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.ActiviteEntDos, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdSupprPeriodeHistoDos_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (dtgDataHistoDos.Rows.Count > 0 && 
                !ClassesDAO.CopyLibrary.bTesteIsNull(dtgDataHistoDos.CurrentRow))
            {
                dtgDataHistoDos.Rows.RemoveAt(dtgDataHistoDos.CurrentRow.Index);
                strStruGestProdLoadForm.bModifDataGridDataHistoDos = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.DataHistoDos, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void cmdAjoutPeriodeHistoDos_Click(object sender, System.EventArgs e)
        {
            var strStruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            strStruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strStruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strStruGestProdLoadForm, ref strStruGestionProduit);

            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgDataHistoDos, 0))
            {
                dtgDataHistoDos.Rows.Add();
                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgDataHistoDos);
                ClassesDAO.GestionCodeProduit07.CopierDatasAfterAddLineOnTableauDataGridViewHistoDossier(ref dtgDataHistoDos);
                ClassesDAO.GestionCodeProduit01.SetDateDebutToLastLineAddedTableauDataGridView(ref dtgDataHistoDos, 1, 2);

                strStruGestProdLoadForm.bModifDataGridDataHistoDos = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strStruGestProdLoadForm, EnumGridGestProd.DataHistoDos, EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void AideChkPtePrestationLieeLogicielComptabilite()
        {
            strRenvStruGestionProduitNodeSelected();
            var szMessage = chkPtePrestationLieeLogicielComptabiliteBULI.Text + "\r\n\r\n";
            szMessage += "Si le devis a une prestation liée au logiciel de comptabilité ";
            szMessage += "(case '" + chkPtePrestationLieeLogicielComptabiliteBULI.Text + "' cochée), ";
            szMessage += "et que le logiciel de comptabilité du devis a la case ";
            szMessage += "'Logiciel de comptabilité avec données récupérables' décochée, ";
            szMessage += "alors affichage du libellé '";
            szMessage += "Sous réserve de reprise des données comptables de votre logiciel' à la place du ";
            szMessage += "signet DONNEES_LOG_COMPTA_NON_RECUP.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideChkPtePrestationLieeLogicielComptabiliteTP_Click(object sender, System.EventArgs e)
        {
            AideChkPtePrestationLieeLogicielComptabilite();
        }

        private void cmdAideChkPtePrestationLieeLogicielComptabiliteBULI_Click(object sender, System.EventArgs e)
        {
            AideChkPtePrestationLieeLogicielComptabilite();
        }

        private void AideDbcPteNoEnregPrdRegrptFrm()
        {
            string szMessage;
            var strStruGestionProduit = strRenvStruGestionProduitNodeSelected();

            szMessage = "Produit de regroupement\r\n\r\n";
            szMessage += "Il est possible d'affecter ";
            szMessage += szRenvLibelleCategorieForCmdAideFrm(strStruGestionProduit.strCaf.vszCafCodeCategorie);
            szMessage += " à un produit de regroupement. ";
            szMessage += "Seuls les produits ayant un produit de regroupement peuvent être ajoutés dans ";
            szMessage += "dans le tableau «dimensionnement du travail» du modèle de devis.\r\n\r\n";
            szMessage += "Pour qu'un produit soit présent dans cette liste déroulante, il faut que ce dernier ";
            szMessage += "aie la case '" + chkPtePrestationProduitRegroupementTP.Text + "' cochée.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideDbcPteNoEnregPrdRegrptTP_Click(object sender, System.EventArgs e)
        {
            AideDbcPteNoEnregPrdRegrptFrm();
        }

        private void cmdAideDbcPteNoEnregPrdRegrptBULI_Click(object sender, System.EventArgs e)
        {
            AideDbcPteNoEnregPrdRegrptFrm();
        }

        private void cmdAideChkPteTypeSaisieTVA_Click(object sender, System.EventArgs e)
        {
            var szMessage = "Type «Saisie TVA»\r\n\r\n";
            szMessage += "Cette donnée est utilisée pour l'édition des devis de la nouvelle lettre de mission. ";
            szMessage += "Dans le tableau «Répartition des travaux», le type «Saisie TVA» sert à cocher la case «Collecte et classement»\u00A0: ";
            szMessage += "si la valeur du coefficient «Saisie TVA» est supérieure ou égale à ";
            szMessage += Convert.ToString(1.2);
            szMessage += ", alors la case est cochée dans la colonne «A.G.C.», sinon la case est cochée dans la colonne «Client».\r\n\r\n";
            szMessage += "La valeur du coefficient «Saisie TVA» retenue est la valeur valeur maximale du coefficient du critère qualitatif ";
            szMessage += "de la ou des prestation(s) typés «\u00A0Saisie TVA\u00A0» et affectée(s) au devis.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }
    }
}
