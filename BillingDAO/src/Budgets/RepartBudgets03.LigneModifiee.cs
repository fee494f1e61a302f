/*
 * Tracks whether one row of the budget spreading grid has been edited, using a
 * StruOneLineRepartPriberelGlob struct that holds each value twice, as an Old and a New field. One
 * method walks the pairs in a fixed order and stops comparing at the first pair whose normalized
 * values differ. The pairs are the 48 numbered vlfPourcentMois slots, then CodeCollabo,
 * CodePeriodicite, PourcentageTotMois, PourcentHeuresTot, NbreMinutesCumul, Quantieme, NoEnregMbu
 * and RefGuidMbu. The other method copies each New value onto its Old field, so the same row then
 * compares equal pair by pair. Both take the row by ref and cover the same 56 pairs.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ServiceProcess;

using Microsoft.Win32;

using ADODB;
using System.Security.Cryptography;

using BillingDAO.Libraries;

using System.Net.Mail;
using Newtonsoft.Json;

namespace BillingDAO.Budgets
{
    //117-024  -  Ficiche02 - Onglet 4 - BUDGET

    // En charge de la réception et de la modification des calculs de mois de la Grille centrale

    // Membres
    public partial class RepartBudgets03
    {
        // -----------
        // Méthodes
        // -----------

        // *******************************************************
        // Sub : SetNewValuesToOldValuesOnStruOneLineRepartPriberelGlob
        // Met à jour les anciennes valeurs par les nouvelles valeurs dans le struct
        //
        // 25 Octobre 2018
        // *******************************************************
        private void SetNewValuesToOldValuesOnStruOneLineRepartPriberelGlob(ref ConstantsTypes.StruOneLineRepartPriberelGlob strOneLineRepartPriberelGlobArg)
        {
            // Copies every "New" field of the row onto its "Old" counterpart, so that right after
            // this call bLigneModifieeForRepartPriberelGlobDataGrid returns false for the same row. The
            // row is passed by ref because it is a struct: without ref the copies would land on a
            // local copy and the caller's row would keep its old values. Any field added to the
            // struct must be added here and to the change check below, in the same Old/New pair,
            // or it will either be ignored or keep the row flagged as changed forever.
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld01 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew01;

            // The New value is copied as it is, not passed through lfNullZero. That is enough,
            // because the check runs both sides of each pair through the same helper, and once Old
            // holds the same raw value as New both sides give the same normalized value.
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld02 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew02;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld03 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew03;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld04 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew04;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld05 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew05;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld06 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew06;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld07 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew07;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld08 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew08;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld09 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew09;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld10 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew10;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld11 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew11;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld12 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew12;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld13 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew13;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld14 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew14;

            // All 48 slots are reset whatever szCodePeriodiciteNew holds. The copy never reads
            // that code, so every slot is copied whether or not it carries a value.
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld15 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew15;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld16 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew16;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld17 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew17;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld18 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew18;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld19 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew19;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld20 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew20;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld21 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew21;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld22 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew22;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld23 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew23;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld24 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew24;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld25 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew25;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld26 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew26;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld27 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew27;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld28 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew28;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld29 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew29;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld30 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew30;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld31 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew31;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld32 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew32;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld33 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew33;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld34 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew34;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld35 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew35;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld36 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew36;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld37 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew37;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld38 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew38;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld39 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew39;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld40 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew40;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld41 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew41;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld42 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew42;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld43 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew43;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld44 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew44;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld45 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew45;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld46 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew46;

            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld47 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew47;

            // Slot 48 is the last numbered slot. The change check compares exactly these 48 slots,
            // so the two methods stay in step only while both lists stop at the same number.
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld48 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew48;

            // Strings are immutable in .NET, so Old and New may share one string instance after
            // this line. A later edit of New assigns a new string and leaves Old untouched.
            strOneLineRepartPriberelGlobArg.szCodeCollaboOld = strOneLineRepartPriberelGlobArg.szCodeCollaboNew;

            // The periodicity code is reset in the same call as the slots. A code edit and any
            // percentage edits on the row are therefore accepted together, never one pair at a
            // time.
            strOneLineRepartPriberelGlobArg.szCodePeriodiciteOld = strOneLineRepartPriberelGlobArg.szCodePeriodiciteNew;

            // The two total percentages are copied as stored, not recomputed from the 48 slots.
            // Old therefore takes whatever was last written to the New totals.
            strOneLineRepartPriberelGlobArg.vlfPourcentageTotMoisOld = strOneLineRepartPriberelGlobArg.vlfPourcentageTotMoisNew;

            strOneLineRepartPriberelGlobArg.vlfPourcentHeuresTotOld = strOneLineRepartPriberelGlobArg.vlfPourcentHeuresTotNew;

            // The integer-like pairs from here on are compared with lNullZero rather than
            // lfNullZero, but the copy treats them exactly like the percentage slots.
            strOneLineRepartPriberelGlobArg.vlNbreMinutesCumulOld = strOneLineRepartPriberelGlobArg.vlNbreMinutesCumulNew;

            strOneLineRepartPriberelGlobArg.vlQuantiemeOld = strOneLineRepartPriberelGlobArg.vlQuantiemeNew;

            // vlNoEnregMbu and szRefGuidMbu are tracked like the other fields. Giving New a
            // different record number or reference marks the row as changed even when no
            // percentage moved, and this reset clears that state too.
            strOneLineRepartPriberelGlobArg.vlNoEnregMbuOld = strOneLineRepartPriberelGlobArg.vlNoEnregMbuNew;

            // Last pair. After this line every Old field holds the same raw value as its New
            // field, for all 56 pairs compared by the check below.
            strOneLineRepartPriberelGlobArg.szRefGuidMbuOld = strOneLineRepartPriberelGlobArg.szRefGuidMbuNew;
        }

        // *******************************************************
        // Function bLigneModifieeForRepartPriberelGlobDataGrid
        // Indique si on a modifié une ligne dans le DataGrid de la répartition du budget
        // pour afficher le bouton VALIDER LES MODIFS
        // 
        // 30 Octobre 2019
        // *******************************************************
        private bool bLigneModifieeForRepartPriberelGlobDataGrid(ref ConstantsTypes.StruOneLineRepartPriberelGlob strOneLineRepartPriberelGlobArg)
        {
            // Starts at false and only ever flips to true; no statement sets it back, so one
            // mismatch anywhere decides the result. The row is taken by ref, but nothing is
            // written through it, so calling this method leaves the struct as it was.
            bool bLigneModifieeFunc = false;

            // Every block is guarded by the same flag test, so once a pair differs the remaining
            // comparisons are skipped. Example: if only slot 03 differs, slots 01 and 02 compare
            // equal and slot 03 sets the flag. Blocks 04 to 48 and all eight scalar pairs then do
            // nothing, and the method returns true. This first guard always passes, because the
            // flag was just set to false.
            if (bLigneModifieeFunc == false)
            {
                // Both sides go through the same lfNullZero helper before being compared, so two
                // raw values that the helper maps to one result count as unchanged. The test is
                // plain inequality with no tolerance, so even a tiny difference in a percentage
                // marks the row as changed.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld01) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew01))
                    bLigneModifieeFunc = true;
            }
            // Each following block repeats the pattern for the next slot number. The Old and New
            // names in a block must carry the same slot number. Otherwise a slot is compared
            // against its neighbour and reported as changed when only one of them was edited.
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld02) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew02))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld03) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew03))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld04) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew04))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld05) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew05))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld06) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew06))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld07) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew07))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld08) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew08))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld09) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew09))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld10) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew10))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld11) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew11))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld12) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew12))
                    bLigneModifieeFunc = true;
            }
            // Slots 13 and up are checked exactly like the first twelve. Nothing here depends on
            // szCodePeriodicite, so a difference in any of the 48 slots flags the row.
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld13) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew13))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld14) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew14))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld15) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew15))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld16) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew16))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld17) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew17))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld18) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew18))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld19) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew19))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld20) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew20))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld21) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew21))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld22) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew22))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld23) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew23))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld24) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew24))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld25) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew25))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld26) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew26))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld27) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew27))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld28) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew28))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld29) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew29))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld30) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew30))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld31) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew31))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld32) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew32))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld33) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew33))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld34) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew34))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld35) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew35))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld36) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew36))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld37) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew37))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld38) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew38))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld39) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew39))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld40) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew40))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld41) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew41))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld42) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew42))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld43) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew43))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld44) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew44))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld45) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew45))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld46) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew46))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld47) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew47))
                    bLigneModifieeFunc = true;
            }
            // From here on the pairs are no longer numbered slots. A slot 49 added to the struct
            // would need a block after this one and a matching line in the copy method.
            if (bLigneModifieeFunc == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld48) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew48))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // String pairs go through szNullVide instead of lfNullZero and are then compared
                // with the string != operator. In C# that operator compares contents, not
                // references, so a code rebuilt as a new string with the same characters does not
                // count as a change.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szCodeCollaboNew))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // A change to szCodePeriodiciteNew alone is enough to flag the row, even when none
                // of the 48 slots moved.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szCodePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szCodePeriodiciteNew))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // New is on the left here and Old on the right, the reverse of the slot checks.
                // Inequality is symmetric, so the order makes no difference to the result.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentageTotMoisNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentageTotMoisOld))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // Same reversed operand order as the total above, with the same result as the
                // Old-first form. This total is compared directly, not derived from the slots, so
                // it can flag the row on its own.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentHeuresTotNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelGlobArg.vlfPourcentHeuresTotOld))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // Integer-like pairs go through lNullZero, the counterpart of lfNullZero used for
                // the slots. The same helper is applied to both sides, so the comparison stays
                // symmetric.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlNbreMinutesCumulOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlNbreMinutesCumulNew))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // vlQuantiemeNew differing from vlQuantiemeOld marks the row even when every
                // percentage and code matches.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlQuantiemeNew))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // A different record number alone marks the row, matching the reset of
                // vlNoEnregMbuOld in the copy method.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelGlobArg.vlNoEnregMbuNew))
                    bLigneModifieeFunc = true;
            }
            if (bLigneModifieeFunc == false)
            {
                // This block runs only when the 55 earlier pairs all matched. The reference string
                // is compared by content through szNullVide, like the two codes.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szRefGuidMbuOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelGlobArg.szRefGuidMbuNew))
                    bLigneModifieeFunc = true;
            }

            // False means every pair matched. This is also what a row returns right after
            // SetNewValuesToOldValuesOnStruOneLineRepartPriberelGlob has been run on it.
            return bLigneModifieeFunc;
        }


    }
}
