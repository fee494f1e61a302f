//
//  ACCOUNTANT BILLING
//

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Security.Policy;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {
        #region bLigneModifieeForSaisieTempsDataGrid

        /// <summary>
        /// Compares each Old value of the grid line with its New value and returns true at the
        /// first pair that differs. Both sides of a pair go through the same CopyLibrary or Library
        /// helper before comparison, so the two sides are normalised alike. The struct is passed by
        /// ref but is only read here.
        /// </summary>
        private bool bLigneModifieeForSaisieTempsDataGrid(ref StruOneLineSaisieTemps strOneLineSaisieTempsArg)
        {
            // Every block below is guarded by this flag, so once one pair differs the remaining
            // comparisons are skipped. The order of the blocks changes which checks run, never the
            // result.
            bool bLigneModifieeForSaisieTempsDataGridLocalRenv = false;

            #region 1.

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // String pairs are compared with the C# != operator, which compares string
                // contents rather than references.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszNomJourOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszNomJourNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // Numeric and record-number pairs are compared after going through lNullZero or
                // lfNullZero. Both sides of a pair use the same helper.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoJourOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoJourNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // iCompDateNull is read as a comparison result: any non-zero value counts as a
                // change, and 0 means the two dates are treated as equal.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineSaisieTempsArg.vDateOld, strOneLineSaisieTempsArg.vDateNew)
                    != 0)
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleDossierOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleDossierNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleMissionOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleMissionNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeMillesimeOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeMillesimeNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeActiviteOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeActiviteNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleActiviteOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleActiviteNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // The boolean check boxes are compared through Library.bNullBoolean, unlike the
                // other pairs, which use CopyLibrary helpers.
                if (ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkForfaitActiviteOld)
                    != ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkForfaitActiviteNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // The flat-rate quantity goes through lfNullZero on both sides, so a change in
                // this quantity alone marks the line as modified.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfQteForfaitActiviteOld)
                    != ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfQteForfaitActiviteNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleLigneLibreOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleLigneLibreNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // Hours, unit price and total price are compared as separate pairs. A change to
                // any one of them alone returns true, even if the others are unchanged.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfNbreHeuresOld)
                    != ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfNbreHeuresNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfPrixUnitaireOld)
                    != ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfPrixUnitaireNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfPrixTotalOld)
                    != ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfPrixTotalNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }
            #region Données cachées.

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // The record numbers and codes from here on also count. Re-linking a line to
                // another mission, dossier, group or product marks it as modified even when the
                // label columns before this point are unchanged.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregMisOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregMisNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregDosEntiteOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregDosEntiteNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregGrpOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregGrpNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregDosDossierOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregDosDossierNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregMicOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregMicNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregMimOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregMimNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregPrdOld)
                    != ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregPrdNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // The codes are compared as well as the record numbers. A line whose code differs
                // while its record number matches still counts as modified.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeDossierOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeDossierNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeEntiteOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeEntiteNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeGroupeFacturationOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeGroupeFacturationNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeMissionOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeMissionNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCommentaireFacturationOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCommentaireFacturationNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLieuForFMKMOld)
                    != ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLieuForFMKMNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                // These three check boxes also count as changes, so ticking or clearing any of
                // them alone is enough for the method to report the line as modified.
                if (ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkForfaitFDOld)
                    != ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkForfaitFDNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkNonRevalorisableOld)
                    != ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkNonRevalorisableNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            if (!bLigneModifieeForSaisieTempsDataGridLocalRenv)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bIndicateurJustifsOld)
                    != ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bIndicateurJustifsNew))
                {
                    bLigneModifieeForSaisieTempsDataGridLocalRenv = true;
                }
            }

            #endregion
            #endregion

            // When a field is added to StruOneLineSaisieTemps, it needs its own guarded block
            // above. Without one, an edit to that field alone returns false.
            return bLigneModifieeForSaisieTempsDataGridLocalRenv;
        }
        
        #endregion

        #region RechEntDosGrpMisForSaisieTemps

        /// <summary>
        /// Loads the mission, then its group, dossier and entity into
        /// strSaisieTemps.strTablesMission by chaining record-number lookups. Each step reads a key
        /// that the previous step filled in, so the four steps must stay in this order.
        /// </summary>
        private void RechEntDosGrpMisForSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, int? vlNoEnregMisArg)
        {
            #region 1.

            // The mission lookup fills strMis, strMia, strMic and strMim from this record number.
            // Steps 2 and 3 take their keys from strMis.
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnreg = vlNoEnregMisArg;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strPlannCollPriberelArg.strArg,
                                                                             strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis,
                                                                             strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMia,
                                                                             strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMic,
                                                                             strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMim);
            #endregion

            #region 2.

            // The group key comes from the mission record just loaded (vlMisNoEnregGrp). Moving
            // this above step 1 would look up the group of the previously loaded mission.
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp.vlGrpNoEnreg = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnregGrp;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strPlannCollPriberelArg.strArg,
                                                                         strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp, 
                                                                         strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGra);
            #endregion

            #region 3.

            // The dossier comes straight from the mission's vlMisNoEnregDos, not from the group.
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier.vlDosNoEnreg = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strPlannCollPriberelArg.strArg,
                                                                          strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier);
            #endregion

            #region 4.

            // The entity is read from the same Dossiers table as the dossier, but its key comes
            // from the group's vlGrpNoEnregDos. It therefore depends on step 2 having run first.
            strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite.vlDosNoEnreg = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp.vlGrpNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strPlannCollPriberelArg.strArg,
                                                                          strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite);

            #endregion
        }
        
        #endregion

        #region ExecuteValorisationSaisieTemps

        /// <summary>
        /// Runs the valuation of one production line. Nothing happens when the category code is
        /// empty after szNullVide, which is the case for the Aucun grid. It relies on
        /// RechEntDosGrpMisForSaisieTemps having loaded the entity, group, dossier and mission
        /// beforehand.
        /// </summary>
        private void ExecuteValorisationSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, string szCodeCategorieArg)
        {
            if (ClassesDAO.CopyLibrary.szNullVide(szCodeCategorieArg) != "")
            {
                // The entity code is taken from strDosEntite's dossier code. The record number
                // comes from the grid line, so for a new line it must already have been written
                // back after the insert.
                string szCde = new ClsValorisationProduction01(ArgumentsDAO, ClassesDAO)
                {
                    gszCodeEntiteArg = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite.vszDosCodeDossier,
                    gszCodeGrpeFacturation = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp.vszGrpCodeGroupe,
                    gszCodeDossier = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier.vszDosCodeDossier,
                    gszCodeCategorie = szCodeCategorieArg,
                    gvlNoEnregMis = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnreg,
                    gvlNoEnregPro = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro,
                    gvDateDebut = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew,
                    gvDateFin = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew
                }.szExecProcGILancerValorisationProduction();

                // The command text built by ClsValorisationProduction01 is run on the same
                // strTbaSql connection data as the other statements of this save.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCde,
                                                              strPlannCollPriberelArg.strArg.strTbaSql);
            }
        }
        
        #endregion

        #region EnregOneLineForSaisieTemps

        /// <summary>
        /// Saves one grid line as a production record, then deletes the linked flat-rate line or
        /// values the line, and stores the billing comment. The line in strPlannCollPriberelArg is
        /// updated in place with the new record number, GUID and, for expenses, the valued total.
        /// </summary>
        private void EnregOneLineForSaisieTemps01(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg, int lRowIndexArg)
        {
            #region 1.

            #region Variables locales.

            // szCodSql first holds the insert/update command and is then reused for the delete
            // command of the time grid.
            string szCodSql, szGuidLigne;

            #endregion

            #region Les instances.

            // The local variable has the same name as its type. References to
            // ClsUpdateProduction01 below mean this instance.
            ClsUpdateProduction01 ClsUpdateProduction01 = new ClsUpdateProduction01(ArgumentsDAO, ClassesDAO);

            TableProduction TableProduction = new TableProduction();
            TableCommentaireTache TableCommentaireTache = new TableCommentaireTache();

            #endregion

            #region Initialisation de ClsUpdateProduction01 et des tables liées.

            // Initialize is called before any strPro, strCol, strPrd or strCafPro field is filled
            // below.
            ClsUpdateProduction01.Initialize();
            // A record number that lNullZero turns into 0 marks a new line. A fresh GUID is
            // generated for it, and this GUID is the only key used afterwards to find the record
            // number the database assigns.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro) == 0)
            {
                szGuidLigne = ClassesDAO.CopyLibrary.szCreateGUID(true);
            }
            else
            {
                // An existing line keeps its stored GUID, so updating it does not change the GUID.
                szGuidLigne = strPlannCollPriberelArg.strOneLineSaisieTemps.vszGuidPro;
            }

            // Reads the stored production record into TableProduction. Fields the grid does not
            // edit (later-billing date, VAT amount, billed flag, site name, and so on) are then
            // copied back unchanged in step 3.
            TableProduction.vlProNoEnreg = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro;
            ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strPlannCollPriberelArg.strArg, TableProduction);
            #endregion

            #endregion

            #region 2.

            #region Variables primaires de ClsUpdateProduction01.

            // The first switch chooses the category code: TP for the time grid, FD for both
            // expense grids and an empty code for Aucun. The empty code later stops
            // ExecuteValorisationSaisieTemps from doing anything.
            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {
                case EnumGridSaisieTemps.Temps:

                    ClsUpdateProduction01.strCafPro.vszCafCodeCategorie = "TP";
                    // On the time grid, a non-zero flat-rate activity quantity or a ticked
                    // flat-rate activity box marks the line as non-billable. For example, a
                    // quantity of 2 sets the flag even when the box is clear.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew) != 0
                        || ClassesDAO.Library.bNullBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew))
                    {
                        // The non-billable flag is only ever set to true in this method. Otherwise
                        // the value read from the stored record is kept.
                        TableProduction.viProLigneNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    }
                    break;

                case EnumGridSaisieTemps.FraisDeboursOnglet:

                    ClsUpdateProduction01.strCafPro.vszCafCodeCategorie = "FD";

                    // The expense tab links the expense to the time line held in
                    // strSaisieTemps.strOneLineSaisieTemps, a different struct from the line being
                    // saved. The link uses that time line's record number and GUID.
                    TableProduction.vlProNoEnregProTP = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregPro;
                    TableProduction.vszProGuidRefTP = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszGuidPro;
                    break;

                case EnumGridSaisieTemps.FraisDeboursComplet:

                    ClsUpdateProduction01.strCafPro.vszCafCodeCategorie = "FD";
                    break;

                case EnumGridSaisieTemps.Aucun:

                    ClsUpdateProduction01.strCafPro.vszCafCodeCategorie = "";
                    break;
            }

            // Loads the mission chain for the line's new mission number. The copy into
            // ClsUpdateProduction01.strTablesMission and the later valuation both read what this
            // fills in.
            RechEntDosGrpMisForSaisieTemps(ref strPlannCollPriberelArg, strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew);
            // The category is looked up by the code chosen in the switch above, so for Aucun the
            // lookup is made with an empty code.
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode( strPlannCollPriberelArg.strArg, ClsUpdateProduction01.strCafPro);

            // The collaborator comes from szCodeCollaboBua on the shared struct, not from the grid
            // line.
            ClsUpdateProduction01.strCol.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, ClsUpdateProduction01.strCol);

            // The product lookup fills strPrd, strPte and strPra. The next lookup reads strPrd, so
            // the two calls must stay in this order.
            ClsUpdateProduction01.strPrd.vlPrdNoEnreg = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPrdNew;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strPlannCollPriberelArg.strArg,
                                                                            ClsUpdateProduction01.strPrd,
                                                                            ClsUpdateProduction01.strPte,
                                                                            ClsUpdateProduction01.strPra);

            ClsUpdateProduction01.strCafPrd.vlCafNoEnreg = ClsUpdateProduction01.strPrd.vlPrdNoEnregCaf;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strPlannCollPriberelArg.strArg, ClsUpdateProduction01.strCafPrd);

            // The second switch runs after the product is loaded because it needs the product's
            // own non-billable flag and label.
            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {
                case EnumGridSaisieTemps.Temps:

                    // A product flagged non-billable makes any time line that uses it
                    // non-billable, whatever the flat-rate fields hold.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClsUpdateProduction01.strPrd.viPrdNonFacturable))
                    {
                        TableProduction.viProLigneNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    }
                    break;

                case EnumGridSaisieTemps.FraisDeboursComplet:
                case EnumGridSaisieTemps.FraisDeboursOnglet:

                    // For expenses, the sale total and the cost total both start from the total
                    // typed in the grid.
                    TableProduction.vlfProPrixVenteTotal = strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew;
                    TableProduction.vlfProPrixRevientTotal = strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew;

                    // When free labels are allowed, the user's label is kept and the product label
                    // is used only if it is empty. Otherwise the product label always replaces it.
                    // Either way the grid line itself is changed, and the caller sees the change
                    // through ref.
                    if (strPlannCollPriberelArg.strSaisieTemps.bSaisieLibelleLibreSaisieFD)
                    {
                        if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreNew) == "")
                        {
                            strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreNew = ClsUpdateProduction01.strPrd.vszPrdLibelleProduit;
                        }
                    }
                    else
                    {
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreNew = ClsUpdateProduction01.strPrd.vszPrdLibelleProduit;
                    }

                    // A ticked flat-rate expense box clears only the sale total to null. The cost
                    // total keeps the grid amount.
                    if (ClassesDAO.Library.bNullBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitFDNew))
                    {
                        TableProduction.vlfProPrixVenteTotal = null;
                    }
                    break;

                case EnumGridSaisieTemps.Aucun:
                    break;
            }

            #region Tables liées dans ClsUpdateProduction01.

            // Copies five of the mission tables loaded by RechEntDosGrpMisForSaisieTemps into the
            // update object. They must be loaded before this copy, or stale records would be
            // saved.
            ClsUpdateProduction01.strTablesMission.strDosEntite = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite;
            ClsUpdateProduction01.strTablesMission.strDosDossier = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier;
            ClsUpdateProduction01.strTablesMission.strGrp = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp;
            ClsUpdateProduction01.strTablesMission.strMic = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMic;
            ClsUpdateProduction01.strTablesMission.strMim = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMim;
            #endregion

            #region Divers.

            // gbTestLignesFacturees is set to false on every call before the command is built.
            ClsUpdateProduction01.gbTestLignesFacturees = false;
            #endregion

            #endregion

            #endregion

            #region 3.

            #region Données de ClsUpdateProduction01.

            // Données principales.

            ClsUpdateProduction01.strPro.vProDate = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew;
            // The later-billing date, VAT amount, billed flag, previous-year flags and site name
            // come from the stored record read in step 1, not from the grid.
            ClsUpdateProduction01.strPro.vProDateFacturationUlterieure = TableProduction.vProDateFacturationUlterieure;
            ClsUpdateProduction01.strPro.vszProLibelle = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreNew;
            ClsUpdateProduction01.strPro.vlfProNombre = strPlannCollPriberelArg.strOneLineSaisieTemps.vlfNbreHeuresNew;
            // The totals come from TableProduction, so they reflect the expense amounts or the
            // null sale total set in step 2. For the time grid they are the stored values.
            ClsUpdateProduction01.strPro.vlfProPrixVenteTotal = TableProduction.vlfProPrixVenteTotal;
            ClsUpdateProduction01.strPro.vlfProPrixRevientTotal = TableProduction.vlfProPrixRevientTotal;
            ClsUpdateProduction01.strPro.vlfProMontantTVA_FM = TableProduction.vlfProMontantTVA_FM;

            ClsUpdateProduction01.strPro.viProLigneNonFacturable = TableProduction.viProLigneNonFacturable;
            ClsUpdateProduction01.strPro.viProLigneFacturee = TableProduction.viProLigneFacturee;
            ClsUpdateProduction01.strPro.viProLigneAFacturerAnp = TableProduction.viProLigneAFacturerAnp;
            // The grid check boxes are turned into the integer form used by the production record
            // through iRenvIntegerWithBoolean.
            ClsUpdateProduction01.strPro.viProJustificatifFM = ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurJustifsNew);
            ClsUpdateProduction01.strPro.viProNonRevalorisable = ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkNonRevalorisableNew);
            ClsUpdateProduction01.strPro.viProRepriseAN = TableProduction.viProRepriseAN;
            ClsUpdateProduction01.strPro.viProForfaitFD = ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitFDNew);
            ClsUpdateProduction01.strPro.viProForfaitActivite = ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew);

            ClsUpdateProduction01.strPro.vlfProQuantiteForfaitActivite = strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew;

            // Données cachées.

            ClsUpdateProduction01.strPro.vlProNoEnreg = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro;
            ClsUpdateProduction01.strPro.vszProGuid = szGuidLigne;
            // Expense grids store the line's own place (vszLieuForFMKMNew). The time grid and
            // Aucun store the place typed on the form.
            ClsUpdateProduction01.strPro.vszProLieu = (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == EnumGridSaisieTemps.FraisDeboursComplet
                                                       || strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == EnumGridSaisieTemps.FraisDeboursOnglet)
                                                       ? strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew
                                                       : strPlannCollPriberelArg.strSaisieTemps.vszLieuSaisieTempsFrm;
            ClsUpdateProduction01.strPro.vszProNomSite = TableProduction.vszProNomSite;

            // The link to the time line is set in step 2 only for the expense tab. In the other
            // cases it keeps whatever the stored record held.
            ClsUpdateProduction01.strPro.vlProNoEnregProTP = TableProduction.vlProNoEnregProTP;
            ClsUpdateProduction01.strPro.vszProGuidRefTP = TableProduction.vszProGuidRefTP;
            #endregion

            #region Execution du script SQL.

            // ClsUpdateProduction01 builds one stored-procedure command from all the fields set
            // above. Its name covers both update and insert, and it is run on the next line.
            szCodSql = ClsUpdateProduction01.szExecProcGIUpdateInsertLigneProduction();

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCodSql,
                                                          strPlannCollPriberelArg.strArg.strTbaSql);
            #endregion

            #region Si création, lire le numéro d'enregistrement de PRO maintenant.

            // The line's record number is still the value it had on entry, so a zero here still
            // means the line was just created.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro) == 0)
            {
                TableProduction.vszProGuid = szGuidLigne;
                // The new record is found again through the GUID generated in step 1. Its record
                // number and GUID are then written into the grid line, and the delete and
                // valuation below use that record number.
                ClassesDAO.RechEnregTables.bRechEnregTableProductionWithGuid(strPlannCollPriberelArg.strArg, TableProduction);

                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro = TableProduction.vlProNoEnreg;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszGuidPro = szGuidLigne;
            }
            #endregion

            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {
                case EnumGridSaisieTemps.Temps:
                    #region Supprimer la ligne non facturable associée pour temps produit.

                    // This condition is the exact opposite of the one that marks a time line as
                    // non-billable. The linked flat-rate lines are deleted only when the line has
                    // no flat-rate quantity and the flat-rate box is clear.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew) == 0
                    && !ClassesDAO.Library.bNullBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew))
                    {
                        // The command is built by string concatenation: the line's record number,
                        // then iRenvIntegerWithBoolean(true) passed with false as the second
                        // argument of szRenvNbreSQLInteger.
                        szCodSql = "EXECUTE procGISupprimerLignesProductionFOAC ";
                        szCodSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro);
                        szCodSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCodSql,
                                                                      strPlannCollPriberelArg.strArg.strTbaSql);
                    }
                    #endregion

                    #region Valorisation temps.
                    // Time lines are always valued here, with the category code TP chosen in step
                    // 2.
                    ExecuteValorisationSaisieTemps(ref strPlannCollPriberelArg, ClsUpdateProduction01.strCafPro.vszCafCodeCategorie);
                    #endregion
                    break;

                case EnumGridSaisieTemps.FraisDeboursComplet:
                case EnumGridSaisieTemps.FraisDeboursOnglet:
                    #region Valorisation FD sauf si non valorisable pour damier.

                    // An expense is valued only when its non-revaluable box is clear. Otherwise
                    // the total typed in the grid stays as the saved amount.
                    if (!ClassesDAO.Library.bNullBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkNonRevalorisableNew))
                    {
                        ExecuteValorisationSaisieTemps(ref strPlannCollPriberelArg, ClsUpdateProduction01.strCafPro.vszCafCodeCategorie);

                        // After valuation the record is read again. When the read succeeds, the
                        // valued sale total replaces the grid total and CalcPrixVenteUnitaire
                        // recomputes the unit price from it.
                        TableProduction.vlProNoEnreg = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro;
                        if (ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strPlannCollPriberelArg.strArg, TableProduction))
                        {
                            strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew = TableProduction.vlfProPrixVenteTotal;
                            CalcPrixVenteUnitaire(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
                        }
                    }
                    #endregion
                    break;

                case EnumGridSaisieTemps.Aucun:
                    break;
            }
            #endregion

            #region 4.

            // The billing comment is saved only when the user has the expert-generation right and
            // the planned-activity billing is switched on. Both flags must be true.
            if (strPlannCollPriberelArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm
                && strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation)
            {
                TableCommentaireTache.vszCoaLibelleCommentaire = strPlannCollPriberelArg.strSaisieTemps.vszCommentaireFacturationFrm;

                // TableProduction is passed by ref and identifies the production line the comment
                // belongs to. It holds the record found by GUID for a new line, or the record read
                // in step 1 (or again after expense valuation) for an existing one.
                ReecritAjoutEnreg01.EnregOneLineCommentaireFacturation(strPlannCollPriberelArg.strArg,
                                                                       ref TableProduction,
                                                                       ref TableCommentaireTache);
            }
            #endregion

            #region Enregistrement dans la grille.

            // Only the time grid copies the form's billing comment and place back into the line's
            // New fields. The expense grids keep the place saved from their own line.
            if (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == EnumGridSaisieTemps.Temps)
            {
                #region 5.

                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCommentaireFacturationNew = strPlannCollPriberelArg.strSaisieTemps.vszCommentaireFacturationFrm;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew = strPlannCollPriberelArg.strSaisieTemps.vszLieuSaisieTempsFrm;
                #endregion
            }
            #endregion
        }

        #endregion
    }
}
