/*
 * Copies one row of the record set JeuCmaOrig into the break data strRuptData of a
 * client-portfolio structure, choosing which times, amounts and date to read from the table number
 * iNoTable. InitCpteursTpiDataBrutes first runs RechDvrPrixDeVenteBudgeteSurLeDossier. A first
 * switch then fills the time or money counters for each table. Next, fields read for every table
 * are copied, including the dossier code and label, which come from the owner dossier when the
 * filter asks for it. A second switch on the same table number sets the year. All state flows
 * through the ref argument, so the caller sees every assignment.
 */
using BillingDAO;
using Microsoft.VisualBasic;
using CalneLia.BillingCore;
using static CalneLia.BillingCore.FileCopier.CopyLibrary;
using static BillingDAO.LibrariesBdd.LibraryBdd;
using CalneLia.BillingCore.FileCopier;
using static BillingDAO.Libraries.Library;
using static BillingDAO.EtatsGI2Priberel.Tgi03;

namespace BillingDAO.TgiEtats
{

	public partial class Tgi02
	{
		/// <summary>
		/// Takes the structure by ref, so every assignment to strRuptData reaches the caller's
		/// variable. Values are read from strPortefClientArg.JeuCmaOrig by column name. Neither
		/// switch has a default. A table number outside the listed cases therefore leaves the
		/// counters and the year untouched, while the dossier, mission and fiscal fields between
		/// the switches are still overwritten.
		/// </summary>
		public void InitCpteursTpiDataBrutes(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
		{
			// Holds a minute count only for the TAC, BUD, AGR and AGE cases, and no other case
			// reads it. It is a nullable int, so in the AGE case a null value makes both budget
			// amounts null through lifted arithmetic.
			int? lNbAgr;
			// Starts as empty so that it is definitely assigned before being passed by ref to
			// lfCalcNombreMinutesBudgetsTpi, which C# requires. Its value after those calls is not
			// read in this method.
			string szAgrDDP;

			// Stays true unless the owner-dossier block takes over. It decides which of the two
			// dossier blocks fills the dossier code, the responsible and the label.
			bool blDossierProprio = true;
			szAgrDDP = "";

			// Runs with false for every table before any counter is set. The SAV case runs it a
			// second time with true.
			RechDvrPrixDeVenteBudgeteSurLeDossier(ref strPortefClientArg , false);

			// There is no default branch. A table number not listed leaves every counter as
			// strRuptData held it before the call.
			switch (strPortefClientArg.iNoTable)
			{
				case 8: // TAC
					// Stores the minutes between the row's start and end date-times, as returned
					// by lRenvMinutesEntreDeuxDateTime, as the collaborator time for TAC rows.
					lNbAgr = ClassesDAO.Library.lRenvMinutesEntreDeuxDateTime(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tacDateHeureDebut"), ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tacDateHeureFin"));
					strPortefClientArg.strRuptData.vlfTempsCollaborateurTac = lNbAgr;

					break; 
				case 7: // BUD
					// ANOO du 14/12/2004  Jira TRA-1831 
					lNbAgr = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.Tgi03.lfCalcNombreMinutesBudgetsTpi(ref strPortefClientArg, ref szAgrDDP));
					// BUD, AGR and AGE share the same budget-minute computation but write to
					// different targets. BUD and AGE write to vlfTempsTheorique, while AGR writes
					// to vlfTempsCollaborateurBud.
					strPortefClientArg.strRuptData.vlfTempsTheorique = lNbAgr;

					break; 
				case 40: // BAG
					// BAG minutes come straight from bagNombreMinutes through lfNullZero, with no
					// lNombreDoubleToInt conversion, unlike the BUD, AGR and AGE cases.
					strPortefClientArg.strRuptData.vlfTempsTheorique = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "bagNombreMinutes"));

