/*
 * Loads the combo boxes of the SEPA direct-debit form and works out the title shown above the grid
 * of instalments. TransfDatasToStruPrlvtSepaFrm rebuilds a StruPrlvtSepa from the current control
 * values and form fields, then calls RechTitreGridEcheancesFrm. That method chooses the title
 * source by origin: a stored header record (strPsa, strPse) or the name of an existing debit file,
 * whose dot-separated parts are parsed into a date, a debit number and, with three dots, a file
 * number. The title is kept in strFileSepaExistant.vszTitreGrid until
 * SetLblTitreGridPrlvtWithStruPrlvtSepaFrm copies it to the label. Several loaders lower a form
 * flag while they refill a combo and raise it again afterwards, and FrmPrelvtSEPA01_Load sets
 * those flags before it fills the combos.
 */
using System;

using System.Windows.Forms;

using System.Data.SqlClient;

using Microsoft.VisualBasic;
using System.Data.Sql;
using System.Data.OleDb;
using BillingDAO.Libraries;

using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;

using BillingDAO.Dossiers;
using Boutons = Microsoft.VisualBasic.Interaction;

namespace BillingDAO.Forms
{
	public partial class FrmPrelvtSEPA01 : System.Windows.Forms.Form
	{
		#region Procedures privees
		/// <summary>
		/// Parses the debit file name (without extension) and fills strFileSepaExistant with date,
		/// debit number and, for three dots, file number; bTitre records whether the name fitted
		/// the pattern. Only the number of dots picks the layout, so a name with 0 or 4+ dots
		/// matches no case and leaves bTitre as it was on entry.
		/// </summary>
		private void RechTitreFromFilePrlvtExistantFrm(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{

			try
			{
				int lLongueurFilePrlvt;
				int lOccurPoint;
				int lPosPoint;
				int lPosPoint2;
				int lPosPoint3;
				string szTirage;
				string szTitreFromFilePrlvt = "";

				//'La variable szPathFileNamePrlvt doit être renseigné
				//'exemple : C:\SportsMultiPlus\Prelevements\2007\20070928\20070928.01.0001.xml
				//'exemple : C:\SportsMultiPlus\Prelevements\2007\20070928\Removal\20070928.01.0001.xml

				//'c:\SportsMultiPlus\Prelevements\20070209.abr 
				string switchVariable = strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension;
				lLongueurFilePrlvt = Strings.Len(switchVariable);
				// The path is computed before any parsing, so it is stored whatever the name
				// checks below decide.
				strPrlvtSepaArg.strFileSepaExistant.szPathFileNamePrlvt = ClassesDAO.PrelvtSEPA01.szRenvPathFileNamePrlvtExistant(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
				lOccurPoint = ClassesDAO.Library.lNbreOccurencesInString(switchVariable, ".");
				// First dot, 1-based as with Strings.InStr; later cases cut the name just after
				// it.
				lPosPoint = Strings.InStr(switchVariable, ".", CompareMethod.Binary);
                switch (lOccurPoint) {
				case 1 :  //'c:\SportsMultiPlus\Prelevements\20070209.abr

					strPrlvtSepaArg.strFileSepaExistant.bTitre = true;
					// Needs at least one character after the dot. Example: "20070209.12" has its
					// dot at 9 and length 11, giving debit number "12" and date text "20070209".
					if (lPosPoint > 0 && lLongueurFilePrlvt > lPosPoint)
					{
						strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt =  Strings.Mid(switchVariable, lPosPoint + 1);
						strPrlvtSepaArg.strFileSepaExistant.vlNoPrlvt =  ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt), true);
						strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt =  ClassesDAO.CopyLibrary.vRenvoieDateWithAAAAMMJJ(Strings.Mid(switchVariable, 1, lPosPoint - 1));
						// An unreadable date sends the name to the generic title below instead of
						// the built one.
						if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt))
						{
							strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
						}
					}
					else
					{
						strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
					}

					//'---- On recherche le titre du fichier de prelevement
					if (strPrlvtSepaArg.strFileSepaExistant.bTitre)
					{
						szTitreFromFilePrlvt = szRenvTitreFromFilePrlvtExistant010203Frm(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg, false);
					}
					break;
                case 2 :  //'c:\SportsMultiPlus\Prelevements\20070209.01.abr

					strPrlvtSepaArg.strFileSepaExistant.bTitre = true;
					// Last dot; the length check rejects a name that ends with a dot.
					lPosPoint2 = Strings.InStrRev(switchVariable, ".", -1, CompareMethod.Binary);

					if (lPosPoint2 > 0 && lLongueurFilePrlvt > lPosPoint2)
					{
						// The cut is after the first dot, so the date comes from the second
						// segment: "ABC.20070928.01" gives szTirage "20070928.01", date "20070928"
						// and debit number "01", and "ABC" is not used.
						szTirage =  Strings.Mid(switchVariable, lPosPoint + 1);
						
						lPosPoint =  Strings.InStr(szTirage, ".", CompareMethod.Binary);
						// lPosPoint is reused as the dot position inside szTirage; 1 means the
						// middle segment is empty, as in "ABC..01".
						if (lPosPoint == 1)
						{
							strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
						}
						else
						{
							strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt =  ClassesDAO.CopyLibrary.vRenvoieDateWithAAAAMMJJ(Strings.Mid(szTirage, 1, lPosPoint - 1));
							if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt))
							{
								strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
							}
							else
							{
								szTirage =  Strings.Mid(szTirage, lPosPoint + 1);
								strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt = szTirage;
								strPrlvtSepaArg.strFileSepaExistant.vlNoPrlvt =  ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt), true);
							}
						}
					}
					else
					{
						strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
					}
					
					
					//'---- On recherche le titre du fichier de prelevement
					if (strPrlvtSepaArg.strFileSepaExistant.bTitre)
					{
						szTitreFromFilePrlvt = szRenvTitreFromFilePrlvtExistant010203Frm(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg, false);
					}
					break;
                case 3 :  //'c:\SportsMultiPlus\Prelevements\20070209.abr\20070209.01.001.xml
					
					strPrlvtSepaArg.strFileSepaExistant.bTitre = true;
					// Same search from the end as in the two-dot case, with the default
					// comparison.
					lPosPoint3 =  Strings.InStrRev(switchVariable, ".", Start:-1);
					
					if (lPosPoint3 > 0 && lLongueurFilePrlvt > lPosPoint3)
					{
						// Trace for "P.20070928.01.0001": szTirage becomes "20070928.01.0001", the
						// date is "20070928", then "01.0001" gives debit number "01" and file
						// number "0001".
						szTirage =  Strings.Mid(switchVariable, lPosPoint + 1);
						
						lPosPoint =  Strings.InStr(szTirage, ".", CompareMethod.Binary);
						if (lPosPoint == 1)
						{
							strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
						}
						else
						{
							strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt =  ClassesDAO.CopyLibrary.vRenvoieDateWithAAAAMMJJ(Strings.Mid(szTirage, 1, lPosPoint - 1));
							if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt))
							{
								strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
							}
							else
							{
								szTirage =  Strings.Mid(szTirage, lPosPoint + 1);
								
								lPosPoint =  Strings.InStr(szTirage, ".", CompareMethod.Binary);
								// A dot at position 1 here means the debit number segment is
								// empty, as in "P.20070928..0001".
								if (lPosPoint == 1)
								{
									strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
								}
								else
								{
									
									strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt =  Strings.Mid(szTirage, 1, lPosPoint - 1);
									strPrlvtSepaArg.strFileSepaExistant.vlNoPrlvt =  ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt), true);
									
									szTirage =  Strings.Mid(szTirage, lPosPoint + 1);
									strPrlvtSepaArg.strFileSepaExistant.vszNoFilePrlvt = szTirage;
									strPrlvtSepaArg.strFileSepaExistant.vlNoFilePrlvt =  ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(strPrlvtSepaArg.strFileSepaExistant.vszNoFilePrlvt), true);
								}
							}
						}
					}
					else
					{
						strPrlvtSepaArg.strFileSepaExistant.bTitre = false;
					}
					
					
					//'---- On recherche le titre du fichier de prelevement
					if (strPrlvtSepaArg.strFileSepaExistant.bTitre)
					{
						// Passes true because vszNoFilePrlvt was filled, matching
						// RechTitreFromPrlvtHistoOrEnCours where the same flag follows whether a
						// file number was set.
						szTitreFromFilePrlvt = szRenvTitreFromFilePrlvtExistant010203Frm(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg, true);
					}
					break;
				}

				if (! strPrlvtSepaArg.strFileSepaExistant.bTitre)
				{
					// Fallback title built from the raw name, used whenever parsing failed or
					// bTitre was already false.
					szTitreFromFilePrlvt = "Fichier de prélèvements : " + switchVariable;
				}

				strPrlvtSepaArg.strFileSepaExistant.vszTitreGrid = szTitreFromFilePrlvt;
			}
			catch(System.Exception excep)
			{
                // The error is shown and logged, not rethrown, so vszTitreGrid keeps its earlier
                // value, which RechTitreGridEcheancesFrm sets to the default before calling.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "RechTitreFromFilePrlvtExistantFrm", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
		}


		/// <summary>
		/// Builds the title from the loaded header (strPsa) and file line (strPse) instead of from
		/// a file name. It has no try/catch of its own; exceptions reach the catch in
		/// RechTitreGridEcheancesFrm.
		/// </summary>
		private void RechTitreFromPrlvtHistoOrEnCours(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{

			bool bResu = false;

			//'---- On construit de titre de l'échéance
			strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strPsa.vlPsaNoVirement));
			strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt = strPrlvtSepaArg.strPsa.vPsaDateHeureGeneration;

			// A file number is set only when the line has a non-empty SEPA sequence type; bResu
			// passes that fact on to the title builder.
			if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPse.vszPseTypeSequenceSepa) != "")
			{
				strPrlvtSepaArg.strFileSepaExistant.vszNoFilePrlvt = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strPse.vlPseNoOrdreFile));
				bResu = true;
			} 

			strPrlvtSepaArg.strFileSepaExistant.vszTitreGrid = szRenvTitreFromFilePrlvtExistant010203Frm(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg, bResu);
		}





		/// <summary>
		/// Resets the existing-file data, sets the default title, then replaces it only when the
		/// chosen origin yields data. Origins without a case, such as ciPrlvtSepaNoData, keep the
		/// default.
		/// </summary>
		private void RechTitreGridEcheancesFrm(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{

			try
			{
				//'---- On remet à Rien les variables concernant le fichier exitant
				strPrlvtSepaArg.strFileSepaExistant.RazSomeAttributes();

				//'---- On remet le titre du fichiers des prél. à Prlvt en cours par défaut
				strPrlvtSepaArg.strFileSepaExistant.vszTitreGrid = "Prélèvements en cours";

				switch (enumPrlvtSepaOrigDataArg)
				{
					case EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours :
						//'---- On remplit Les variables pour rechercher le titre
						//'---- On va Rensigner la variable strstrPrlvtSepaArg.strPsa
						//'---- Le NoEnreg du Psa est remplit par un prlvt généré, donc si le Psa se trouve
						//'---- On recherche le titre
						if ( ClassesDAO.PrelvtSEPA01.bRensDatasPsaFromNoEnregPsaFromPrlvtGenere(ref strPrlvtSepaArg, true) && ClassesDAO.PrelvtSEPA01.bRensDatasPseFromStruOneLinePrlvtSepaFiles(ref strPrlvtSepaArg, true))
						{
							RechTitreFromPrlvtHistoOrEnCours(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
						}

						break;
					case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto : 
						//'---- On va Rensigner la variable strstrPrlvtSepaArg.strPsa
						//'---- Le NoEnreg du Psa est remplit par la valeur du dbc des Prlvt Histo
						//'---- On recherche le titre
						if ( ClassesDAO.PrelvtSEPA01.bRensDatasPsaFromDbComboInStruPrlvtSepa(ref strPrlvtSepaArg, true) && ClassesDAO.PrelvtSEPA01.bRensDatasPseFromStruOneLinePrlvtSepaFiles(ref strPrlvtSepaArg, true))
						{
							RechTitreFromPrlvtHistoOrEnCours(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
						}
						break;
					case EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt : 
						//'---- On recherche le titre
						if ( ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtSepaIsSelected(strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension))
						{
							RechTitreFromFilePrlvtExistantFrm(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
						}
						break;
					// Time-and-draw origin keeps the default title.
					case EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir : 
						break;
				}

			}
			catch(System.Exception excep)
			{
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "RensDatasFromFilePrlvtExistantFrm", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
		}


		private void TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{

			// -1 is passed as the grid row index when the caller has none.
			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaArg, -1, enumPrlvtSepaOrigDataArg);
		}

		private void TransfDatasToStruPrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg, int? vlIndexRowEnterGridLstFilesArg, EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{


			//'---- Sauvegarde des variables
			strPrlvtSepaArg = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
			strPrlvtSepaArg.Initialize();
			strPrlvtSepaArg.strArg = ArgumentsDAO.strArg;
			strPrlvtSepaArg.strFiltrePrcp01 = gStrFiltrePrcp01;

			strPrlvtSepaArg.vszCodeApplicationForTim = strPrlvtSepaArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
			strPrlvtSepaArg.vszCodeApplicationErrFact = strPrlvtSepaArg.strArg.GetCodeApplicationErrFactFrm();

			strPrlvtSepaArg.vlIndexRowEnterGridLstFiles = vlIndexRowEnterGridLstFilesArg;

			strPrlvtSepaArg.bNewTimeBudget = gbNewTimeBudgetFrm;
			strPrlvtSepaArg.bColumnMontantNonModifiableInGridEcheancePrlvtSepa = gbColumnMontantNonModifiableInGridEcheancePrlvtSepaFrm;

			strPrlvtSepaArg.grdDataGridEcheances = dtgGridEcheances;

			strPrlvtSepaArg.grdGridFilesPrlvtEnCours = dtgGridFilesPrlvtEnCours;

			// ciPrlvtSepaNoData and ciPrlvtSepaOneFilePrlvt have no case, so grdGridFilesPrlvt
			// stays as Initialize left it.
			switch(enumPrlvtSepaOrigDataArg)
			{
				case EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir : 
					strPrlvtSepaArg.grdGridFilesPrlvt = dtgGridFilesPrlvtHisto;
					break;
				case EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours : 
					strPrlvtSepaArg.grdGridFilesPrlvt = dtgGridFilesPrlvtEnCours;
					break;
				case EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto : 
					strPrlvtSepaArg.grdGridFilesPrlvt = dtgGridFilesPrlvtHisto;
					break;
			}

			// The month combo text becomes the first day of that month; when it cannot be read,
			// the end date and year are cleared too, so no stale values from another month remain.
			strPrlvtSepaArg.vDateDebutPrlvtFromDbComboMonth =  ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
			if (! ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.vDateDebutPrlvtFromDbComboMonth))
			{
				strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth =  ClassesDAO.CopyLibrary.vRechDateFinMois(strPrlvtSepaArg.vDateDebutPrlvtFromDbComboMonth);
				strPrlvtSepaArg.vlYearPrlvt =  ClassesDAO.CopyLibrary.lAnneeDate(strPrlvtSepaArg.vDateDebutPrlvtFromDbComboMonth);
			}
			else
			{
				strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth = null;
				strPrlvtSepaArg.vlYearPrlvt = null;
			}

			// The two selection text boxes are read as day-month-year dates.
			strPrlvtSepaArg.vDateDebutPrlvtSelEcheance =  ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutSelEcheance.Text, true));
			strPrlvtSepaArg.vDateFinPrlvtSelEcheance =  ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinSelEcheance.Text, true));

			strPrlvtSepaArg.szCodeEntitePrlvt =  ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEntites);
			strPrlvtSepaArg.szCodeGroupeFacturationPrlvt =  ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturation);
			strPrlvtSepaArg.szCodeDossierPrlvt =  ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossier);
			strPrlvtSepaArg.szCodeInformationsBancairesEntite =  ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcInformationsBancairesMission));

			strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension =  ClassesDAO.Library.szRenvContenuDbComboWithText(dbcFilesPrlvtsExistants);
			//'Suivant déconnection ou autre on enregiste les paths et dbc présenté et sélectionné
			//'Il faut contrôler si le dbc file prlvt est selectionné
			if (! ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtSepaIsSelected(strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension))
			{
				strPrlvtSepaArg.strFileSepaExistant.szFilePrlvtWithoutExtension = null;
			}

			strPrlvtSepaArg.vlNoEnregPsaFromDbc =  ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPrlvtsHisto), true, true);

			// Record number of the header produced by the last generation, held on the form
			// between calls.
			strPrlvtSepaArg.vlNoEnregPsaFromPrlvtGenere = gvlNoEnregPsaGenereFrm;

			strPrlvtSepaArg.lblNombreLinesInGrid = lblNombreLinesInGrid;
			strPrlvtSepaArg.lblMontantTotalEcheanceInGrid = lblMontantTotalEcheanceInGrid;

			// Entity data is filled before the title search, which runs last because it reads the
			// file name and header record numbers set above.
			ClassesDAO.PrelvtSEPA01.RensDatasEntiteInStruPrlvtSepa(ref strPrlvtSepaArg);

			//'---- On recherche le titre du fichier de prelevement pour le grid des échéances
			RechTitreGridEcheancesFrm(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
		}

		/// <summary>
		/// gbLoadInfoBancairesFrm is true only while the bank-details combo is being filled.
		/// </summary>
		private void LoadInformationBancairesFrm()
		{

			gbLoadInfoBancairesFrm = true;

			ClassesDAO.Missions06.LoadDbcInformationsBancaires(ref dbcInformationsBancairesMission);

			gbLoadInfoBancairesFrm = false;
		}


		private void SetPanelButtonsOnTitreEcheancesVisibleFrm(bool bVisibleArg)
		{

			panelButtonsOnTitreEcheances.Visible = bVisibleArg;
		}

		private void SetLblTitreGridPrlvToCurrentFrm()
		{

			lblTitreGridPrlvt.Text = "Prélèvements en cours";
		}


		private void SetLblTitreGridPrlvtWithStruPrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg)
		{

			lblTitreGridPrlvt.Text = strPrlvtSepaArg.strFileSepaExistant.vszTitreGrid;
		}


		private void LoadDbcComboDossiersFrm()
		{

			// Dossier query settings; all are set before szQryCtrlDossiers builds the query from
			// them.
			ClsChoixDossier03 clsChoixDossier03Loc  =  new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
			SqlConnection adodbSqlConnect = null;
			string szQryCtrlDossiersLoc=null;

			// A connection is opened just for this load and closed once the combo is bound to the
			// data.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref adodbSqlConnect, 3);

			clsChoixDossier03Loc.RazElementsForResultat();
			clsChoixDossier03Loc.gbWithDossierNullVpdFrm = true;
			clsChoixDossier03Loc.gviGrpDosArchiveVpdFrm = 1;

			clsChoixDossier03Loc.gviGrpDosEntChoixVpdFrm = 3;
			clsChoixDossier03Loc.gviGrpDosProspProdChoixVpdFrm = 1;
			clsChoixDossier03Loc.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.WithMission;

			clsChoixDossier03Loc.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
			clsChoixDossier03Loc.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 3;
			clsChoixDossier03Loc.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
			clsChoixDossier03Loc.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 3;
			clsChoixDossier03Loc.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 3;

			szQryCtrlDossiersLoc =  clsChoixDossier03Loc.szQryCtrlDossiers();
			clsForDataComboDossier.LoadDatas(adodbSqlConnect, szQryCtrlDossiersLoc, "Dossiers");
			// Binds the display column dosNomCodeDossier001 and the value column dosCodeDossier.
			clsForDataComboDossier.ConnectDbComboToDatas(dbcDossier, "dosNomCodeDossier001", "dosCodeDossier", null);
			dbcDossier.MaxDropDownItems = 15;

			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(adodbSqlConnect);

		}

		/// <summary>
		/// Load order matters: flags and grids first, then saved settings, then the combos, and the
		/// Validating handlers last.
		/// </summary>
		private void FrmPrelvtSEPA01_Load(object sender, System.EventArgs e)
		{

			SqlConnection adodbSqlConnect = null;
			StruPrlvtSepa strPrlvtSepa  =  new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

			gvlNoEnregPsaGenereFrm = null;

			gbLoadEntiteOnFrm = true;

			gbEnregInfoBancairesFrm = true;

			gbLoadGridFilesPrlvtHistoFrm = false;
			gbLoadGridFilesPrlvtEnCoursFrm = false;

			//'---- On contrôle si on peut creer des données dans le grid échances
			//'---- et l'on contrôle si on peut creer des données dans le grid fichiers prlvt
			//'---- Le seul moyen est d'ajouter les buisness, on ne peut pas mettre les buisness initialement
			AddDataGridEcheancesFrm();
			AddDataGridFilesEnCoursFrm();
			AddDataGridFilesHistoFrm();

			strPrlvtSepa.Initialize();
			strPrlvtSepa.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
			// The filter is kept in a form field because TransfDatasToStruPrlvtSepaFrm replaces
			// the struct and copies gStrFiltrePrcp01 into the new one.
			gStrFiltrePrcp01 = strPrlvtSepa.strFiltrePrcp01;

			//'---- Recherche de la variable pour ouvrir LastDossier
			gbNewTimeBudgetFrm = ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "NEWTIMEBUDGET");

			gbColumnMontantNonModifiableInGridEcheancePrlvtSepaFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.ColumnMontantNonModifiableInGridEcheancePrlvtSepa, EnumCloseDatabase.Yes);

			// Runs before the combos below are filled, so it reads them in their initial state;
			// with ciPrlvtSepaNoData the grid title stays the default.
			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);
			
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref adodbSqlConnect, 3);

			clsForDataComboEntite.LoadDatas(adodbSqlConnect, RenvQrySelectCtrl01.szQryCtrlEntites(false, EnumChoixDossierWithMission.EntiteWithGroupeFacturationExist), "Dossiers");
			clsForDataComboEntite.ConnectDbComboToDatas(dbcEntites, "dosNomCodeDossier001", "dosCodeDossier", null);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(adodbSqlConnect);

			// The loading flag is lowered before the saved entity code is selected, so that
			// selection is not made while the flag still marks a load.
			gbLoadEntiteOnFrm = false;
			this.dbcEntites.SelectedValue = gszCodeEntiteVpdFrm;

			LoadDbcComboDossiersFrm();

			LoadInformationBancairesFrm();

			ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, gvMoisSelectionneFrm, null, 5, 1, 15);

			SetLblTitreGridPrlvToCurrentFrm();

			//'---- On rend invisible le panel des bouton du titre des échéances
			SetPanelButtonsOnTitreEcheancesVisibleFrm(false);

			// Event flags are raised only after every combo has been filled.
			gbEvtValidatedActivateFrm = true;

			gbEvtDbcHistoPrlvtFrm = true;
			gbEvtDbcFilePrlvtFrm = true;

			// le validating est placé ici pour éviter la validation des
			// données lors du chargement du formulaire
			this.txtIdentifCreancierSEPA.Validating += new System.ComponentModel.CancelEventHandler(this.txtIdentifCreancierSEPA_Validating);
			this.txtRadicalRUMSepaEntite.Validating += new System.ComponentModel.CancelEventHandler(this.txtIdentifCreancierSEPA_Validating);
			this.txtNbreChiffresInNumeroRUMSepaEntite.Validating += new System.ComponentModel.CancelEventHandler(this.txtIdentifCreancierSEPA_Validating);
			this.txtDernierNumeroRUMAttribueSepaEntite.Validating += new System.ComponentModel.CancelEventHandler(this.txtIdentifCreancierSEPA_Validating);
			this.chkGenererUnFichierXmlParTypeSequenceSepa.Validating += new System.ComponentModel.CancelEventHandler(this.txtIdentifCreancierSEPA_Validating);

			this.cmdEmplacementFileXmlSepa01.MouseHover += new System.EventHandler(this.cmdEmplacementFileXmlSepa_MouseHover);
			this.cmdEmplacementFileXmlSepa03.MouseHover += new System.EventHandler(this.cmdEmplacementFileXmlSepa_MouseHover);
			this.cmdEmplacementFileXmlSepa01.Click += new System.EventHandler(this.cmdEmplacementFileXmlSepa_Click);
			this.cmdEmplacementFileXmlSepa03.Click += new System.EventHandler(this.cmdEmplacementFileXmlSepa_Click);

			this.grpGestionRUMSepa.Text = "Calcul automatique de la référence unique de mandat (RUM) SEPA pour les dossiers clients";
			this.lblNbreChiffresInNumeroRUMSepaEntite.Text = "Nombre de chiffres dans le numéro";
			this.lblRadicalRUMSepaEntite.Text = "Radical du RUM";
			this.lblNombreLinesInGrid.Text = "Nombre total d'échéances : ";
			this.lblMontantTotalEcheanceInGrid.Text = "Montant total des échéances : ";

			this.TabPagePrlvtsHisto.Text = "Historique des prélèvements";
			this.TabPagePrlvtEnCours.Text = "Prélèvement en cours";

			this.grpDatasEntiteHistoPrlvt.Text = "Données d'entête du prélèvement sélectionné";

			this.cmdEnvoiFileXmlSepaParMail03.Visible = true;
			this.cmdEnvoiFileXmlSepaParMail03.MouseHover += new System.EventHandler(cmdEnvoiFileXmlSepaParMail_MouseHover);
		}


		private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			this.Close();
		}

		/// <summary>
		/// Takes the bank-details code from the form combo value when bWithInfoBancairesOnFormArg
		/// is true, otherwise from the entity's stored cabinet code.
		/// </summary>
		private void LoadInformationBancairesFrm(ref StruPrlvtSepa strPrlvtSepaArg, bool bWithInfoBancairesOnFormArg)
		{

			string szCodeInformationsBancaires=null;

			if (bWithInfoBancairesOnFormArg)
			{
				szCodeInformationsBancaires = strPrlvtSepaArg.szCodeInformationsBancairesEntite;
			}
			else
			{
				szCodeInformationsBancaires = strPrlvtSepaArg.strDodEntite.vszDodInformationsBancairesCabinet;
			}

			ClassesDAO.PrelvtSEPA01.RensStruUnEltLignePrelev2WithStruPrlvtSepa(ref strPrlvtSepaArg, szCodeInformationsBancaires);

			txtNomBanqueEntite.Text = strPrlvtSepaArg.strUnEltLignePrelev2.szNomBanque;
			txtIbanEntite.Text = strPrlvtSepaArg.strUnEltLignePrelev2.szIBANFormate;
			txtCodeBICEntite.Text = strPrlvtSepaArg.strUnEltLignePrelev2.szCodeBIC;
			// bChkNullFalse maps the possibly null flag to a CheckState for the box.
			chkGenererUnFichierXmlParTypeSequenceSepa.CheckState = ClassesDAO.Library.bChkNullFalse(strPrlvtSepaArg.strUnEltLignePrelev2.bGenererUnFichierXmlParTypeSequenceSepa);

			// Only the entity path writes the combo text, with gbEnregInfoBancairesFrm lowered
			// during the change.
			if (! bWithInfoBancairesOnFormArg)
			{
				gbEnregInfoBancairesFrm = false;
				if (ClassesDAO.CopyLibrary.szNullVide(szCodeInformationsBancaires) != "")
				{
					dbcInformationsBancairesMission.Text =  ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(szCodeInformationsBancaires);
				}
				else
				{
					// An empty code shows this fixed label instead of a looked-up one.
					dbcInformationsBancairesMission.Text = "Banque Virement paye";
				}
				gbEnregInfoBancairesFrm = true;
			}
		}

		private void LoadDbComboGroupeFacturationFrm(ref StruPrlvtSepa strPrlvtSepaArg)
		{

			SqlConnection adodbSqlConnect = null;

			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref adodbSqlConnect, 3);
			// Lists the billing groups of the current entity, found by its record number.
			clsForDataComboGrpFact.LoadDatas(adodbSqlConnect, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(strPrlvtSepaArg.strDosEntite.vlDosNoEnreg, true), "Groupes");
			clsForDataComboGrpFact.ConnectDbComboToDatas(dbcGroupeFacturation, "grpLibCodeGroupe0001", "grpCodeGroupe", null);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(adodbSqlConnect);
		}

		private void LoadDbcComboHistoPrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg)
		{

			SqlConnection adodbSqlConnect = null;

			// gbEvtDbcHistoPrlvtFrm stays false for the whole reload and is raised only after the
			// connection is closed.
			gbEvtDbcHistoPrlvtFrm = false;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref adodbSqlConnect, 3);

			clsForDataComboPrlvtHisto.LoadDatas(adodbSqlConnect, RenvQrySelectCtrl01.szQryCtrlPsaFileNameXmlWithoutExtension(strPrlvtSepaArg.strDosEntite.vlDosNoEnreg, true), "PrlvtSepaSupraEntete");
			clsForDataComboPrlvtHisto.ConnectDbComboToDatas(dbcPrlvtsHisto, "psaDateGenerationAndNoVirement001", "psaNoEnreg", null);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(adodbSqlConnect);
			gbEvtDbcHistoPrlvtFrm = true;
		}

		private void LoadDbcComboFilePrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg)
		{

			gbEvtDbcFilePrlvtFrm = false;
			// gbEvtDbcFilePrlvtFrm is false while the file combo is refilled.
			ClassesDAO.PrelvtSEPA01.LoadDbcComboFilesPrelevementSepa(ref strPrlvtSepaArg, ref dbcFilesPrlvtsExistants);
			gbEvtDbcFilePrlvtFrm = true;
		}

		private void LoadDbcComboFileOrHistoPrlvtSepaFrm(ref StruPrlvtSepa strPrlvtSepaArg)
		{

			// Refreshes the history combo first, then the file combo, both for the same struct.
			LoadDbcComboHistoPrlvtSepaFrm(ref strPrlvtSepaArg);
			LoadDbcComboFilePrlvtSepaFrm(ref strPrlvtSepaArg);
		}
		#endregion
	}
}
