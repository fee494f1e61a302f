/*
 * Loads one row from the recordset in strMissionBudgetArg.rcdMiss into the New fields of its
 * strOneLineLettMissPriberelGlob member, then copies those New fields into their Old twins.
 * TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlob drives the load: it reads single columns
 * itself, leaves the monthly minutes to a helper and finishes with the snapshot, so Old and New
 * agree right after a load. RemettreOldValuesOnStruOneLineLettMissPriberelGlob later copies Old
 * back over New to drop edits. The three methods change the struct in place through ref parameters
 * and read or write no other state of their own.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    public partial class LettMiss05
    {
        /// <summary>
        /// Takes a snapshot by copying each New field into its Old twin: the 48 monthly minute
        /// slots, collaborator code, cumulative minutes, quantieme, Mbu record number, Mbu GUID and
        /// periodicity code. Name, total sale price, vlNoEnregMpi and vlNoEnregTbe have no Old copy
        /// here, so they are outside the snapshot. Any field added to both this method and
        /// RemettreOldValuesOnStruOneLineLettMissPriberelGlob must be added to both, or a restore will
        /// bring back a stale or default value for it. The parameter is ref so the writes land on
        /// the caller's variable.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineLettMissPriberelGlob(ref StruOneLineLettMissPriberelGlob strOneLineLettMissPriberelGlobArg)
        {
            // The 48 monthly slots are separate named fields, so each pair is copied by its own
            // statement rather than in a loop. For example, with vlNbreMinMoisNew07 = 120 and
            // vlNbreMinMoisOld07 = 90 before the call, both hold 120 afterwards. New is only read
            // here, so calling the method twice in a row gives the same result as calling it once.
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld01 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew01;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld02 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew02;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld03 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew03;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld04 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew04;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld05 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew05;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld06 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew06;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld07 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew07;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld08 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew08;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld09 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew09;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld10 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew10;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld11 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew11;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld12 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew12;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld13 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew13;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld14 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew14;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld15 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew15;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld16 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew16;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld17 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew17;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld18 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew18;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld19 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew19;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld20 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew20;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld21 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew21;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld22 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew22;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld23 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew23;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld24 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew24;
            // Slots 25 to 48 follow the same pattern as 1 to 24; skipping a number here would
            // leave that month's Old slot holding the value from the previous snapshot.
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld25 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew25;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld26 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew26;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld27 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew27;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld28 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew28;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld29 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew29;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld30 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew30;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld31 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew31;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld32 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew32;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld33 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew33;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld34 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew34;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld35 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew35;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld36 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew36;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld37 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew37;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld38 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew38;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld39 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew39;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld40 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew40;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld41 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew41;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld42 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew42;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld43 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew43;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld44 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew44;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld45 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew45;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld46 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew46;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld47 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew47;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld48 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew48;
            // From here on the snapshot covers the non-monthly fields that have an Old twin, one
            // assignment per pair as for the slots above.
            strOneLineLettMissPriberelGlobArg.szCodeCollaboOld = strOneLineLettMissPriberelGlobArg.szCodeCollaboNew;
            // The cumulative total is copied as it stands and is not recomputed from the 48 slots
            // here, so Old keeps whatever relation between total and slots New had at the moment
            // of the snapshot.
            strOneLineLettMissPriberelGlobArg.vlNbreMinutesCumulOld = strOneLineLettMissPriberelGlobArg.vlNbreMinutesCumulNew;
            strOneLineLettMissPriberelGlobArg.vlQuantiemeOld = strOneLineLettMissPriberelGlobArg.vlQuantiemeNew;
            // The Mbu record number and GUID are copied side by side, so Old holds them as a
            // matching pair from the same moment.
            strOneLineLettMissPriberelGlobArg.vlNoEnregMbuOld = strOneLineLettMissPriberelGlobArg.vlNoEnregMbuNew;
            strOneLineLettMissPriberelGlobArg.szRefGuidMbuOld = strOneLineLettMissPriberelGlobArg.szRefGuidMbuNew;
            strOneLineLettMissPriberelGlobArg.szCodePeriodiciteOld = strOneLineLettMissPriberelGlobArg.szCodePeriodiciteNew;
        }

        /// <summary>
        /// Reverses SetNewValuesToOldValuesOnStruOneLineLettMissPriberelGlob field for field, discarding
        /// edits made since the last snapshot. It can only bring back what the last snapshot held.
        /// If no snapshot was taken, New receives whatever Old already contained. Each assignment
        /// copies one independent pair, so their order does not matter. The name and sale price are
        /// not touched, so edits to them stay in place after a restore.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineLettMissPriberelGlob(ref StruOneLineLettMissPriberelGlob strOneLineLettMissPriberelGlobArg)
        {
            // Old is only read here and never changed, so a restore can be repeated and gives the
            // same New each time until the next snapshot. For example, if vlNbreMinMoisNew12 was
            // edited from 60 to 90 after the snapshot, it is 60 again after this call.
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew01 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld01;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew02 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld02;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew03 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld03;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew04 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld04;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew05 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld05;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew06 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld06;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew07 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld07;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew08 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld08;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew09 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld09;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew10 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld10;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew11 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld11;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew12 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld12;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew13 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld13;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew14 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld14;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew15 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld15;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew16 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld16;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew17 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld17;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew18 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld18;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew19 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld19;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew20 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld20;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew21 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld21;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew22 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld22;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew23 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld23;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew24 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld24;
            // The second half of the monthly slots is restored with the same
            // one-pair-per-statement pattern; a slot left out here would keep its edited New value
            // after a restore.
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew25 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld25;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew26 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld26;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew27 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld27;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew28 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld28;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew29 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld29;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew30 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld30;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew31 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld31;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew32 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld32;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew33 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld33;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew34 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld34;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew35 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld35;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew36 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld36;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew37 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld37;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew38 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld38;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew39 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld39;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew40 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld40;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew41 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld41;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew42 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld42;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew43 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld43;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew44 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld44;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew45 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld45;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew46 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld46;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew47 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld47;
            strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew48 = strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld48;
            // The remaining restorable fields follow the slots; like the slots, each takes its Old
            // value without any check against the other fields.
            strOneLineLettMissPriberelGlobArg.szCodeCollaboNew = strOneLineLettMissPriberelGlobArg.szCodeCollaboOld;
            // The cumulative total comes back from its own Old copy rather than being summed from
            // the restored slots, so total and slots return to exactly the pair that was
            // snapshotted.
            strOneLineLettMissPriberelGlobArg.vlNbreMinutesCumulNew = strOneLineLettMissPriberelGlobArg.vlNbreMinutesCumulOld;
            strOneLineLettMissPriberelGlobArg.vlQuantiemeNew = strOneLineLettMissPriberelGlobArg.vlQuantiemeOld;
            // Restoring the Mbu record number and GUID together brings back a consistent pair even
            // if only one of them was edited.
            strOneLineLettMissPriberelGlobArg.vlNoEnregMbuNew = strOneLineLettMissPriberelGlobArg.vlNoEnregMbuOld;
            strOneLineLettMissPriberelGlobArg.szRefGuidMbuNew = strOneLineLettMissPriberelGlobArg.szRefGuidMbuOld;
            strOneLineLettMissPriberelGlobArg.szCodePeriodiciteNew = strOneLineLettMissPriberelGlobArg.szCodePeriodiciteOld;
        }

        /// <summary>
        /// Expects rcdMiss to be positioned on the row to load, since every column is read from its
        /// current row. Both parameters are ref, so the loaded values and the snapshot land in the
        /// caller's StruMissionBudget and not in a copy. vlNbreMinutesCumulNew, vlNoEnregMbuNew,
        /// szRefGuidMbuNew and szCodePeriodiciteNew are not read from rcdMiss in this method;
        /// whatever they hold when the snapshot runs, from the helper or from earlier code, is what
        /// gets copied into Old.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // The collaborator name is read from column tbeNomCollabo through the same
            // ClassesDAO.LibraryBdd helper family used for the other columns, with the string
            // variant vszNullValueDbADODB.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szNomCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNomCollabo");

            // Fills the monthly minute slots and is the only step that uses
            // strGestionMissDossPriberelArg. It has to run before the snapshot at the end, or the Old
            // minute slots would keep the values of the previously loaded record.
            TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlobMinutesNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // Quantieme and collaborator code are written to New only; because the snapshot at the
            // end runs after them, their Old copies equal these loaded values, so a restore
            // straight after loading changes nothing. For example, load quantieme 3, edit it to 5,
            // restore, and it is 3 again.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeQuantieme");
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeCodeCollabo");
            // The two record numbers come from columns tbeNoEnregMpi and tbeNoEnreg and have no
            // New or Old form, so neither the snapshot nor a restore ever touches them; they keep
            // the values of the last row loaded.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMpi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNoEnregMpi");
            // The column tbeNoEnreg is stored in vlNoEnregTbe, not in a field named after the
            // column.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNoEnreg");
            // The total sale price is loaded as New only. It is not part of the snapshot, so
            // RemettreOldValuesOnStruOneLineLettMissPriberelGlob will not revert it.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlfPrixVenteTotalNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbePrixVenteTotal");

            // The snapshot must stay the last step: any New field assigned after this call would
            // differ from its Old twin, and a restore would then bring back the previous value
            // instead of the one just loaded. The struct member is passed by ref, so the copy is
            // made in strMissionBudgetArg itself.
            SetNewValuesToOldValuesOnStruOneLineLettMissPriberelGlob(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob);
        }

    }
}
