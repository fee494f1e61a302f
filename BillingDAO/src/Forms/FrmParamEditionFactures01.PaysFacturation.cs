/*
 * Loads and saves two groups of invoice settings for the entity chosen in the filter: the invoice
 * numbering parameters and the country or currency zone used when invoices are printed. On form
 * load, the dossier record is read to build the title. The country options are then enabled and
 * set from the stored code, and the numbering tab is filled last. The shared flag gbCtrlFrm
 * controls the country handlers: each one saves only while the flag is true. The numbering fill
 * sets it to false and back to true at its end. Saving maps the checked option to a code and
 * writes it to the DossierTer record, then refreshes the help text.
 */
namespace BillingDAO.Forms
{
	using System;
	
	using CalneLia.BillingCore.Database;
	
	public partial class FrmParamEditionFactures01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the numbering tab from the Params_Numerotation row of the current entity's
		/// dossier. The tab is removed when the initial check fails or the dossier is missing. With
		/// no row, neither numbering option is checked. Otherwise the custom-numbering details are
		/// shown and made editable according to the user's rights.
		/// </summary>
		private void AfficheDatasNumerotationFacturesFrm()
		{
			BillingDAO.Tables.TableDossiers mpTableDossiersLoc = new BillingDAO.Tables.TableDossiers();
			BillingDAO.Tables.TableParams_Numerotation tbaPrmNumLoc = new BillingDAO.Tables.TableParams_Numerotation();
			BillingDAO.ConstantsTypes.StruModeleCrw strModeleCrwLoc = new BillingDAO.ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);

