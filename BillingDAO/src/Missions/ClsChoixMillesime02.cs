/*
 * Resolves a code typed into a grid cell to a mission record.
 * AfterCellValidatedCodeMillesimeOnGrid builds a SQL query over viewMissions02 from the dossier,
 * entity, group and millesime numbers in clsChoixMissionVpd01Frm and runs it through ADODB. It
 * then either accepts a single match or opens FrmChoixMillesime01 so the user picks a row. A
 * validated record number is loaded into clsChoixMission01Frm. Callers set
 * clsChoixMissionVpd01Frm, the two code strings and gvlNoEnregMisPcdt before the call, then read
 * the public flags and clsChoixMission01Frm afterwards.
 */
using BillingDAO.Dossiers;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Missions
{
    public class ClsChoixMillesime02
    {
        /// <summary>
        /// Set true together as soon as a differing code is entered; the NoEnregMis flag is cleared
        /// again when the resolved mission equals gvlNoEnregMisPcdt.
        /// </summary>
        public bool gbModificationCodeMillesimeOnCell;
        public bool gbModificationNoEnregMisOnCell;
        public bool gbValiderResFrm;

        /// <summary>
        /// Previous mission number and code, compared against the newly resolved number and the
        /// typed code.
        /// </summary>
        public int? gvlNoEnregMisPcdt;
        public string gszCodeMillesimePcdt;
        public string gszCodeMillesimeSaisi;

        public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm;
        public ClsChoixMission01 clsChoixMission01Frm;
        public ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm;

        /// <summary>
        /// Set to 1 only when a choice is validated; this class never resets it.
        /// </summary>
        public int glNbreMissSelectRetour;




        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Builds its own helpers, including a new ClsChoixMission01 sharing the same ArgumentsDAO
        /// and ClassesDAO, which receives the resolved mission.
        /// </summary>
        public ClsChoixMillesime02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
            clsChoixMission01Frm = new ClsChoixMission01(ArgumentsDAO , ClassesDAO);
            clsDroitsPriberelFacturationVpdFrm = new ClsDroitsPriberelFacturation();
        }

        /// <summary>
        /// Returns a one-row select with a NULL number and the quoted "&lt;Aucun&gt;" label, ending
        /// in " UNION ". It is only usable as a prefix to another select with the same two columns,
        /// as done when a null mission is allowed.
        /// </summary>
        private string szQryMissionNulleForCtrl()
        {
            string szQry;

            //==> La colonne Null As
            szQry = "Select NULL As misNoEnreg, " +
                ClassesDAO.Library.szRenvChaineSQL("<Aucun>") + " As misCodeMillesime";

            //==> UNION - la 2ème requête
            szQry = szQry + " UNION ";

            return szQry;
        }

        /// <summary>
        /// A null or empty text (as szNullVide sees it) omits the code filter, which is how the
        /// call with null lists every millesime in the same dossier, group and code scope.
        /// </summary>
        private string szRenvQryForMillesimeWithCode(string szLibelleSaisiArg)
        {
            string szQry;
            string szSqlWhereForFiltre;

            //==> Débuter la requête - les colonnes
            szQry = "Select Mis01.misNoEnreg, Mis01.misCodeMillesime From viewMissions02 As Mis01";


            //==> Ajouter la clause Where

            //==> Le dossier de la mission
            szQry = szQry + " Where Mis01.misNoEnregDos = ";
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm);

            //==> L'entité du dossier
            if (clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.gEnumChoixDossierWithEntiteAndMission ==
                        EnumChoixDossierWithEntiteAndMission.WithNoEnregDosEntite) 
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQry);
                szQry = szQry + "Mis01.grpNoEnregDos = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm);
            }

            //==> Le groupe
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQry);
            szQry = szQry + "Mis01.grpNoEnreg = ";
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm);

            //==> Le millesime
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQry);
            szQry = szQry + "Mis01.misNoEnregMic = ";
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm);

            //==> La sub-Qry pour les statuts de mission
            szQry = RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel(szQry, clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm, "Mis01");


            //==> Ajouter la saisi du code including
            if (ClassesDAO.CopyLibrary.szNullVide(szLibelleSaisiArg) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQry);
                szQry = szQry + "Mis01.misCodeMillesime like '%" + ClassesDAO.Library.szFormateChaineSQL(szLibelleSaisiArg) + "%' ";
            }


            //==> Ordonner
            szQry = szQry + " Order By Mis01.misCodeMillesime";

            return szQry;
        }

        public void AfterCellValidatedCodeMillesimeOnGrid()
        {
            string szQryForSql;
            int lnbreEnreg;
            int? vlMisNoEnreg;
            ADODB.Recordset rstDonneesSql = new ADODB.RecordsetClass() ;


            
            // All four numbers must be nonzero, with null counted as zero by lNullZero, and the
            // typed code must differ from the previous one. Otherwise the method changes nothing
            // and every flag keeps its prior value.
            if (ClassesDAO.CopyLibrary.lNullZero(clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm) != 0 &&
                    ClassesDAO.CopyLibrary.lNullZero(clsChoixMissionVpd01Frm.vlNoEnregEntChoixMissVpdFrm) != 0 &&
                    ClassesDAO.CopyLibrary.lNullZero(clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm) != 0 &&
                    ClassesDAO.CopyLibrary.lNullZero(clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm) != 0 &&
                    ClassesDAO.CopyLibrary.szNullVide(gszCodeMillesimePcdt) != ClassesDAO.CopyLibrary.szNullVide(gszCodeMillesimeSaisi))
            {
                // Validation starts false, so an emptied cell ends with both modification flags
                // true and nothing validated or loaded.
                gbModificationCodeMillesimeOnCell = true;
                gbModificationNoEnregMisOnCell = true;
                gbValiderResFrm = false;

                if (ClassesDAO.CopyLibrary.szNullVide(gszCodeMillesimeSaisi) != "")
                {
                    szQryForSql = szRenvQryForMillesimeWithCode(gszCodeMillesimeSaisi);
                    
                    // The connection stays open only for the query and is closed before any dialog
                    // is shown.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstDonneesSql, szQryForSql, ArgumentsDAO.strArg);

                    lnbreEnreg = rstDonneesSql.RecordCount;
                    
                    if (lnbreEnreg > 0)
                    {
                        // Only the first row's number is kept. With several rows it is replaced by
                        // the dialog's choice, or left unused if the dialog is not validated.
                        rstDonneesSql.MoveFirst();
                        vlMisNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstDonneesSql, "misNoEnreg");
                    }
                    else
                    {
                        vlMisNoEnreg = null;
                    }

                    rstDonneesSql.Close();

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                    //==> Si une seule ligne alimenter dans le cursor on valide automatiquement.
                    if (lnbreEnreg == 1)
                    {
                        gbValiderResFrm = true;
                    }
                    else
                    {
                        //==> Sinon ouvrir le formulaire de choix des millésimes.
                        if (lnbreEnreg == 0)
                        {
                            szQryForSql = szRenvQryForMillesimeWithCode(null);
                        }

                        
                        // The "<Aucun>" row is placed before the query, letting the user pick a
                        // null mission.
                        if (clsChoixMissionVpd01Frm.gbWithMissionNullVpdFrm)
                        {
                            szQryForSql = szQryMissionNulleForCtrl() + szQryForSql;
                        }

                        {
                            //==> Initialiser la qry de sélection du frm de choix des missions.
                            var withBlock = new FrmChoixMillesime01(ArgumentsDAO, ClassesDAO);
                            
                            withBlock.gszQryForMissionsVpdFrm = szQryForSql;
                            withBlock.gbChoixMissionObligatoireVpdFrm = clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm;
                            // Modal; the method waits here until the dialog closes.
                            withBlock.ShowDialog();

                            // The dialog's answer replaces any earlier result. If not validated,
                            // nothing is loaded into clsChoixMission01Frm.
                            gbValiderResFrm = withBlock.gbValiderResFrm;
                            if (gbValiderResFrm)
                            {
                                vlMisNoEnreg = withBlock.gvlNoEnregMisResFrm;
                            }
                        }
                    }

                    if (gbValiderResFrm)
                    {
                        // Reopened because the load in ClsChoixMission01 runs its lookups without
                        // opening a connection itself.
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                        clsChoixMission01Frm.strMis.vlMisNoEnreg = vlMisNoEnreg;
                        clsChoixMission01Frm.LoadElementsResFrmWithNoEnregMis();

                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

                        glNbreMissSelectRetour = 1 ;

                        // Example: previous mission 15 and the new code resolves to 15, so the
                        // number flag goes back to false while the code flag stays true.
                        if (ClassesDAO.CopyLibrary.lNullZero(clsChoixMission01Frm.strMis.vlMisNoEnreg) == ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregMisPcdt))
                        {
                            gbModificationNoEnregMisOnCell = false;
                        }
                    }
                }
            }


        }

    }


}
