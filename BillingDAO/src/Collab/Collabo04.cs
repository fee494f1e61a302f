/*
 * Shows a collaborator chooser that is preset from the application's main filter. When the dialog
 * closes, it records the choice in the user's NumAutoUser row for the configured application code.
 * The GI base is opened only after the modal dialog returns and is closed at the end, whether or
 * not a choice was validated.
 */
using CalneLia.BillingCore;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using static BillingDAO.Libraries.ArgumentsDAO;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.Common;
using System.Runtime;

namespace BillingDAO.Collab
{
    /// <summary>
    /// Choix d'un collaborateur et enregistrement du résultat.
    /// </summary>
    public class Collabo04
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        public Collabo04(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Choix d'un collaborateur.
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerChoisirOneCollabo(ConstantsTypes.StruArg strArgArg)
        {
            // The form reads its presets and exposes its result through public fields, so it must
            // be configured before ShowDialog and read after it.
            Forms.FrmChoixCollabo02 frmChoixCollabo02Loc = new Forms.FrmChoixCollabo02(ArgumentsDAO, ClassesDAO);

            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01Loc = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Valeurs pour se positionner sur un autre collaborateur que le premier.
            frmChoixCollabo02Loc.gviGrpColArchiveVpdFrm = AppliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.viGrpColArchive;
            // Each preset calls GetStruFiltrePrcp01 again with the shared
            // ArgumentsDAO.strFiltrePrcp01, so all presets come from that one global filter.
            frmChoixCollabo02Loc.gbAvecCollaboIndefiniVpdFrm = AppliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.bChoixCollaboAvecCollaboIndefiniFrm;
            frmChoixCollabo02Loc.gbCollaboObligatoireVpdFrm = AppliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.bWithCollaboObligatoireFrm;
            frmChoixCollabo02Loc.gbWithCurrentCollaboVpdFrm = AppliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.bWithCurrentCollaboFrm;
            frmChoixCollabo02Loc.gszWithoutThisCodeCollaboVpdFrm = AppliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.szWithoutThisCodeCollaboFrm;

            // The call is modal, so the code below runs only after the user closes the chooser.
            frmChoixCollabo02Loc.ShowDialog();

            // Enregistre le résultat dans NumAutoUser.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            LibrariesBdd.NumAutoUser01 NumAutoUser01Loc = new LibrariesBdd.NumAutoUser01(ArgumentsDAO, ClassesDAO);
            // The NumAutoUser row is prepared for this application code even if the user cancels;
            // only the update below depends on validation.
            NumAutoUser01Loc.PrepareNumAutoUser(ref strArgArg, AppliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.szCodeApplicationForChoixCollaboFrm, false);

            // gbValiderResFrm is the form's flag for a confirmed choice; without it nauResultatOK
            // and the result strings are left as prepared.
            if (frmChoixCollabo02Loc.gbValiderResFrm)
            {
                string szRequeteSqlLoc;
                string szChaineParentheseLoc = "";

                // The name/code display string is built only when a code was chosen; otherwise
                // nauResultChaine100 receives an empty string.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                {
                    szChaineParentheseLoc = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo), ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo));
                }

                // The literal fragments contain no commas; the first two value helpers get true,
                // and the last value before Where does not.
                szRequeteSqlLoc = "Update NumAutoUser Set nauResultatOK = ";
                szRequeteSqlLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szRequeteSqlLoc += "nauResultChaine = ";
                szRequeteSqlLoc += ClassesDAO.Library.szRenvChaineSQL(frmChoixCollabo02Loc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo, true);
                szRequeteSqlLoc += "nauResultChaine100 = ";
                // Mid keeps at most the first 100 characters, so a 130-character label is stored
                // as its first 100 and shorter ones are stored whole.
                szRequeteSqlLoc += ClassesDAO.Library.szRenvChaineSQL(Strings.Mid(szChaineParentheseLoc, 1, 100));
                szRequeteSqlLoc += Strings.Space(1) + "Where" + Strings.Space(1) + "nauUser = ";
                // The WHERE clause targets a single user/application row, the one
                // PrepareNumAutoUser was given the application code for above.
                szRequeteSqlLoc += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
                szRequeteSqlLoc += " And nauCodeApplication = ";
                szRequeteSqlLoc += ClassesDAO.Library.szRenvChaineSQL(AppliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.szCodeApplicationForChoixCollaboFrm);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlLoc, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }

            // Closes the connection opened after the dialog.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
    }
}
