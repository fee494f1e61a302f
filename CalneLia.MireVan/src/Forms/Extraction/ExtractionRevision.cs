/*
 * Works out and describes the extraction or reintegration state of a company's revision
 * application, one revision folder at a time, for a companies extraction form in extract or
 * integrate mode. GetPathForLastRevision rebuilds the list of revision folders when needed and
 * records the last revision path. SetEtatExtractionRevision then gives each revision a state,
 * taken from a local extraction, from the lock on its revision.xlsx, or from its per-cycle flags,
 * and merges those states into one status on dos.Revision. Clicks on the revision or select-all
 * column let the user choose cycles to extract in a dialog, or gather the cycles to reintegrate,
 * and uncheck the revision when no cycle remains. GetDescriptionStateOfRevision turns the stored
 * states into multi-line text. All revision state lives on the CompanyExtraction passed in, and
 * any failure during the rebuild marks the application broken.
 */
using static CalneLia.MireVan.Legacy.PortableMode.AdaptateurPortableNG;
using static CalneLia.Kernel.Database.Sos.DataBaseEs;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CalneLia.Core.Log;
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.MireVan.Services.Models.Extraction;
using CalneLia.MireVan.Forms.Extraction.Mt;
using System;

namespace CalneLia.MireVan.Forms.Extraction
{
	/// <summary>
	/// Keeps no revision data of its own: every method reads and writes the CompanyExtraction it
	/// receives, so one instance can be reused across companies.
	/// </summary>
	public class ExtractionRevision
	{
		/*
		 * Attributes
		 */
		public ExtractionLibrary ExtractLib { get; set; }

		/// <summary>
		/// Used here only to word the description of a free application.
		/// </summary>
		public ExtractionManagement ExtractMgt { get; set; }

		/// <summary>
		/// Handed to the ExtractionLibrary and to each RevisionExtractible built in
		/// SetEtatExtractionRevision.
		/// </summary>
		public ILogger Logger { get; }

		/// <summary>
		/// Its TypeOperation picks the extract or integrate branch in every switch below, and the
		/// form is the owner of the cycle choice dialog.
		/// </summary>
		private CompaniesExtractionForm FormOrigin { get; set; }

		/*
		 * Constructors
		 */
		public ExtractionRevision(ILogger logger, CompaniesExtractionForm formOrigin, ExtractionManagement extrMgt)
		{
			Logger = logger;
			ExtractMgt = extrMgt;
			// The library gets the operation type once, here, while the methods below read
			// FormOrigin.TypeOperation afresh on each call.
			ExtractLib = new ExtractionLibrary(logger, formOrigin.TypeOperation);
			FormOrigin = formOrigin;
		}

		/*
		 * General methods
		 */
		public void ClickItemOnOtherColumnRevision(CompanyExtraction dos, int indiceColumn)
		{
			// Only a click on column index 7 is handled; clicks on any other column do nothing
			// here.
			if (indiceColumn == 7)
				ClickItemOnColumnRevision(dos);
		}

		/// <summary>
		/// Copies the select-all value onto the revision and reruns the column update, but only
		/// when dos.Revision says APPLI_REVISION can be extracted (extract mode) or reintegrated
		/// (integrate mode); any other operation type does nothing.
		/// </summary>
		public void ClickItemOnCompanyManagementColumnAllSelectRevision(CompanyExtraction dos)
		{
			switch (FormOrigin.TypeOperation)
			{
				case CompaniesTypeExtraction.TO_EXTRACT:
					if (dos.Revision.IsApplicationCanBeExtracted(EnumValueApplication.APPLI_REVISION))
					{
						// The company-management value is applied before the update, so the cycle
						// update that follows works from the new check state, just as a direct
						// click would.
						dos.Revision.SetValueAppliChecked(dos.CompanyManagement);
						ClickItemOnColumnRevision(dos);
					}
					break;
				case CompaniesTypeExtraction.TO_INTEGRATE:
					if (dos.Revision.IsApplicationCanBeReintegrated(EnumValueApplication.APPLI_REVISION))
					{
						dos.Revision.SetValueAppliChecked(dos.CompanyManagement);
						ClickItemOnColumnRevision(dos);
					}
					break;
			}
		}

		/// <summary>
		/// Refreshes the cycle selection from dos.ApplicationRevision: true opens the choice dialog
		/// or collects reintegrable cycles, false empties CyclesToExtract. The revision is then
		/// unchecked if no cycle is left, for example when the dialog is cancelled while
		/// CyclesToExtract was still null or empty.
		/// </summary>
		private void ClickItemOnColumnRevision(CompanyExtraction dos)
		{
			MettreAJourCyclesAExtraireOuReintegrer(dos, dos.ApplicationRevision);
			switch (FormOrigin.TypeOperation)
			{
				case CompaniesTypeExtraction.TO_EXTRACT:
					// A list that was never set and an empty list both count as no cycles.
					if (dos.ExtractionRevision.CyclesToExtract == null || dos.ExtractionRevision.CyclesToExtract?.Count == 0)
					{
						/* Tous les cycles ont été décochés, la valeur ApplicationRevision passe à false */
						dos.Revision.SetValueAppliChecked(false);
					}
					break;
				case CompaniesTypeExtraction.TO_INTEGRATE:
					// Reintegration cycles are kept per revision in CyclesToReintegrate (see
					// MettreAJourCyclesAReintegrerOneRevision), so emptiness is tested through
					// NumberCyclesToReintegrate and not through CyclesToExtract.
					if (dos.ExtractionRevision.NumberCyclesToReintegrate() == 0)
					{
						/* Tous les cycles ont été décochés, la valeur ApplicationRevision passe à false */
						dos.Revision.SetValueAppliChecked(false);
					}
					break;
			}
		}

