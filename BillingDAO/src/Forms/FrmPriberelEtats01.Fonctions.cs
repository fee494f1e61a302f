using System;
using System.Windows.Forms;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.Forms
{
	public partial class FrmPriberelEtats01
	{
		#region "Specifique FONCTIONS"
		
		/// <summary>
		/// Fonction qui permet de Recalculer les valeurs des dates de début et de fin pour qu'elles reconvennnent au format exigé
		/// </summary>
		/// <param name="strEtatsPriberelArg"></param>
		/// <param name="strGestionEtatPriberelArg"></param>
		private void SetRensControlDatesFrm(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg)
		{
			//Trouver l'année en cours pour ramplir la date de fin
			int lvlAnneeNow;
			
			// 0 is treated the same as null, so the current year is taken from today's date.
			if (ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm) == 0)
			{
				lvlAnneeNow = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
			}
			else
			{
				lvlAnneeNow = ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm);
			}
			//Remplit la date de début par le 1er janvier de l'année en cours quand date vide
			if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut))
			{
				// Only empty dates are replaced; a date the user entered is kept.
				txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(Microsoft.VisualBasic.DateAndTime.DateSerial(lvlAnneeNow, 1, 1));
			}
			//Remplit la date de fin par le 31 decembre de l'année en cours quand date vide
			if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsPriberelArg.strEtatsPriberelValues.vDateFin))
			{
				// A quarterly report defaults to January 1 through March 31 of the year, and any
				// other report to the whole year.
				if (!strGestionEtatPriberelArg.strDatesForEtat.bPeriodeTrimestre)
				{
					txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(Microsoft.VisualBasic.DateAndTime.DateSerial(lvlAnneeNow, 12, 31));
				}
				else
				{
					txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(Microsoft.VisualBasic.DateAndTime.DateSerial(lvlAnneeNow, 3, 31));
				}
			}
		}
		
		/// <summary>
		/// Procedure qui permet de passer la sélection automatique sur l'onglet attributs des ruptures par mission pour améliorer l'eergonomie de l'application
		/// </summary>
		/// <param name="strEtatsPriberelArg"></param>
		/// <param name="strGestionEtatPriberelArg"></param>
		private void PreImpressionFrm(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg)
		{
			
			bool bDateDebutPlusGrandQueDateFinOuInvalide = false;
			
			//Mettre le focus sur les attributs des ruptures par mission quand rupture pas cliquée et ne respecte pas d'autre cas qui produisent une erreur ici
			if (!strGestionEtatPriberelArg.bRuptureGrpFactAndMission && !strEtatsPriberelArg.strEtatsPriberelValues.bRuptMission && !strEtatsPriberelArg.strEtatsPriberelValues.bRuptCollabo && !strEtatsPriberelArg.strEtatsPriberelValues.bRuptExpertSignataire && !strEtatsPriberelArg.strEtatsPriberelValues.bRuptRspDossier && !strEtatsPriberelArg.strEtatsPriberelValues.bRuptActivite)
			{
				if (ClassesDAO.CopyLibrary.lNullZero(strEtatsPriberelArg.strEtatsPriberelValues.vlNoEnregColResFrm) != 0 && strGestionEtatPriberelArg.bRuptCollaboEnable == true)
				{
					chkRuptureParCollaborateur.CheckState = ClassesDAO.Library.bChkNullFalse(true);
				}
				else
				{
					chkRuptureParMission.CheckState = ClassesDAO.Library.bChkNullFalse(true);
				}
			}


			//Remplir le mode de valorisation quand le mode de valorisation est vide car une garantie de réprise doit arriver
			if (strEtatsPriberelArg.strEtatsPriberelValues.bChkValorisation && ClassesDAO.CopyLibrary.szNullVide(strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation) == "")
			{
				// An empty mode with valuation checked would give no price basis, so
				// "Collaborateur" is set as the default.
				dbcModeValorPrixVente.Text = "Collaborateur";
			}
			
			//Mettre une valeur si les dates sont vides
			SetRensControlDatesFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg);

			//Transférer les datas des controls dans la structure générique
			TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);

			//Trouver datedeb + datefin de mois pour comparer ensuite avec datedeb to datefin pour vérifier si un mois ou periode trimestre est depassé
			strEtatsPriberelArg.strEtatsPriberelValues.vDateFin = ClassesDAO.CopyLibrary.vRechDateFinMois(strEtatsPriberelArg.strEtatsPriberelValues.vDateFin);
			strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebMois(strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut);
			//Test qui permet de vérifier la conformite des dates car on doit normalement prendre la date de fin supérieur à la date debut
			if (ClassesDAO.CopyLibrary.iCompDate(strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut, strEtatsPriberelArg.strEtatsPriberelValues.vDateFin) < 0)
			{
				bDateDebutPlusGrandQueDateFinOuInvalide = true;
			}
			else
			{
				//Rechercher l'interval
				switch (strGestionEtatPriberelArg.strDatesForEtat.enumDatesForEtatListeFrm)
				{
					// Only reports with imposed dates are limited in length: 3 months for a
					// quarter, 12 otherwise. Other kinds accept any forward period.
					case BillingDAO.ConstantsTypes.EnumDatesForEtatListe.DatesImposees:
						
						int vlDif_k = 0;
						vlDif_k = ClassesDAO.Library.DateDiff(EnumIntervalDate.Months, strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut, strEtatsPriberelArg.strEtatsPriberelValues.vDateFin);
						if (strGestionEtatPriberelArg.strDatesForEtat.bPeriodeTrimestre)
						{
							if (vlDif_k > 3)
							{
								bDateDebutPlusGrandQueDateFinOuInvalide = true;
							}
						}
						else
						{
							if (vlDif_k > 12)
							{
								bDateDebutPlusGrandQueDateFinOuInvalide = true;
							}
						}
						break;
				}
			}
			//Remettre les dates par defaut quand elles sont invalides
			if (bDateDebutPlusGrandQueDateFinOuInvalide)
			{
				// Clearing both dates makes SetRensControlDatesFrm refill the defaults. The second
				// transfer then copies those defaults back into the structure so it matches the
				// text boxes.
				strEtatsPriberelArg.strEtatsPriberelValues.vDateDebut = default(DateTime?);
				strEtatsPriberelArg.strEtatsPriberelValues.vDateFin = default(DateTime?);
				SetRensControlDatesFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg);
				TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);
			}
		}
		#endregion

	}
}
