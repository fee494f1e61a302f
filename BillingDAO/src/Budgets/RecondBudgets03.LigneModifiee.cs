/*
 * Decides whether one record has been edited by comparing each stored "Old" value in it with its
 * matching "New" value, and reports true once any pair differs. One private method of the partial
 * class RecondBudgets03 does all the work. It reads only the record passed in and touches no
 * fields of the class, so it shares no state and needs no call order relative to other members.
 * The comparisons run in a fixed sequence: first the 48 numbered vlNbreMinMois pairs, then the
 * bChkReconduire pair, then the remaining code, count, date and Mbu pairs. Each side of a pair
 * goes through the same ClassesDAO helper before comparing, so the test is on helper output rather
 * than on raw values.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    public partial class RecondBudgets03
    {
        /// <summary>
        /// Returns true when at least one Old/New pair in the argument differs, and false when all
        /// of them match. The argument is taken by ref but nothing in it is assigned, so the
        /// caller's value is unchanged and the return value is the only output. A field added to
        /// the record is not covered automatically: its Old/New check has to be added to this
        /// chain, or edits to that field will not be reported.
        /// </summary>
        private bool bLigneModifieeForRecondPriberelGlobDataGrid(ref StruOneLineRecondPriberelGlob strOneLineRecondPriberelGlobArg)
        {
            // False means no difference found yet. Every later step can only switch it to true,
            // never back, so once a difference is seen the result stays true to the end.
            bool functionReturnValue = false;
            // The flag was set false just above, so this first guard always passes. It has the
            // same shape as every later guard, each of which runs its comparison only while no
            // difference has yet been found.
            if (functionReturnValue == false)
            {
                // Both values pass through lNullZero before the != test, so the comparison is
                // between what that helper returns for each side, not between the raw fields. If
                // the two sides of pair 01 give equal helper results, the flag stays false and
                // control moves on to pair 02.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld01) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew01))
                {
                    // Once the flag is set here, every later guarded block is skipped, so pairs 02
                    // to 48 and the non-numbered guarded checks below never call their helpers.
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // Trace: if pair 01 matches and lNullZero gives 3 for vlNbreMinMoisOld02 and 5 for
                // vlNbreMinMoisNew02, the flag becomes true here. The method then runs only the
                // unguarded bChkReconduire test before returning true.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld02) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew02))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // The numbered pairs are checked in ascending suffix order. That order only
                // decides which helper calls are skipped, not the result, because any single
                // differing pair gives true wherever it sits in the sequence.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld03) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew03))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld04) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew04))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld05) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew05))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld06) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew06))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld07) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew07))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld08) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew08))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld09) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew09))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld10) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew10))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld11) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew11))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld12) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew12))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld13) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew13))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld14) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew14))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld15) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew15))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld16) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew16))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld17) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew17))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld18) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew18))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld19) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew19))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld20) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew20))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld21) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew21))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld22) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew22))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld23) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew23))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld24) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew24))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld25) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew25))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld26) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew26))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld27) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew27))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld28) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew28))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld29) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew29))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld30) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew30))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld31) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew31))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld32) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew32))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld33) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew33))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld34) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew34))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld35) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew35))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld36) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew36))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld37) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew37))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld38) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew38))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld39) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew39))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld40) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew40))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld41) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew41))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld42) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew42))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld43) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew43))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld44) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew44))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld45) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew45))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld46) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew46))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld47) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew47))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // Pair 48 is the last of the numbered vlNbreMinMois pairs. A record that matches
                // on all 48 reaches the non-numbered fields below with the flag still false.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld48) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew48))
                {
                    functionReturnValue = true;
                }
            }
            // Unlike every other test, this one has no guard and runs even when a difference was
            // already found. Its outcome can only set the flag to true, never clear it, so the
            // result is the same as if it were guarded; the only difference is the two extra
            // bNullBoolean calls. These values go through ClassesDAO.Library.bNullBoolean, while
            // every other test uses a ClassesDAO.CopyLibrary helper.
            if (ClassesDAO.Library.bNullBoolean(strOneLineRecondPriberelGlobArg.bChkReconduireOld) != ClassesDAO.Library.bNullBoolean(strOneLineRecondPriberelGlobArg.bChkReconduireNew))
            {
                // Example: if bNullBoolean maps bChkReconduireOld and bChkReconduireNew to
                // different booleans, the method returns true even when all 48 numbered pairs
                // matched.
                functionReturnValue = true;
            }
            // From here the chain is guarded again, so the following comparisons run only when
            // neither the numbered pairs nor the bChkReconduire pair showed a difference.
            if (functionReturnValue == false)
            {
                // The string pairs pass both sides through szNullVide and compare the two helper
                // results with !=. That applies here to szCodeCollaboOld and szCodeCollaboNew.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szCodeCollaboNew))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // A change in the szCodeProduit pair alone, with every earlier pair matching, is
                // enough to make the method return true.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szCodeProduitOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szCodeProduitNew))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // vlNbreMinutesCumul is compared through lNullZero, the same way as the numbered
                // pairs, so helper outputs that are equal on both sides count as unchanged.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinutesCumulOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNbreMinutesCumulNew))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // szCodePeriodicite follows the string pattern through szNullVide. It is reached
                // only if the code and cumulative pairs above all matched.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szCodePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szCodePeriodiciteNew))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // vlQuantiemeOld and vlQuantiemeNew are compared through lNullZero, like the other
                // numeric pairs.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlQuantiemeNew))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // Dates go through iCompDateNull, which takes both values at once and returns an
                // int. Any result other than 0 counts as a change, so the sign is ignored: a New
                // start date earlier or later than the Old one gives the same true result.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineRecondPriberelGlobArg.vDateDebutOld, strOneLineRecondPriberelGlobArg.vDateDebutNew) != 0)
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // The end dates get their own comparison. Matching start dates do not cover them,
                // and a difference here alone still makes the result true.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineRecondPriberelGlobArg.vDateFinOld, strOneLineRecondPriberelGlobArg.vDateFinNew) != 0)
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // szRefGuidMbu is compared through szNullVide, the same way as the code fields
                // above.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szRefGuidMbuOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szRefGuidMbuNew))
                {
                    functionReturnValue = true;
                }
            }
            if (functionReturnValue == false)
            {
                // vlNoEnregMbu is the last check in the chain. Reaching it with the flag still
                // false means every earlier pair, numbered or not, compared equal through its
                // helper.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlNoEnregMbuNew))
                {
                    functionReturnValue = true;
                }
            }
            // False only when all 48 numbered pairs and every later pair compared equal through
            // their helpers; true as soon as any one pair did not.
            return functionReturnValue;
        }
    }
}
