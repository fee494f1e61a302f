/*
 * Holds one line of a global view as public nullable fields. The New state has a collaborator
 * name, 48 numbered percentage slots and their totals, and the Old state has the same 48 slots and
 * totals; codes, record numbers and one date range follow. Callers fill the fields directly and
 * call Initialize to clear every one of them before reusing the object, so no value from a
 * previous line carries into the next. Unlike StruOneLineRepartPriberelDet, there are no separate
 * New and Old date ranges here, only vDateDebut and vDateFin.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineRepartPriberelGlob
    {
        /// <summary>
        /// szNomCollaboNew is the only name field. The Old side has just szCodeCollaboOld further
        /// down.
        /// </summary>
        public string szNomCollaboNew;
        /// <summary>
        /// Slots 01 to 48 are separate fields rather than an array, so any code that walks them
        /// must name each one. A null slot means no value was set, which is not the same as 0.
        /// </summary>
        public double? vlfPourcentMoisNew01;
        public double? vlfPourcentMoisNew02;
        public double? vlfPourcentMoisNew03;
        public double? vlfPourcentMoisNew04;
        public double? vlfPourcentMoisNew05;
        public double? vlfPourcentMoisNew06;
        public double? vlfPourcentMoisNew07;
        public double? vlfPourcentMoisNew08;
        public double? vlfPourcentMoisNew09;
        public double? vlfPourcentMoisNew10;
        public double? vlfPourcentMoisNew11;
        public double? vlfPourcentMoisNew12;
        public double? vlfPourcentMoisNew13;
        public double? vlfPourcentMoisNew14;
        public double? vlfPourcentMoisNew15;
        public double? vlfPourcentMoisNew16;
        public double? vlfPourcentMoisNew17;
        public double? vlfPourcentMoisNew18;
        public double? vlfPourcentMoisNew19;
        public double? vlfPourcentMoisNew20;
        public double? vlfPourcentMoisNew21;
        public double? vlfPourcentMoisNew22;
        public double? vlfPourcentMoisNew23;
        public double? vlfPourcentMoisNew24;
        public double? vlfPourcentMoisNew25;
        public double? vlfPourcentMoisNew26;
        public double? vlfPourcentMoisNew27;
        public double? vlfPourcentMoisNew28;
        public double? vlfPourcentMoisNew29;
        public double? vlfPourcentMoisNew30;
        public double? vlfPourcentMoisNew31;
        public double? vlfPourcentMoisNew32;
        public double? vlfPourcentMoisNew33;
        public double? vlfPourcentMoisNew34;
        public double? vlfPourcentMoisNew35;
        public double? vlfPourcentMoisNew36;
        public double? vlfPourcentMoisNew37;
        public double? vlfPourcentMoisNew38;
        public double? vlfPourcentMoisNew39;
        public double? vlfPourcentMoisNew40;
        public double? vlfPourcentMoisNew41;
        public double? vlfPourcentMoisNew42;
        public double? vlfPourcentMoisNew43;
        public double? vlfPourcentMoisNew44;
        public double? vlfPourcentMoisNew45;
        public double? vlfPourcentMoisNew46;
        public double? vlfPourcentMoisNew47;
        public double? vlfPourcentMoisNew48;
        /// <summary>
        /// The total for the New slots is its own field. Nothing in this class computes it from
        /// vlfPourcentMoisNew01 to vlfPourcentMoisNew48, so whoever fills the slots must set it as
        /// well.
        /// </summary>
        public double? vlfPourcentageTotMoisNew;
        public string szLibellePeriodiciteNew;
        /// <summary>
        /// vlfPourcentHeuresTotNew is a double while vlNbreMinutesCumulNew is an int?, so cumulated
        /// minutes are kept as whole numbers.
        /// </summary>
        public double? vlfPourcentHeuresTotNew;
        public int? vlNbreMinutesCumulNew;
        public int? vlQuantiemeNew;
        /// <summary>
        /// The Old slots match the New slots one for one by number, 01 to 48, so slot n in each set
        /// can be compared directly. The Old set has no name or periodicity label.
        /// </summary>
        public double? vlfPourcentMoisOld01;
        public double? vlfPourcentMoisOld02;
        public double? vlfPourcentMoisOld03;
        public double? vlfPourcentMoisOld04;
        public double? vlfPourcentMoisOld05;
        public double? vlfPourcentMoisOld06;
        public double? vlfPourcentMoisOld07;
        public double? vlfPourcentMoisOld08;
        public double? vlfPourcentMoisOld09;
        public double? vlfPourcentMoisOld10;
        public double? vlfPourcentMoisOld11;
        public double? vlfPourcentMoisOld12;
        public double? vlfPourcentMoisOld13;
        public double? vlfPourcentMoisOld14;
        public double? vlfPourcentMoisOld15;
        public double? vlfPourcentMoisOld16;
        public double? vlfPourcentMoisOld17;
        public double? vlfPourcentMoisOld18;
        public double? vlfPourcentMoisOld19;
        public double? vlfPourcentMoisOld20;
        public double? vlfPourcentMoisOld21;
        public double? vlfPourcentMoisOld22;
        public double? vlfPourcentMoisOld23;
        public double? vlfPourcentMoisOld24;
        public double? vlfPourcentMoisOld25;
        public double? vlfPourcentMoisOld26;
        public double? vlfPourcentMoisOld27;
        public double? vlfPourcentMoisOld28;
        public double? vlfPourcentMoisOld29;
        public double? vlfPourcentMoisOld30;
        public double? vlfPourcentMoisOld31;
        public double? vlfPourcentMoisOld32;
        public double? vlfPourcentMoisOld33;
        public double? vlfPourcentMoisOld34;
        public double? vlfPourcentMoisOld35;
        public double? vlfPourcentMoisOld36;
        public double? vlfPourcentMoisOld37;
        public double? vlfPourcentMoisOld38;
        public double? vlfPourcentMoisOld39;
        public double? vlfPourcentMoisOld40;
        public double? vlfPourcentMoisOld41;
        public double? vlfPourcentMoisOld42;
        public double? vlfPourcentMoisOld43;
        public double? vlfPourcentMoisOld44;
        public double? vlfPourcentMoisOld45;
        public double? vlfPourcentMoisOld46;
        public double? vlfPourcentMoisOld47;
        public double? vlfPourcentMoisOld48;

        /// <summary>
        /// The Mbu number, guid, periodicity code and collaborator code exist in New and Old
        /// versions. vlNoEnregMis, vlNoEnregBua and vlNoEnregTbe have a single value per line.
        /// </summary>
        public string szCodeDossierOrModele;
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public string szCodePeriodiciteNew;
        public string szCodeCollaboNew;
        public int? vlNoEnregMis;
        public int? vlNoEnregBua;
        public int? vlNoEnregTbe;
        public string szCodeCollaboOld;
        public string szCodePeriodiciteOld;
        /// <summary>
        /// The Old totals, minutes and quantieme sit here, apart from the Old slots. They pair with
        /// vlfPourcentageTotMoisNew, vlfPourcentHeuresTotNew, vlNbreMinutesCumulNew and
        /// vlQuantiemeNew.
        /// </summary>
        public double? vlfPourcentageTotMoisOld;
        public double? vlfPourcentHeuresTotOld;
        public int? vlNbreMinutesCumulOld;
        public int? vlQuantiemeOld;
        /// <summary>
        /// This is one date range for the whole line, shared by the New and Old values.
        /// </summary>
        public DateTime? vDateDebut;
        public DateTime? vDateFin;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;

        /// <summary>
        /// Sets every field declared above to null, in declaration order, including the date range,
        /// so nothing survives a call. Any field added to the class must also be cleared here, or a
        /// reused instance keeps the value from the previous line.
        /// </summary>
        public void Initialize()
        {
            szNomCollaboNew       = null;
            // All 48 New slots are cleared one by one. A slot left out here would keep its stale
            // percentage while the totals below are cleared.
            vlfPourcentMoisNew01  = null;
            vlfPourcentMoisNew02  = null;
            vlfPourcentMoisNew03  = null;
            vlfPourcentMoisNew04  = null;
            vlfPourcentMoisNew05  = null;
            vlfPourcentMoisNew06  = null;
            vlfPourcentMoisNew07  = null;
            vlfPourcentMoisNew08  = null;
            vlfPourcentMoisNew09  = null;
            vlfPourcentMoisNew10  = null;
            vlfPourcentMoisNew11  = null;
            vlfPourcentMoisNew12  = null;
            vlfPourcentMoisNew13  = null;
            vlfPourcentMoisNew14  = null;
            vlfPourcentMoisNew15  = null;
            vlfPourcentMoisNew16  = null;
            vlfPourcentMoisNew17  = null;
            vlfPourcentMoisNew18  = null;
            vlfPourcentMoisNew19  = null;
            vlfPourcentMoisNew20  = null;
            vlfPourcentMoisNew21  = null;
            vlfPourcentMoisNew22  = null;
            vlfPourcentMoisNew23  = null;
            vlfPourcentMoisNew24  = null;
            vlfPourcentMoisNew25  = null;
            vlfPourcentMoisNew26  = null;
            vlfPourcentMoisNew27  = null;
            vlfPourcentMoisNew28  = null;
            vlfPourcentMoisNew29  = null;
            vlfPourcentMoisNew30  = null;
            vlfPourcentMoisNew31  = null;
            vlfPourcentMoisNew32  = null;
            vlfPourcentMoisNew33  = null;
            vlfPourcentMoisNew34  = null;
            vlfPourcentMoisNew35  = null;
            vlfPourcentMoisNew36  = null;
            vlfPourcentMoisNew37  = null;
            vlfPourcentMoisNew38  = null;
            vlfPourcentMoisNew39  = null;
            vlfPourcentMoisNew40  = null;
            vlfPourcentMoisNew41  = null;
            vlfPourcentMoisNew42  = null;
            vlfPourcentMoisNew43  = null;
            vlfPourcentMoisNew44  = null;
            vlfPourcentMoisNew45  = null;
            vlfPourcentMoisNew46  = null;
            vlfPourcentMoisNew47  = null;
            vlfPourcentMoisNew48  = null;
            // The totals and counters of the New state are cleared in the same pass. After the
            // call, the slots and their totals are all null together.
            vlfPourcentageTotMoisNew = null;
            szLibellePeriodiciteNew  = null;
            vlfPourcentHeuresTotNew  = null;
            vlNbreMinutesCumulNew    = null;
            vlQuantiemeNew           = null;
            // Old slots 01 to 48 are cleared the same way as the New ones.
            vlfPourcentMoisOld01     = null;
            vlfPourcentMoisOld02     = null;
            vlfPourcentMoisOld03     = null;
            vlfPourcentMoisOld04     = null;
            vlfPourcentMoisOld05     = null;
            vlfPourcentMoisOld06     = null;
            vlfPourcentMoisOld07     = null;
            vlfPourcentMoisOld08     = null;
            vlfPourcentMoisOld09     = null;
            vlfPourcentMoisOld10     = null;
            vlfPourcentMoisOld11     = null;
            vlfPourcentMoisOld12     = null;
            vlfPourcentMoisOld13     = null;
            vlfPourcentMoisOld14     = null;
            vlfPourcentMoisOld15     = null;
            vlfPourcentMoisOld16     = null;
            vlfPourcentMoisOld17     = null;
            vlfPourcentMoisOld18     = null;
            vlfPourcentMoisOld19     = null;
            vlfPourcentMoisOld20     = null;
            vlfPourcentMoisOld21     = null;
            vlfPourcentMoisOld22     = null;
            vlfPourcentMoisOld23     = null;
            vlfPourcentMoisOld24     = null;
            vlfPourcentMoisOld25     = null;
            vlfPourcentMoisOld26     = null;
            vlfPourcentMoisOld27     = null;
            vlfPourcentMoisOld28     = null;
            vlfPourcentMoisOld29     = null;
            vlfPourcentMoisOld30     = null;
            vlfPourcentMoisOld31     = null;
            vlfPourcentMoisOld32     = null;
            vlfPourcentMoisOld33     = null;
            vlfPourcentMoisOld34     = null;
            vlfPourcentMoisOld35     = null;
            vlfPourcentMoisOld36     = null;
            vlfPourcentMoisOld37     = null;
            vlfPourcentMoisOld38     = null;
            vlfPourcentMoisOld39     = null;
            vlfPourcentMoisOld40     = null;
            vlfPourcentMoisOld41     = null;
            vlfPourcentMoisOld42     = null;
            vlfPourcentMoisOld43     = null;
            vlfPourcentMoisOld44     = null;
            vlfPourcentMoisOld45     = null;
            vlfPourcentMoisOld46     = null;
            vlfPourcentMoisOld47     = null;
            vlfPourcentMoisOld48     = null;
            
            // Codes, record numbers and keys are cleared last. A caller that relies on
            // vlNoEnregMis, vlNoEnregBua or vlNoEnregTbe must set them again after each
            // Initialize.
            szCodeDossierOrModele    = null;
            vlNoEnregMbuNew          = null;
            szRefGuidMbuNew          = null;
            szCodePeriodiciteNew     = null;
            szCodeCollaboNew         = null;
            vlNoEnregMis             = null;
            vlNoEnregBua             = null;
            vlNoEnregTbe             = null;
            szCodeCollaboOld         = null;
            szCodePeriodiciteOld     = null;
            vlfPourcentageTotMoisOld  = null;
            vlfPourcentHeuresTotOld   = null;
            vlNbreMinutesCumulOld    = null;
            vlQuantiemeOld           = null;
            // StruOneLineRepartPriberelDet.Initialize keeps its two Mis dates, but this method
            // also clears the line's date range.
            vDateDebut               = null;
            vDateFin                 = null;
            vlNoEnregMbuOld          = null;
            szRefGuidMbuOld          = null;
        }
    }
}
