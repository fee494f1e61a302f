/*
 * Holds one row as public fields: a New block and an Old block of forty-eight numbered int? slots
 * each, together with totals, codes and Mbu number and guid pairs for each side, and a few
 * unpaired numbers. The slots are separate fields rather than an array, so code reaching slot n
 * has to name that field explicitly. Initialize sets every field, slots included, back to null so
 * an instance can be reused for another line.
 */
namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Being a class, an instance is shared by reference: passing it to a method and calling
    /// Initialize there clears it for the caller too.
    /// </summary>
    public class StruOneLineMissBudgGlob
    {
        /// <summary>
        /// szNomCollaboNew has no Old counterpart, while szCodeCollaboNew and szCodeCollaboOld
        /// further down do.
        /// </summary>
        public string szNomCollaboNew;
        /// <summary>
        /// The New slots run 01 to 48 with two-digit suffixes; each is null until set, so a null
        /// slot means no value was stored, distinct from a stored zero. Adding a 49th slot needs a
        /// field here and a matching line in Initialize.
        /// </summary>
        public int? vlNbreMinMoisNew01;
        public int? vlNbreMinMoisNew02;
        public int? vlNbreMinMoisNew03;
        public int? vlNbreMinMoisNew04;
        public int? vlNbreMinMoisNew05;
        public int? vlNbreMinMoisNew06;
        public int? vlNbreMinMoisNew07;
        public int? vlNbreMinMoisNew08;
        public int? vlNbreMinMoisNew09;
        public int? vlNbreMinMoisNew10;
        public int? vlNbreMinMoisNew11;
        public int? vlNbreMinMoisNew12;
        public int? vlNbreMinMoisNew13;
        public int? vlNbreMinMoisNew14;
        public int? vlNbreMinMoisNew15;
        public int? vlNbreMinMoisNew16;
        public int? vlNbreMinMoisNew17;
        public int? vlNbreMinMoisNew18;
        public int? vlNbreMinMoisNew19;
        public int? vlNbreMinMoisNew20;
        public int? vlNbreMinMoisNew21;
        public int? vlNbreMinMoisNew22;
        public int? vlNbreMinMoisNew23;
        public int? vlNbreMinMoisNew24;
        public int? vlNbreMinMoisNew25;
        public int? vlNbreMinMoisNew26;
        public int? vlNbreMinMoisNew27;
        public int? vlNbreMinMoisNew28;
        public int? vlNbreMinMoisNew29;
        public int? vlNbreMinMoisNew30;
        public int? vlNbreMinMoisNew31;
        public int? vlNbreMinMoisNew32;
        public int? vlNbreMinMoisNew33;
        public int? vlNbreMinMoisNew34;
        public int? vlNbreMinMoisNew35;
        public int? vlNbreMinMoisNew36;
        public int? vlNbreMinMoisNew37;
        public int? vlNbreMinMoisNew38;
        public int? vlNbreMinMoisNew39;
        public int? vlNbreMinMoisNew40;
        public int? vlNbreMinMoisNew41;
        public int? vlNbreMinMoisNew42;
        public int? vlNbreMinMoisNew43;
        public int? vlNbreMinMoisNew44;
        public int? vlNbreMinMoisNew45;
        public int? vlNbreMinMoisNew46;
        public int? vlNbreMinMoisNew47;
        public int? vlNbreMinMoisNew48;
        /// <summary>
        /// The periodicity label exists only for the New side; the Old side keeps just
        /// szCodePeriodiciteOld.
        /// </summary>
        public string szLibellePeriodiciteNew;
        /// <summary>
        /// vlNbreMinutesCumulNew is its own field and is not computed from the slots here; for
        /// example slots 01 and 02 holding 30 and 45 leave it null unless a caller sets it, to 75
        /// or any other value.
        /// </summary>
        public int? vlNbreMinutesCumulNew;
        public int? vlQuantiemeNew;
        /// <summary>
        /// The Old slots match the New ones suffix for suffix, 01 to 48, so slot n on one side
        /// lines up with slot n on the other; changing the count on one side alone would lose that
        /// alignment.
        /// </summary>
        public int? vlNbreMinMoisOld01;
        public int? vlNbreMinMoisOld02;
        public int? vlNbreMinMoisOld03;
        public int? vlNbreMinMoisOld04;
        public int? vlNbreMinMoisOld05;
        public int? vlNbreMinMoisOld06;
        public int? vlNbreMinMoisOld07;
        public int? vlNbreMinMoisOld08;
        public int? vlNbreMinMoisOld09;
        public int? vlNbreMinMoisOld10;
        public int? vlNbreMinMoisOld11;
        public int? vlNbreMinMoisOld12;
        public int? vlNbreMinMoisOld13;
        public int? vlNbreMinMoisOld14;
        public int? vlNbreMinMoisOld15;
        public int? vlNbreMinMoisOld16;
        public int? vlNbreMinMoisOld17;
        public int? vlNbreMinMoisOld18;
        public int? vlNbreMinMoisOld19;
        public int? vlNbreMinMoisOld20;
        public int? vlNbreMinMoisOld21;
        public int? vlNbreMinMoisOld22;
        public int? vlNbreMinMoisOld23;
        public int? vlNbreMinMoisOld24;
        public int? vlNbreMinMoisOld25;
        public int? vlNbreMinMoisOld26;
        public int? vlNbreMinMoisOld27;
        public int? vlNbreMinMoisOld28;
        public int? vlNbreMinMoisOld29;
        public int? vlNbreMinMoisOld30;
        public int? vlNbreMinMoisOld31;
        public int? vlNbreMinMoisOld32;
        public int? vlNbreMinMoisOld33;
        public int? vlNbreMinMoisOld34;
        public int? vlNbreMinMoisOld35;
        public int? vlNbreMinMoisOld36;
        public int? vlNbreMinMoisOld37;
        public int? vlNbreMinMoisOld38;
        public int? vlNbreMinMoisOld39;
        public int? vlNbreMinMoisOld40;
        public int? vlNbreMinMoisOld41;
        public int? vlNbreMinMoisOld42;
        public int? vlNbreMinMoisOld43;
        public int? vlNbreMinMoisOld44;
        public int? vlNbreMinMoisOld45;
        public int? vlNbreMinMoisOld46;
        public int? vlNbreMinMoisOld47;
        public int? vlNbreMinMoisOld48;
        /// <summary>
        /// szCodeCollaboNew and szCodeCollaboOld form a pair, whereas vlNoEnregBua and vlNoEnregTbe
        /// hold a single value with no New or Old variant.
        /// </summary>
        public string szCodeCollaboNew;
        public int? vlNoEnregBua;
        public int? vlNoEnregTbe;
        public string szCodeCollaboOld;
        /// <summary>
        /// vlNbreMinutesCumulOld and vlQuantiemeOld are the Old partners of the total and quantieme
        /// fields declared after the New slots.
        /// </summary>
        public int? vlNbreMinutesCumulOld;
        public int? vlQuantiemeOld;
        /// <summary>
        /// Each Mbu reference is a number and a guid string kept side by side, once for New and
        /// once for Old; nothing here checks that the two halves of a pair agree.
        /// </summary>
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;
        public string szCodePeriodiciteNew;
        public string szCodePeriodiciteOld;
        /// <summary>
        /// Initialize assigns null to each field in declaration order: 48 New slots, 48 Old slots
        /// and every other field. A freshly created instance already has these values, so the call
        /// only matters when a row object is reused.
        /// </summary>
        public void Initialize()
        {
            szNomCollaboNew = null;
            // Each slot is cleared on its own line; there is no loop because the slots are not an
            // array.
            vlNbreMinMoisNew01 = null;
            vlNbreMinMoisNew02 = null;
            vlNbreMinMoisNew03 = null;
            vlNbreMinMoisNew04 = null;
            vlNbreMinMoisNew05 = null;
            vlNbreMinMoisNew06 = null;
            vlNbreMinMoisNew07 = null;
            vlNbreMinMoisNew08 = null;
            vlNbreMinMoisNew09 = null;
            vlNbreMinMoisNew10 = null;
            vlNbreMinMoisNew11 = null;
            vlNbreMinMoisNew12 = null;
            vlNbreMinMoisNew13 = null;
            vlNbreMinMoisNew14 = null;
            vlNbreMinMoisNew15 = null;
            vlNbreMinMoisNew16 = null;
            vlNbreMinMoisNew17 = null;
            vlNbreMinMoisNew18 = null;
            vlNbreMinMoisNew19 = null;
            vlNbreMinMoisNew20 = null;
            vlNbreMinMoisNew21 = null;
            vlNbreMinMoisNew22 = null;
            vlNbreMinMoisNew23 = null;
            vlNbreMinMoisNew24 = null;
            vlNbreMinMoisNew25 = null;
            vlNbreMinMoisNew26 = null;
            vlNbreMinMoisNew27 = null;
            vlNbreMinMoisNew28 = null;
            vlNbreMinMoisNew29 = null;
            vlNbreMinMoisNew30 = null;
            vlNbreMinMoisNew31 = null;
            vlNbreMinMoisNew32 = null;
            vlNbreMinMoisNew33 = null;
            vlNbreMinMoisNew34 = null;
            vlNbreMinMoisNew35 = null;
            vlNbreMinMoisNew36 = null;
            vlNbreMinMoisNew37 = null;
            vlNbreMinMoisNew38 = null;
            vlNbreMinMoisNew39 = null;
            vlNbreMinMoisNew40 = null;
            vlNbreMinMoisNew41 = null;
            vlNbreMinMoisNew42 = null;
            vlNbreMinMoisNew43 = null;
            vlNbreMinMoisNew44 = null;
            vlNbreMinMoisNew45 = null;
            vlNbreMinMoisNew46 = null;
            vlNbreMinMoisNew47 = null;
            vlNbreMinMoisNew48 = null;
            szLibellePeriodiciteNew = null;
            vlNbreMinutesCumulNew = null;
            vlQuantiemeNew = null;
            // The Old slots are cleared just as the New ones, so after Initialize both blocks read
            // null and no Old value from a previous use survives.
            vlNbreMinMoisOld01 = null;
            vlNbreMinMoisOld02 = null;
            vlNbreMinMoisOld03 = null;
            vlNbreMinMoisOld04 = null;
            vlNbreMinMoisOld05 = null;
            vlNbreMinMoisOld06 = null;
            vlNbreMinMoisOld07 = null;
            vlNbreMinMoisOld08 = null;
            vlNbreMinMoisOld09 = null;
            vlNbreMinMoisOld10 = null;
            vlNbreMinMoisOld11 = null;
            vlNbreMinMoisOld12 = null;
            vlNbreMinMoisOld13 = null;
            vlNbreMinMoisOld14 = null;
            vlNbreMinMoisOld15 = null;
            vlNbreMinMoisOld16 = null;
            vlNbreMinMoisOld17 = null;
            vlNbreMinMoisOld18 = null;
            vlNbreMinMoisOld19 = null;
            vlNbreMinMoisOld20 = null;
            vlNbreMinMoisOld21 = null;
            vlNbreMinMoisOld22 = null;
            vlNbreMinMoisOld23 = null;
            vlNbreMinMoisOld24 = null;
            vlNbreMinMoisOld25 = null;
            vlNbreMinMoisOld26 = null;
            vlNbreMinMoisOld27 = null;
            vlNbreMinMoisOld28 = null;
            vlNbreMinMoisOld29 = null;
            vlNbreMinMoisOld30 = null;
            vlNbreMinMoisOld31 = null;
            vlNbreMinMoisOld32 = null;
            vlNbreMinMoisOld33 = null;
            vlNbreMinMoisOld34 = null;
            vlNbreMinMoisOld35 = null;
            vlNbreMinMoisOld36 = null;
            vlNbreMinMoisOld37 = null;
            vlNbreMinMoisOld38 = null;
            vlNbreMinMoisOld39 = null;
            vlNbreMinMoisOld40 = null;
            vlNbreMinMoisOld41 = null;
            vlNbreMinMoisOld42 = null;
            vlNbreMinMoisOld43 = null;
            vlNbreMinMoisOld44 = null;
            vlNbreMinMoisOld45 = null;
            vlNbreMinMoisOld46 = null;
            vlNbreMinMoisOld47 = null;
            vlNbreMinMoisOld48 = null;
            // The remaining lines clear the Collabo codes, the unpaired numbers, the Old totals
            // and the Mbu and periodicity pairs.
            szCodeCollaboNew = null;
            vlNoEnregBua = null;
            vlNoEnregTbe = null;
            szCodeCollaboOld = null;
            vlNbreMinutesCumulOld = null;
            vlQuantiemeOld = null;
            vlNoEnregMbuNew = null;
            szRefGuidMbuNew = null;
            vlNoEnregMbuOld = null;
            szRefGuidMbuOld = null;
            szCodePeriodiciteNew = null;
            // This is the last field; a field added to the class must also get a reset line here,
            // or it would carry its previous value into the next use.
            szCodePeriodiciteOld = null;
        } // Initialize
    } // StruOneLineMissBudgGlob
} // BillingDAO.ConstantsTypes
