/*
 * Handles a product code or label typed into a grid cell. When the text has changed, it queries
 * for matching products. A single match is taken directly; otherwise a chooser dialog opens. The
 * chosen product is then loaded into clsChoixProduit01Frm. Before calling
 * AfterCellValidatedLibelleProduitOnGrid, callers set the ...VpdFrm inputs and the previous and
 * typed values (gszCodeOrLibelleProduitPcdt, gszCodeOrLibelleProduitSaisi, gvlNoEnregPrdPcdt).
 * Afterwards they read gbValiderResFrm and the two gbModification...OnCell flags.
 * bPriseEnCompteSaisieAssisteeTP counts the assisted view's rows for the mission, and that answer
 * picks both the query shape and whether FrmChoixProduit04 or FrmChoixProduit05 is shown.
 */
using System.Data.OleDb;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ProduitsCategorie
{
    internal class ClsChoixProduit02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both flags are set true whenever the typed text differs from the previous text. Only
        /// gbModificationNoEnregOnCell is ever set back to false, when a validated choice ends on
        /// the same product number as gvlNoEnregPrdPcdt.
        /// </summary>
        public bool gbModificationLibelleOnCell;
        public bool gbModificationNoEnregOnCell;

        /// <summary>
        /// Product number the cell held before editing. It is compared with the chosen product at
        /// the end of AfterCellValidatedLibelleProduitOnGrid, with null counted as 0.
        /// </summary>
        public int? gvlNoEnregPrdPcdt;
        /// <summary>
        /// Previous and typed cell text are compared after null is mapped to empty, so null and
        /// empty compare equal and trigger nothing.
        /// </summary>
        public string gszCodeOrLibelleProduitPcdt;
        public string gszCodeOrLibelleProduitSaisi;
        /// <summary>
        /// Product selection flags, copied into the StruSelProdCat used for every query and handed
        /// to whichever chooser dialog is shown.
        /// </summary>
        public ClsSelProd01 gClsSelProd01VpdFrm = new ClsSelProd01() ;

        public ClsChoixProduit01 clsChoixProduit01Frm;

        /// <summary>
        /// Mission record number. When it is null or 0, the assisted time-entry view is never
        /// consulted.
        /// </summary>
        public int? gvlNoEnregMisVpdFrm;
        public bool gbSaisieAssisteeActiviteVpdFrm;
        public bool gbFactActPrevActivationVpdFrm;
        public bool gbWithProduitNullVpdFrm;
        public bool gbChoixProduitObligatoireVpdFrm;
        public int? gviChoixLettreMissionVpdFrm;
        public int? gviChoixVerrouProduitVpdFrm;

        // ***** Resultat Frm
        public bool gbValiderResFrm;

        public EnumCodeProduitSaisie gEnumCodeProduitSaisieVpdFrm;
        public EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;

        /// <summary>
        /// While this flag is false, bPriseEnCompteSaisieAssisteeTP recounts the view rows into
        /// glNbreEnregIInViewSaisieTempsAssistee01 on each call. The stored count is what decides
        /// its result.
        /// </summary>
        private bool gbTesterNbreEnregIInViewSaisieTempsAssistee01;
        private int glNbreEnregIInViewSaisieTempsAssistee01;

        public ClsChoixProduit02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsChoixProduit01Frm = new ClsChoixProduit01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Returns true only when a mission number is set, assisted entry is enabled, and the
        /// assisted view holds at least one row for that mission. Example: mission 42 with 3 rows
        /// in the view gives true, while mission 0 or null gives false without any query.
        /// </summary>
        private bool bPriseEnCompteSaisieAssisteeTP()
        {
            bool bPriseEnCompteSaisieAssisteeTPRt;
            string szReq;
            string szAlias;
            int lNbreEnreg = 0;
            //******************************************************
            if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregMisVpdFrm) == 0 || gbSaisieAssisteeActiviteVpdFrm == false)
            {
                bPriseEnCompteSaisieAssisteeTPRt = false;
            }
            else
            {
                if (!gbTesterNbreEnregIInViewSaisieTempsAssistee01)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    szAlias = "NbreAct0001";
                    // Builds, for example, Select count(*) As NbreAct0001 From <view> As Prd02
                    // Where Prd02.NoEnregMis001 = 42, with the number formatted by
                    // szRenvNbreSQLInteger.
                    szReq = "Select count(*) As " + szAlias;
                    szReq = szReq + " From " + szRenvViewNameForSaisieAssisteeTPCls() + " As Prd02 ";
                    szReq = szReq + "Where Prd02.NoEnregMis001 = ";
                    szReq = szReq + ClassesDAO.Library.szRenvNbreSQLInteger(gvlNoEnregMisVpdFrm, false);
                    ClassesDAO.RechEnregTables.bRechCountEnregInTable(ArgumentsDAO.strArg, szReq, szAlias, ref lNbreEnreg);
                    // The base is closed right after the count, so no connection stays open
                    // between calls.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    glNbreEnregIInViewSaisieTempsAssistee01 = lNbreEnreg;
                }

                if (glNbreEnregIInViewSaisieTempsAssistee01 == 0)
                {
                    bPriseEnCompteSaisieAssisteeTPRt = false;
                }
                else
                {
                    bPriseEnCompteSaisieAssisteeTPRt = true;
                }
            }


            return bPriseEnCompteSaisieAssisteeTPRt;
        }

        /// <summary>
        /// The view name depends on gbFactActPrevActivationVpdFrm, so the count and the query built
        /// in szRenvQryForProduit read the same view.
        /// </summary>
        private string szRenvViewNameForSaisieAssisteeTPCls()
        {
            string szMyRt;
            szMyRt = ClassesDAO.Produits03.szRenvViewNameForSaisieAssisteeTP(gbFactActPrevActivationVpdFrm);
            return szMyRt;
        }

        /// <summary>
        /// Builds the product query from the selection structure, the typed text (null means no
        /// text filter) and the entry mode. With assisted entry requested, it re-evaluates
        /// bPriseEnCompteSaisieAssisteeTP and passes the view name and mission number. Otherwise it
        /// passes false, an empty view name and no mission.
        /// </summary>
        private string szRenvQryForProduit(string szLibelleDossierSaisiArg, ref CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCatArg, BillingDAO.ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeArg)
        {
            string szMyRt;
            //******************************************************
            if (bSaisieAssisteeArg)
            {
                szMyRt = RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(strSelProdCatArg, false, gviChoixLettreMissionVpdFrm, gviChoixVerrouProduitVpdFrm, gbWithProduitNullVpdFrm, szLibelleDossierSaisiArg, enumCodeProduitSaisieArg, bPriseEnCompteSaisieAssisteeTP(), szRenvViewNameForSaisieAssisteeTPCls(), gvlNoEnregMisVpdFrm);
            }
            else
            {
                szMyRt = RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(strSelProdCatArg, false, gviChoixLettreMissionVpdFrm, gviChoixVerrouProduitVpdFrm, gbWithProduitNullVpdFrm, szLibelleDossierSaisiArg, enumCodeProduitSaisieArg, false, "", null);
            }

            return szMyRt;
        }

        /// <summary>
        /// Does nothing when the text is unchanged. Example: a code matching one product loads that
        /// product at once. A code matching none opens the chooser over every selectable product,
        /// and one matching several opens it over just those matches.
        /// </summary>
        public void AfterCellValidatedLibelleProduitOnGrid()
        {
            //******************************************************

            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeOrLibelleProduitPcdt) != ClassesDAO.CopyLibrary.szNullVide(gszCodeOrLibelleProduitSaisi))
            {
                string szReqSQL;
                string szReqSQLPlus;
                int lNbreEnreg;
                int? vlNoEnreg;
                //******************************************************
                ADODB.Recordset Rs01 = new ADODB.Recordset();
                CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCat = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
                BillingDAO.ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisie = BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.NonDefini;
                strSelProdCat.Initialize();
                // strSelProdCat is initialized and then filled from the form's selection flags, so
                // each query starts from the current selection.
                ClassesDAO.Produits03.CopyDatasToStruSelProdCatForForm(ref strSelProdCat, ref gClsSelProd01VpdFrm, true, false);
                szReqSQLPlus = "";
                // When the caller left the entry mode undefined, it is derived from the
                // code-column setting; otherwise the caller's mode is kept.
                if (gEnumCodeProduitSaisieVpdFrm == BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.NonDefini)
                {
                    RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCode(ArgumentsDAO.strArg, gEnumSaisieColumnCodeActiviteVpdFrm, ref enumCodeProduitSaisie);
                }
                else
                {
                    enumCodeProduitSaisie = gEnumCodeProduitSaisieVpdFrm;
                }

                // Reset before any query, so a cancelled or empty entry leaves gbValiderResFrm
                // false.
                gbModificationLibelleOnCell = true;
                gbModificationNoEnregOnCell = true;
                gbValiderResFrm = false;

                // Empty typed text stops here: the flags stay set and no product is chosen.
                if (ClassesDAO.CopyLibrary.szNullVide(gszCodeOrLibelleProduitSaisi) != "")
                {
                    szReqSQL = szRenvQryForProduit(gszCodeOrLibelleProduitSaisi, ref strSelProdCat, enumCodeProduitSaisie, bPriseEnCompteSaisieAssisteeTP());

                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(Rs01, szReqSQL, ArgumentsDAO.strArg);

                    // Only the first row's prdNoEnreg is read, and it is used directly only when
                    // the count is exactly 1.
                    lNbreEnreg = Rs01.RecordCount;

                    if (lNbreEnreg > 0)
                    {
                        Rs01.MoveFirst();
                        vlNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs01, "prdNoEnreg");
                    }
                    else
                    {
                        vlNoEnreg = null;
                    }

                    Rs01.Close();
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    // A single match is taken without a dialog. Its number is written to the
                    // shared structure, and LoadElementsResFrm fills in the rest while the base is
                    // open.
                    if (lNbreEnreg == 1)
                    {
                        clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg = vlNoEnreg;

                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                        clsChoixProduit01Frm.LoadElementsResFrm(ArgumentsDAO.strArg);
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                        gbValiderResFrm = true;
                    }
                    else
                    {
                        // With no match, the text filter is dropped so the dialog lists every
                        // selectable product. With several matches, the filtered query is kept, so
                        // the dialog lists only those.
                        if (lNbreEnreg == 0)
                        {
                            szReqSQL = szRenvQryForProduit(null, ref strSelProdCat, enumCodeProduitSaisie, bPriseEnCompteSaisieAssisteeTP());
                        }

                        // Without assisted rows, a single-list dialog is shown. Otherwise
                        // FrmChoixProduit05 gets two queries: the assisted one in szReqSQL and, in
                        // szReqSQLPlus, one built with assisted entry off.
                        if (bPriseEnCompteSaisieAssisteeTP() == false)
                        {
                            FrmChoixProduit04 frmChoixProduit04 = new FrmChoixProduit04(ArgumentsDAO, ClassesDAO);
                            frmChoixProduit04.gClsSelProd01VpdFrm = gClsSelProd01VpdFrm;
                            frmChoixProduit04.gbWithProduitNullVpdFrm = gbWithProduitNullVpdFrm;
                            frmChoixProduit04.gbChoixProduitObligatoireVpdFrm = gbChoixProduitObligatoireVpdFrm;
                            frmChoixProduit04.gszQryForProduitsVpdFrm = szReqSQL;
                            frmChoixProduit04.gEnumCodeProduitSaisieVpdFrm = enumCodeProduitSaisie;
                            frmChoixProduit04.ShowDialog();
                            gbValiderResFrm = frmChoixProduit04.gbValiderResFrm;
                            vlNoEnreg = frmChoixProduit04.gvlNoEnregPrdResFrm;
                        }
                        else
                        {
                            FrmChoixProduit05 frmChoixProduit05 = new FrmChoixProduit05(ArgumentsDAO, ClassesDAO);
                            szReqSQLPlus = szRenvQryForProduit(null, ref strSelProdCat, enumCodeProduitSaisie, false);
                            frmChoixProduit05.gClsSelProd01VpdFrm = gClsSelProd01VpdFrm;
                            frmChoixProduit05.gbWithProduitNullVpdFrm = gbWithProduitNullVpdFrm;
                            frmChoixProduit05.gbChoixProduitObligatoireVpdFrm = gbChoixProduitObligatoireVpdFrm;
                            frmChoixProduit05.gszQryFromActivitesPrevuesVpdFrm = szReqSQL;
                            frmChoixProduit05.gszQryFromBiblioActivitesVpdFrm = szReqSQLPlus;
                            frmChoixProduit05.gEnumCodeProduitSaisieVpdFrm = enumCodeProduitSaisie;
                            frmChoixProduit05.ShowDialog();
                            gbValiderResFrm = frmChoixProduit05.gbValiderResFrm;
                            vlNoEnreg = frmChoixProduit05.gvlNoEnregPrdResFrm;
                        }

                        // The chosen product is loaded only when the dialog was validated. On
                        // cancel, the shared structure keeps its previous product.
                        if (gbValiderResFrm)
                        {
                            clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg = vlNoEnreg;

                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                            clsChoixProduit01Frm.LoadElementsResFrm(ArgumentsDAO.strArg);
                            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
                        }
                    }

                    // A validated choice that lands on the same product number as before (null
                    // counted as 0) is reported as no number change, even though the text was
                    // edited.
                    if (gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) == ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdPcdt))
                    {
                        gbModificationNoEnregOnCell = false;
                    }
                }
            }
        }
    }
}
