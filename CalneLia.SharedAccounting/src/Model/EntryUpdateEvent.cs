/*
 * Validates a journal-entry event against an accounting period and then writes it in two phases.
 * One of PreProcessAdd, PreProcessUpdate or PreProcessDelete runs first: it stores the period and
 * journal, checks each payload line, records a success or failure result per line, and queues
 * accepted work in the private lists and maps. When any line fails, or an added entry does not
 * balance, the whole batch is rejected and its queues are cleared. Process then reads the stored
 * Period and Journal and writes what is queued: new lines, lines inserted beside existing ones,
 * updates to existing lines, and deletions last.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Services.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CalneLia.SharedAccounting.Model
{
    /// <summary>
    /// Holds the queues and context shared between the pre-processing phase and Process, so one
    /// instance carries the state of one event from validation to write.
    /// </summary>
    public class EntryUpdateEvent : AbstractUpdateEvent<FinancialAccountJournalEntry>
    {
        #region private members

        /// <summary>
        /// Checks each comma-separated part of a rebuilt analytical string as axis:code, optionally
        /// followed by :amount with digits and an optional decimal part. For example, "A1:S01" and
        /// "A1:S01:150.50" match, while "A1:S01:abc" does not. The pattern is anchored only at the
        /// end of the string.
        /// </summary>
        private readonly Regex sectionRegEx = new Regex(@"([^:,]+):([^:,]+)($|(:([0-9]\d*(\.\d+)?))?$)");

        /// <summary>
        /// Payload lines whose existing journal line is deleted in Process; they are kept as
        /// payload lines and looked up again by Uuid at write time.
        /// </summary>
        private List<EntryLine> ToBeRemoved { get; } = new List<EntryLine>();
        /// <summary>
        /// Maps each payload line to the existing line it rewrites. Assigning through the indexer
        /// means a repeated key keeps only its last value.
        /// </summary>
        private Dictionary<EntryLine, IAccountingLine> ToBeUpdated { get; } = new Dictionary<EntryLine, IAccountingLine>();
        /// <summary>
        /// Lines built during an add event. Process accounts them with no index.
        /// </summary>
        private List<IAccountingLine> ToBeAdded { get; } = new List<IAccountingLine>();
        /// <summary>
        /// New lines keyed by the Uuid of the existing line they follow. Each list keeps payload
        /// order, so the lines are inserted one after another.
        /// </summary>
        private Dictionary<Guid, List<IAccountingLine>> ToBeAddedAfter { get; } = new Dictionary<Guid, List<IAccountingLine>>();
        /// <summary>
        /// New lines keyed by the Uuid of the existing line they precede. These are used only when
        /// no usable line comes before them in the payload.
        /// </summary>
        private Dictionary<Guid, List<IAccountingLine>> ToBeAddedBefore { get; } = new Dictionary<Guid, List<IAccountingLine>>();

        /// <summary>
        /// Set from context.Root at the start of every pre-process method. Every check reads it,
        /// and so does Process once something is queued.
        /// </summary>
        private IAccountingPeriod Period { get; set; }
        /// <summary>
        /// The journal resolved by CheckAndSetJournal. Account-usage checks, line creation, line
        /// lookups and writes in Process all use it.
        /// </summary>
        private IAccountingJournal Journal { get; set; }
        /// <summary>
        /// Journal code taken from the first payload line, reported in failure results.
        /// </summary>
        private string JournalCode { get; set; }

        #endregion private members


        #region POST

        /// <summary>
        /// Returns false when the line's journal already holds a line with the same non-empty Uuid,
        /// compared without regard to case. A line sent twice is then skipped instead of
        /// duplicated. A journal that cannot be found counts as "add".
        /// </summary>
        private bool IsLigneToAdd(EntryLine lineAdd)
        {
            bool isLigneToAdd = true;

            var journal = Period.FindJournal(lineAdd.FinancialAccountJournalReference, lineAdd.Date);

            if (journal != null && journal.FindLineIndex(line => line.Uuid.Equals(lineAdd.Uuid.ToString(), StringComparison.InvariantCultureIgnoreCase) && line.Uuid != Guid.Empty.ToString()) != -1) isLigneToAdd = false;

            return isLigneToAdd;
        }

        /// <summary>
        /// Accepted lines are queued in ToBeAdded. A line that fails gets a failure result while
        /// the other lines are still checked, so the caller sees every error at once before the
        /// batch is rejected.
        /// </summary>
        protected override AbstractEventExecuteResult PreProcessAdd(IAccountingInjectorContext context)
        {
            // Period must be set before any check runs, because all of them read it.
            Period = context.Root;

            var results = new List<AbstractBaseElementExecuteResult>();

            try
            {
                // Running credit minus debit over the lines that are actually added. Lines skipped
                // as already present add nothing.
                decimal soldeTotal = 0;
                foreach (var lineAdd in Payload.EntryLines)
                {
                    try
                    {
                        if (IsLigneToAdd(lineAdd))
                        {
                            //Contrôles sur la ligne de l'écriture
                            this.CheckLineDates(lineAdd);
                            // Re-resolves the journal from the first payload line each time, and
                            // fails this line if its journal code differs from the first line's
                            // code.
                            this.CheckAndSetJournal(context, lineAdd);
                            // Must run before CreateLineFromEvent, because it may fill
                            // AttachmentOrigin on the payload line, which is then copied.
                            this.CheckAttachment(lineAdd);
                            this.CheckPeriodClosed();
                            this.CheckPeriodClosedInCursor(lineAdd);
                            this.CheckLineAnalyticalSection(lineAdd);

                            // The account is looked up once and shared by the deadline check and
                            // the account check. It may be null here; CheckAccount then creates it
                            // or rejects the line.
                            var account = Period.FindAccount(lineAdd.FinancialAccountReference);
                            this.CheckLineDeadLines(lineAdd, account);
                            // When the currency precision is zero, amounts with a fractional part
                            // are refused.
                            if (Period.GetPrecisionMonnaie() == 0)
                            {
                                this.CheckLineWithDecimal(lineAdd);
                            }

                            this.CheckAccount(context, lineAdd.FinancialAccountReference, 
                                account, lineAdd.Date);

                            // The line is built and queued before the month-lock and usage checks.
                            // A line that then fails stays in ToBeAdded only until
                            // CheckLinesResults throws and the catch clears the list.
                            var line = CreateLineFromEvent(lineAdd);
                            ToBeAdded.Add(line);
                            this.CheckMonthLocked(line);
                            this.CheckAccountUsage(line);

                            // On calcule le solde de débit - crédit, il doit être à 0 pour l'ensemble des lignes de l'écriture
                            soldeTotal += lineAdd.Credit - lineAdd.Debit;
                            // Skipped lines get no result at all, neither success nor failure.
                            results.Add(BuildLineSuccessResult(lineAdd));
                        }
                    }
                    catch (Exception e)
                    {
                        results.Add(BuildLineFailureResult(lineAdd, e));
                    }
                }

                // Throws when any line failed, which moves control to the catch and discards
                // everything queued.
                this.CheckLinesResults(results);
                // The balance is checked only after every line passed. For example, a 100 debit
                // line against credit lines of 60 and 40 sums to 0 and passes; a third line of 10
                // would make the sum 10 and reject the entry.
                this.CheckEquilibre(soldeTotal);

                return BuildEventSuccessResult(UpdateAction.Add, results);
            }
            catch (Exception e)
            {
                // Clearing the queue makes the following Process call write nothing for this
                // event.
                ToBeAdded.Clear();
                return BuildEventFailureResult(e, UpdateAction.Add, results);
            }
        }

        #endregion POST

        #region PUT

        /// <summary>
        /// Each payload line carries its own status: add, update, delete or locked. The line is
        /// routed to a handler that queues it. A journal or period failure before the loop goes
        /// straight to the catch with no line results.
        /// </summary>
        protected override AbstractEventExecuteResult PreProcessUpdate(IAccountingInjectorContext context)
        {
            Period = context.Root;

            var results = new List<AbstractBaseElementExecuteResult>();

            try
            {
                // A null line skips the per-line journal-code comparison, so only the first line's
                // journal is resolved and checked.
                this.CheckAndSetJournal(context, null);

                this.CheckPeriodClosed();
                // An index loop is used because added lines need their position to find
                // neighbouring existing lines.
                for (int i = 0; i < Payload.EntryLines.Count; i++)
                {
                    var EntryLine = Payload.EntryLines[i];
                    try
                    {
                        switch (EntryLine.Status)
                        {
                            case LineStatus.add:
                                // An added line whose Uuid already exists in the journal is
                                // ignored but still reported as a success below.
                                if (IsLigneToAdd(EntryLine))
                                {
                                    this.PreProcessUpdateAdded(i, EntryLine);
                                }
                                break;

                            case LineStatus.update:
                                this.PreProcessUpdateUpdated(context, EntryLine);
                                break;

                            case LineStatus.delete:
                                this.PreProcessUpdateDeleted(context, EntryLine);
                                break;

                            case LineStatus.locked:
                                this.PreProcessUpdateLocked(EntryLine);
                                break;

                            // Lines with status none, or any other value, queue nothing but still
                            // get a success result.
                            case LineStatus.none:
                            default:
                                //ligne en erreur je ne la traite pas
                                break;
                        }

                        results.Add(BuildLineSuccessResult(EntryLine));
                    }
                    catch (Exception e)
                    {
                        results.Add(BuildLineFailureResult(EntryLine, e));
                    }
                }

                this.CheckLinesResults(results);

                return this.BuildEventSuccessResult(UpdateAction.Update, results);
            }
            catch (Exception e)
            {
                // Every queue is cleared so that a rejected update batch writes nothing in Process.
                ToBeUpdated.Clear();
                ToBeRemoved.Clear();
                ToBeAddedAfter.Clear();
                ToBeAddedBefore.Clear();
                return BuildEventFailureResult(e, UpdateAction.Update, results);
            }
        }

        /// <summary>
        /// Turns any per-line failure into a batch failure with LINE_INVALID. The callers' catch
        /// blocks then replace this error with the most specific line error.
        /// </summary>
        private void CheckLinesResults(List<AbstractBaseElementExecuteResult> results)
        {
            if (results.Any(x => x is FailureLineExecuteResult))
                throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_INVALID, new string[] {"Au moins une ligne a un statut d'échec" });
        }

        /// <summary>
        /// A locked line may only change its attachment. An update whose attachment reference
        /// equals the stored one is refused.
        /// </summary>
        private void CheckUpdateLockedLine(EntryLine newLine, IAccountingLine oldLine)
        {
            if (oldLine.RefDocument == newLine.AttachmentReference)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_VERROUILLEE_MODIFICATION, new string[] { " Cette ligne ne contient pas de modification de la pièce jointe." });
            }
        }

        #endregion PUT

        #region DELETE

        /// <summary>
        /// Every payload line is treated as a deletion of the existing line with the same Uuid.
        /// Each one is checked against the same rules used for updates.
        /// </summary>
        protected override AbstractEventExecuteResult PreProcessDelete(IAccountingInjectorContext context)
        {
            Period = context.Root;

            var results = new List<AbstractBaseElementExecuteResult>();

            try
            {
                // The journal comes from the first payload line and is used to find every line to
                // delete.
                this.CheckAndSetJournal(context, null);

                this.CheckPeriodClosed();

                foreach (var EntryLine in Payload.EntryLines)
                {
                    try
                    {
                        // The line is queued before its lookup. If the lookup or a check then
                        // fails, CheckLinesResults throws and the catch clears the queue, so the
                        // line is never written.
                        ToBeRemoved.Add(EntryLine);
                        int index = this.FindLineIndexForJournal(Journal, EntryLine.Uuid);
                        var oldLine = Journal.GetLineAtIndex(index);

                        this.CheckLigneComptableBeforeDeleteOrUpdate(context, oldLine);
                        // The status is set on the payload line, so the returned result reflects
                        // the deletion.
                        EntryLine.Status = LineStatus.delete;

                        results.Add(BuildLineSuccessResult(EntryLine));
                    }
                    catch (Exception e)
                    {
                        results.Add(BuildLineFailureResult(EntryLine, e));
                    }
                }

                this.CheckLinesResults(results);

                return this.BuildEventSuccessResult(UpdateAction.Remove, results);
            }
            catch (Exception e)
            {
                ToBeRemoved.Clear();
                return BuildEventFailureResult(e, UpdateAction.Remove, results);
            }
        }

        #endregion DELETE

        /// <summary>
        /// Writes run in a fixed order. New entries come first, then insertions, then updates, then
        /// deletions. Insertion anchors are existing lines found by Uuid at this point, and
        /// deleting last keeps an anchor whose own line is being deleted still present when lines
        /// are inserted next to it.
        /// </summary>
        public override void Process(IAccountingInjectorContext context)
        {
            // When every queue is empty, for example after a rejected batch, Period is not
            // touched.
            if (ToBeAdded.Count + ToBeUpdated.Count + ToBeRemoved.Count + ToBeAddedAfter.Count + ToBeAddedBefore.Count > 0)
            {
                // The VAT setting is read once and passed to every accounting call of this run.
                bool avecTva = Period.TvaEnabled;

                AddNewEntries(avecTva);
                AddNewLinesOnExistingEntries(avecTva);
                UpdateLines();
                DeleteLines();
            }
        }

        /// <summary>
        /// Any non-zero credit-minus-debit total rejects the entry as unbalanced.
        /// </summary>
        private void CheckEquilibre(decimal solde)
        {
            if (solde != 0)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.ECRITURE_DEBIT_CREDIT_EGAUX);
            }
        }

        /// <summary>
        /// Checks an account that may be missing, creating it when the context allows. The lock and
        /// collective checks then apply to the found or created account alike.
        /// </summary>
        private void CheckAccount(IAccountingInjectorContext context, string code, IAccountingAccount account, DateTime date)
        {
            IAccountingAccount compte = account;

            if (account == null)
            {
                if (!context.WithAccountCreation)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_INCONNU, new string[] { code });
                }
                else
                {
                    // Without alphanumeric account creation, only codes made only of digits may be
                    // created. For example, "4110001" is allowed and "411ABC" is refused.
                    var regexNumerique = new Regex(@"^[0-9]+$");
                    if (!Period.GetAlphanumericAccountCreation() && !regexNumerique.IsMatch(code))
                    {
                        throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_NUMERIQUE_A_CREER, new string[] { code });
                    }
                    else
                    {
                        // The label is "Compte " followed by the code, and an empty Guid is
                        // passed. A null result is reported as COMPTE_NON_CREE.
                        compte = Period.CreateAccount(code, "Compte " + code, default(Guid), true);

                        if (compte == null)
                        {
                            throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_NON_CREE, new string[] { code });
                        }
                    }
                }
            }

            // Lock state is tested at the line's date, not at the current date.
            if (compte.IsLockedAt(date))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_VERROUILLE, new string[] { compte.Code, compte.Label });
            }

            if (compte.IsCollective)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_COLLECTIF_INTERDIT, new string[] { code });
            }
        }

        /// <summary>
        /// Lighter account check used for lines added during an update. It never creates an account
        /// and does not test the collective flag.
        /// </summary>
        private void CheckAccount(EntryLine line)
        {
            var compte = Period.FindAccount(line.FinancialAccountReference);

            if (compte == null)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_INCONNU, new string[] { line.FinancialAccountReference });
            }

            if (compte.IsLockedAt(line.Date))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_VERROUILLE, new string[] { compte.Code, compte.Label });
            }
        }

        /// <summary>
        /// Refuses an account that the period forbids in the current journal. It needs Journal to
        /// be set first.
        /// </summary>
        private void CheckAccountUsage(IAccountingLine line)
        {
            if (Period.IsForbiddenAccountForJournal(line.AccountCode, Journal.Code))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.COMPTE_NON_UTILISABLE, new string[] { line.AccountCode, Journal.Code });
            }
        }

        /// <summary>
        /// Resolves the journal from the first payload line's code and date, creating it when
        /// allowed, and stores it in Journal and JournalCode. It throws on an empty payload because
        /// of First().
        /// </summary>
        private void CheckAndSetJournal(IAccountingInjectorContext context, EntryLine line)
        {
            var firstLine = Payload.EntryLines.First();
            JournalCode = firstLine.FinancialAccountJournalReference;
            IAccountingJournal journal = Period.FindJournal(JournalCode, firstLine.Date);

            // During an add, each line must use the same journal code as the first line. For
            // example, a first line in "VT" and a later line in "AC" fails that later line.
            if (line != null && line.FinancialAccountJournalReference != JournalCode)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.INCOHERENCE_JOURNAL,
                    new string[] { firstLine.FinancialAccountJournalReference, line.FinancialAccountJournalReference });
            }

            if (journal == null)
            {
                if (!context.WithJournalCreation)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.JOURNAL_INCONNU, new string[] { firstLine.FinancialAccountJournalReference });
                }
                else
                {
                    // These two codes cannot be created. The error message says they are reserved.
                    if (JournalCode == "AD" || JournalCode == "AN")
                    {
                        throw new AccountingBusinessRuleException(AccountingBusinessError.JOURNAL_INCORRECT,
                            new string[] { firstLine.FinancialAccountJournalReference, ", car ce code est réservé pour les journaux d'A Nouveaux" });
                    }

                    Period.CreateJournal(JournalCode);
                    // The journal is looked up again after creation so the same date-based lookup
                    // supplies the object used below.
                    journal = Period.FindJournal(JournalCode, firstLine.Date);
                    if (journal == null)
                    {
                        throw new AccountingBusinessRuleException(AccountingBusinessError.JOURNAL_INCORRECT, new string[] { firstLine.FinancialAccountJournalReference });
                    }
                }
            }

            // A found or created journal that is read-only or closed is refused. Journal is
            // assigned only when all checks pass.
            if (journal.ReadOnly)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.JOURNAL_VERROUILLE, new string[] { firstLine.FinancialAccountJournalReference });
            }
            if (journal.IsClosed)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.JOURNAL_CLOTURE, new string[] { firstLine.FinancialAccountJournalReference });
            }

            Journal = journal;
        }

        /// <summary>
        /// Changes the payload line in place: an attachment reference with no origin gets the
        /// origin "externe".
        /// </summary>
        private void CheckAttachment(EntryLine line)
        {
            if (!String.IsNullOrEmpty(line.AttachmentReference) && String.IsNullOrEmpty(line.AttachmentOrigin))
            {
                line.AttachmentOrigin = "externe";
            }
        }

        /// <summary>
        /// A lettered line cannot be updated or deleted.
        /// </summary>
        private void CheckLettered(IAccountingLine line)
        {
            if (line.IsLettered)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LIGNE_LETTRAGE_INTERDIT, new string[] { line.ToString() });
            }
        }

        /// <summary>
        /// Refuses lines that are locked or intangible.
        /// </summary>
        private void CheckLocked(IAccountingLine line)
        {
            if (line.IsLocked || line.IsIntangible)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LIGNE_VERROUILLEE);
            }
        }

        /// <summary>
        /// Checked in order: a locked period, then a read-only one, then an unopened one. Each
        /// error reports the period's end year.
        /// </summary>
        private void CheckPeriodClosed()
        {
            if (Period.IsLocked)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.EXERCICE_FERME, new string[] { Period.EndDate.Year.ToString() });
            }

            if (Period.IsReadOnly)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.EXERCICE_ARCHIVE, new string[] { Period.EndDate.Year.ToString() });
            }

            if (Period.UnOpenedPeriod)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.EXERCICE_NON_OUVERT, new string[] { Period.EndDate.Year.ToString() });
            }
        }

        /// <summary>
        /// Looks up the journal by code alone in the journal set. The lock end date is inclusive,
        /// so a line dated exactly on it is refused.
        /// </summary>
        private void CheckPeriodClosedInCursor(EntryLine line)
        {
            var journal = Period.GetJournalSet().FindJournal(line.FinancialAccountJournalReference);
            if (journal == null)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.JOURNAL_INCONNU, new string[] { line.FinancialAccountJournalReference ?? ""});
            }
            if (line.Date <= journal.SharedAccountingLockEndDate)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.PERIODE_CLOTUREE, new string[] { $"{line.Date.Month}/{line.Date.Year}" });
            }
        }

        /// <summary>
        /// This overload checks an existing line by its DateTime. The EntryLine overload below
        /// checks a payload line by its Date.
        /// </summary>
        private void CheckMonthLocked(IAccountingLine line)
        {
            if (Period.IsClosedMonth(line.DateTime))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.MOIS_FERME, new string[] { $"{line.DateTime.Month}/{line.DateTime.Year}" });
            }
        }

        private void CheckMonthLocked(EntryLine line)
        {
            if (Period.IsClosedMonth(line.Date))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.MOIS_FERME, new string[] { $"{ line.Date.Month}/{line.Date.Year}" });
            }
        }

        /// <summary>
        /// The line date must fall inside the period's range.
        /// </summary>
        private void CheckLineDates(EntryLine line)
        {
            if (!Period.IsInPeriodRange(line.Date))
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_DATE_INVALID, new string[] { line.Date.ToShortDateString() });
            }
        }

        /// <summary>
        /// Used only when the currency has no decimals. For example, a debit of 12.50 leaves 0.50
        /// after truncation and fails, while 12.00 passes. The message shows the debit when it is
        /// positive, otherwise the credit.
        /// </summary>
        private void CheckLineWithDecimal(EntryLine line)
        {
            if (line.Debit - Math.Truncate(line.Debit) > 0 || line.Credit - Math.Truncate(line.Credit) > 0)
            {
                
                throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_WITH_DECIMAL, new string[] { line.Debit > 0 ? line.Debit.ToString() : line.Credit.ToString()});
            }
        }


        /// <summary>
        /// Validates the analytical split of a payload line. Sections missing from the
        /// configuration may be created on the way. Each axis must add up to the line amount, and
        /// the rebuilt string must match sectionRegEx.
        /// </summary>
        private void CheckLineAnalyticalSection(EntryLine line)
        {
            // Pas de section analytique à vérifier
            if (line.AnalyticalSections == null || line.AnalyticalSections.Count == 0)
            {
                return;
            }

            // Axes ou valeurs non présentes
            if (!Period.IsAnalyticAccountingPresent)
            {
                // Sections are present but the period has no analytical accounting.
                throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_SECTION_INCORRECT, new string[] { line.GetAnalyticalSectionString() });
            }

            //VA-18907 : Test des sections analytiques comportant des espaces à la fin
            //ce qui à pour conséquence de les trouver en doublon mais comme on ne peut pas envoyer cette valeur en post les insertions en base de données sont impossibles
            line.AnalyticalSections.ForEach(a => a.Code = a.Code.TrimEnd(' '));

            // Contrôle sur chaque axe de la ligne comptable
            var axes = line.AnalyticalSections.GroupBy(s => s.Axe);

            // Each axis is checked on its own. For example, on a 100 debit line, axis A with 60
            // and 40 passes, while axis B with 70 alone fails with LINE_TOTAL_INVALID.
            foreach (var axe in axes)
            {
                // l'axe n'existe pas dans la configuration
                if (!Period.IsAnalyticalAxePresent(axe.Key))
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_AXE_INVALID, new string[] { line.GetAnalyticalSectionString() });
                }

                decimal total = 0;
                foreach (var section in axe)
                {
                    if (!Period.IsAnalyticalSectionPresent(section.Axe, section.Code))
                    {
                        if (!Period.IsAnalyticalAccountingWritable)
                        {
                            throw new AccountingBusinessRuleException(AccountingBusinessError.SECTION_ANALYTIQUE_ABSENTE, new string[] { line.GetAnalyticalSectionString() });
                        }

                        // A missing section is created with the code and label from the payload,
                        // only when the analytical setup is writable. A false result rejects the
                        // line.
                        if (!Period.CreateAnalyticalSection(section.Axe, section.Code, section.Label))
                        {
                            throw new AccountingBusinessRuleException(AccountingBusinessError.SECTION_NON_REFERENCEE, new string[] { line.GetAnalyticalSectionString() });
                        }
                    }

                    // A section that exists but is blocked at the line date is refused even though
                    // its amount would fit.
                    if (Period.IsLockedAnalyticalSection(section.Axe, section.Code, line.Date))
                    {
                        throw new AccountingBusinessRuleException(AccountingBusinessError.SECTION_ANALYTIQUE_BLOQUEE, new string[] { section.Code });
                    }
                    total += section.Amount;
                }

                // Montant de la ligne comptable différent de la somme des montants par axe de la ligne
                if (total != ((line.Debit > 0) ? line.Debit : line.Credit))
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_TOTAL_INVALID, new string[] { line.GetAnalyticalSectionString() });
                }
            }

            // Contrôle du format de la chaine reconstituée
            decimal amount = ((line.Credit > 0) ? line.Credit : line.Debit);

            // The rebuilt string uses the credit when it is positive, otherwise the debit. An
            // empty string ends the check.
            var sectionString = line.GetAnalyticalSectionString(amount);

            if (string.IsNullOrEmpty(sectionString))
            {
                return;
            }

            string[] sections = sectionString.Split(',');
            bool erreurFormatChaine = false;

            // Every part is tested. The flag only records whether any part failed, and one error
            // is raised for the whole string.
            foreach (var section in sections)
            {
                if (!sectionRegEx.IsMatch(section))
                {
                    erreurFormatChaine = true;
                }
            }

            if (erreurFormatChaine)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LINE_FORMAT_SECTION_INVALID, new string[] { line.GetAnalyticalSectionString() });
            }
        }

        /// <summary>
        /// Validates payment deadlines, only for lines that have some, outside revenue-expenditure
        /// mode, and on an account whose first two characters are one of the three listed prefixes.
        /// </summary>
        private void CheckLineDeadLines(EntryLine line, IAccountingAccount account)
        {
            if ((line == null) || (line.DeadLines?.Any() != true))
            {
                return;
            }

            if (Period.IsRevenueExpenditureMode())
            {
                return;
            }

            string[] collectiveAccounts = { "40", "41", "45" };
            bool isCollective = false;

            if (account != null)
            {
                // A trading account is classified by its collective account code instead of its
                // own code.
                var accountcode = account.IsTrading ? account.GetCollectiveAccountCode() : account.Code;
                isCollective = collectiveAccounts.Contains(accountcode?.Substring(0, 2));
            }

            if (!isCollective)
            {
                return;
            }

            decimal totalTranche = 0;

            // Each deadline needs a due date, a non-zero amount, a due date not before the line
            // date, and a payment type that is either absent or defined in PaymentType.
            foreach (var deadline in line.DeadLines)
            {
                if (!deadline.DueDate.HasValue)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.DEADLINE_REQUIRED_DATE);
                }

                if ((deadline.Amount == null) || (deadline.Amount == 0))
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.DEADLINE_REQUIRED_AMOUNT);
                }

                totalTranche += deadline.Amount.Value;

                if (deadline.DueDate < line.Date)
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.DEADLINE_DUEDATE_INVALID);
                }

                if ((deadline.PaymentType != null) && (!Enum.IsDefined(typeof(PaymentType), deadline.PaymentType)))
                {
                    throw new AccountingBusinessRuleException(AccountingBusinessError.DEADLINE_PAYMENT_TYPE_INVALID);
                }
            }

            // The tranches may add up to less than the line amount but not more. For example, on a
            // 1000 credit, 400 plus 600 passes and 400 plus 700 fails. Debit is tested last, so it
            // decides when both sides are positive, and a line with neither side positive fails.
            bool areAmountEquals = false;
            if (line.Credit > 0)
            {
                areAmountEquals = (totalTranche <= line.Credit);
            }

            if (line.Debit > 0)
            {
                areAmountEquals = (totalTranche <= line.Debit);
            }

            if (!areAmountEquals)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.DEADLINE_CUMULSEND_INVALID);
            }
        }

        #region methodes annexes

        /// <summary>
        /// Finds a line by Uuid in the journal, compared without regard to case, and throws
        /// LIGNE_UUID_INCONNU instead of returning -1.
        /// </summary>
        private int FindLineIndexForJournal(IAccountingJournal journal, Guid guid)
        {
            int index = journal.FindLineIndex(line => line.Uuid.Equals(guid.ToString(), StringComparison.InvariantCultureIgnoreCase));
            if (index == -1)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LIGNE_UUID_INCONNU);
            }

            return index;
        }

        /// <summary>
        /// Same lookup as above, run on an account's own line list.
        /// </summary>
        private int FindLineIndexForAccount(IAccountingAccount compte, Guid guid)
        {
            int index = compte.FindLineIndex(line => line.Uuid.Equals(guid.ToString(), StringComparison.InvariantCultureIgnoreCase));
            if (index == -1)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.LIGNE_UUID_INCONNU);
            }

            return index;
        }

        /// <summary>
        /// Scans backwards from the added line's own position for a payload line with a non-empty
        /// Uuid whose status marks it as an existing line. For example, with [none A, add X, add
        /// Y], both X and Y return A. Lines with status add are skipped, so consecutive additions
        /// share one anchor.
        /// </summary>
        private Guid GetPreviousLineUuid(int linePosition)
        {
            var statutLineNotToGet = new List<LineStatus> { LineStatus.none, LineStatus.update, LineStatus.locked, LineStatus.delete };
            for (int i = linePosition; i >= 0; i--)
            {
                var line = Payload.EntryLines[i];
                if (line.Uuid != Guid.Empty && statutLineNotToGet.Contains(line.Status))
                {
                    return line.Uuid;
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Forward scan used when no anchor exists before the line. For example, with [add X, none
        /// A], X returns A. Unlike the backward scan, lines marked delete are not accepted here.
        /// </summary>
        private Guid GetNextLineUuid(int linePosition)
        {
            var statutLineNotToGet = new List<LineStatus> { LineStatus.none, LineStatus.update, LineStatus.locked };
            for (int i = linePosition; i < Payload.EntryLines.Count; i++)
            {
                var line = Payload.EntryLines[i];
                if (line.Uuid != Guid.Empty && statutLineNotToGet.Contains(line.Status))
                {
                    return line.Uuid;
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Builds the journal line from a payload line and copies the event's extra fields onto it.
        /// The account is AccountReferenceForJournal when set, otherwise FinancialAccountReference.
        /// </summary>
        private IAccountingLine CreateLineFromEvent(EntryLine line)
        {
            // The analytical string is built with the credit when it is positive, otherwise the
            // debit.
            decimal amount = ((line.Credit > 0) ? line.Credit : line.Debit);

            var ligneNouvelle = Period.CreateLine(line.Date, Journal, line.AccountReferenceForJournal ?? line.FinancialAccountReference,
                line.OriginalDocumentReference, line.Description, line.GetAnalyticalSectionString(amount), decimal.ToDouble(line.Debit), decimal.ToDouble(line.Credit));

            if (ligneNouvelle == null)
            {
                throw new AccountingBusinessRuleException(AccountingBusinessError.ECRITURE_INCORRECTE);
            }            

            // When no comment is given and the description is longer than the period's label size,
            // the full description is kept as the comment. For example, with a size of 30, a
            // 45-character description is copied.
            if (String.IsNullOrEmpty(line.Comment))
            {
                if (line.Description?.Length > Period.GetTailleLibelleLigne())
                {
                    line.Comment = line.Description;
                }
            }

            ligneNouvelle.IsOwnedByGE = false;
            ligneNouvelle.Uuid = line.Uuid.ToString();
            ligneNouvelle.LetteringReference = line.LetteringReference;
            ligneNouvelle.Comment = line.Comment;
            ligneNouvelle.AttachmentOrigin = line.AttachmentOrigin;
            ligneNouvelle.AttachmentReference = line.AttachmentReference;
            ligneNouvelle.Quantity = line.Quantity;

            // Deadlines are attached only when the list has at least one item.
            if (line?.DeadLines?.Any() == true)
            {
                ligneNouvelle.DeadLines = line.DeadLines;
            }

            return ligneNouvelle;
        }

        #endregion methodes annexes

        #region operations sur les donnees

        /// <summary>
        /// New lines are passed to SetAccounting with a null index. SetAccounting also stamps this
        /// event's Origin on them.
        /// </summary>
        private void AddNewEntries(bool avecTva)
        {
            foreach (var line in this.ToBeAdded)
            {
                this.SetAccounting(line, null, LineStatus.add, avecTva);
            }
        }

        /// <summary>
        /// Each list is inserted at the current index of its anchor, looked up again by Uuid at
        /// this point.
        /// </summary>
        private void AddNewLinesOnExistingEntries(bool avecTva)
        {
            foreach (var entryAfter in this.ToBeAddedAfter)
            {
                this.AddLinesAfter(entryAfter.Key, entryAfter.Value, Journal, avecTva);
            }

            foreach (var entryBefore in this.ToBeAddedBefore)
            {
                this.AddLinesBefore(entryBefore.Key, entryBefore.Value, Journal, avecTva);
            }
        }

        /// <summary>
        /// The existing line is first rewritten from the payload, then passed again to the period's
        /// accounting.
        /// </summary>
        private void UpdateLines()
        {
            foreach (var item in this.ToBeUpdated)
            {
                this.UpdateLine(item.Key, item.Value);
                this.Period.AccountingLine(item.Value);
            }
        }

        private void DeleteLines()
        {
            foreach (var line in this.ToBeRemoved)
            {
                // The line is removed from the journal first and then from its account. Both
                // lookups throw when the Uuid is unknown, and the account is taken from
                // AccountReferenceForJournal, or the financial account reference when that is empty.
                var index = FindLineIndexForJournal(this.Journal, line.Uuid);
                this.Journal.RemoveLineAtIndex(index);

                var compteConcerne = String.IsNullOrEmpty(line.AccountReferenceForJournal) ? line.FinancialAccountReference : line.AccountReferenceForJournal;
                var compte = Period.FindAccount(compteConcerne);

                index = FindLineIndexForAccount(compte, line.Uuid);
                compte.RemoveLineAtIndex(index);
            }
        }

        /// <summary>
        /// Accounts the line at the given index, then sets Origin on added lines only.
        /// </summary>
        private void SetAccounting(IAccountingLine line, int? index, LineStatus typeSet, bool withTva)
        {
            this.Period.AccountingLine(line, index, withTva);
            if (typeSet == LineStatus.add)
            {
                line.Origin = this.Origin;
            }
        }

        #endregion operations sur les donnees

        #region Result builders

        /// <summary>
        /// Picks the error and message of a rejected batch. If every failed line is a business
        /// failure, the message is the exception's and the error becomes that of the last failed
        /// line. For example, line failures COMPTE_INCONNU then MOIS_FERME give MOIS_FERME. Any
        /// technical line failure, or a non-business exception, gives a generic message that counts
        /// the payload lines.
        /// </summary>
        private AbstractEventExecuteResult BuildEventFailureResult(Exception e, UpdateAction action, List<AbstractBaseElementExecuteResult> parts)
        {
            AccountingBusinessError error = AccountingBusinessError.LINE_INVALID;
            bool isBusinessError = e is AccountingBusinessRuleException;

            if (isBusinessError)
            {
                error = (e as AccountingBusinessRuleException).Error;
                foreach (AbstractBaseElementExecuteResult part in parts)
                {
                    AbstractLineExecuteResult lr = part as AbstractLineExecuteResult;
                    if (lr is FailureLineExecuteResult)
                    {
                        var flr = lr as FailureLineExecuteResult;
                        if (!flr.IsBusinessError)
                        {
                            isBusinessError = false;
                            break;
                        }
                        else
                        {
                            error = flr.BusinessError;
                        }
                    }
                }
            }

            var message = isBusinessError ? e.Message : $"Un lot contenant {Payload.EntryLines.Count} lignes a été rejeté suite à une erreur technique.";
            var currentResult = new FailureEventEntryExecuteResult(SharedAccountingEventType.EntryEvent, message, action, parts, error, e)
            {
                JournalCode = this.JournalCode,
                EntriesCount = Payload.EntryLines.Count
            };
            return currentResult;
        }

        private SuccessEventExecuteResult BuildEventSuccessResult(UpdateAction action, List<AbstractBaseElementExecuteResult> linesExecuteResults)
        {
            return new SuccessEventExecuteResult(SharedAccountingEventType.EntryEvent, action, linesExecuteResults);
        }

        /// <summary>
        /// Wraps the payload line as a success.
        /// </summary>
        private static SuccessLineExecuteResult BuildLineSuccessResult(EntryLine line)
        {
            return new SuccessLineExecuteResult(line);
        }

        /// <summary>
        /// A non-business exception is reported as LINE_INVALID, with its message and the exception
        /// kept.
        /// </summary>
        private static FailureLineExecuteResult BuildLineFailureResult(EntryLine line, Exception cause)
        {
            var error = (cause as AccountingBusinessRuleException)?.Error ?? AccountingBusinessError.LINE_INVALID;

            var currentResult = new FailureLineExecuteResult(cause.Message, line, error, cause);
            return currentResult;
        }

        #endregion Result builders

        #region results

        /// <summary>
        /// Queues a locked line for an attachment-only update, after checking that the attachment
        /// really changes.
        /// </summary>
        private void PreProcessUpdateLocked(EntryLine line)
        {
            var index = FindLineIndexForJournal(this.Journal, line.Uuid);
            var oldLine = this.Journal.GetLineAtIndex(index);
            this.CheckUpdateLockedLine(line, oldLine);
            this.ToBeUpdated[line] = oldLine;
        }

        /// <summary>
        /// The existing line passes the same checks as for an update before it is queued for
        /// removal.
        /// </summary>
        private void PreProcessUpdateDeleted(IAccountingInjectorContext context, EntryLine line)
        {
            var index = FindLineIndexForJournal(this.Journal, line.Uuid);
            var oldLine = this.Journal.GetLineAtIndex(index);

            this.CheckLigneComptableBeforeDeleteOrUpdate(context, oldLine);
            this.ToBeRemoved.Add(line);
        }

        /// <summary>
        /// Checks the existing line, not the payload line: its account, including creation when
        /// missing, its month, its lock and its lettering.
        /// </summary>
        private void CheckLigneComptableBeforeDeleteOrUpdate(IAccountingInjectorContext context, IAccountingLine line)
        {
            this.CheckAccount(context, line.AccountCode, Period.FindAccount(line.AccountCode), line.DateTime);
            this.CheckMonthLocked(line);
            this.CheckLocked(line);
            this.CheckLettered(line);
        }

        /// <summary>
        /// Queues a rewrite of the existing line with the same Uuid. When that line's journal
        /// status is Validated, its Origin is set to this event's Origin, and this is done before
        /// the checks below run.
        /// </summary>
        private void PreProcessUpdateUpdated(IAccountingInjectorContext context, EntryLine line)
        {
            this.CheckAttachment(line);

            var index = FindLineIndexForJournal(this.Journal, line.Uuid);
            var oldLine = this.Journal.GetLineAtIndex(index);
            if (oldLine.GetJournalStatus() == Core.Model.OwnGE.OwnCoreJournalStatus.Validated)
            {
                oldLine.Origin = Origin;
            }

            this.CheckLigneComptableBeforeDeleteOrUpdate(context, oldLine);
            this.ToBeUpdated[line] = oldLine;
        }

        /// <summary>
        /// Queues a line added to an existing entry beside an existing payload neighbour. A line
        /// with no usable neighbour on either side is queued nowhere, yet it is still reported as a
        /// success.
        /// </summary>
        private void PreProcessUpdateAdded(int i, EntryLine line)
        {
            this.CheckMonthLocked(line);
            this.CheckAccount(line);

            this.CheckAttachment(line);

            //determination de la prochaine ligne afin de savoir dans quelle liste d'attente l'ajouter 
            Guid previousLine = this.GetPreviousLineUuid(i);
            if (previousLine != Guid.Empty)
            {
                var linesAfter = new List<IAccountingLine>();
                if (this.ToBeAddedAfter.ContainsKey(previousLine))
                {
                    linesAfter = this.ToBeAddedAfter[previousLine];
                }

                // The line object is created now, so its account and analytical data are checked
                // here, while its position is fixed only in Process.
                linesAfter.Add(this.CreateLineFromEvent(line));

                this.ToBeAddedAfter[previousLine] = linesAfter;
            }
            else
            {
                Guid nextLine = GetNextLineUuid(i);
                if (nextLine != Guid.Empty)
                {
                    var linesBefore = new List<IAccountingLine>();
                    if (this.ToBeAddedBefore.ContainsKey(nextLine))
                    {
                        linesBefore = this.ToBeAddedBefore[nextLine];
                    }

                    linesBefore.Add(this.CreateLineFromEvent(line));

                    this.ToBeAddedBefore[nextLine] = linesBefore;
                }
            }
        }

        /// <summary>
        /// Inserts the lines one after another right after the anchor. For example, an anchor at
        /// index 4 places X at 5 and Y at 6, which keeps payload order.
        /// </summary>
        private void AddLinesAfter(Guid previousLineGuid, List<IAccountingLine> lines, IAccountingJournal journal, bool withTva)
        {
            int previousLine = this.FindLineIndexForJournal(journal, previousLineGuid);
            foreach (var line in lines)
            {
                this.SetAccounting(line, previousLine + 1, LineStatus.add, withTva);
                previousLine++;
            }
        }

        /// <summary>
        /// Inserts the lines starting at the anchor's own index, which pushes the anchor down. For
        /// example, an anchor at 4 places X at 4 and Y at 5, giving X, Y, anchor.
        /// </summary>
        private void AddLinesBefore(Guid previousLineGuid, List<IAccountingLine> lines, IAccountingJournal journal, bool withTva)
        {
            int previousLine = this.FindLineIndexForJournal(journal, previousLineGuid);
            foreach (var line in lines)
            {
                this.SetAccounting(line, previousLine, LineStatus.add, withTva);
                previousLine++;
            }
        }

        /// <summary>
        /// A locked status copies only the attachment fields. Any other status also rewrites the
        /// account, reference, description, comment, amounts and date.
        /// </summary>
        private void UpdateLine(EntryLine newLine, IAccountingLine oldLine)
        {
            if (newLine.Status != LineStatus.locked)
            {
                oldLine.AccountCode = newLine.AccountReferenceForJournal ?? newLine.FinancialAccountReference;
                oldLine.Reference = newLine.OriginalDocumentReference;
                oldLine.Description = newLine.Description;
                oldLine.Comment = newLine.Comment;

                // Pour debit et credit, il faut bypasser le droit sur la ligne, 
                // la propriété ne pourra pas être modifié sachant que les debits et credits
                // se mettent à jour en fonction des écritures.
                if (newLine.Debit > 0)
                {
                    // Only a positive side is written, so a side sent as zero keeps its stored
                    // value.
                    oldLine.Debit_NoUpdateOwnGe((double)newLine.Debit);
                }
                if (newLine.Credit > 0)
                {
                    oldLine.Credit_NoUpdateOwnGe((double)newLine.Credit);
                }
                oldLine.DateTime = newLine.Date;
            }

            oldLine.AttachmentOrigin = newLine.AttachmentOrigin;
            oldLine.AttachmentReference = newLine.AttachmentReference;

            // Touch runs for every status, including locked lines that only change their
            // attachment.
            oldLine.Touch();
        }

        #endregion results
    }
}
