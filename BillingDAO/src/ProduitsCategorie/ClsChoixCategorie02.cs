/*
 * Drives the choice of one catégorie for a grid cell, either through a modal list form or directly
 * when the typed text matches exactly one catégorie. The shared clsChoixCategorie03Frm turns the
 * typed code or label into a query. The chosen code is written into clsChoixCategorie01Frm.strCaf,
 * and the full record is then loaded on a freshly opened BaseGI ADO connection. Both public
 * methods reset state first through BeforeSelectionOneCategorie. When a selection was attempted,
 * they finish with AfterSelectionOneCategorie, so callers should read gbValiderResFrm,
 * gbModificationCodeOnCell and the loaded record only after the call returns.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ProduitsCategorie
{
    public class ClsChoixCategorie02
    {
        #region Declaration de variables

        #region "DeclarationsPublic"
        /// <summary>
        /// Both flags are set to true before every selection. Only the code flag is ever cleared,
        /// and only when the validated code equals gvszCodeCategoriePcdt;
        /// gbModificationLibelleOnCell stays true.
        /// </summary>
        public bool gbModificationLibelleOnCell;
        public bool gbModificationCodeOnCell;

        public bool gbValiderResFrm;

        /// <summary>
        /// Code the cell held before the selection, compared with the newly chosen code after
        /// validation.
        /// </summary>
        public string gvszCodeCategoriePcdt;
        
        /// <summary>
        /// Previous cell text and newly typed cell text. The lookup runs only when the two differ
        /// and the typed text is not empty.
        /// </summary>
        public string gszCodeOrLibelleCategoriePcdt;
        public string gszCodeOrLibelleCategorieSaisi;

        public ClsChoixCategorie01 clsChoixCategorie01Frm;
        public clsChoixCategorie03 clsChoixCategorie03Frm;
        #endregion

        #region "DeclarationsPrivate"
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        #endregion

        #endregion Declaration de variables

        #region procedure New, Dispose

        /// <summary>
        /// Procedure pour la mise à null des variables
        /// Elle a été positionnée au niveau de la classe
        /// </summary>
        public ClsChoixCategorie02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            
            clsChoixCategorie01Frm = new ClsChoixCategorie01(ArgumentsDAO, ClassesDAO);
            clsChoixCategorie03Frm = new clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
        }
        #endregion procedure New, Dispose

        #region Renseignement des requetes
        /// <summary>
        /// Puts the typed text into the shared helper and returns the query that helper builds.
        /// Null is passed where the whole list is wanted.
        /// </summary>
        private string szRenvQryForCategorieFamille(string szLibelleCategorieSaisiArg)
        {
            clsChoixCategorie03 clsChoixCategorie03Loc = new clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
            string szQryCategorie;

            clsChoixCategorie03Loc.RazElementsForResultat();
            clsChoixCategorie03Frm.gszCodeOrLibelleCategorieSaisiVpdFrm = szLibelleCategorieSaisiArg;
            szQryCategorie = clsChoixCategorie03Frm.szQryCtrlCategorie();

            return szQryCategorie;
        }
        #endregion

        #region comportement de l'ouverture du formulaire
        /// <summary>
        /// Shows the list modally with the given query and the shared helper. After the form
        /// closes, a validated choice copies the returned code into strCaf and loads that record
        /// between its own open and close of the connection. If the form is cancelled, strCaf keeps
        /// what the reset left in it.
        /// </summary>
        private void OpenFormForListeCategorie(string szQryArg)
        {
            FrmChoixCategorie02 frmChoixCategorie02Frm = new FrmChoixCategorie02(ArgumentsDAO, ClassesDAO);
            frmChoixCategorie02Frm.gClsChoixCategorie03Frm = clsChoixCategorie03Frm;
            frmChoixCategorie02Frm.gszQryForCategoriesVpdFrm = szQryArg;
            frmChoixCategorie02Frm.ShowDialog();

            gbValiderResFrm = frmChoixCategorie02Frm.gbValiderResFrm;
            if (gbValiderResFrm)
            {
                clsChoixCategorie01Frm.strCaf.vszCafCodeCategorie = frmChoixCategorie02Frm.gvszCodeCategorieResFrm;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, (int) EnumBaseOpened.BaseGI, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                clsChoixCategorie01Frm.LoadElementsResFrm();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// After this reset, a cancelled or skipped selection reads as not validated, and both cell
        /// fields are marked as modified.
        /// </summary>
        private void BeforeSelectionOneCategorie()
        {
            clsChoixCategorie01Frm.RazElementsForResultat();
            gbModificationLibelleOnCell = true;
            gbModificationCodeOnCell = true;
            gbValiderResFrm = false;
        }

        /// <summary>
        /// Both codes go through szNullVide before comparison. Example: previous code A1 and
        /// validated code A1 clears the code flag, while validated code B2 or no validation leaves
        /// the flag true.
        /// </summary>
        private void AfterSelectionOneCategorie()
        {
            if(gbValiderResFrm)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(clsChoixCategorie01Frm.strCaf.vszCafCodeCategorie) == ClassesDAO.CopyLibrary.szNullVide(gvszCodeCategoriePcdt))
                {
                    gbModificationCodeOnCell = false;
                }
            }
        }

        /// <summary>
        /// Opens the unfiltered list directly, without looking at any typed text.
        /// </summary>
        public void AppelFormForListeCategorie()
        {
            BeforeSelectionOneCategorie();
            // On ouvre la frm à la liste
            OpenFormForListeCategorie(szRenvQryForCategorieFamille(null));
            AfterSelectionOneCategorie();
        }

        // Le LIBELLE a changé (au click ou TAB)
        public void AfterCellValidatedLibelleCategorieOnGrid()
        {
            string szQryCategorie;
            // Because the reset comes first, an unchanged or empty text returns with
            // gbValiderResFrm false and no lookup done.
            BeforeSelectionOneCategorie();
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeOrLibelleCategoriePcdt) != ClassesDAO.CopyLibrary.szNullVide(gszCodeOrLibelleCategorieSaisi))
            {
                // On ouvre la frm à la liste
                if (ClassesDAO.CopyLibrary.szNullVide(gszCodeOrLibelleCategorieSaisi) != "")
                {
                    Recordset rstRequest = new Recordset();
                    int lgRsRecordRtn;

                    string szRetour = null;

                    // The query is filtered by the typed text, and the row count chooses the path:
                    // one row selects directly, no rows opens the full list, and several rows open
                    // the list on this filtered query.
                    szQryCategorie = szRenvQryForCategorieFamille(gszCodeOrLibelleCategorieSaisi);

                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, (int) EnumBaseOpened.BaseGI, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRequest, szQryCategorie, ArgumentsDAO.strArg);
                    lgRsRecordRtn = rstRequest.RecordCount;

                    if (lgRsRecordRtn > 0)
                    {
                        // Only the first row's code is kept, and it is used only when exactly one
                        // row came back.
                        rstRequest.MoveFirst();
                        szRetour = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRequest, "cafCodeCategorie");

                    }
                    // The recordset and the connection are closed here, before the branch, because
                    // loading the record opens its own connection afterwards.
                    rstRequest.Close();
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    if (lgRsRecordRtn == 1)
                    {
                        clsChoixCategorie01Frm.strCaf.vszCafCodeCategorie = szRetour;
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg,
                                                             (int) EnumBaseOpened.BaseGI, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                        clsChoixCategorie01Frm.LoadElementsResFrm();
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
                        gbValiderResFrm = true;
                    }
                    else
                    {
                        // Example: typing XY with no match shows the whole list, while three
                        // matches show a list of those three.
                        if (lgRsRecordRtn == 0)
                        {
                            szQryCategorie = szRenvQryForCategorieFamille(null);
                        }

                        OpenFormForListeCategorie(szQryCategorie);
                    }
                    AfterSelectionOneCategorie();
                }
            }
        }
        #endregion comportement de l'ouverture du formulaire
    }
}