		/// <summary>
		/// Does nothing when no revision exists or the application is already broken. Otherwise it
		/// gets each revision's per-cycle state from a RevisionExtractible and gives the revision a
		/// state, from a local extraction or lock when there is one and from the cycle flags when
		/// there is not. It then merges the per-revision states into dos.Revision and refreshes the
		/// cycle selection, which may open a modal dialog.
		/// </summary>
		public void SetEtatExtractionRevision(CompanyExtraction dos)
		{
			if (dos.ExtractionRevision.IsRevisionExists()
				&& !dos.Revision.IsApplicationBroken())
			{
				foreach (ExtractionCyclesOneRevisionState stateRev in dos.ExtractionRevision.Revisions)
				{
					// A new RevisionExtractible is built for each folder, with the current
					// collaborator and locker, so each revision is judged on its own path.
					RevisionExtractible revisionExtractible = new RevisionExtractible(dos.Code, ExtractLib.GetCodeCollaboCurrent(), ExtractLib.GetLocker(), Logger, stateRev.PathRevision, FormOrigin.TypeOperation);

					ExtractionCyclesOneRevisionState state = revisionExtractible.EtatExtraction();

					// The entry held in Revisions is updated in place; the returned state object
					// itself is not stored.
					stateRev.CopyStateCyclesFrom(state);

					/* Récupérer le Locker si l'application est extraite entièrement */
					if (!TraiterDossierPourExtractionReintegrationAppliOneRevision(dos, stateRev))
					{
						// Reached only when the folder is neither extracted locally nor locked, so
						// the cycle flags decide its state.
						TraiterDossierExtractionReintegrationPartielle(dos, stateRev);
					}
				}

				/* Contrôle du résultat final */
				switch (FormOrigin.TypeOperation)
				{
					case CompaniesTypeExtraction.TO_EXTRACT:
						SetStatusToRevisionForExtraction(dos);
						// dos.Revision is asked, with APPLI_SEMI_LOCKED, whether it can be
						// extracted: true opens the cycle choice dialog, false empties
						// CyclesToExtract.
						MettreAJourCyclesAExtraireOuReintegrer(dos, dos.Revision.IsApplicationCanBeExtracted(EnumValueApplication.APPLI_SEMI_LOCKED));
						break;
					case CompaniesTypeExtraction.TO_INTEGRATE:
						SetStatusToRevisionForReintegration(dos);
						// True recollects the cycles to reintegrate for every revision; false
						// empties only CyclesToExtract and leaves the per-revision reintegration
						// lists as they were.
						MettreAJourCyclesAExtraireOuReintegrer(dos, dos.Revision.IsApplicationCanBeReintegrated(EnumValueApplication.APPLI_SEMI_LOCKED));
						break;
				}
			}
		}

		/// <summary>
		/// Returns the part of the revision path that starts at the "revision" folder under the
		/// company code.
		/// </summary>
		public string GetSubPathOfOneRevision(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			string revisionToken = Path.Combine(dos.Code, "revision");
			// Example: Code "ABC" and PathRevision D:\data\ABC\revision\R1 give the token
			// ABC\revision; the start index plus 3 plus 1 skips "ABC\" and leaves revision\R1. If
			// the token is absent, IndexOf returns -1 and the result starts Code.Length characters
			// into the path.
			return stateRev.PathRevision.Substring(stateRev.PathRevision.IndexOf(revisionToken) + dos.Code.Length + 1);
		}

		/// <summary>
		/// The folder above the revision folder is converted as the accounting period end date, and
		/// the revision folder's own name as the revision date. RenvDescrDatesOneRevision later
		/// compares the two.
		/// </summary>
		private void SetDatesRevision(ExtractionCyclesOneRevisionState stateRev)
		{
			string parentDirectoryName = ExtractLib.ExtractParentDirectoryName(stateRev.PathRevision);

			stateRev.EndDateAccountingPeriod = ExtractLib.ConvertDateExerciceRevision(parentDirectoryName);

			string lastDirectoryName = ExtractLib.ExtractLastDirectoryName(stateRev.PathRevision);

			stateRev.DateRevision = ExtractLib.ConvertDateRevision(lastDirectoryName);
		}