					break; 
				case 11: // AGR
					lNbAgr = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.Tgi03.lfCalcNombreMinutesBudgetsTpi(ref strPortefClientArg, ref szAgrDDP));
					// Uses the same computation as BUD, but the result lands in the collaborator
					// budget time rather than the theoretical time.
					strPortefClientArg.strRuptData.vlfTempsCollaborateurBud = lNbAgr;
					break; 
				case 12: // TP
					// TP, F320 and F420 copy the same three columns into the same three fields:
					// quantity, total sale price and total cost price.
					strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proNombre");
					strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");

					break; 
				case 41: // LiF
					// LiF stores lfaMontant in vlfMontantFacture001. The F310 to F410 and
					// FA10/FA20 cases store the same column in vlfMontantFactureTpi instead.
					strPortefClientArg.strRuptData.vlfMontantFacture001 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");

					break; 
				case 9: // REG
					// The category is matched against five literal codes. For these, vlfHonoraires
					// gets the amount; for any other value it is set to null.
					if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "AC" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "ACBU" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "ACLI" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "FO" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "ACFO")
					{
						strPortefClientArg.strRuptData.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant");
					}
					else
					{
						strPortefClientArg.strRuptData.vlfHonoraires = null;
					}
					// The billable fee takes regMontant whatever the category. A REG row outside
					// the five codes therefore still counts as billable, though not as fees.
					strPortefClientArg.strRuptData.vlfHonoraireFacturable = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant");
					break; 
				case 10: // JUR
					// JUR puts proPrixRevientTotal into both the internal legal amount and the
					// billable fee.
					strPortefClientArg.strRuptData.vlfJuridiqueInterne = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");
					strPortefClientArg.strRuptData.vlfHonoraireFacturable = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");

					break; 
				case 21: // F310
					// F310, F350, F360, F370, F380, F390/FA10, F400/FA20 and F410 all copy
					// lfaMontant into vlfMontantFactureTpi. They are separate cases but behave
					// identically in this switch.
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");

					break; 
				case 22: // F320
					strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proNombre");
					strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");

					break; 
				case 23: // F330
					// F330, ASM, F430 and ASN fill both the sale and the cost FMKM amounts from
					// the proPrixVenteTotal column.
					strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");

					break; 
				case 36: // ASM
					strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");

					break; 
				case 24: // F340 / On prend la valeur transmise dans le champ , sinon celle calculée selon le non respect des droits concernant le mode de saisie
					// The sale amount takes proPrixVenteTotal when lNullZero of proForfaitFD
					// equals 0; any other value takes the cost price. For example, with
					// proForfaitFD 0, sale 120 and cost 80, the results are 120 and 80; with
					// proForfaitFD 1, both become 80.
					if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proForfaitFD")) == 0)
					{
						strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					}
					else
					{
						strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");
					}
					// The FD cost amount comes from proPrixRevientTotal in both branches.
					strPortefClientArg.strRuptData.vlfMontantRevientFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");

					break; 
				case 25: // F350
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");

					break; 
				case 26: // F360
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");

					break; 
				case 27: // F370
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");

					break; 
				case 28: // F380
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");

					break; 
				case 29: // F390
				case 42: // FA10
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");
					break; 
				case 30: // F400
				case 43: // FA20
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");
					break; 
				case 31: // F410
					strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant");

					break; 
				case 32: // F420
					strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proNombre");
					strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");

					break; 
				case 33: // F430
					strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");

					break; 
				case 37: // ASN
					strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");

					break; 
				case 34: // F440
					// F440 repeats the F340 rule exactly: the sale amount depends on proForfaitFD,
					// but the cost amount does not.
					if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proForfaitFD")) == 0)
					{
						strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal");
					}
					else
					{
						strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");
					}
					strPortefClientArg.strRuptData.vlfMontantRevientFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal");

					break; 
				case 35: // AGE  AGD investissement
								 // ANOO du 14/12/2004  Jira TRA-1831 
					lNbAgr = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.Tgi03.lfCalcNombreMinutesBudgetsTpi(ref strPortefClientArg, ref szAgrDDP));
					// AGE stores the budget minutes as theoretical time and then turns them into
					// sale and cost amounts.
					strPortefClientArg.strRuptData.vlfTempsTheorique = lNbAgr;

					// Runs before the two products below, which then read
					// vlfTauxHoraireVenteBudgets and vlfTauxHoraireRevientBudgets. Any rate it
					// writes is therefore the rate used, and moving the call below them would
					// price with the earlier rates.
					ValorisationBudgetsWithColl(ref strPortefClientArg);
					// Dividing by 60d makes the division floating point. For example, 90 minutes
					// at a rate of 50 gives 1.5 hours times 50, which is 75; integer division
					// would give 1 hour and 50.
					strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = lNbAgr / 60d * strPortefClientArg.strRuptData.vlfTauxHoraireVenteBudgets;
					strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = lNbAgr / 60d * strPortefClientArg.strRuptData.vlfTauxHoraireRevientBudgets;

					break; 
				case 38: // SAV
					// SAV sets no counter of its own. It only repeats the price lookup with true,
					// after the false pass at the top of the method.
					RechDvrPrixDeVenteBudgeteSurLeDossier(ref strPortefClientArg , true);

					break; 
				case 39: // REG MOIS

					// REG MOIS takes regMontant as both the budget sale amount and the budget cost
					// amount, so the two are equal for these rows.
					strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant");
					strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant");

					break; 
			}

			// From here to the second switch, the code runs for every table number. The group,
			// mission and dossier record numbers are copied whatever the source table.
			strPortefClientArg.strRuptData.vlNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpNoEnreg");
			strPortefClientArg.strRuptData.vlNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "micNoEnreg");
			strPortefClientArg.strRuptData.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misNoEnreg");
			strPortefClientArg.strRuptData.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misNoEnregDos");

			// cahier des charges V7 temps budgétés selon le dossier propriétaire
			if (strPortefClientArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProprietaire == 1 && ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosProprietaireDossier")) != "")
			{
				// Owner mode applies only when the filter flag equals 1 and the row has a
				// non-empty owner dossier code. Clearing the flag skips the row's own dossier
				// block below.
				blDossierProprio = false;
				strPortefClientArg.strRuptData.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosProprietaireDossier");
				strPortefClientArg.strRuptData.vszCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosResponsableDossierPptaire");
				// The owner's name is used as the label when its trimmed length is above zero,
				// otherwise the owner code is used. The name is stored untrimmed, and a name of
				// spaces only counts as empty.
				if ((Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "nomDossierPptaire"))))) > 0)
				{
					strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "nomDossierPptaire");
				}
				else
				{
					strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosProprietaireDossier");
				}
			}

			// Runs when owner mode was not taken, including when the filter flag is 1 but the
			// owner code is empty.
			if (blDossierProprio)
			{
				strPortefClientArg.strRuptData.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeDossier");
				strPortefClientArg.strRuptData.vszCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosResponsableDossier");
				// The label falls back in this order: nomDossier001, then raisonSocialeDossier001,
				// then misCodeDossier. Each test trims the value, but the stored value is the
				// column as read.
				if ((Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "nomDossier001"))))) > 0)
				{
					strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "nomDossier001");
				}
				else if ((Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "raisonSocialeDossier001"))))) > 0)
				{
					// raison sociale dossier
					strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "raisonSocialeDossier001");
				}
				else
				{
					strPortefClientArg.strRuptData.vszLibelleDossierTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeDossier");
				}
			}

			// Mission, collaborator, product, entity, invoice number, month, vintage and mission
			// codes are copied for every table, whether or not the first switch matched.
			strPortefClientArg.strRuptData.vszCodeCollaboMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCollaborateurMission");
			strPortefClientArg.strRuptData.vszCodeExpertSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "codeExpertComptableSignataire");
			strPortefClientArg.strRuptData.vszCodeResponsableMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misResponsableMission");
			strPortefClientArg.strRuptData.vszCodeGroupeFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeGroupe");
			strPortefClientArg.strRuptData.vszCodeCollaborateurProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "colCodeCollabo");
			strPortefClientArg.strRuptData.vszCodeProduit_TP_FD = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "codeProduit_TP_FD");
			strPortefClientArg.strRuptData.vlNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "prdNoEnreg");

			strPortefClientArg.strRuptData.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeEntite");

			strPortefClientArg.strRuptData.vszNoFactureTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facNumeroPiece");

			strPortefClientArg.strRuptData.vlNoMoisTpi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "numeroMois");

			strPortefClientArg.strRuptData.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeMillesime");

			strPortefClientArg.strRuptData.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "micCodeMission");

			// modif juin 2008
			strPortefClientArg.strRuptData.vszNomJuridiqueExterne = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopNomJuridiqueExterne");
			strPortefClientArg.strRuptData.vszModeReglementTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopModeReglement");
			// The OGA name takes dopNomAGA when it has any non-blank character. Otherwise it falls
			// back to dopNomCGA, even if that value is blank too.
			if ((Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopNomAGA"))))) > 0)
			{
				strPortefClientArg.strRuptData.vszNomOGA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopNomAGA");
			}
			else
			{
				strPortefClientArg.strRuptData.vszNomOGA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopNomCGA");
			}
			// The tax, fiscal status, regime, closing date and legal form fields are taken as
			// read, with no fallback between columns.
			strPortefClientArg.strRuptData.vszPeriodiciteTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopPeriodiciteTVA");
			strPortefClientArg.strRuptData.vszStatutFiscal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopStatutFiscalImpotsDirects");
			strPortefClientArg.strRuptData.vszRegimeFiscal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosRegimeFiscal");
			strPortefClientArg.strRuptData.vDateCloture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dateFinMaxCloture001");
			strPortefClientArg.strRuptData.vszFormeJuridique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dosFormeJuridique");

			// The table number is read again after the first switch and its ref calls, and the
			// second switch uses this copy.
			int iNoTab = strPortefClientArg.iNoTable;
			// Sets vlAnneeTpi from a date column that depends on the table. Like the first switch
			// it has no default, so unlisted tables keep the previous year.
			switch (iNoTab)
			{
				case 8: // TAC
					// TAC, BUD and AGE test the date column for null and store null instead of
					// calling lAnneeDate. The other cases pass the date read to lAnneeDate without
					// that test.
					if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, "tacDateHeureDebut"))
					{
						strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tacDateHeureDebut"));
					}
					else
					{
						strPortefClientArg.strRuptData.vlAnneeTpi = null;
					}


					break; 
				case 7: // BUD
					if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"))
					{
						strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"));
					}
					else
					{
						strPortefClientArg.strRuptData.vlAnneeTpi = null;
					}

					break; 
				case 40: // BAG
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "bagDateActivite"));

					break; 
				case 11: // AGR
					// AGR reads buaDateFin like BUD does, but without the null test.
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"));
					break; 
				case 12: // TP
					// TP, F320, F330, ASM, F340, F420, F430, ASN and F440 take the year of
					// proDate.
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));

					break; 
				case 41: // LiF
					// LiF and the F310 to F410 and FA10/FA20 invoice cases take the year of
					// facDate.
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));

					break; 
				case 9: // REG
					// REG, JUR and RGM take the year of regMois. JUR rows, whose amounts come from
					// pro columns, are therefore dated by regMois.
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMois"));

					break; 
				case 10: // JUR
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMois"));
					break; 
				case 21: // F310
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));

					break; 
				case 22: // F320
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));

					break; 
				case 23: // F330
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));
					break; 
				case 36: // ASM
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));
					break; 
				case 24: // F340
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));
					break; 
				case 25: // F350
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));

					break; 
				case 26: // F360
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));

					break; 
				case 27: // F370
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));

					break; 
				case 28: // F380
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));

					break; 
				case 29: // F390
				case 42: // FA10
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));
					break; 
				case 30: // F400
				case 43: // FA20
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));
					break; 
				case 31: // F410
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "facDate"));

					break; 
				case 32: // F420
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));

					break; 
				case 33: // F430
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));
					break; 
				case 37: // ASN
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));
					break; 
				case 34: // F440
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proDate"));
					break; 
				case 35: // AGE  AGD investissement
					if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"))
					{
						strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaDateFin"));
					}
					else
					{
						strPortefClientArg.strRuptData.vlAnneeTpi = null;
					}

					break; 
				case 38: // SAV
					// SAV has no year: vlAnneeTpi is set to null rather than left as it was.
					strPortefClientArg.strRuptData.vlAnneeTpi = null;
					break; 
				case 39: // RGM
					strPortefClientArg.strRuptData.vlAnneeTpi = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMois"));
					break;
			}
		}

	}

}