			// strModeleCrwLoc must be filled before the counter refresh below, which takes it by
			// reference.
			RensStruModeleCrwFrm(ref strModeleCrwLoc);
			// Cleared so that handlers testing gbCtrlFrm ignore the Checked changes this method
			// makes; it is set back on every path at the end.
			gbCtrlFrm = false;
			// When this check returns false, the tab is removed and no numbering control is
			// touched, including the enablement of the two top options.
			if (! ClassesDAO.CoalaIni02.bTesterMA_XAF_XOF_XPF(BillingDAO.ConstantsTypes.Enums.EnumAvecNC_PF.Yes,
			                                                  BillingDAO.ConstantsTypes.Enums.EnumSansTestObligRespectee.Yes,
			                                                  BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes))
			{
				RemoveTabPageNumFact();
			}
			else
			{
				// Called with EnumSansTestObligRespectee.Yes, so the stored legal-obligation flag
				// is not tested: the result depends only on the two user-rights checks.
				bool bDroitUserLoc = bDroitModifDtgGridCompteurMoisAnnee(BillingDAO.ConstantsTypes.Enums.EnumSansTestObligRespectee.Yes);
				BillingDAO.LibrariesBdd.GererBaseDonneeSqlADODB clsGererDbSqlLoc = new BillingDAO.LibrariesBdd.GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);
				// The dossier is looked up by the entity code from the header filter, over the SQL
				// connection object created just above.
				mpTableDossiersLoc.vszDosCodeDossier = ArgumentsDAO.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
				if (! ClassesDAO.RechEnregTables03.bRechEnregTableDossiersWithCodeSqlConnection(mpTableDossiersLoc, clsGererDbSqlLoc))
				{
					// le dossier de l'entité n'existe pas dans la base Gi
					RemoveTabPageNumFact();
				}
				else
				{
					AddTabPageNumFact();
					// The numbering row is linked to the dossier through the dossier's record
					// number.
					tbaPrmNumLoc.vlPanNoEnregDos = mpTableDossiersLoc.vlDosNoEnreg;
					if (! ClassesDAO.RechEnregTables03.bRechEnregTableParams_NumerotationSqlConnection(tbaPrmNumLoc, clsGererDbSqlLoc))
					{
						// With no numbering row, neither standard nor custom numbering is selected
						// and the custom details stay hidden.
						OptNumFactPersonnalisee.Checked = false;
						OptNumFactStandard.Checked = false;
						GrpDonneesNumPerso.Visible = false;
					}
					else
					{
						// This branch tells null apart from a stored false value. Null means no
						// choice was ever made, so neither option is checked. A non-null value
						// that converts to false selects standard numbering.
						if (! ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaPrmNumLoc.viPanNumerotationActivee))
						{
							GrpDonneesNumPerso.Visible = false;
							if (tbaPrmNumLoc.viPanNumerotationActivee == null)
							{
								OptNumFactPersonnalisee.Checked = false;
								OptNumFactStandard.Checked = false;
							}
							else
							{
								OptNumFactPersonnalisee.Checked = false;
								OptNumFactStandard.Checked = true;
							}
						}
						else
						{
							GrpDonneesNumPerso.Visible = true;
							// The converted value is true in this branch, so these two lines
							// always give custom checked and standard unchecked.
							OptNumFactPersonnalisee.Checked = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaPrmNumLoc.viPanNumerotationActivee);
							OptNumFactStandard.Checked = ! ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaPrmNumLoc.viPanNumerotationActivee);
							// bChkNullFalse turns the converted boolean into a CheckState for the
							// checkbox.
							ChkNuPerObligationLegaleRespectee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaPrmNumLoc.viPanObligationLegaleRespectee));
							TxtNuPerPrefixe.Text = tbaPrmNumLoc.vszPanPrefixe;
							// szNullVide lets a null format fall to the default case, which leaves
							// both year-format options unchecked, as any unknown token does.
							switch(ClassesDAO.CopyLibrary.szNullVide(tbaPrmNumLoc.vszPanFormatAnnee))
							{
								case "[AAAA]":
									OptNuPerFormatAnneeAAAA.Checked = true;
									OptNuPerFormatAnneeAA.Checked = false;
									break;
								case "[AA]":
									OptNuPerFormatAnneeAAAA.Checked = false;
									OptNuPerFormatAnneeAA.Checked = true;
									break;
								default:
									OptNuPerFormatAnneeAAAA.Checked = false;
									OptNuPerFormatAnneeAA.Checked = false;
									break;
							}
							// Numeric columns are turned into text by vszFixWithInteger;
							// szNullVide keeps a null value from reaching the text box.
							TxtNuPerMoisChev.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(tbaPrmNumLoc.vlPanMoisChev));
							TxtNuPerNombreCaracteres.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(tbaPrmNumLoc.vlPanNbCaract));
							// The month counter is tested first. If both the month and year flags
							// are true, only the month tab and grid are set up.
							if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaPrmNumLoc.viPanCompteurMois))
							{
								OptNuPerNumerotationParMois.Checked = true;
								OptNuPerNumerotationParAnnee.Checked = false;
								// The year tab is removed before the month tab is added, so only
								// one counter tab is shown. The grid is created and the month
								// counters refreshed before the grid is attached to the structure
								// and loaded.
								RemoveTabPageNuPerParamNumAnnee();
								AddTabPageNuPerParamNumMois();
								AddDataGridNuPerMois();
								ClassesDAO.NuPerCpteurMois01.MajDatasInCompteur_Mois(ref strModeleCrwLoc);
								strModeleCrwLoc.grdDataGridNuPerMois = dtgGridNuPerMois;
								LoadGridNuPerMoisFrm(ref strModeleCrwLoc);
							}
							else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaPrmNumLoc.viPanCompteurAnnee))
							{
								OptNuPerNumerotationParMois.Checked = false;
								OptNuPerNumerotationParAnnee.Checked = true;
								// Same sequence as the month branch, mirrored for the yearly
								// counter tab and grid.
								RemoveTabPageNuPerParamNumMois();
								AddTabPageNuPerParamNumAnnee();
								AddDataGridNuPerAnnee();
								ClassesDAO.NuPerCpteurAnnee01.MajDatasInCompteur_Annee(ref strModeleCrwLoc);
								strModeleCrwLoc.grdDataGridNuPerAnnee = dtgGridNuPerAnnee;
								LoadGridNuPerAnneeFrm(ref strModeleCrwLoc);
							}
							else
							{
								// ni compteur par mois, ni compteur par année
								OptNuPerNumerotationParMois.Checked = false;
								OptNuPerNumerotationParAnnee.Checked = false;
								// With neither counter mode set, both counter tabs are removed;
								// the position fields below are still filled.
								RemoveTabPageNuPerParamNumAnnee();
								RemoveTabPageNuPerParamNumMois();
							}
							// The position texts for months and years are filled whatever counter
							// mode is active, so switching mode later finds them already loaded.
							TxtNuPerMoisPos7M.Text = tbaPrmNumLoc.vszPanPos7M;
							TxtNuPerMoisPos6M.Text = tbaPrmNumLoc.vszPanPos6M;
							TxtNuPerMoisPos5M.Text = tbaPrmNumLoc.vszPanPos5M;
							TxtNuPerMoisPos4M.Text = tbaPrmNumLoc.vszPanPos4M;
							TxtNuPerMoisPos3M.Text = tbaPrmNumLoc.vszPanPos3M;
							TxtNuPerMoisPos2M.Text = tbaPrmNumLoc.vszPanPos2M;
							TxtNuPerMoisPos1M.Text = tbaPrmNumLoc.vszPanPos1M;
							TxtNuPerAnneePos6A.Text = tbaPrmNumLoc.vszPanPos6A;
							TxtNuPerAnneePos5A.Text = tbaPrmNumLoc.vszPanPos5A;
							TxtNuPerAnneePos4A.Text = tbaPrmNumLoc.vszPanPos4A;
							TxtNuPerAnneePos3A.Text = tbaPrmNumLoc.vszPanPos3A;
							TxtNuPerAnneePos2A.Text = tbaPrmNumLoc.vszPanPos2A;
							TxtNuPerAnneePos1A.Text = tbaPrmNumLoc.vszPanPos1A;
							// Every custom-numbering detail control is locked or unlocked together
							// by the single rights result computed before the dossier lookup.
							ChkNuPerObligationLegaleRespectee.Enabled = bDroitUserLoc;
							TxtNuPerMoisChev.Enabled = bDroitUserLoc;
							TxtNuPerNombreCaracteres.Enabled = bDroitUserLoc;
							TxtNuPerPrefixe.Enabled = bDroitUserLoc;
							OptNuPerFormatAnneeAAAA.Enabled = bDroitUserLoc;
							OptNuPerFormatAnneeAA.Enabled = bDroitUserLoc;
							OptNuPerNumerotationParMois.Enabled = bDroitUserLoc;
							OptNuPerNumerotationParAnnee.Enabled = bDroitUserLoc;
							TxtNuPerMoisPos7M.Enabled = bDroitUserLoc;
							TxtNuPerMoisPos6M.Enabled = bDroitUserLoc;
							TxtNuPerMoisPos5M.Enabled = bDroitUserLoc;
							TxtNuPerMoisPos4M.Enabled = bDroitUserLoc;
							TxtNuPerMoisPos3M.Enabled = bDroitUserLoc;
							TxtNuPerMoisPos2M.Enabled = bDroitUserLoc;
							TxtNuPerMoisPos1M.Enabled = bDroitUserLoc;
							TxtNuPerAnneePos6A.Enabled = bDroitUserLoc;
							TxtNuPerAnneePos5A.Enabled = bDroitUserLoc;
							TxtNuPerAnneePos4A.Enabled = bDroitUserLoc;
							TxtNuPerAnneePos3A.Enabled = bDroitUserLoc;
							TxtNuPerAnneePos2A.Enabled = bDroitUserLoc;
							TxtNuPerAnneePos1A.Enabled = bDroitUserLoc;
						}
					}
				}
				// Reached whenever the initial check passed, even when the dossier or numbering
				// row was missing.
				OptNumFactPersonnalisee.Enabled = bDroitUserLoc;
				OptNumFactStandard.Enabled = bDroitUserLoc;
			}
			// Re-arms the handlers only after all controls hold their loaded values.
			gbCtrlFrm = true;
		}
		
		/// <summary>
		/// Returns true only when the user has both the super-user right and the
		/// billing-administrator right. With EnumSansTestObligRespectee.No, three more conditions
		/// apply: the dossier must exist, its numbering row must exist, and the legal-obligation
		/// flag must not be set. For example, with No and the flag stored as true, the result is
		/// false. With Yes, the same user gets true right after the two rights checks.
		/// </summary>
		private bool bDroitModifDtgGridCompteurMoisAnnee(BillingDAO.ConstantsTypes.Enums.EnumSansTestObligRespectee sansTestObligRespecteeArg)
		{
			bool bDroitModifDtgGridCompteurMoisAnneeRet = false;
			BillingDAO.Tables.TableDossiers mpTableDossiersLoc = new BillingDAO.Tables.TableDossiers();
			BillingDAO.Tables.TableParams_Numerotation tbaPrmNumLoc = new BillingDAO.Tables.TableParams_Numerotation();
			BillingDAO.ConstantsTypes.StruModeleCrw strModeleCrwLoc = new BillingDAO.ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);

			RensStruModeleCrwFrm(ref strModeleCrwLoc);
			if (! ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(strModeleCrwLoc.strArg,
			                                                    true,
			                                                    true))
			{
				bDroitModifDtgGridCompteurMoisAnneeRet = false;
			}
			else if (! ClassesDAO.CoalaIni02.bDroitAdministrateurFacturationUtilisateur(ArgumentsDAO.strArg, true))
			{
				bDroitModifDtgGridCompteurMoisAnneeRet = false;
			}
			else if (sansTestObligRespecteeArg == BillingDAO.ConstantsTypes.Enums.EnumSansTestObligRespectee.No)
			{
				BillingDAO.LibrariesBdd.GererBaseDonneeSqlADODB clsGererDbSqlLoc = new BillingDAO.LibrariesBdd.GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);

				// Same dossier and numbering-row lookup as in AfficheDatasNumerotationFacturesFrm,
				// done here only when the legal-obligation flag must be tested.
				mpTableDossiersLoc.vszDosCodeDossier = ArgumentsDAO.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
				if (! ClassesDAO.RechEnregTables03.bRechEnregTableDossiersWithCodeSqlConnection(mpTableDossiersLoc, clsGererDbSqlLoc))
				{
					// le dossier de l'entité n'existe pas dans la base Gi
					bDroitModifDtgGridCompteurMoisAnneeRet = false;
				}
				else
				{
					tbaPrmNumLoc.vlPanNoEnregDos = mpTableDossiersLoc.vlDosNoEnreg;
					if (! ClassesDAO.RechEnregTables03.bRechEnregTableParams_NumerotationSqlConnection(tbaPrmNumLoc, clsGererDbSqlLoc))
					{
						bDroitModifDtgGridCompteurMoisAnneeRet = false;
					}
					else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaPrmNumLoc.viPanObligationLegaleRespectee))
					{
						// Once the legal obligation is marked as respected, the counters can no
						// longer be changed, even by an administrator.
						bDroitModifDtgGridCompteurMoisAnneeRet = false;
					}
					else
					{
						bDroitModifDtgGridCompteurMoisAnneeRet = true;
					}
				}
			}
			else
			{
				// Reached only with EnumSansTestObligRespectee.Yes after both rights checks
				// passed.
				bDroitModifDtgGridCompteurMoisAnneeRet = true;
			}
			return bDroitModifDtgGridCompteurMoisAnneeRet;
		}
		/// <summary>
		/// Wires the numbering controls to their handlers. Text boxes save on Validated, while the
		/// month-threshold and character-count boxes also get Validating, which can cancel leaving
		/// the field. Each call adds another subscription, so a second call would make every
		/// handler run twice.
		/// </summary>
		private void SetHandlersNumerotationFacturesFrm()
		{
			CmdAideChkNuPerObligationLegaleRespectee.Click += new System.EventHandler(CmdAideChkNuPerObligationLegaleRespectee_Click);
			OptNumFactPersonnalisee.CheckedChanged += new System.EventHandler(OptNumFactPersonnalisee_CheckedChanged);
			OptNumFactStandard.CheckedChanged += new System.EventHandler(OptNumFactStandard_CheckedChanged);
			OptNuPerFormatAnneeAAAA.CheckedChanged += new System.EventHandler(OptNuPerFormatAnneeAAAA_CheckedChanged);
			OptNuPerFormatAnneeAA.CheckedChanged += new System.EventHandler(OptNuPerFormatAnneeAA_CheckedChanged);
			OptNuPerNumerotationParMois.CheckedChanged += new System.EventHandler(OptNuPerNumerotationParMois_CheckedChanged);
			OptNuPerNumerotationParAnnee.CheckedChanged += new System.EventHandler(OptNuPerNumerotationParAnnee_CheckedChanged);
			ChkNuPerObligationLegaleRespectee.CheckedChanged += new System.EventHandler(ChkNuPerObligationLegaleRespectee_CheckedChanged);
			ChkNuPerAffAllMonths.CheckedChanged += new System.EventHandler(ChkNuPerAffAllMonths_CheckedChanged);
			ChkNuPerAffAllYears.CheckedChanged += new System.EventHandler(ChkNuPerAffAllYears_CheckedChanged);
			TxtNuPerPrefixe.Validated += new System.EventHandler(TxtNuPerPrefixe_Validated);
			TxtNuPerMoisChev.Validated += new System.EventHandler(TxtNuPerMoisChev_Validated);
			TxtNuPerNombreCaracteres.Validated += new System.EventHandler(TxtNuPerNombreCaracteres_Validated);
			TxtNuPerMoisPos1M.Validated += new System.EventHandler(TxtNuPerMoisPos1M_Validated);
			TxtNuPerMoisPos7M.Validated += new System.EventHandler(TxtNuPerMoisPos7M_Validated);
			TxtNuPerMoisPos6M.Validated += new System.EventHandler(TxtNuPerMoisPos6M_Validated);
			TxtNuPerMoisPos5M.Validated += new System.EventHandler(TxtNuPerMoisPos5M_Validated);
			TxtNuPerMoisPos4M.Validated += new System.EventHandler(TxtNuPerMoisPos4M_Validated);
			TxtNuPerMoisPos3M.Validated += new System.EventHandler(TxtNuPerMoisPos3M_Validated);
			TxtNuPerMoisPos2M.Validated += new System.EventHandler(TxtNuPerMoisPos2M_Validated);
			TxtNuPerAnneePos6A.Validated += new System.EventHandler(TxtNuPerAnneePos6A_Validated);
			TxtNuPerAnneePos5A.Validated += new System.EventHandler(TxtNuPerAnneePos5A_Validated);
			TxtNuPerAnneePos4A.Validated += new System.EventHandler(TxtNuPerAnneePos4A_Validated);
			TxtNuPerAnneePos3A.Validated += new System.EventHandler(TxtNuPerAnneePos3A_Validated);
			TxtNuPerAnneePos2A.Validated += new System.EventHandler(TxtNuPerAnneePos2A_Validated);
			TxtNuPerAnneePos1A.Validated += new System.EventHandler(TxtNuPerAnneePos1A_Validated);
			TxtNuPerMoisChev.Validating += new System.ComponentModel.CancelEventHandler(TxtNuPerMoisChev_Validating);
			TxtNuPerNombreCaracteres.Validating += new System.ComponentModel.CancelEventHandler(TxtNuPerNombreCaracteres_Validating);
		}
		
		/// <summary>
		/// Routes all eight country and zone options to handlers that save only while gbCtrlFrm is
		/// true.
		/// </summary>
		private void SetHandlersoOptZoneGeoFrm()
		{
			this.optCodePaysAutre.CheckedChanged += new System.EventHandler(this.optCodePaysAutre_CheckedChanged);
			this.optCodePaysLocalisationGE.CheckedChanged += new System.EventHandler(this.optCodePaysLocalisationGE_CheckedChanged);
			this.optZoneGeographiqueFrancCFA_BEAC.CheckedChanged += new System.EventHandler(this.optZoneGeographiqueFrancCFA_BEAC_CheckedChanged);
			this.optZoneGeographiqueFrancCFP.CheckedChanged += new System.EventHandler(this.optZoneGeographiqueFrancCFP_CheckedChanged);
			this.optZoneGeographiqueFrancCFA_BCEAO.CheckedChanged += new System.EventHandler(this.optZoneGeographiqueFrancCFA_BCEAO_CheckedChanged);
			this.optCodePaysFrance.CheckedChanged += new System.EventHandler(this.optCodePaysFrance_CheckedChanged);
			this.optCodePaysMaroc.CheckedChanged += new System.EventHandler(this.optCodePaysMaroc_CheckedChanged);
			this.optCodePaysNouvelleCaledonie.CheckedChanged += new System.EventHandler(this.optCodePaysNouvelleCaledonie_CheckedChanged);
		}
		
		/// <summary>
		/// Saves the checked country or zone for the entity only when the
		/// FactureSetParamPaysEntiteImprFact parameter is on; otherwise nothing is written. The
		/// help text is refreshed in both cases.
		/// </summary>
		private void EnregistrerGetParamPaysEntiteImprFactFrm()
		{
			BillingDAO.Tables.TableDossiers mpTableDossiersLoc = new BillingDAO.Tables.TableDossiers();
			BillingDAO.Tables.TableDossierTer tbaDossierTerLoc = new BillingDAO.Tables.TableDossierTer();
			BillingDAO.ConstantsTypes.StruModeleCrw strModeleCrwLoc = new BillingDAO.ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);

			RensStruModeleCrwFrm(ref strModeleCrwLoc);
			if (ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamPaysEntiteImprFact,
			                                                          BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes))
			{
				// The GI base is opened here and closed at the end of this branch; the dossier and
				// DossierTer lookups rely on it being open.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwLoc.strArg,
				                                             3,
				                                             BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
				mpTableDossiersLoc.vszDosCodeDossier = strModeleCrwLoc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
				ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strModeleCrwLoc.strArg, mpTableDossiersLoc);
				// The DossierTer record is read by dossier number so that only the country field
				// changes and the rest of the record is kept.
				tbaDossierTerLoc.vlDotNoEnregDos = mpTableDossiersLoc.vlDosNoEnreg;
				ClassesDAO.RechEnregTables.bRechEnregTableDossierTerWithNoEnregDos(strModeleCrwLoc.strArg, tbaDossierTerLoc);
				// A null code here means the printed invoices follow the localisation country from
				// the INI settings.
				tbaDossierTerLoc.vszDotGetParamPaysEntiteImprFact = szGetCodePaysFacturationFromCtrlOptFrm(ref strModeleCrwLoc);
				// Set again after the lookup so the written record carries this dossier's number
				// and GUID whatever the lookup left in the structure.
				tbaDossierTerLoc.vlDotNoEnregDos = mpTableDossiersLoc.vlDosNoEnreg;
				tbaDossierTerLoc.vszDotRefGuidDos = mpTableDossiersLoc.vszDosGuid;
				ClassesDAO.UpdateTables03.bUpdateEnregTableDossierTer(ref tbaDossierTerLoc, ref mpTableDossiersLoc, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwLoc.strArg.strTbaSql);
			}
			AfficheZoneAidePaysFacturationFrm();
		}
		
		/// <summary>
		/// Maps the checked option to the code stored for the entity; the first checked option in
		/// this order wins. Both the localisation option and no option give null. The result is
		/// also set to null when it equals the INI billing country, or when it names a CFA or CFP
		/// zone whose ISO currency equals the INI currency. For example, with an INI country of FR
		/// and France checked, "FR" equals "FR" and null is returned, so it is stored as the
		/// localisation choice.
		/// </summary>
		private string szGetCodePaysFacturationFromCtrlOptFrm(ref BillingDAO.ConstantsTypes.StruModeleCrw strModeleCrwArg)
		{
			string szGetCodePaysFacturationFromCtrlOptFrmRet = null;
			string szCoalaIniCodePaysFactLoc = Microsoft.VisualBasic.Strings.UCase(ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation());
			
			if (optCodePaysFrance.Checked)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = "FR";
			}
			else if (optCodePaysMaroc.Checked)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = "MA";
			}
			else if (optCodePaysNouvelleCaledonie.Checked)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = "NC";
			}
			else if (optZoneGeographiqueFrancCFA_BCEAO.Checked)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = "ZONE_FRANC_CFA_BCEAO";
			}
			else if (optZoneGeographiqueFrancCFA_BEAC.Checked)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = "ZONE_FRANC_CFA_BEAC";
			}
			else if (optZoneGeographiqueFrancCFP.Checked)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = "ZONE_FRANC_CFP";
			}
			else if (optCodePaysLocalisationGE.Checked)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = null;
			}
			else if (optCodePaysAutre.Checked)
			{
				// Autre can only be checked after AffChoixCodePaysFacturationEntiteFrm loaded an
				// unlisted code, which it keeps in CodePaysAutreEntiteGE.
				szGetCodePaysFacturationFromCtrlOptFrmRet = CodePaysAutreEntiteGE;
			}
			else
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = null;
			}
			// The INI code is upper-cased above, and all the literal codes are already upper case,
			// so the comparison matches regardless of the INI's case.
			if (szGetCodePaysFacturationFromCtrlOptFrmRet == szCoalaIniCodePaysFactLoc)
			{
				szGetCodePaysFacturationFromCtrlOptFrmRet = null;
			}
			else if (ParamPaysEntiteImprFact.GetPropertiesFromZoneGeoFrancCFA(szGetCodePaysFacturationFromCtrlOptFrmRet))
			{
				// CodeMonnaieISO is read only after GetPropertiesFromZoneGeoFrancCFA accepted the
				// code as a zone. A non-zone code that differs from the INI country is returned as
				// is.
				if (ClassesDAO.CoalaIni.GetCurrencyCodeFromCoalaIni() == ParamPaysEntiteImprFact.CodeMonnaieISO)
				{
					szGetCodePaysFacturationFromCtrlOptFrmRet = null;
				}
			}
			return szGetCodePaysFacturationFromCtrlOptFrmRet;
		}
		
		/// <summary>
		/// Checks the option matching the entity's stored print country, upper-cased. The three
		/// zone codes are tested before the INI comparison. Any other code equal to the INI country
		/// selects the localisation option. NC, FR and MA select their own options, and anything
		/// else selects Autre and keeps the code. For example, a stored "BE" with an INI country of
		/// "FR" checks Autre and sets CodePaysAutreEntiteGE to "BE".
		/// </summary>
		private void AffChoixCodePaysFacturationEntiteFrm(ref BillingDAO.ConstantsTypes.StruModeleCrw strModeleCrwArg)
		{
			string szCodePaysEntiteImprFactLoc = Microsoft.VisualBasic.Strings.UCase(ParamPaysEntiteImprFact.GetCodePaysEntiteForImprFact(ref strModeleCrwArg.strArg,
			                                                                                                                               strModeleCrwArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm,
			                                                                                                                               BillingDAO.ImprModeleFactAndMP100.EnumImprFact.Yes,
			                                                                                                                               true,
			                                                                                                                               true));
			string szCoalaIniCodePaysFactLoc = Microsoft.VisualBasic.Strings.UCase(ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation());

			switch (szCodePaysEntiteImprFactLoc)
			{
				case "ZONE_FRANC_CFA_BCEAO":
					optZoneGeographiqueFrancCFA_BCEAO.Checked = true;
					break;
				case "ZONE_FRANC_CFA_BEAC":
					optZoneGeographiqueFrancCFA_BEAC.Checked = true;
					break;
				case "ZONE_FRANC_CFP":
					optZoneGeographiqueFrancCFP.Checked = true;
					break;
				default:
					// Only codes that are not zones reach this comparison, so a zone code is
					// always shown as its zone even if it matches the INI value.
					if (szCodePaysEntiteImprFactLoc == szCoalaIniCodePaysFactLoc)
					{
						optCodePaysLocalisationGE.Checked = true;
					}
					else
					{
						switch (szCodePaysEntiteImprFactLoc)
						{
							case "NC":
								optCodePaysNouvelleCaledonie.Checked = true;
								break;
							case "FR":
								optCodePaysFrance.Checked = true;
								break;
							case "MA":
								optCodePaysMaroc.Checked = true;
								break;
							default:
								optCodePaysAutre.Checked = true;
								// Kept so that a later save of Autre writes back the same code and
								// the help text can name it.
								CodePaysAutreEntiteGE = szCodePaysEntiteImprFactLoc;
								break;
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// Shows the description of the checked option. The tests are independent, so the last
		/// checked option in this order wins. If none is checked, the current text stays.
		/// </summary>
		private void AfficheZoneAidePaysFacturationFrm()
		{
			if (optCodePaysFrance.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifCodePaysFranceFrm();
			}
			if (optCodePaysMaroc.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifCodePaysMarocFrm();
			}
			if (optCodePaysNouvelleCaledonie.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifCodePaysNouvelleCaledonieFrm();
			}
			if (optZoneGeographiqueFrancCFA_BCEAO.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifZoneGeographiqueFrancCFA_BCEAOFrm();
			}
			if (optZoneGeographiqueFrancCFA_BEAC.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifZoneGeographiqueFrancCFA_BEACFrm();
			}
			if (optZoneGeographiqueFrancCFP.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifZoneGeographiqueFrancCFPFrm();
			}
			if (optCodePaysLocalisationGE.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifCodePaysLocalisationGEFrm();
			}
			if (optCodePaysAutre.Checked)
			{
				txtDescrChoixPays.Text = ParamPaysEntiteImprFact.szRenvDescriptifCodePaysAutrePaysFrm(CodePaysAutreEntiteGE);
			}
		}
		
		/// <summary>
		/// Sets the captions of the country group. The help text embeds the localisation option's
		/// caption, so that caption must be set before the last line.
		/// </summary>
		private void SetTextCodePaysZonefrm()
		{
			grpChoixPaysFacturationEntite.Text = "Spécifications pour l'impression des factures";
			optCodePaysLocalisationGE.Text = "Pays défini via la localisation de Génération Experts";
			optZoneGeographiqueFrancCFA_BEAC.Text = "Afrique centrale (Franc CFA - BEAC)";
			optZoneGeographiqueFrancCFP.Text = "Zone Franc Pacifique (Franc CFP)";
			optZoneGeographiqueFrancCFA_BCEAO.Text = "Afrique de l'Ouest (Franc CFA - BCEAO)";
			TxtAideChoixPaysEntite.Text = "Si la zone géographique ou le pays sélectionné correspond aux paramètres de la localisation définie dans 'Génération Experts', le choix 'Spécifications pour l'impression des factures' sera enregistré comme '" + optCodePaysLocalisationGE.Text + "'.";
		}
		
		/// <summary>
		/// Autre is always disabled, so it can only become checked from a loaded code. The other
		/// options are editable only when the FactureSetParamPaysEntiteImprFact parameter is on,
		/// the same parameter that allows saving.
		/// </summary>
		private void SetEnableCodePaysZonefrm(ref BillingDAO.ConstantsTypes.StruModeleCrw strModeleCrwArg)
		{
			bool bEnableCtrlLoc = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamPaysEntiteImprFact,
			                                                                            BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);
			optCodePaysAutre.Enabled = false;
			optCodePaysLocalisationGE.Enabled = bEnableCtrlLoc;
			optZoneGeographiqueFrancCFA_BEAC.Enabled = bEnableCtrlLoc;
			optZoneGeographiqueFrancCFP.Enabled = bEnableCtrlLoc;
			optZoneGeographiqueFrancCFA_BCEAO.Enabled = bEnableCtrlLoc;
			optCodePaysFrance.Enabled = bEnableCtrlLoc;
			optCodePaysMaroc.Enabled = bEnableCtrlLoc;
			optCodePaysNouvelleCaledonie.Enabled = bEnableCtrlLoc;
		}
		
		private void optCodePaysAutre_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skips the save while the form is filling its own controls; each of the eight country
			// handlers follows this same pattern.
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		private void optCodePaysLocalisationGE_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		private void optZoneGeographiqueFrancCFA_BEAC_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		private void optZoneGeographiqueFrancCFP_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		private void optZoneGeographiqueFrancCFA_BCEAO_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		private void optCodePaysFrance_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		private void optCodePaysMaroc_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		private void optCodePaysNouvelleCaledonie_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gbCtrlFrm)
			{
				EnregistrerGetParamPaysEntiteImprFactFrm();
			}
		}
		
		/// <summary>
		/// Prepares the form: resets grid-state flags, reads the .NET right, builds the title from
		/// the dossier, and loads the country, print, model and invoice-list controls. The
		/// numbering tab is filled last. Two connections are used in turn: the GI base for the
		/// dossier and parameter, then a separate SqlConnection for the invoice list.
		/// </summary>
		private void FrmParamEditionFactures01_Load(object sender, System.EventArgs e)
		{
			BillingDAO.Tables.TableDossiers mpTableDossiersLoc = new BillingDAO.Tables.TableDossiers();
			string szNomDossierAffLoc = null;
			string szNomAffLoc = null;
			System.Nullable<System.DateTime> vDtDateFinEnCoursLoc = null;
			System.Nullable<System.DateTime> vDtDateDebutLastHistoLoc = null;
			System.Data.SqlClient.SqlConnection Objet_SqlConnectionLoc = null;
			bool bRetourQry01Loc = false;
			BillingDAO.ConstantsTypes.StruModeleCrw strModeleCrwLoc = new BillingDAO.ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);

			// These grid flags start false on each load before any grid is created by the
			// numbering fill.
			gbRowValidatingDtgGridNuPerAnneeFrm = false;
			gbLoadDtgGridNuPerAnneeFrm = false;
			gbRowValidatingDtgGridNuPerMoisFrm = false;
			gbLoadDtgGridNuPerMoisFrm = false;
			gbAssociationEvenements01DtgGridNuPerMoisFrm = false;
			gbAssociationEvenements02DtgGridNuPerMoisFrm = false;
			gbAssociationEvenements01DtgGridNuPerAnneeFrm = false;
			gbAssociationEvenements02DtgGridNuPerAnneeFrm = false;
			gbCreateDtgGridNuPerAnnee = false;
			gbCreateDtgGridNuPerMois = false;
			gbCtrlComboModeles = false;
			bool bDroitsDotNetFrmLoc = bDroitDotNetFrm();
			RensStruModeleCrwFrm(ref strModeleCrwLoc);
			// The end of the current period and the start of the last history period, both taken
			// from the processing arguments, bound the invoice list query below.
			vDtDateFinEnCoursLoc = ClassesDAO.Library.vRenvDateFinWithStruArgTrait(strModeleCrwLoc.strArg.strArgTrait);
			vDtDateDebutLastHistoLoc = ClassesDAO.Library.vRenvDateDebWithStruArgTrait(strModeleCrwLoc.strArg.strArgTrait);
			txtPathForFilesXmlDescription.Text = ClassesDAO.CoalaIni.szPathGlobalModelesGi2FacturesDescrXml();
			SetTextCodePaysZonefrm();

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwLoc.strArg,
			                                             3,
			                                             BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
			mpTableDossiersLoc.vszDosCodeDossier = strModeleCrwLoc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strModeleCrwLoc.strArg, mpTableDossiersLoc);

			// The display name combines the dossier name, company name and entity code; szNullVide
			// turns each null into text first.
			szNomDossierAffLoc = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(mpTableDossiersLoc.vszDosNomDossier),
			                                                                 ClassesDAO.CopyLibrary.szNullVide(mpTableDossiersLoc.vszDosRaisonSociale),
			                                                                 ClassesDAO.CopyLibrary.szNullVide(strModeleCrwLoc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm));
			szNomAffLoc = "Paramètres d'édition de la facture - " + ClassesDAO.CopyLibrary.szNullVide(szNomDossierAffLoc);
			this.Text = szNomAffLoc;
			txtImprFactLenghtMaxiLigneFacture.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.ParametreGI03.vlRechIntegerParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.ImprFactlenghtMaxiLigneFacture, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes)));

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwLoc.strArg.strTbaSql);
			AffGrpForChoixModeleCrwFrm(false);
			AffGrpForChoixModeleCrwFrm(false);
			// Enabling comes before selection so the options reflect the saving parameter.
			// Checking the stored option raises CheckedChanged, and a save happens only if
			// gbCtrlFrm is true at that point.
			SetEnableCodePaysZonefrm(ref strModeleCrwLoc);
			AffChoixCodePaysFacturationEntiteFrm(ref strModeleCrwLoc);
			AffChoixImpressionFactureFrm(ref strModeleCrwLoc);
			AffChoixGenererFacturePDFFrm(ref strModeleCrwLoc);
			LoadOneDbcComboModeleFactureFrm(ref strModeleCrwLoc.strArg, ref dbcModeleFactureForModification, lblModeleFactureForModification.Text, "", false);

			// The invoice list uses its own SqlConnection, opened and closed around the load. The
			// combo is bound to the facNoPieceDate0001 and facNoEnreg columns of the "Factures"
			// data.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref Objet_SqlConnectionLoc, 3);
			clsForDataComboFactures.LoadDatas(Objet_SqlConnectionLoc,
			                                                    RenvQrySelectCtrl01.szQryCtrlFacturesOneEntite(strModeleCrwLoc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm,
			                                                                                                   vDtDateDebutLastHistoLoc,
			                                                                                                   vDtDateFinEnCoursLoc),
			                                                    "Factures");
			clsForDataComboFactures.ConnectDbComboToDatas(dbcListeFactures,
			                                              "facNoPieceDate0001",
			                                              "facNoEnreg",
			                                              null);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(Objet_SqlConnectionLoc);
			// The tree view is placed in the structure before the model groups are loaded into it.
			strModeleCrwLoc.trvTreeViewTravail = trvGroupesModele;
			ModelisationFacture02.LancerChargerTreeViewForModelesCrw(ref strModeleCrwLoc);
			lblModelisationFactureModeleGroupe.Text = ModelisationFacture02.szRenvTexteExplicatifOrigineModelesFrm(ref strModeleCrwLoc.strArg);
			lblFileImageModeleGroupe.Text = ModelisationFacture02.szRenvTexteExplicatifFileImageEntiteFrm(ref strModeleCrwLoc.strArg);

			// The XML description group is hidden unless the user has the full invoice modelling
			// right.
			if (! ClassesDAO.ImprFact01.bDroitForModelisateurFactureVersionFull(ref strModeleCrwLoc.strArg))
			{
				grpDescrFilesXmlForModelisation.Visible = false;
			}
			optGenerPDF_Modelisation.Enabled = bDroitsDotNetFrmLoc;
			optImprFactMod.Enabled = bDroitsDotNetFrmLoc;
			// Without the .NET right, the two model tabs are removed and the two related options
			// stay disabled.
			if (! bDroitsDotNetFrmLoc)
			{
				TabControl1456.TabPages.Remove(tabPageModelesGroupes);
				TabControl1456.TabPages.Remove(tabPageModifModeles);
			}
			// The help text is refreshed after the country option is set. The numbering fill comes
			// last and ends with gbCtrlFrm true, so country changes made by the user from then on
			// are saved.
			AfficheZoneAidePaysFacturationFrm();
			AfficheDatasNumerotationFacturesFrm();
		}
		
		/// <summary>
		/// Reads the .NET right from an invoice-printing structure. The structure is initialised,
		/// given the form's arguments, loaded from the invoicing XML and run through the timestamp
		/// activation check. The flag bDroitsDotNetFrm is then read from it.
		/// </summary>
		private bool bDroitDotNetFrm()
		{
			bool bDroitDotNetFrmRet = false;
			BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesLoc = new BillingDAO.ConstantsTypes.StruImprFactures(ArgumentsDAO, ClassesDAO);

			strImprFacturesLoc.Initialize();
			// strArg is assigned after Initialize so the XML load below works with the form's
			// arguments.
			strImprFacturesLoc.strArg = ArgumentsDAO.strArg;
			ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLoc,
			                                                                   true,
			                                                                   true,
			                                                                   BillingDAO.ImprModeleFactAndMP100.EnumLoadFileXml.Yes);
			strImprFacturesLoc.RechActivationHorodatageFactures(true, true);
			bDroitDotNetFrmRet = strImprFacturesLoc.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsDotNetFrm;
			return bDroitDotNetFrmRet;
		}
		
		/// <summary>
		/// Builds a two-line refusal message joined by a CR-LF pair.
		/// </summary>
		private string szMessWithDroitDotNetFrm()
		{
			string szMessWithDroitDotNetFrmRet = "Vous n'avez pas les droits pour activer cette option." + "\r\n";
			szMessWithDroitDotNetFrmRet = String.Concat(szMessWithDroitDotNetFrmRet, "Il faut acquérir la v8");
			return szMessWithDroitDotNetFrmRet;
		}
	}
}