		/// <summary>
		/// Replaces Revisions with a fresh list, in the order the opener returns the paths, and
		/// skips blank paths. Any states or selections held by earlier entries are dropped.
		/// </summary>
		private void GetAllPathesRevisions(CompanyExtraction dos)
		{
			dos.ExtractionRevision.Revisions = new List<ExtractionCyclesOneRevisionState>();

			foreach (string pathRevision in Revision.VueRevisionOpener.PathesForAllRevisions(dos.Code))
			{
				if (!string.IsNullOrWhiteSpace(pathRevision))
				{
					ExtractionCyclesOneRevisionState state = new ExtractionCyclesOneRevisionState { PathRevision = pathRevision };
					SetDatesRevision(state);
					dos.ExtractionRevision.Revisions.Add(state);
				}
			}
		}

		/// <summary>
		/// Rebuilds the revision data only when the application is not broken and either the list
		/// is empty or no revision exists. Since a null Revisions makes Revisions?.Count == 0
		/// false, a null list triggers a rebuild only through IsRevisionExists. The method returns
		/// the stored last path, which is kept from an earlier call when no rebuild happens.
		/// </summary>
		public string GetPathForLastRevision(CompanyExtraction dos)
		{
			bool exceptionRaised = false;
			try
			{
				if (!dos.Revision.IsApplicationBroken() && (dos.ExtractionRevision.Revisions?.Count == 0 || !dos.ExtractionRevision.IsRevisionExists()))
				{
					GetAllPathesRevisions(dos);
					// The last revision path is asked of the opener separately instead of being
					// taken from the list just built.
					dos.ExtractionRevision.PathForLastRevision = Revision.VueRevisionOpener.PathForLastRevision(dos.Code);
					// This has to follow GetAllPathesRevisions, because the state pass iterates
					// the list built there.
					SetEtatExtractionRevision(dos);
				}
			}
			catch
			{
				// Any exception from the rebuild, including one raised in the state pass or in the
				// dialog it may open, is swallowed and turned into the broken state below.
				exceptionRaised = true;
			}

			if (exceptionRaised)
			{
				// On failure the revision is flagged broken, unchecked and left with an empty
				// CyclesToExtract. PathForLastRevision keeps whatever value it had when the
				// exception was raised.
				dos.Revision.ApplicationBroken = EnumBoolean.TRUE;
				dos.Revision.SetValueAppliChecked(false);
				RemoveAllElementsInCyclesToExtract(dos);
			}
			else if (!dos.ExtractionRevision.IsRevisionExists())
			{
				// Runs whenever no exception occurred, whether or not a rebuild took place.
				ExtractLib.SetApplicationInexistant(dos.Revision, true);
			}

			return dos.ExtractionRevision.PathForLastRevision;
		}

		/// <summary>
		/// Every state assignment in this class goes through here.
		/// </summary>
		private void SetStateApplicationRevision(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev, ApplicationState appState)
		{
			stateRev.State = appState;
		}

		/// <summary>
		/// Returns true when the whole revision's state comes from its folder rather than from its
		/// cycles. If LAdaptateur reports the folder as extracted, the owner is the current
		/// collaborator and the state is APPLI_EXTRACTED, and this check takes precedence over a
		/// lock. Otherwise a non-blank lock holder gives both the owner and the state.
		/// </summary>
		private bool TraiterDossierPourExtractionReintegrationAppliOneRevision(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			bool nonOptimum = false;
			string pathFile = Path.Combine(stateRev.PathRevision, "revision.xlsx");
			// The lock holder is read on the revision.xlsx file inside the folder, not on the
			// folder itself.
			string lockerOfRevision = ExtractLib.GetLocker().GetLockerOf_(pathFile);

			if (LAdaptateur.FichierEstExtrait(stateRev.PathRevision))
			{
				stateRev.Owner = ExtractLib.GetCodeCollaboCurrent();
				SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_EXTRACTED);
				nonOptimum = true;
			}
			else if (!string.IsNullOrWhiteSpace(lockerOfRevision))
			{
				ApplicationState appState = ApplicationState.OTHER;
				// appState starts at OTHER and is passed by ref so GetCodeCollaboFromLock can
				// replace it; whatever value it leaves is stored.
				stateRev.Owner = ExtractLib.GetCodeCollaboFromLock(lockerOfRevision, ref appState);

				SetStateApplicationRevision(dos, stateRev, appState);
				nonOptimum = true;
			}

			return nonOptimum;
		}

