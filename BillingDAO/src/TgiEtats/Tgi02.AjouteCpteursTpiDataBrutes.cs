/*
 * Adds one source row's figures to the running totals held in strPortefClientArg.strRuptData. The
 * row's table number, iNoTable, picks which columns are read from the record JeuCmaOrig currently
 * holds and which totals grow: minutes, hours, sale and cost amounts, invoiced amounts and fees.
 * Most cases read a column directly. A few compute their value instead: the gap between two
 * timestamps, budget minutes from Tgi03.lfCalcNombreMinutesBudgetsTpi, or an hourly valuation
 * after ValorisationBudgetsWithColl. The method only ever adds, so totals build up across calls,
 * and the caller must set iNoTable and the record together before each call.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Classe : Tgi02
    /// </summary>
    ///
    /// <remarks>
    /// <para>----------------------------------------------------------------------------------------</para>
    /// <para>------------------------------ COMMENTAIRES DE MODIFICATIONS ---------------------------</para>
    /// <para>----------------------------------------------------------------------------------------</para>
    /// <para></para>
    /// <para>Historique des modifications :</para>
    /// <para>Version                 : v35_21a</para>
    /// <para>Date version            : 26/09/2017</para>
    /// <para>Réf.                    : [BILLING-1841]</para>
    /// <para>Détail modification     : Optimisation / Accès FMKM plus rapide. Optimisation libraries et méthodes</para>
    /// <para></para>
    /// <para>----------------------------------------------------------------------------------------</para>
    /// <para>Version                 : v34_6_spr1e</para>
    /// <para>Date version            : 22/11/2017</para>
    /// <para>Réf.                    : [BILLING-1871]</para>
    /// <para>Détail modification     : Optimisation accès table Tac</para>
    /// <para></para>
    /// <para>----------------------------------------------------------------------------------------</para>

    /// <para></para>
    /// </remarks>
    public partial class Tgi02
    {
        // Properties

        /// <summary>
        /// Méthode : AjouteCpteursPourTpiDataBrutes
        /// </summary>
        public void AjouteCpteursPourTpiDataBrutes(ref BillingDAO.ConstantsTypes.StruPortefClient strPortefClientArg)
        {
            // Holds the whole-minute count for the cases that compute a time. Only one case runs
            // per call and each case assigns it before reading it, so no value carries over from
            // another table type.
            int? vlTmp = null;
            // Passed by ref to Tgi03.lfCalcNombreMinutesBudgetsTpi in the budget-minute cases; the
            // other cases leave it as the empty string.
            string vszError = "";

            // Any iNoTable value not listed below falls through the switch with no default,
            // leaving every total unchanged. The struct is passed by ref, so each addition is
            // visible to the caller after return.
            switch (strPortefClientArg.iNoTable)
            {
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TAC:
                    // Minutes elapsed between tacDateHeureDebut and tacDateHeureFin, both read
                    // through the LibraryBdd date helper. For example, a start of 09:00 and an end
                    // of 10:30 would give 90.
                    vlTmp = ClassesDAO.Library.lRenvMinutesEntreDeuxDateTime(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tacDateHeureDebut"), ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "tacDateHeureFin"));
                    // The integer minutes are cast to double so they can be added to the double
                    // total of collaborator time.
                    strPortefClientArg.strRuptData.vlfTempsCollaborateurTac = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsCollaborateurTac) + (double)ClassesDAO.CopyLibrary.lNullZero(vlTmp);
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_CAP:
                    // Budget minutes are computed rather than read. The whole struct goes by ref,
                    // so anything the callee writes into strPortefClientArg is already in place
                    // when the sum runs. lNombreDoubleToInt turns the double result into the int
                    // that vlTmp holds.
                    vlTmp = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.Tgi03.lfCalcNombreMinutesBudgetsTpi(ref strPortefClientArg, ref vszError));
                    strPortefClientArg.strRuptData.vlfTempsTheorique = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsTheorique) + (double)ClassesDAO.CopyLibrary.lNullZero(vlTmp);
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_DOP:
                    // DOP rows carry their minutes in bagNombreMinutes. They feed the same
                    // theoretical-time total as CAP rows, so the two origins are not told apart in
                    // vlfTempsTheorique.
                    vlTmp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "bagNombreMinutes");
                    strPortefClientArg.strRuptData.vlfTempsTheorique = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsTheorique) + (double)ClassesDAO.CopyLibrary.lNullZero(vlTmp);
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI:
                    // Same budget-minute calculation as the CAP case, but the result goes to
                    // vlfTempsCollaborateurBud instead of the theoretical time.
                    vlTmp = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.Tgi03.lfCalcNombreMinutesBudgetsTpi(ref strPortefClientArg, ref vszError));
                    // No explicit cast is needed here because the int from lNullZero converts
                    // implicitly to double in the addition.
                    strPortefClientArg.strRuptData.vlfTempsCollaborateurBud = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsCollaborateurBud) + ClassesDAO.CopyLibrary.lNullZero(vlTmp);
                    break;
                // ACT rows feed three totals from one record: proNombre to hours,
                // proPrixVenteTotal to the TP sale amount and proPrixRevientTotal to the TP cost
                // amount. EXA and MMI_TRANSFERT_NB_HEURES repeat exactly this logic.
                case (int)StruPortefClient.ToiTable.TOI_TABLE_ACT:
                    strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfNombreHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proNombre"));
                    strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_PDVD:
                    // PDVD is the only table whose lfaMontant goes to vlfMontantFacture001. The
                    // other invoice-line tables below send lfaMontant to vlfMontantFactureTpi.
                    strPortefClientArg.strRuptData.vlfMontantFacture001 = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFacture001) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG:
                    // The category is matched by exact, case-sensitive string equality against AC,
                    // ACBU, ACLI, FO and ACFO. Only on a match does regMontant go to
                    // vlfHonoraires. For example, category ACBU with regMontant 100 raises
                    // vlfHonoraires by 100, while any other category leaves it unchanged.
                    if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "AC" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "ACBU" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "ACLI" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "FO" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "cafCodeCategorie")) == "ACFO")
                        strPortefClientArg.strRuptData.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant"));
                    // This line is outside the unbraced if, so it runs for every REG row whatever
                    // the category. In the example above, a category outside the list still raises
                    // vlfHonoraireFacturable by 100.
                    strPortefClientArg.strRuptData.vlfHonoraireFacturable = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfHonoraireFacturable) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_JUR:
                    // JUR rows use proPrixRevientTotal for both the internal legal total and
                    // vlfHonoraireFacturable. Billable fees therefore gather amounts from both REG
                    // and JUR rows.
                    strPortefClientArg.strRuptData.vlfJuridiqueInterne = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfJuridiqueInterne) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    strPortefClientArg.strRuptData.vlfHonoraireFacturable = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfHonoraireFacturable) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_PDVE_COMMANDE:
                    // Order-type invoice lines add their lfaMontant to vlfMontantFactureTpi. FFO,
                    // PAP, PDVE_OTHER, RMI, PDP and FLM rows below add to the same total in the
                    // same way.
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_EXA:
                    strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfNombreHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proNombre"));
                    strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_FMKM_INTERNE:
                    // Internal FMKM rows, and the external and MMI transfer FMKM cases further
                    // down, all run this same pair of additions. Their origins are not told apart
                    // in the FMKM totals.
                    strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_FMKM_EXTERNE:
                    strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_FD_INTERNE:
                    // proForfaitFD decides the sale-side amount. When it is zero (after
                    // lNullZero), vlfMontantVenteFD grows by proPrixVenteTotal; otherwise it grows
                    // by proPrixRevientTotal. For example, with a sale price of 120 and a cost of
                    // 80, forfait 0 adds 120 to the FD sale total and a non-zero forfait adds 80.
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proForfaitFD")) == 0)
                        strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    else
                        strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    // Outside the if/else, so the FD cost total always grows by
                    // proPrixRevientTotal. In both branches of the example it grows by 80.
                    strPortefClientArg.strRuptData.vlfMontantRevientFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_FFO:
                    // FFO invoice lines share the order-type total vlfMontantFactureTpi.
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_PAP:
                    // PAP lines go to the same invoice total as FFO.
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_PDVE_OTHER:
                    // PDVE lines other than orders land in the same total as order-type PDVE
                    // lines.
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                // Received and issued RMI rows share one case label, so both directions add
                // lfaMontant with the same sign.
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_RMI_RECU:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_RMI_EMIS:
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                // Discount and fee PDP rows share one case label and add lfaMontant as it is read.
                // Any sign difference must already be present in the column.
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_PDP_REMISE:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_PDP_FRAIS:
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_FLM_INTERNE:
                    // Internal and invoiced FLM rows run separate case blocks with identical
                    // bodies.
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_FLM_FACTURE:
                    strPortefClientArg.strRuptData.vlfMontantFactureTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantFactureTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "lfaMontant"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_MMI_TRANSFERT_NB_HEURES:
                    // Hour transfers mirror the ACT case, adding to the same hours and TP amount
                    // totals.
                    strPortefClientArg.strRuptData.vlfNombreHeures = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfNombreHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proNombre"));
                    strPortefClientArg.strRuptData.vlfMontantVenteTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    strPortefClientArg.strRuptData.vlfMontantRevientTP = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientTP) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_MMI_TRANSFERT_FMKM_FANTOME:
                    // The phantom FMKM transfer uses the same pair of additions as the TPI FMKM
                    // cases.
                    strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_MMI_TRANSFERT_FMKM_EXTERN:
                    // The external FMKM transfer uses the same pair of additions as the other FMKM
                    // cases.
                    strPortefClientArg.strRuptData.vlfMontantVenteFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    strPortefClientArg.strRuptData.vlfMontantRevientFMKM = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFMKM) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_MMI_TRANSFERT_FD:
                    // Same forfait rule as TOI_TABLE_TPI_FD_INTERNE, applied to FD transfers.
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proForfaitFD")) == 0)
                        strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixVenteTotal"));
                    else
                        strPortefClientArg.strRuptData.vlfMontantVenteFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    // Unconditional, like the cost line of the internal FD case.
                    strPortefClientArg.strRuptData.vlfMontantRevientFD = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientFD) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "proPrixRevientTotal"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_MMI_TRANSFERT_NB_MIN:
                    // The first step of a three-step order: compute the budget minutes, add them
                    // to theoretical time, then value them.
                    vlTmp = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.Tgi03.lfCalcNombreMinutesBudgetsTpi(ref strPortefClientArg, ref vszError));
                    strPortefClientArg.strRuptData.vlfTempsTheorique = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTempsTheorique) + (double)ClassesDAO.CopyLibrary.lNullZero(vlTmp);
                    // This runs after the minutes are computed and before the two rate fields are
                    // read. The amounts below therefore use whatever vlfTauxHoraireVenteBudgets
                    // and vlfTauxHoraireRevientBudgets the struct holds after this call.
                    ValorisationBudgetsWithColl(ref strPortefClientArg);
                    // Converts minutes to hours before applying the hourly rate. For example, a
                    // rate of 90 and vlTmp of 40 add 90 × 40 / 60 = 60. vlTmp is used here without
                    // lNullZero, so by C# lifted arithmetic a null rate or null vlTmp makes the
                    // product null before lfNullZero receives it.
                    strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTauxHoraireVenteBudgets * (double?)vlTmp / 60);
                    // The cost valuation uses the same minutes and the same /60 conversion, with
                    // the cost rate in place of the sale rate.
                    strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfTauxHoraireRevientBudgets * (double?)vlTmp / 60);
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_TPI_RFR:
                    // TPI_RFR rows read dopPrixDeVenteBudgeteSurLeDossier and add it to both
                    // budget totals.
                    strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopPrixDeVenteBudgeteSurLeDossier"));
                    strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "dopPrixDeVenteBudgeteSurLeDossier"));
                    break;
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_RFR:
                    // REG_RFR rows feed the same two budget totals from regMontant.
                    strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantVenteBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant"));
                    strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi = ClassesDAO.CopyLibrary.lfNullZero(strPortefClientArg.strRuptData.vlfMontantRevientBudgetsTpi) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "regMontant"));
                    break;
                // These REG sub-types are listed on purpose with an empty body. Their rows reach
                // the method but change no total, exactly like an unlisted table number.
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_FRAISJUDICIAIRE:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_DEBOURSLIST:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_FFO:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_PAP:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_PDVE_OTHER:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_PDP_REMISE:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_PDP_FRAIS:
                case (int)StruPortefClient.ToiTable.TOI_TABLE_REG_RMI:
                    break;
            }

            return;
        }
    }
}