		/// <summary>
		/// Derives a revision's state from its cycle flags, with one decision table per mode. A
		/// combination that matches no branch leaves State as it was.
		/// </summary>
		private void TraiterDossierExtractionReintegrationPartielle(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			switch (FormOrigin.TypeOperation)
			{
				case CompaniesTypeExtraction.TO_EXTRACT:
					// When no cycle exists, that decides the state first, whatever the other flags
					// are.
					if (stateRev.AtLeastOneCycleExisting == EnumBoolean.FALSE)
					{
						SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_NOT_EXTRACTIBLE);
					}
					else if (stateRev.AtLeastOneCycleExtractibleByCurrentColl == EnumBoolean.FALSE
						&& stateRev.AtLeastOneCycleTaken == EnumBoolean.FALSE)
					{
						SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_NOT_EXTRACTIBLE);
					}
					else if ((stateRev.AtLeastOneCycleExtractibleByCurrentColl == EnumBoolean.FALSE) &&
							 (stateRev.AtLeastOneCycleTaken == EnumBoolean.TRUE))
					{
						// Nothing is extractible by the current collaborator but something is
						// taken. If some cycle is flagged non-extractible for this collaborator,
						// the revision is existing and not extractible; otherwise it is locked.
						if (stateRev.AtLeastOneCycleNonExtractibleByCurrentColl == EnumBoolean.TRUE)
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_EXISTANTE_AND_NOT_EXTRACTIBLE);
						}
						else
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_LOCKED);
						}
					}
					else if (stateRev.AtLeastOneCycleExtractibleByCurrentColl == EnumBoolean.TRUE &&
							 stateRev.AtLeastOneCycleTaken == EnumBoolean.TRUE)
					{
						SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_SEMI_LOCKED);
					}
					else if (stateRev.AtLeastOneCycleExtractibleByCurrentColl == EnumBoolean.TRUE &&
							 stateRev.AtLeastOneCycleTaken == EnumBoolean.FALSE)
					{
						// Example: Extractible=TRUE, Taken=FALSE and Extracted=TRUE give
						// APPLI_SEMI_LOCKED; the same with Extracted=FALSE gives APPLI_LIBRE.
						if (stateRev.AtLeastOneCycleExtracted == EnumBoolean.TRUE)
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_SEMI_LOCKED);
						}
						else
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_LIBRE);
						}
					}
					break;
				case CompaniesTypeExtraction.TO_INTEGRATE:
					// In integrate mode the flags that matter are extracted and taken, where
					// extract mode used extractible and taken.
					if (stateRev.AtLeastOneCycleExisting == EnumBoolean.FALSE)
					{
						SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_NON_REINTEGRABLE);
					}
					else if (stateRev.AtLeastOneCycleExtracted == EnumBoolean.FALSE
						&& stateRev.AtLeastOneCycleTaken == EnumBoolean.FALSE)
					{
						// Nothing is extracted and nothing is taken: the revision is free only if
						// some cycle is free; otherwise there is nothing to reintegrate.
						if (stateRev.AtLeastOneCycleLibre == EnumBoolean.TRUE)
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_LIBRE);
						}
						else
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_NON_REINTEGRABLE);
						}
					}
					else if (stateRev.AtLeastOneCycleExtracted == EnumBoolean.FALSE
						&& stateRev.AtLeastOneCycleTaken == EnumBoolean.TRUE)
					{
						SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_LOCKED);
					}
					else if (stateRev.AtLeastOneCycleExtracted == EnumBoolean.TRUE
						&& stateRev.AtLeastOneCycleTaken == EnumBoolean.TRUE)
					{
						SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_SEMI_LOCKED);
					}
					else if (stateRev.AtLeastOneCycleExtracted == EnumBoolean.TRUE
						&& stateRev.AtLeastOneCycleTaken == EnumBoolean.FALSE)
					{
						// Example: Extracted=TRUE, Taken=FALSE and ExtractibleByCurrentColl=FALSE
						// give APPLI_EXTRACTED, with the current collaborator as owner;
						// ExtractibleByCurrentColl=TRUE gives APPLI_SEMI_LOCKED.
						if (stateRev.AtLeastOneCycleExtractibleByCurrentColl == EnumBoolean.TRUE)
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_SEMI_LOCKED);
						}
						else
						{
							SetStateApplicationRevision(dos, stateRev, ApplicationState.APPLI_EXTRACTED);
							// Among the cycle-flag cases, Owner is set only here, so the
							// description of an extracted revision can name who holds it.
							stateRev.Owner = ExtractLib.GetCodeCollaboCurrent();
						}
					}
					break;
			}
		}

		/// <summary>
		/// In extract mode the company status follows the last revision alone. An empty list marks
		/// the application nonexistent. A null list falls through to GetLastRevision, and a null
		/// last revision or a state outside the cases listed leaves dos.Revision unchanged.
		/// </summary>
		private void SetStatusToRevisionForExtraction(CompanyExtraction dos)
		{
			if (dos.ExtractionRevision.Revisions?.Count == 0)
			{
				ExtractLib.SetApplicationInexistant(dos.Revision, true);
			}
			else
			{
				var lastRev = dos.ExtractionRevision.GetLastRevision();
				if (lastRev != null)
					switch (lastRev.State)
					{
						case ApplicationState.APPLI_EXTRACTED:
							ExtractLib.SetApplicationExtracted(dos.Revision);
							break;
						case ApplicationState.APPLI_LOCKED:
							ExtractLib.SetApplicationLocked(dos.Revision);
							break;
						case ApplicationState.APPLI_SEMI_LOCKED:
							ExtractLib.SetApplicationSemiLocked(dos.Revision);
							break;
						case ApplicationState.APPLI_NON_REINTEGRABLE:
							ExtractLib.SetApplicationNonReintegrable(dos.Revision);
							break;
						case ApplicationState.APPLI_NOT_EXTRACTIBLE:
							ExtractLib.SetApplicationNonExtractible(dos.Revision);
							break;
						case ApplicationState.APPLI_EXISTANTE_AND_NOT_EXTRACTIBLE:
							ExtractLib.SetApplicationExistanteEtNonExtractible(dos.Revision);
							break;
						case ApplicationState.APPLI_LIBRE_AND_NOT_EXTRACTIBLE:
							ExtractLib.SetApplicationLibreEtNonExtractible(dos.Revision);
							break;
						case ApplicationState.APPLI_INEXISTANTE:
							ExtractLib.SetApplicationInexistant(dos.Revision, true);
							break;
						case ApplicationState.APPLI_LIBRE:
							ExtractLib.SetApplicationLibre(dos.Revision);
							break;
					}
			}
		}

		/// <summary>
		/// In integrate mode every revision counts. The first chain tries the states in a fixed
		/// priority order (locked, extracted, semi-locked, non-reintegrable, not extractible,
		/// existing-and-not-extractible, free-and-not-extractible), then all free. If none fits, a
		/// second chain looks for any revision in a given state, and when nothing matches there
		/// either, the status is left unchanged.
		/// </summary>
		private void SetStatusToRevisionForReintegration(CompanyExtraction dos)
		{
			if (dos.ExtractionRevision.AllRevisionsAreLibreOrAtLeastAnother(ApplicationState.APPLI_LOCKED))
			{
				ExtractLib.SetApplicationLocked(dos.Revision);
			}
			else if (dos.ExtractionRevision.AllRevisionsAreLibreOrAtLeastAnother(ApplicationState.APPLI_EXTRACTED))
			{
				ExtractLib.SetApplicationExtracted(dos.Revision);
			}
			else if (dos.ExtractionRevision.AllRevisionsAreLibreOrAtLeastAnother(ApplicationState.APPLI_SEMI_LOCKED))
			{
				ExtractLib.SetApplicationSemiLocked(dos.Revision);
			}
			else if (dos.ExtractionRevision.AllRevisionsAreLibreOrAtLeastAnother(ApplicationState.APPLI_NON_REINTEGRABLE))
			{
				ExtractLib.SetApplicationNonReintegrable(dos.Revision);
			}
			else if (dos.ExtractionRevision.AllRevisionsAreLibreOrAtLeastAnother(ApplicationState.APPLI_NOT_EXTRACTIBLE))
			{
				ExtractLib.SetApplicationNonExtractible(dos.Revision);
			}
			else if (dos.ExtractionRevision.AllRevisionsAreLibreOrAtLeastAnother(ApplicationState.APPLI_EXISTANTE_AND_NOT_EXTRACTIBLE))
			{
				ExtractLib.SetApplicationExistanteEtNonExtractible(dos.Revision);
			}
			else if (dos.ExtractionRevision.AllRevisionsAreLibreOrAtLeastAnother(ApplicationState.APPLI_LIBRE_AND_NOT_EXTRACTIBLE))
			{
				ExtractLib.SetApplicationLibreEtNonExtractible(dos.Revision);
			}
			else if (dos.ExtractionRevision.AllRevisionsAreLibre())
			{
				ExtractLib.SetApplicationLibre(dos.Revision);
			}
			else
			{
				if (dos.ExtractionRevision.AtLeastOneState(ApplicationState.APPLI_EXTRACTED))
				{
					// In this fallback chain an extracted revision maps to semi-locked, not to
					// extracted.
					ExtractLib.SetApplicationSemiLocked(dos.Revision);
				}
				else if (dos.ExtractionRevision.AtLeastOneState(ApplicationState.APPLI_SEMI_LOCKED))
				{
					ExtractLib.SetApplicationSemiLocked(dos.Revision);
				}
				else if (dos.ExtractionRevision.AtLeastOneState(ApplicationState.APPLI_LOCKED))
				{
					ExtractLib.SetApplicationLocked(dos.Revision);
				}
				else if (dos.ExtractionRevision.AtLeastOneState(ApplicationState.APPLI_NON_REINTEGRABLE))
				{
					ExtractLib.SetApplicationNonReintegrable(dos.Revision);
				}
				else if (dos.ExtractionRevision.AtLeastOneState(ApplicationState.APPLI_NOT_EXTRACTIBLE))
				{
					ExtractLib.SetApplicationNonExtractible(dos.Revision);
				}
				else if (dos.ExtractionRevision.AtLeastOneState(ApplicationState.APPLI_EXISTANTE_AND_NOT_EXTRACTIBLE))
				{
					ExtractLib.SetApplicationExistanteEtNonExtractible(dos.Revision);
				}
				else if (dos.ExtractionRevision.AtLeastOneState(ApplicationState.APPLI_LIBRE_AND_NOT_EXTRACTIBLE))
				{
					ExtractLib.SetApplicationLibreEtNonExtractible(dos.Revision);
				}
			}
		}

		/// <summary>
		/// Public entry point that only runs GetPathForLastRevision and discards the returned path.
		/// </summary>
		public void TraiterDossierPourExtractionReintegrationAppliRevision(CompanyExtraction dos)
		{
			GetPathForLastRevision(dos);
		}

		private void RemoveAllElementsInCyclesToExtract(CompanyExtraction dos)
		{
			// A new list is assigned instead of clearing the old one, so a list handed over
			// earlier, such as the dialog's CyclesAExtraire, is not emptied.
			dos.ExtractionRevision.CyclesToExtract = new List<CycleExtractible>();
		}

		/// <summary>
		/// When checkcol1 is true, extract mode opens the cycle dialog and integrate mode
		/// recollects every revision's reintegration list; when it is false, only CyclesToExtract
		/// is emptied, in both modes.
		/// </summary>
		private void MettreAJourCyclesAExtraireOuReintegrer(CompanyExtraction dos, bool checkcol1)
		{
			if (checkcol1)
				switch (FormOrigin.TypeOperation)
				{
					case CompaniesTypeExtraction.TO_EXTRACT:
						FormRevisionChoixCycles frCC = new FormRevisionChoixCycles(dos, ExtractLib.GetCodeCollaboCurrent(), ExtractLib.GetLocker());
						// The modal dialog, owned by the form, blocks until it is closed; its list
						// is taken only on OK, so cancelling keeps the previous selection.
						if (frCC.ShowDialog(FormOrigin) == DialogResult.OK)
						{
							dos.ExtractionRevision.CyclesToExtract = frCC.CyclesAExtraire;
						}

						break;
					case CompaniesTypeExtraction.TO_INTEGRATE:
						MettreAJourCyclesAReintegrer(dos);
						break;
				}
			else
				RemoveAllElementsInCyclesToExtract(dos);
		}

		/// <summary>
		/// Returns one line when no cycle is taken, or a heading followed by ListOwnerCycles when
		/// some are; any other flag value gives empty text.
		/// </summary>
		private string GetDescriptionRevisionCycleTaken(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			string descr = string.Empty;
			switch (stateRev.AtLeastOneCycleTaken)
			{
				case EnumBoolean.FALSE:
					descr = ExtractLib.FormatStringWithCr(descr, "Aucun cycle pris");
					break;
				case EnumBoolean.TRUE:
					descr = ExtractLib.FormatStringWithCr(descr, "Au moins un cycle pris par");
					descr = ExtractLib.FormatStringWithCr(descr, stateRev.ListOwnerCycles);
					break;
			}

			return descr;
		}

		/// <summary>
		/// Gives text only when no cycle exists; otherwise the result is empty.
		/// </summary>
		private string GetNoCycleExisting(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			string descr = string.Empty;
			if (stateRev.AtLeastOneCycleExisting == EnumBoolean.FALSE)
				descr = "Fichier extraction.xml absent";

			return descr;
		}

		/// <summary>
		/// Gives text, naming the current collaborator, only when some cycle is flagged
		/// non-extractible for that collaborator; otherwise the result is empty.
		/// </summary>
		private string GetOneCycleExtractibleByOtherColl(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			string descr = string.Empty;
			if (stateRev.AtLeastOneCycleNonExtractibleByCurrentColl == EnumBoolean.TRUE)
			{
				string RSS = "(Réviseur, Signataire, Superviseur) ";
				descr = ExtractLib.FormatStringWithCr(descr, "Le collaborateur courant " + ExtractLib.GetCodeCollaboCurrent());
				descr = ExtractLib.FormatStringWithCr(descr, "n'a pas de droits");
				descr = ExtractLib.FormatStringWithCr(descr, RSS);
				descr = ExtractLib.FormatStringWithCr(descr, "sur un ou plusieurs cycles de cette révision.");
			}

			return descr;
		}

		private string GetDescrRevisionInexists()
		{
			return ExtractLib.FormatStringWithCr("Application", "inexistante");
		}

		/// <summary>
		/// Builds the multi-line text for one revision's State, adding for the partial states the
		/// cycle flags that led to it. A broken application appends a warning whatever the state,
		/// and a state with no case yields only that warning or empty text.
		/// </summary>
		private string GetDescriptionStateOfRevisionOneCycle(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			string descr = string.Empty;
			switch (stateRev.State)
			{
				case ApplicationState.APPLI_EXTRACTED:
					descr = ExtractLib.FormatStringWithCr("Révision entièrement", "extraite par ");
					descr = ExtractLib.FormatStringWithCr(descr, stateRev.Owner);
					break;
				case ApplicationState.APPLI_LOCKED:
					// When cycles are taken, the cycle owners are listed. Otherwise the whole
					// revision is locked, and the single Owner is named.
					if (stateRev.AtLeastOneCycleTaken == EnumBoolean.TRUE)
					{
						descr = ExtractLib.FormatStringWithCr("Révision", "verrouillée par ");
						descr = ExtractLib.FormatStringWithCr(descr, stateRev.ListOwnerCycles);
					}
					else
					{
						descr = ExtractLib.FormatStringWithCr("Révision entièrement", "verrouillée par ");
						descr = ExtractLib.FormatStringWithCr(descr, stateRev.Owner);
					}

					break;
				case ApplicationState.APPLI_SEMI_LOCKED:
					// For a semi-locked revision the first line depends on the mode:
					// extractibility in extract mode, free cycles in integrate mode. The extracted
					// and taken lines follow in both modes.
					switch (FormOrigin.TypeOperation)
					{
						case CompaniesTypeExtraction.TO_EXTRACT:
							switch (stateRev.AtLeastOneCycleExtractibleByCurrentColl)
							{
								case EnumBoolean.FALSE:
									descr = ExtractLib.FormatStringWithCr(descr, "Aucun cycle extractible");
									descr = ExtractLib.FormatStringWithCr(descr, "par " + ExtractLib.GetCodeCollaboCurrent());
									break;
								case EnumBoolean.TRUE:
									descr = ExtractLib.FormatStringWithCr(descr, "Au moins un cycle extractible");
									break;
							}

							break;
						case CompaniesTypeExtraction.TO_INTEGRATE:
							switch (stateRev.AtLeastOneCycleLibre)
							{
								case EnumBoolean.FALSE:
									descr = ExtractLib.FormatStringWithCr(descr, "Aucun cycle libre");
									break;
								case EnumBoolean.TRUE:
									descr = ExtractLib.FormatStringWithCr(descr, "Au moins un cycle libre");
									break;
							}

							break;
					}

					switch (stateRev.AtLeastOneCycleExtracted)
					{
						case EnumBoolean.FALSE:
							descr = ExtractLib.FormatStringWithCr(descr, "Aucun cycle extrait");
							break;
						case EnumBoolean.TRUE:
							descr = ExtractLib.FormatStringWithCr(descr, "Au moins un cycle extrait");
							descr = ExtractLib.FormatStringWithCr(descr, "par " + ExtractLib.GetCodeCollaboCurrent());
							break;
					}

					descr = ExtractLib.FormatStringWithCr(descr, GetDescriptionRevisionCycleTaken(dos, stateRev));
					break;
				case ApplicationState.APPLI_EXISTANTE_AND_NOT_EXTRACTIBLE:
					descr = ExtractLib.FormatStringWithCr(descr, "Révision existante et non extractible.");
					descr = ExtractLib.FormatStringWithCr(descr, GetNoCycleExisting(dos, stateRev));
					descr = ExtractLib.FormatStringWithCr(descr, GetOneCycleExtractibleByOtherColl(dos, stateRev));
					descr = ExtractLib.FormatStringWithCr(descr, GetDescriptionRevisionCycleTaken(dos, stateRev));
					break;
				case ApplicationState.APPLI_LIBRE_AND_NOT_EXTRACTIBLE:
					descr = ExtractLib.FormatStringWithCr(descr, "Révision libre et non extractible.");
					descr = ExtractLib.FormatStringWithCr(descr, GetNoCycleExisting(dos, stateRev));
					descr = ExtractLib.FormatStringWithCr(descr, GetOneCycleExtractibleByOtherColl(dos, stateRev));
					descr = ExtractLib.FormatStringWithCr(descr, GetDescriptionRevisionCycleTaken(dos, stateRev));
					break;
				case ApplicationState.APPLI_NOT_EXTRACTIBLE:
					descr = ExtractLib.FormatStringWithCr(descr, "Révision non extractible.");
					descr = ExtractLib.FormatStringWithCr(descr, GetNoCycleExisting(dos, stateRev));
					descr = ExtractLib.FormatStringWithCr(descr, GetOneCycleExtractibleByOtherColl(dos, stateRev));
					descr = ExtractLib.FormatStringWithCr(descr, GetDescriptionRevisionCycleTaken(dos, stateRev));
					break;
				case ApplicationState.APPLI_NON_REINTEGRABLE:
					descr = ExtractLib.FormatStringWithCr(descr, "Révision non réintégrable");
					descr = ExtractLib.FormatStringWithCr(descr, GetNoCycleExisting(dos, stateRev));
					break;
				case ApplicationState.APPLI_INEXISTANTE:
					descr = ExtractLib.FormatStringWithCr(descr, GetDescrRevisionInexists());
					break;
				case ApplicationState.APPLI_LIBRE:
					descr = ExtractLib.FormatStringWithCr(descr, "Application");
					// ExtractMgt completes the free-application text from the "Application"
					// prefix.
					descr = ExtractMgt.GetDescriptionApplicationLibre(descr);
					break;
			}

			if (dos.Revision.IsApplicationBroken())
				descr = ExtractLib.FormatStringWithCr(descr, "Attention : révision cassée !");

			return descr;
		}

		/// <summary>
		/// Gives "Cycle &lt;end date&gt; / &lt;revision date&gt;" when the two dates differ, and
		/// only "Cycle &lt;end date&gt;" when they are equal.
		/// </summary>
		public string RenvDescrDatesOneRevision(ExtractionCyclesOneRevisionState stateRev)
		{
			string dates = "Cycle ";
			if (stateRev.EndDateAccountingPeriod != stateRev.DateRevision)
				dates = dates + ExtractLib.ConvertDateToString(stateRev.EndDateAccountingPeriod) + " / " + ExtractLib.ConvertDateToString(stateRev.DateRevision);
			else
				dates += ExtractLib.ConvertDateToString(stateRev.EndDateAccountingPeriod);

			return dates;
		}

		/// <summary>
		/// Gives one description, for the last revision, when all revisions except the last are
		/// free or all states are identical. Otherwise it gives one block per revision, prefixed
		/// with its dates, and skips revisions whose text is blank.
		/// </summary>
		public string GetDescriptionStateOfRevision(CompanyExtraction dos)
		{
			string descr = string.Empty;

			if (!dos.ExtractionRevision.IsRevisionExists())
			{
				descr = GetDescrRevisionInexists();
			}
			else if (
				dos.ExtractionRevision.AllRevisionsAreLibreSaufLaDerniere()
				|| dos.ExtractionRevision.AllRevisionsStateIdentical())
			{
				var lastRev = dos.ExtractionRevision.GetLastRevision();
				if (lastRev != null) descr = GetDescriptionStateOfRevisionOneCycle(dos, lastRev);
			}
			else
			{
				foreach (ExtractionCyclesOneRevisionState stateRev in dos.ExtractionRevision.Revisions)
				{
					// A null description is treated as empty, so it is skipped like blank text.
					var txt = GetDescriptionStateOfRevisionOneCycle(dos, stateRev) ?? string.Empty;
					if (!string.IsNullOrWhiteSpace(txt))
					{
						txt = ExtractLib.FormatStringWithCr(RenvDescrDatesOneRevision(stateRev), txt);
						descr = ExtractLib.FormatStringWithCr(descr, txt);
					}
				}
			}

			return descr;
		}

		/// <summary>
		/// When revision.xlsx is unlocked, the cycles come from the files recorded as locally
		/// extracted for this company, and each matching file name is appended to
		/// CyclesToReintegrate. When the file is locked by the local database user, the revision's
		/// full cycle list replaces CyclesToReintegrate. A lock held by anyone else adds nothing.
		/// </summary>
		private void MettreAJourCyclesAReintegrerOneRevision(CompanyExtraction dos, ExtractionCyclesOneRevisionState stateRev)
		{
			string pathRevisionXlsx = Path.Combine(stateRev.PathRevision, "revision.xlsx");
			string lockerOfRevision = ExtractLib.GetLocker().GetLockerOf_(pathRevisionXlsx);

			if (string.IsNullOrWhiteSpace(lockerOfRevision))
			{
				List<FichierExtraitNG> fichiersExtraitsLocaux = new List<FichierExtraitNG>();

				// Only the first extracted folder whose code matches the company is used; the loop
				// stops there.
				foreach (var extd in LAdaptateur.DossiersExtraits())
				{
					if (extd.CodeDossier == dos.Code)
					{
						fichiersExtraitsLocaux.AddRange(extd.Fichiers);
						break;
					}
				}

				/* RG36333 */
				fichiersExtraitsLocaux.RemoveAll(app => (!app.NomLocal.Contains("revision") || app.Collaborateur != ExtractLib.GetCodeCollaboCurrent()
												|| app.SerialNumber != LAdaptateur.GetTextualSerialNumber()));

				// The files that remain have "revision" in their local name, belong to the current
				// collaborator and carry LAdaptateur's textual serial number. Example: with sub
				// path revision\R1, a local name ending in ABC\revision\R1\C01 adds C01.
				foreach (var fe in fichiersExtraitsLocaux)
				{
					if (fe.NomLocal.Contains(GetSubPathOfOneRevision(dos, stateRev)))
						stateRev.CyclesToReintegrate.Add(Path.GetFileName(fe.NomLocal));
				}
			}
			else if (lockerOfRevision == dataBaseEsClass._LaDataBase().UserNameLocal())
			{
				// Locked by the local database user: every cycle code of the revision is taken.
				stateRev.CyclesToReintegrate = Revision.VueRevisionOpener.CodesCyclesOneRevision(dos.Code, stateRev.PathRevision);
			}
		}

		/// <summary>
		/// ClearCyclesToReintegrate runs before the refill because the unlocked branch of
		/// MettreAJourCyclesAReintegrerOneRevision appends to the existing list; without it,
		/// repeated calls would pile up entries.
		/// </summary>
		private void MettreAJourCyclesAReintegrer(CompanyExtraction dos)
		{
			dos.ExtractionRevision.ClearCyclesToReintegrate();
			if (dos.ExtractionRevision.IsRevisionExists())
			{
				foreach (ExtractionCyclesOneRevisionState stateRev in dos.ExtractionRevision.Revisions)
				{
					MettreAJourCyclesAReintegrerOneRevision(dos, stateRev);
				}
			}
		}
	}
}
