/*
 * Builds a twelve-month synthesis of production quantities for the current station in two
 * temporary tables: first a per-month detail table, then one summary row per group. For each
 * calendar month of the window, production rows are read from a view sorted on break keys. A
 * control-break loop sums proNombre per group into one TempSyntheseDetaille row tagged 'C' for
 * collaborators or 'P' for products. After labels are filled, a second control-break pass reads
 * those detail rows back by type and merges the months of each group into one TempSynthese row
 * with a total. Every step shares one StruTraitTsy passed by ref, which holds the mode flag
 * bColl001, the break keys, counters, recordsets and progress watermarks, so the call order in
 * RemplirTempSyntheseDetaille matters.
 */
using ADODB;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;

namespace BillingDAO.TgiEtats
{
    public class Tgi19
    {
        #region Déclaration des variables - attributs
        /// <summary>
        /// Shared argument object. This class uses it for every progress message, and one entry
        /// point also reads the saved main-form filter from it and passes its data source to
        /// AppliFiltrePrcp01.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to the helper libraries that every step calls: database access, null-to-zero and
        /// null-to-empty conversion, temporary-table clearing, filter building and month naming. It
        /// is set once by the constructor and kept for the object's lifetime.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion
        #region Constructeurs

        /// <summary>
        /// The constructor only stores the two shared objects and builds the helper from them. No
        /// database work happens here, so a connection is opened only when one of the two entry
        /// points runs the build.
        /// </summary>
        public Tgi19(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion
        #region Méthodes publiques

        /// <summary>
        /// Fills readable labels in the current station's TempSyntheseDetaille rows. Each label
        /// comes from a join first. A second update then copies the code into any label that is
        /// still null, so a code missing from the reference table still shows its code. The join
        /// must run before its fallback, or the fallback would fill every label with the code.
        /// </summary>
        private void RensLibelleTempSyntheseDetaille(ref StruTraitTsy strTraitTsyArg)
        {
            string szReqSql = "";
            int iEtapeMaj = 0;
            // iEtapeMaj is used only in the progress text, so the status line shows steps 1 to 6
            // as the six label updates of this method run in order.
            iEtapeMaj = iEtapeMaj + 1;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iEtapeMaj));
            // Mission labels are filled by the shared helper for the alias 'tyd'. The update below
            // then covers missions it left null.
            this.ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTsyArg.strArg, "TempSyntheseDetaille", "tyd", false, false, false, null);
            iEtapeMaj = iEtapeMaj + 1;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iEtapeMaj));
            // This fallback has no join. It touches only this station's rows whose mission code is
            // set and whose label is still null after the shared helper ran, so a label the helper
            // found is never overwritten.
            szReqSql = "UPDATE TempSyntheseDetaille  ";
            szReqSql = szReqSql + "Set TempSyntheseDetaille.tydLibelleMission = TempSyntheseDetaille.tydCodeMission ";
            szReqSql = szReqSql + "Where" + Strings.Space(1);
            szReqSql = szReqSql + "TempSyntheseDetaille.tydCodeMission Is Not Null And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydLibelleMission Is Null And ";
            // szRenvChaineSQL turns the current user id into an SQL string literal. Every
            // statement in this method carries the same tydNoPoste filter, so detail rows
            // belonging to other stations are never changed.
            szReqSql = szReqSql + "TempSyntheseDetaille.tydNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTraitTsyArg.strArg.GetUserIdCoalaFrm(), false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strTraitTsyArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            iEtapeMaj = iEtapeMaj + 1;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iEtapeMaj));
            // This uses the SQL Server UPDATE ... FROM form with a comma join. A detail row whose
            // tydNoEnregPrd matches no Produits.prdNoEnreg is left out of the join and keeps a
            // null product label, which the next statement then fills with the code.
            szReqSql = "UPDATE TempSyntheseDetaille ";
            szReqSql = szReqSql + "Set TempSyntheseDetaille.tydLibelleProduit = Produits.prdLibelleProduit ";
            szReqSql = szReqSql + "From TempSyntheseDetaille, Produits ";
            szReqSql = szReqSql + "Where" + Strings.Space(1);
            // The product label is joined on the product record number, not on the product code.
            szReqSql = szReqSql + "(TempSyntheseDetaille.tydNoEnregPrd = Produits.prdNoEnreg) And ";
            // Only product rows ('P') have a product code, so collaborator rows are skipped by
            // this test and keep a null product label.
            szReqSql = szReqSql + "TempSyntheseDetaille.tydCodeProduit Is Not Null And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTraitTsyArg.strArg.GetUserIdCoalaFrm(), false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strTraitTsyArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            iEtapeMaj = iEtapeMaj + 1;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iEtapeMaj));
            // This is the product fallback. For example, a row with product code X whose record
            // number finds no product gets the label X, so the summary still shows something
            // readable for it.
            szReqSql = "UPDATE TempSyntheseDetaille  ";
            szReqSql = szReqSql + "Set TempSyntheseDetaille.tydLibelleProduit = TempSyntheseDetaille.tydCodeProduit ";
            szReqSql = szReqSql + "Where" + Strings.Space(1);
            szReqSql = szReqSql + "TempSyntheseDetaille.tydCodeProduit Is Not Null And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydLibelleProduit Is Null And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTraitTsyArg.strArg.GetUserIdCoalaFrm(), false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strTraitTsyArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            iEtapeMaj = iEtapeMaj + 1;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iEtapeMaj));
            // Collaborator names are joined on the collaborator code, unlike products, which are
            // joined on the record number. Only 'C' rows carry a collaborator code, so product
            // rows are not touched.
            szReqSql = "UPDATE TempSyntheseDetaille ";
            szReqSql = szReqSql + "Set TempSyntheseDetaille.tydLibelleCollabo = Collaborateurs.colNomCollabo ";
            szReqSql = szReqSql + "From TempSyntheseDetaille, Collaborateurs ";
            szReqSql = szReqSql + "Where" + Strings.Space(1);
            szReqSql = szReqSql + "(TempSyntheseDetaille.tydCodeCollabo = Collaborateurs.colCodeCollabo) And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydCodeCollabo Is Not Null And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTraitTsyArg.strArg.GetUserIdCoalaFrm(), false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strTraitTsyArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            iEtapeMaj = iEtapeMaj + 1;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iEtapeMaj));
            // This is the collaborator fallback. It must run after the join above, because it
            // fills every label that is still null. Run first, it would give each collaborator its
            // code instead of its name.
            szReqSql = "UPDATE TempSyntheseDetaille  ";
            szReqSql = szReqSql + "Set TempSyntheseDetaille.tydLibelleCollabo = TempSyntheseDetaille.tydCodeCollabo ";
            szReqSql = szReqSql + "Where" + Strings.Space(1);
            szReqSql = szReqSql + "TempSyntheseDetaille.tydCodeCollabo Is Not Null And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydLibelleCollabo Is Null And ";
            szReqSql = szReqSql + "TempSyntheseDetaille.tydNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTraitTsyArg.strArg.GetUserIdCoalaFrm(), false);
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strTraitTsyArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

        }
        #endregion
        #region Méthodes privées
        /// <summary>
        /// Adds proNombre from the current row into the counter for the current mode. Null on
        /// either side counts as zero through lfNullZero.
        /// </summary>
        private void IncrementeCompteursFromProd(ref StruTraitTsy strTraitTsyArg)
        {
            // Only the counter for the current mode changes. For example, with vlfProd at 5 and a
            // row whose proNombre is 3, vlfProd becomes 8. With a null proNombre it stays 5, and a
            // null counter first reads as 0.
            if (strTraitTsyArg.bColl001)
            {
                strTraitTsyArg.strCpteurTsy.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsy.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "proNombre"));
            }
            else
            {
                strTraitTsyArg.strCpteurTsy.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsy.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "proNombre"));
            }

        }
        /// <summary>
        /// Starts a new group from the current row. The counter is set to this row's proNombre, not
        /// added to it. All break keys, plus dossier, group and record numbers, are taken from this
        /// row.
        /// </summary>
        private void InitCompteursLibFromProd(ref StruTraitTsy strTraitTsyArg)
        {
            // A null proNombre starts the group at 0 through lfNullZero, so the counter is never
            // left null after a group begins.
            if (strTraitTsyArg.bColl001)
            {
                strTraitTsyArg.strCpteurTsy.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "proNombre"));
            }
            else
            {
                strTraitTsyArg.strCpteurTsy.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "proNombre"));
            }
            // All four break keys are saved in both modes, even though collaborator mode compares
            // only entity and collaborator. bTestAjoutTyd compares these saved values with each
            // following row until a key changes.
            strTraitTsyArg.strRuptTsy.vszColl = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "colCodeCollabo");
            strTraitTsyArg.strRuptTsy.vszProd = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "prdCodeProduit");
            strTraitTsyArg.strRuptTsy.vszEnt = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "grpCodeEntite");
            strTraitTsyArg.strRuptTsy.vszMis = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "micCodeMission");
            // Dossier, group and the record numbers are not break fields, so for each group they
            // come from its first row only.
            strTraitTsyArg.strRuptTsy.vszMil = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "misCodeMillesime");
            strTraitTsyArg.strRuptTsy.vszDos = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "misCodeDossier");
            strTraitTsyArg.strRuptTsy.vszGrp = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "grpCodeGroupe");
            // The record numbers go into nullable ints through vlNullValueDbADODB. Only product
            // rows write them to the detail table, and the product label join later uses
            // tydNoEnregPrd.
            strTraitTsyArg.strRuptTsy.vlNoEnregGrp = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "grpNoEnreg");
            strTraitTsyArg.strRuptTsy.vlNoEnregMic = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "micNoEnreg");
            strTraitTsyArg.strRuptTsy.vlNoEnregMisTsy = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "misNoEnreg");
            strTraitTsyArg.strRuptTsy.vlNoEnregPrd = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "proNoEnregPrd");


        }
        /// <summary>
        /// Returns true when the current row starts a new group. The mode decides which keys are
        /// compared. Both sides go through szNullVide before comparing, so the same helper is
        /// applied to the saved and the read value.
        /// </summary>
        private bool bTestAjoutTyd(ref StruTraitTsy strTraitTsyArg)
        {
            // Each differing key only sets the flag. There is no early return, so all comparisons
            // run, and any single difference is enough to mark a break.
            bool bTestAjoutTyd = false;
            if (strTraitTsyArg.bColl001)
            {
                // Entity is the outermost sort field in both modes, so it is compared first. A
                // change of entity always ends the group, even when the other codes repeat.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszEnt) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "grpCodeEntite")))
                {
                    bTestAjoutTyd = true;
                }
                // In collaborator mode, mission, millesime and product are not compared. For
                // example, rows for collaborator C1 in entity E on products P1 and P2 in the same
                // month fall into one group, and their quantities are added together.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszColl) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "colCodeCollabo")))
                {
                    bTestAjoutTyd = true;
                }

            }
            else
            {
                // Product mode compares four keys but not the collaborator code. Rows from
                // different collaborators on the same entity, mission, millesime and product
                // therefore merge into one group.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszEnt) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "grpCodeEntite")))
                {
                    bTestAjoutTyd = true;
                }
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszMis) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "micCodeMission")))
                {
                    bTestAjoutTyd = true;
                }
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszMil) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "misCodeMillesime")))
                {
                    bTestAjoutTyd = true;
                }
                // For example, with entity, mission and millesime equal, a row with product P2
                // following one with P1 returns true, and the P1 group is written before P2 starts
                // a new group.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszProd) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "prdCodeProduit")))
                {
                    bTestAjoutTyd = true;
                }

            }
            return bTestAjoutTyd;
        }

        /// <summary>
        /// Turns the calendar month being read into its 1..12 position within the twelve-month
        /// window that starts at iMoisDateDebut. For example, with a start in month 4: month 4
        /// gives 1, month 12 gives 9, and month 2 gives 13 + 2 - 4 = 11. The column names ending in
        /// Janvier..Decembre therefore hold positions in the window, not calendar months.
        /// </summary>
        private int iRenvNoMoisPourTsy(ref StruTraitTsy strTraitTsyArg)
        {
            // iMoisCourant comes from TransfProductionVersTydTousMois and stays within 1..12, so
            // the result here also stays within 1..12.
            int iRenvNoMois = 0;
            // With a window starting in January, position and calendar month are the same.
            if (strTraitTsyArg.strNameMois.iMoisDateDebut == 1)
            {
                iRenvNoMois = strTraitTsyArg.iMoisCourant;
            }
            else
            {
                if (strTraitTsyArg.iMoisCourant >= strTraitTsyArg.strNameMois.iMoisDateDebut)
                {
                    // Months from the start month up to December map in order. For example, with a
                    // start of 7, December gives 12 - 7 + 1 = 6.
                    iRenvNoMois = strTraitTsyArg.iMoisCourant - strTraitTsyArg.strNameMois.iMoisDateDebut + 1;
                }
                else
                {
                    // Months before the start month belong to the following year of the window and
                    // take the last positions. For example, with a start of 7, June gives 13 + 6 -
                    // 7 = 12, the final position.
                    iRenvNoMois = 13 + strTraitTsyArg.iMoisCourant - strTraitTsyArg.strNameMois.iMoisDateDebut;
                }
            }
            return iRenvNoMois;
        }
        /// <summary>
        /// Writes one TempSyntheseDetaille row for the group just finished, holding a single
        /// month's total in the column for its window position. A group whose counter is zero or
        /// null writes no row.
        /// </summary>
        private void AjoutUnEnregDansTyd(ref StruTraitTsy strTraitTsyArg)
        {
            // lfNullZero makes a null counter count as zero. The test is != 0, so a negative total
            // such as -2 still writes a row. Both counters are tested, whatever the mode.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsy.vlfColl) != 0 || this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsy.vlfProd) != 0)
            {
                // The record number only advances when a row is really written. It is reset only
                // once per run, before the collaborator pass, so numbers stay unique across both
                // passes for this station.
                strTraitTsyArg.lNoEnregTyd += 1;
                // AddNew works on strRcdDestTyd, which TransfererProductionVersTyd prepares at its
                // start and closes at its end. That is why this method is only called from inside
                // that method's loops.
                this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTsyArg.strRcdDestTyd, strTraitTsyArg.strArg);
                // tydNoPoste tags the row with the current user's id. Every later read, update and
                // label step filters on it.
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNoPoste", strTraitTsyArg.strArg.GetUserIdCoalaFrm());
                // tydNoEnreg takes the value incremented just above, so the first row written in a
                // run is numbered 1.
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNoEnreg", strTraitTsyArg.lNoEnregTyd);
                // Collaborator rows store only the entity and collaborator codes. Mission,
                // product, group, dossier and the record numbers stay unset, so the mission and
                // product label steps later leave these rows alone.
                if (strTraitTsyArg.bColl001)
                {
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeEntite", strTraitTsyArg.strRuptTsy.vszEnt);
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeCollabo", strTraitTsyArg.strRuptTsy.vszColl);
                    // 'C' marks collaborator rows and 'P' marks product rows. TransfTydVersTsy
                    // reads each type back separately on this marker.
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydTypeDonnee", "C");
                    // A position outside 1..12 matches no case, so the row is written without any
                    // monthly amount.
                    switch (iRenvNoMoisPourTsy(ref strTraitTsyArg))
                    {
                        // Position 1 always goes into the column named Janvier. For example, with
                        // a window starting in April, April's total lands in tydSomCollJanvier and
                        // March's in tydSomCollDecembre.
                        case 1:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollJanvier", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 2:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollFevrier", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 3:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollMars", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 4:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollAvril", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 5:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollMai", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 6:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollJuin", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 7:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollJuillet", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 8:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollAout", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 9:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollSeptembre", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 10:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollOctobre", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 11:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollNovembre", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                        case 12:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomCollDecembre", strTraitTsyArg.strCpteurTsy.vlfColl);
                            break;
                    }
                }
                else
                {
                    // Product rows also carry the group, mission, dossier and product record
                    // numbers, plus the group and dossier codes. All of these come from the first
                    // row of the group, as InitCompteursLibFromProd loaded them.
                    this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNoEnregGrp", strTraitTsyArg.strRuptTsy.vlNoEnregGrp);
                    this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNoEnregMic", strTraitTsyArg.strRuptTsy.vlNoEnregMic);
                    this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNoEnregMis", strTraitTsyArg.strRuptTsy.vlNoEnregMisTsy);
                    this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNoEnregPrd", strTraitTsyArg.strRuptTsy.vlNoEnregPrd);
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeEntite", strTraitTsyArg.strRuptTsy.vszEnt);
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeMission", strTraitTsyArg.strRuptTsy.vszMis);
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeMillesime", strTraitTsyArg.strRuptTsy.vszMil);
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeGroupe", strTraitTsyArg.strRuptTsy.vszGrp);
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeDossier", strTraitTsyArg.strRuptTsy.vszDos);
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydCodeProduit", strTraitTsyArg.strRuptTsy.vszProd);
                    // Product rows are marked 'P', so TransfTydVersTsy reads them back only in the
                    // product pass.
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydTypeDonnee", "P");
                    // Same position mapping as the collaborator branch, but into the Prod columns.
                    // A 'P' row therefore has its Coll columns unset, and a 'C' row has its Prod
                    // columns unset.
                    switch (iRenvNoMoisPourTsy(ref strTraitTsyArg))
                    {
                        case 1:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdJanvier", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 2:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdFevrier", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 3:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdMars", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 4:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdAvril", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 5:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdMai", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 6:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdJuin", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 7:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdJuillet", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 8:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdAout", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 9:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdSeptembre", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 10:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdOctobre", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 11:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdNovembre", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                        case 12:
                            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydSomProdDecembre", strTraitTsyArg.strCpteurTsy.vlfProd);
                            break;
                    }
                }
                // Month names and years are copied onto every row, so a report can title its
                // columns by window position without any other table.
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameJanvier", strTraitTsyArg.strNameMois.szNameMois01);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameFevrier", strTraitTsyArg.strNameMois.szNameMois02);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameMars", strTraitTsyArg.strNameMois.szNameMois03);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameAvril", strTraitTsyArg.strNameMois.szNameMois04);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameMai", strTraitTsyArg.strNameMois.szNameMois05);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameJuin", strTraitTsyArg.strNameMois.szNameMois06);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameJuillet", strTraitTsyArg.strNameMois.szNameMois07);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameAout", strTraitTsyArg.strNameMois.szNameMois08);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameSeptembre", strTraitTsyArg.strNameMois.szNameMois09);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameOctobre", strTraitTsyArg.strNameMois.szNameMois10);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameNovembre", strTraitTsyArg.strNameMois.szNameMois11);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydNameDecembre", strTraitTsyArg.strNameMois.szNameMois12);
                // The years for the twelve window positions come from strNameMois, filled by
                // RensStruNameMois. A report can therefore tell, for example, a January that
                // closes the window from the start of a later year.
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeJanvier", strTraitTsyArg.strNameMois.vszAnneeMois01);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeFevrier", strTraitTsyArg.strNameMois.vszAnneeMois02);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeMars", strTraitTsyArg.strNameMois.vszAnneeMois03);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeAvril", strTraitTsyArg.strNameMois.vszAnneeMois04);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeMai", strTraitTsyArg.strNameMois.vszAnneeMois05);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeJuin", strTraitTsyArg.strNameMois.vszAnneeMois06);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeJuillet", strTraitTsyArg.strNameMois.vszAnneeMois07);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeAout", strTraitTsyArg.strNameMois.vszAnneeMois08);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeSeptembre", strTraitTsyArg.strNameMois.vszAnneeMois09);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeOctobre", strTraitTsyArg.strNameMois.vszAnneeMois10);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeNovembre", strTraitTsyArg.strNameMois.vszAnneeMois11);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTyd.rcdDest, "tydAnneeDecembre", strTraitTsyArg.strNameMois.vszAnneeMois12);
                // The row is saved only here. An exception between AddNew and this call leaves the
                // row unsaved.
                this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTsyArg.strRcdDestTyd, strTraitTsyArg.strArg);
            }

        }

        /// <summary>
        /// Reads one calendar month of production and writes one TempSyntheseDetaille row per group
        /// of equal break keys. Collaborator mode groups on entity and collaborator; product mode
        /// groups on entity, mission, millesime and product. The fields passed to
        /// AddOneFieldOnStruTpiRupt must stay in the same order and set as the comparisons in
        /// bTestAjoutTyd, or groups will split or merge wrongly.
        /// </summary>
        private void TransfererProductionVersTyd(ref StruTraitTsy strTraitTsyArg)
        {
            // The destination is prepared again for each of the 24 calls: twelve months in each of
            // the two modes. Each call works on a freshly opened strRcdDestTyd.
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTsyArg.strRcdDestTyd, strTraitTsyArg.strArg);
            // Starting the display watermark far below zero makes the first progress message show
            // on the first row instead of after about 955 rows.
            strTraitTsyArg.lCpteurBis = -100000;
            // lCpteurAff counts the rows read in this month only. Together with the watermark
            // below, the first row of every month shows a progress message.
            strTraitTsyArg.lCpteurAff = 0;
            // The break keys are cleared so that nothing left over from the previous month or mode
            // is written into this month's first group.
            strTraitTsyArg.strRuptTsy.vlNoEnregGrp = default(int?);
            strTraitTsyArg.strRuptTsy.vlNoEnregMic = default(int?);
            strTraitTsyArg.strRuptTsy.vlNoEnregMisTsy = default(int?);
            strTraitTsyArg.strRuptTsy.vlNoEnregPrd = default(int?);
            strTraitTsyArg.strRuptTsy.vszEnt = null;
            strTraitTsyArg.strRuptTsy.vszMis = null;
            strTraitTsyArg.strRuptTsy.vszMil = null;
            strTraitTsyArg.strRuptTsy.vszDos = null;
            strTraitTsyArg.strRuptTsy.vszGrp = null;
            strTraitTsyArg.strRuptTsy.vszColl = null;
            strTraitTsyArg.strRuptTsy.vszProd = null;
            // The split helper is reset and then rebuilt below: filter, table, alias and sort
            // fields. Each month and each mode therefore runs its own query setup.
            strTraitTsyArg.strTpiRupt.Initialize();
            // The search text shown by the helper is the mode text, a space and the month number.
            // For example, in the collaborator pass for April it ends with 4.
            strTraitTsyArg.strTpiRupt.szMessRechAffLigneStatus = strTraitTsyArg.szContenuAffLigneStatus + Strings.Space(1) + Convert.ToString(strTraitTsyArg.iMoisCourant);
            // Only the month number of proDate is tested here. Any limit on the year has to come
            // from szQryWhereProduction, which is appended below when it is not empty.
            string szQryWhere = "Month(proDate) = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.vlNombreTo(strTraitTsyArg.iMoisCourant), false);
            szQryWhere = szQryWhere + Strings.Space(1) + "And" + Strings.Space(1);
            // Only rows of category 'TP' are totalled.
            szQryWhere = szQryWhere + "cafCodeCategorie = 'TP'";

            // When no header filter is set, every year's rows for this month number are read.
            if (Strings.Len(strTraitTsyArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction) > 0)
            {
                szQryWhere = szQryWhere + Strings.Space(1) + "And" + Strings.Space(1);
                szQryWhere = szQryWhere + strTraitTsyArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction + Strings.Space(1);
            }
            // The full where clause, the view name and the alias are handed to the split helper.
            // The helper builds the select that TransfererProductionVersTydBoucle later opens as
            // szQrySelect.
            strTraitTsyArg.strTpiRupt.szQryWhereAll = szQryWhere;
            strTraitTsyArg.strTpiRupt.szTableName = "viewEtatsTgl01";
            strTraitTsyArg.strTpiRupt.szAliasName = "Production";

            // The sort fields added here also set the row order in the view. The control-break
            // loop depends on rows with equal keys arriving next to each other.
            if (strTraitTsyArg.bColl001)
            {
                // Collaborator mode sorts only on entity and collaborator, the same two keys that
                // bTestAjoutTyd compares in this mode.
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "grpCodeEntite", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "colCodeCollabo", (int)EnumRuptTpi.RuptTpiASC, true, true);
            }
            else
            {
                // Product mode sorts on entity, mission, millesime and product, in that order.
                // These are the four keys bTestAjoutTyd compares in this mode.
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "grpCodeEntite", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "micCodeMission", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "misCodeMillesime", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "prdCodeProduit", (int)EnumRuptTpi.RuptTpiASC, true, true);
            }
            // When a split is needed, the helper drives an outer loop and each pass runs the inner
            // group loop on its own slice of rows. Otherwise the whole query runs once, and only
            // when the table has rows.
            if (this.ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt, ref strTraitTsyArg.strArg))
            {
                // In the split case, each pass of this outer loop lets the helper set up the next
                // slice, runs the group loop on it, and then moves the helper's own recordset
                // rcdTpi forward. The loop ends when rcdTpi reaches EOF.
                if (this.ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt, ref strTraitTsyArg.strArg))
                {
                    while (!strTraitTsyArg.strTpiRupt.bFinBcle)
                    {
                        if (!(strTraitTsyArg.strTpiRupt.rcdTpi.EOF))
                        {
                            this.ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt);
                            // Each slice is grouped on its own. A group of equal keys that falls
                            // across two slices is written once per slice, as two detail rows, and
                            // both are merged again later in TransfTydVersTsy.
                            TransfererProductionVersTydBoucle(ref strTraitTsyArg);
                            strTraitTsyArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                        {
                            strTraitTsyArg.strTpiRupt.bFinBcle = true;
                        }
                    }
                }
                // This runs whether or not the setup above returned true, so the helper's end step
                // is always reached in the split case.
                this.ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt);
            }
            else
            {
                // When the view has no rows for this month, nothing is opened or written, and the
                // method goes straight to closing the destination.
                if (strTraitTsyArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    // Without a split, the helper prepares szQrySelect for the whole query, and
                    // the group loop runs once over all of it.
                    this.ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt);
                    TransfererProductionVersTydBoucle(ref strTraitTsyArg);
                }
            }
            // The destination recordset is closed after each month, and the next month opens it
            // again at the start of this method.
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTsyArg.strRcdDestTyd, strTraitTsyArg.strArg);
        }
        /// <summary>
        /// Control-break loop over one slice. The first row sets the keys and the counter. Each
        /// later row either adds to the counter, or, when a key differs, flushes the group built so
        /// far and starts a new one from that row. EOF flushes the last group.
        /// </summary>
        private void TransfererProductionVersTydBoucle(ref StruTraitTsy strTraitTsyArg)
        {
            // rcdTsyOrig is opened on the select the helper just prepared. The caller must have
            // run the helper's setup first, or szQrySelect would not describe this month and
            // slice.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTsyArg.rcdTsyOrig, strTraitTsyArg.strTpiRupt.szQrySelect, strTraitTsyArg.strArg);
            // With an empty slice nothing is written, and the recordset is still closed below.
            if (strTraitTsyArg.rcdTsyOrig.RecordCount > 0)
            {
                strTraitTsyArg.rcdTsyOrig.MoveFirst();
                bool bFinBcle = false;
                // A worked trace with rows A(2), A(3), B(5): the first A seeds 2, and the move to
                // A adds 3 to make 5. The move to B breaks, so A is written as 5 and B seeds 5.
                // The next move hits EOF and writes B as 5.
                while (bFinBcle == false)
                {
                    if (!(strTraitTsyArg.rcdTsyOrig.EOF))
                    {
                        // bDebBcle is true only before the first row of a slice, so the counters
                        // are seeded once and never reset in the middle of a group.
                        if (strTraitTsyArg.strTpiRupt.bDebBcle)
                        {
                            strTraitTsyArg.strTpiRupt.bDebBcle = false;
                            InitCompteursLibFromProd(ref strTraitTsyArg);
                        }
                        // The cursor moves first, so the break test and the increment both look at
                        // the next row, while the saved keys still describe the current group.
                        strTraitTsyArg.rcdTsyOrig.MoveNext();
                        if (!(strTraitTsyArg.rcdTsyOrig.EOF))
                        {
                            if (bTestAjoutTyd(ref strTraitTsyArg))
                            {
                                // The finished group is written before the keys are reloaded.
                                // Swapping these two calls would write the new row's keys with the
                                // old totals.
                                AjoutUnEnregDansTyd(ref strTraitTsyArg);
                                InitCompteursLibFromProd(ref strTraitTsyArg);
                            }
                            else
                            {
                                IncrementeCompteursFromProd(ref strTraitTsyArg);
                            }
                        }
                        else
                        {
                            // The last group is written only at EOF. Without this, every slice
                            // would lose its final group.
                            AjoutUnEnregDansTyd(ref strTraitTsyArg);
                        }
                        // The counter goes up once for each row taken from the recordset, so at
                        // the end of a month it equals that month's row count.
                        strTraitTsyArg.lCpteurAff = strTraitTsyArg.lCpteurAff + 1;
                        // Progress is shown about every 955 rows. The watermark moves forward each
                        // time it fires.
                        if (strTraitTsyArg.lCpteurAff > strTraitTsyArg.lCpteurBis + 954)
                        {
                            // The message shows the running row count and the current month, so
                            // the user sees which of the twelve months is being read.
                            this.ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + Convert.ToString(strTraitTsyArg.lCpteurAff) + Strings.Space(1) + Convert.ToString(strTraitTsyArg.iMoisCourant));
                            strTraitTsyArg.lCpteurBis = strTraitTsyArg.lCpteurAff;
                        }
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            strTraitTsyArg.rcdTsyOrig.Close();

        }

        /// <summary>
        /// Runs TransfererProductionVersTyd twelve times, from the start month of the window on,
        /// wrapping from 12 back to 1. For example, a start of 10 reads 10, 11, 12, 1, ..., 9.
        /// </summary>
        private void TransfProductionVersTydTousMois(ref StruTraitTsy strTraitTsyArg)
        {
            // iCpteurMois counts passes from 1 to 13. The thirteenth step only ends the loop, so
            // TransfererProductionVersTyd runs twelve times.
            bool bFinMois = false;
            int iCpteurMois = 0;
            // The month is set one below the start because the loop adds one before its first use.
            strTraitTsyArg.iMoisCourant = strTraitTsyArg.strNameMois.iMoisDateDebut - 1;

            while (!bFinMois)
            {
                iCpteurMois = iCpteurMois + 1;
                strTraitTsyArg.iMoisCourant = strTraitTsyArg.iMoisCourant + 1;
                // Wrap from December to January. For example, a start of 10 reads 10, 11, 12, then
                // 1, up to 9 on the twelfth pass.
                if (strTraitTsyArg.iMoisCourant > 12)
                {
                    strTraitTsyArg.iMoisCourant = 1;
                }
                // The loop counter, not the month value, ends the loop, so it always makes exactly
                // twelve passes even after the wrap.
                if (iCpteurMois <= 12)
                {
                    // The mode text already ends with a space, so the message reads as the text
                    // followed directly by the month number.
                    this.ArgumentsDAO.AffCompteurInFrmMain01(strTraitTsyArg.szContenuAffLigneStatus + Convert.ToString(strTraitTsyArg.iMoisCourant));
                    TransfererProductionVersTyd(ref strTraitTsyArg);
                }
                else
                {
                    bFinMois = true;
                }
            }

        }

        /// <summary>
        /// Opens a new TempSynthese row and fills the fields shared by both modes. The caller
        /// writes the monthly sums and saves the row.
        /// </summary>
        private void CreeEnteteEnregTsy(ref StruTraitTsy strTraitTsyArg, string szTypeArg)
        {
            // lNoEnregTsy is reset once before both TransfTydVersTsy passes, so product summary
            // rows carry on numbering after the collaborator rows.
            strTraitTsyArg.lNoEnregTsy += 1;
            // The new row stays pending after this method returns. AjoutUnEnregDansTsy writes the
            // monthly sums into it and then saves it with UpdateAfterAddNewRecordSetRcdDest.
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTsyArg.strRcdDestTsy, strTraitTsyArg.strArg);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNoPoste", strTraitTsyArg.strArg.GetUserIdCoalaFrm());
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNoEnreg", strTraitTsyArg.lNoEnregTsy);
            // The codes and labels come from the fields loaded by InitCpteursLibCollProdFromTyd,
            // so they describe the group being flushed.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyCodeEntite", strTraitTsyArg.strRuptTsy.vszEnt);
            // tsyCodeDetail and tsyLibelleDetail hold the collaborator in collaborator rows and
            // the product in product rows. tsyTypeInformation, set below, tells the two kinds
            // apart.
            if (strTraitTsyArg.bColl001)
            {
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyLibelleDetail", strTraitTsyArg.vszLibelleCollabo);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyCodeDetail", strTraitTsyArg.strRuptTsy.vszColl);
            }
            else
            {
                // Only product rows get the mission and millesime codes and the four record
                // numbers. Collaborator rows leave these fields unset.
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyCodeMission", strTraitTsyArg.strRuptTsy.vszMis);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyCodeMillesime", strTraitTsyArg.strRuptTsy.vszMil);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyLibelleDetail", strTraitTsyArg.vszLibelleProduit);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyCodeDetail", strTraitTsyArg.strRuptTsy.vszProd);
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNoEnregGrp", strTraitTsyArg.strRuptTsy.vlNoEnregGrp);
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNoEnregMic", strTraitTsyArg.strRuptTsy.vlNoEnregMic);
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNoEnregMis", strTraitTsyArg.strRuptTsy.vlNoEnregMisTsy);
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNoEnregPrd", strTraitTsyArg.strRuptTsy.vlNoEnregPrd);
            }
            // The mission label is written in both modes, whatever the detail row held for it.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyLibelleMission", strTraitTsyArg.vszLibelleMission);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyTypeInformation", szTypeArg);
            // The start and end dates come from the header filter, so every summary row of a run
            // carries the same two dates.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyDateDebut", strTraitTsyArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyDateFin", strTraitTsyArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameJanvier", strTraitTsyArg.strNameMois.szNameMois01);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameFevrier", strTraitTsyArg.strNameMois.szNameMois02);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameMars", strTraitTsyArg.strNameMois.szNameMois03);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameAvril", strTraitTsyArg.strNameMois.szNameMois04);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameMai", strTraitTsyArg.strNameMois.szNameMois05);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameJuin", strTraitTsyArg.strNameMois.szNameMois06);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameJuillet", strTraitTsyArg.strNameMois.szNameMois07);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameAout", strTraitTsyArg.strNameMois.szNameMois08);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameSeptembre", strTraitTsyArg.strNameMois.szNameMois09);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameOctobre", strTraitTsyArg.strNameMois.szNameMois10);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameNovembre", strTraitTsyArg.strNameMois.szNameMois11);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyNameDecembre", strTraitTsyArg.strNameMois.szNameMois12);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeJanvier", strTraitTsyArg.strNameMois.vszAnneeMois01);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeFevrier", strTraitTsyArg.strNameMois.vszAnneeMois02);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeMars", strTraitTsyArg.strNameMois.vszAnneeMois03);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeAvril", strTraitTsyArg.strNameMois.vszAnneeMois04);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeMai", strTraitTsyArg.strNameMois.vszAnneeMois05);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeJuin", strTraitTsyArg.strNameMois.vszAnneeMois06);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeJuillet", strTraitTsyArg.strNameMois.vszAnneeMois07);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeAout", strTraitTsyArg.strNameMois.vszAnneeMois08);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeSeptembre", strTraitTsyArg.strNameMois.vszAnneeMois09);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeOctobre", strTraitTsyArg.strNameMois.vszAnneeMois10);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeNovembre", strTraitTsyArg.strNameMois.vszAnneeMois11);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsyAnneeDecembre", strTraitTsyArg.strNameMois.vszAnneeMois12);
            // Progress is shown about every 113 written rows. This shares lCpteurBis with the row
            // counter of the calling loop, so both update the same watermark.
            if (strTraitTsyArg.lNoEnregTsy > strTraitTsyArg.lCpteurBis + 112)
            {
                this.ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données calculées " + Convert.ToString(strTraitTsyArg.lNoEnregTsy) + Strings.Space(1) + Convert.ToString(strTraitTsyArg.iMoisCourant));
                strTraitTsyArg.lCpteurBis = strTraitTsyArg.lNoEnregTsy;
            }
        }
        /// <summary>
        /// Writes one TempSynthese row holding twelve monthly totals and their sum for the finished
        /// group. When the sum of the twelve months is zero, no row is written, and that includes
        /// amounts that cancel out.
        /// </summary>
        private void AjoutUnEnregDansTsy(ref StruTraitTsy strTraitTsyArg)
        {
            // vlfTest is nullable, but each step passes it through lfNullZero, so the sum is
            // always a number. For example, Jan 5, Mar 2 and the other months null give 7. Jan 5
            // and Mar -5 give 0, and no row is written.
            double? vlfTest = null;
            if (strTraitTsyArg.bColl001)
            {
                // Only the Coll columns are summed in collaborator mode. Prod values read from 'C'
                // rows have no effect here.
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJanv.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyFevr.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMars.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAvri.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMai.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuin.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuil.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAout.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsySept.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyOcto.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyNove.vlfColl);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyDece.vlfColl);

                // The test is on the sum, so a group with only null months is skipped too.
                if (this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) != 0)

                {
                    // The type text passed here is stored in tsyTypeInformation and tells
                    // collaborator rows apart from product rows.
                    CreeEnteteEnregTsy(ref strTraitTsyArg, "Collaborateur");
                    // The monthly columns receive the counters themselves, not their lfNullZero
                    // values, so a month the group never had is passed on as the counter holds it.
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomJanvier", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyJanv.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomFevrier", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyFevr.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomMars", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyMars.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomAvril", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyAvri.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomMai", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyMai.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomJuin", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyJuin.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomJuillet", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyJuil.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomAout", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyAout.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomSeptembre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsySept.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomOctobre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyOcto.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomNovembre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyNove.vlfColl));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomDecembre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyDece.vlfColl));
                    // tsySomTotalPerActuelle is the same twelve-month sum that was used for the
                    // zero test above.
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomTotalPerActuelle", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlfTest));
                    // The row is saved once per group, only after all twelve months and the total
                    // are set.
                    this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTsyArg.strRcdDestTsy, strTraitTsyArg.strArg);
                }
            }
            else
            {
                // Product mode sums the Prod columns in the same way, so the zero test and the
                // stored total use only product quantities.
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJanv.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyFevr.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMars.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAvri.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMai.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuin.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuil.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAout.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsySept.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyOcto.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyNove.vlfProd);
                vlfTest = this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) + this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyDece.vlfProd);

                if (this.ClassesDAO.CopyLibrary.lfNullZero(vlfTest) != 0)
                {
                    // This type text is what tsyTypeInformation holds for product rows.
                    CreeEnteteEnregTsy(ref strTraitTsyArg, "Production / Activités");
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomJanvier", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyJanv.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomFevrier", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyFevr.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomMars", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyMars.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomAvril", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyAvri.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomMai", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyMai.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomJuin", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyJuin.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomJuillet", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyJuil.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomAout", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyAout.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomSeptembre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsySept.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomOctobre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyOcto.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomNovembre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyNove.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomDecembre", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsyArg.strCpteurTsyDece.vlfProd));
                    this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsyArg.strRcdDestTsy.rcdDest, "tsySomTotalPerActuelle", this.ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlfTest));
                    // As in the collaborator branch, the pending row from CreeEnteteEnregTsy is
                    // saved only here.
                    this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTsyArg.strRcdDestTsy, strTraitTsyArg.strArg);
                }
            }






        }

        /// <summary>
        /// Starts a new TempSynthese group from the current TempSyntheseDetaille row. All twelve
        /// months are read for both the Coll and the Prod columns. Only the mode's own set is used
        /// later, and for the other type the values are usually null.
        /// </summary>
        private void InitCpteursLibCollProdFromTyd(ref StruTraitTsy strTraitTsyArg)
        {
            // The values are read as stored, without lfNullZero, so months the first row lacks
            // stay null until an increment adds to them. For example, with Jan null on the seed
            // row and Jan 4 on the next row, the result is 0 + 4 = 4.
            strTraitTsyArg.strCpteurTsyJanv.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollJanvier");
            strTraitTsyArg.strCpteurTsyJanv.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdJanvier");
            strTraitTsyArg.strCpteurTsyFevr.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollFevrier");
            strTraitTsyArg.strCpteurTsyFevr.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdFevrier");
            strTraitTsyArg.strCpteurTsyMars.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollMars");
            strTraitTsyArg.strCpteurTsyMars.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdMars");
            strTraitTsyArg.strCpteurTsyAvri.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollAvril");
            strTraitTsyArg.strCpteurTsyAvri.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdAvril");
            strTraitTsyArg.strCpteurTsyMai.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollMai");
            strTraitTsyArg.strCpteurTsyMai.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdMai");
            strTraitTsyArg.strCpteurTsyJuin.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollJuin");
            strTraitTsyArg.strCpteurTsyJuin.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdJuin");
            strTraitTsyArg.strCpteurTsyJuil.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollJuillet");
            strTraitTsyArg.strCpteurTsyJuil.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdJuillet");
            strTraitTsyArg.strCpteurTsyAout.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollAout");
            strTraitTsyArg.strCpteurTsyAout.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdAout");
            strTraitTsyArg.strCpteurTsySept.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollSeptembre");
            strTraitTsyArg.strCpteurTsySept.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdSeptembre");
            strTraitTsyArg.strCpteurTsyOcto.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollOctobre");
            strTraitTsyArg.strCpteurTsyOcto.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdOctobre");
            strTraitTsyArg.strCpteurTsyNove.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollNovembre");
            strTraitTsyArg.strCpteurTsyNove.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdNovembre");
            strTraitTsyArg.strCpteurTsyDece.vlfColl = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollDecembre");
            strTraitTsyArg.strCpteurTsyDece.vlfProd = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdDecembre");
            // Labels are read here, so RensLibelleTempSyntheseDetaille has to run before this
            // transfer, or the summary gets null labels.
            strTraitTsyArg.vszLibelleMission = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydLibelleMission");
            strTraitTsyArg.vszLibelleCollabo = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydLibelleCollabo");
            strTraitTsyArg.vszLibelleProduit = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydLibelleProduit");
            // The break keys are reloaded from the detail columns. bTestAjoutTsy compares them
            // with each following row, and CreeEnteteEnregTsy writes them on the summary row.
            strTraitTsyArg.strRuptTsy.vszEnt = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeEntite");
            strTraitTsyArg.strRuptTsy.vszMis = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeMission");
            strTraitTsyArg.strRuptTsy.vszMil = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeMillesime");
            strTraitTsyArg.strRuptTsy.vszProd = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeProduit");
            strTraitTsyArg.strRuptTsy.vszColl = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeCollabo");
            // The record numbers exist only on 'P' rows. For collaborator groups they are read
            // from unset columns, and CreeEnteteEnregTsy does not write them in that mode.
            strTraitTsyArg.strRuptTsy.vlNoEnregGrp = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydNoEnregGrp");
            strTraitTsyArg.strRuptTsy.vlNoEnregMic = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydNoEnregMic");
            strTraitTsyArg.strRuptTsy.vlNoEnregMisTsy = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydNoEnregMis");
            strTraitTsyArg.strRuptTsy.vlNoEnregPrd = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydNoEnregPrd");

        }

        /// <summary>
        /// Adds every monthly column of the current row to the running counters. Each
        /// TempSyntheseDetaille row carries just one month, so this merges the twelve monthly rows
        /// of a group into one.
        /// </summary>
        private void IncrementeCompteursCollProdFromTyd(ref StruTraitTsy strTraitTsyArg)
        {
            // Each month's Coll and Prod counters both take the row's value. After this call a
            // month that was null on both sides becomes 0. For example, a seed row with Jan 3 and
            // a next row with Fevrier 2 give Jan 3 and Fevrier 2.
            strTraitTsyArg.strCpteurTsyJanv.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJanv.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollJanvier"));
            strTraitTsyArg.strCpteurTsyJanv.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJanv.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdJanvier"));
            strTraitTsyArg.strCpteurTsyFevr.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyFevr.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollFevrier"));
            strTraitTsyArg.strCpteurTsyFevr.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyFevr.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdFevrier"));
            strTraitTsyArg.strCpteurTsyMars.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMars.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollMars"));
            strTraitTsyArg.strCpteurTsyMars.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMars.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdMars"));
            strTraitTsyArg.strCpteurTsyAvri.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAvri.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollAvril"));
            strTraitTsyArg.strCpteurTsyAvri.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAvri.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdAvril"));
            strTraitTsyArg.strCpteurTsyMai.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMai.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollMai"));
            strTraitTsyArg.strCpteurTsyMai.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyMai.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdMai"));
            strTraitTsyArg.strCpteurTsyJuin.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuin.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollJuin"));
            strTraitTsyArg.strCpteurTsyJuin.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuin.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdJuin"));
            strTraitTsyArg.strCpteurTsyJuil.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuil.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollJuillet"));
            strTraitTsyArg.strCpteurTsyJuil.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyJuil.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdJuillet"));
            strTraitTsyArg.strCpteurTsyAout.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAout.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollAout"));
            strTraitTsyArg.strCpteurTsyAout.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyAout.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdAout"));
            strTraitTsyArg.strCpteurTsySept.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsySept.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollSeptembre"));
            strTraitTsyArg.strCpteurTsySept.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsySept.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdSeptembre"));
            strTraitTsyArg.strCpteurTsyOcto.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyOcto.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollOctobre"));
            strTraitTsyArg.strCpteurTsyOcto.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyOcto.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdOctobre"));
            strTraitTsyArg.strCpteurTsyNove.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyNove.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollNovembre"));
            strTraitTsyArg.strCpteurTsyNove.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyNove.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdNovembre"));
            strTraitTsyArg.strCpteurTsyDece.vlfColl = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyDece.vlfColl) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomCollDecembre"));
            strTraitTsyArg.strCpteurTsyDece.vlfProd = this.ClassesDAO.CopyLibrary.lfNullZero(strTraitTsyArg.strCpteurTsyDece.vlfProd) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydSomProdDecembre"));
        }
        /// <summary>
        /// Same break test as bTestAjoutTyd, but on the TempSyntheseDetaille columns. The fields
        /// compared must match the sort fields set in TransfTydVersTsy.
        /// </summary>
        public bool bTestAjoutTsy(ref StruTraitTsy strTraitTsyArg)
        {
            // The key sets match bTestAjoutTyd, so each summary group gathers the one-month detail
            // rows of the same group. For example, collaborator C1 in entity E with rows at
            // positions 1, 3 and 7 gives one TempSynthese row.
            bool bTestAjoutTsy = false;
            if (strTraitTsyArg.bColl001)
            {
                // Collaborator mode compares the entity and collaborator codes, the two sort
                // fields TransfTydVersTsy adds in this mode.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszEnt) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeEntite")))
                {
                    bTestAjoutTsy = true;
                }
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszColl) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeCollabo")))
                {
                    bTestAjoutTsy = true;
                }

            }
            else
            {
                // Product mode compares the four codes sorted in TransfTydVersTsy. Record numbers
                // are not compared, so rows with equal codes merge even when their record numbers
                // differ.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszEnt) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeEntite")))
                {
                    bTestAjoutTsy = true;
                }
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszMis) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeMission")))
                {
                    bTestAjoutTsy = true;
                }
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszMil) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeMillesime")))
                {
                    bTestAjoutTsy = true;
                }
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTraitTsyArg.strRuptTsy.vszProd) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsyArg.rcdTsyOrig, "tydCodeProduit")))
                {
                    bTestAjoutTsy = true;
                }
            }

            return bTestAjoutTsy;
        }
        /// <summary>
        /// Second stage: reads back the current station's TempSyntheseDetaille rows of one type
        /// ('C' or 'P') and merges rows with equal keys into one TempSynthese row each.
        /// </summary>
        private void TransfTydVersTsy(ref StruTraitTsy strTraitTsyArg)
        {
            // TempSynthese is prepared once per type. The collaborator pass and the product pass
            // each open and close it.
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTsyArg.strRcdDestTsy, strTraitTsyArg.strArg);
            // The watermark starts far below zero so the first row of the pass shows progress at
            // once.
            strTraitTsyArg.lCpteurBis = -100000;
            strTraitTsyArg.lCpteurAff = 0;
            // Dossier and group codes are not cleared here. They are not break keys, and the init
            // from the detail table does not read them.
            strTraitTsyArg.strRuptTsy.vlNoEnregGrp = default(int?);
            strTraitTsyArg.strRuptTsy.vlNoEnregMic = default(int?);
            strTraitTsyArg.strRuptTsy.vlNoEnregMisTsy = default(int?);
            strTraitTsyArg.strRuptTsy.vlNoEnregPrd = default(int?);
            strTraitTsyArg.strRuptTsy.vszEnt = null;
            strTraitTsyArg.strRuptTsy.vszMis = null;
            strTraitTsyArg.strRuptTsy.vszMil = null;
            strTraitTsyArg.strRuptTsy.vszProd = null;
            strTraitTsyArg.strRuptTsy.vszColl = null;

            // The split helper is reset before the detail table, the filter and the sort fields
            // are set for this pass.
            strTraitTsyArg.strTpiRupt.Initialize();
            // Filtering on the station keeps other users' rows out of this summary.
            string szQryWhere = "tydNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTraitTsyArg.strArg.GetUserIdCoalaFrm(),false);
            if (strTraitTsyArg.bColl001)
            {
                // Only the rows of the current mode are read, so collaborator and product groups
                // never mix in one summary row.
                szQryWhere = szQryWhere + " And tydTypeDonnee = 'C' ";
            }
            else
            {
                szQryWhere = szQryWhere + " And tydTypeDonnee = 'P' ";
            }
            strTraitTsyArg.strTpiRupt.szQryWhereAll = szQryWhere;
            strTraitTsyArg.strTpiRupt.szTableName = "TempSyntheseDetaille";
            if (strTraitTsyArg.bColl001)
            {
                // The sort fields fix the row order the control-break loop relies on: rows with
                // the same entity and collaborator arrive next to each other.
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "tydCodeEntite", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "tydCodeCollabo", (int)EnumRuptTpi.RuptTpiASC, true, true);
            }
            else
            {
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "tydCodeEntite", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "tydCodeMission", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "tydCodeMillesime", (int)EnumRuptTpi.RuptTpiASC, true, true);
                this.ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsyArg.strTpiRupt, "tydCodeProduit", (int)EnumRuptTpi.RuptTpiASC, true, true);
            }
            // The slicing follows the same structure as in TransfererProductionVersTyd, so each
            // slice opens its own select and runs TransfTydVersTsyBoucle on it.
            if (this.ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt, ref strTraitTsyArg.strArg))
            {
                if (this.ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt, ref strTraitTsyArg.strArg))
                {
                    while (!strTraitTsyArg.strTpiRupt.bFinBcle)
                    {
                        if (!(strTraitTsyArg.strTpiRupt.rcdTpi.EOF))
                        {
                            this.ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt);
                            TransfTydVersTsyBoucle(ref strTraitTsyArg);
                            strTraitTsyArg.strTpiRupt.rcdTpi.MoveNext();
                        }
                        else
                        {
                            strTraitTsyArg.strTpiRupt.bFinBcle = true;
                        }
                    }
                }
                this.ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt);
            }
            else
            {
                // If the station has no detail rows of this type, nothing is written for it, and
                // the destination is just closed.
                if (strTraitTsyArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    this.ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTsyArg.strTpiRupt);
                    TransfTydVersTsyBoucle(ref strTraitTsyArg);
                }
            }
            // Closing here ends the pass. The next call, or RensLibelleTsy, then works on
            // TempSynthese through SQL and not through this recordset.
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTsyArg.strRcdDestTsy, strTraitTsyArg.strArg);
        }
        /// <summary>
        /// Same control-break pattern as TransfererProductionVersTydBoucle: seed on the first row,
        /// move, then compare the next row with the saved keys. Flush on a change and once more at
        /// EOF.
        /// </summary>
        private void TransfTydVersTsyBoucle(ref StruTraitTsy strTraitTsyArg)
        {
            // rcdTsyOrig is reused from the production stage. It is opened here on the detail
            // select prepared by the helper and closed again at the end of the method.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTsyArg.rcdTsyOrig, strTraitTsyArg.strTpiRupt.szQrySelect, strTraitTsyArg.strArg);
            if (strTraitTsyArg.rcdTsyOrig.RecordCount > 0)
            {
                // A worked trace with rows for E/C1 at positions 1 and 3, then E/C2 at position 2:
                // C1 seeds Jan and is incremented with Mars. The break at C2 writes C1 and seeds
                // C2. EOF writes C2.
                strTraitTsyArg.rcdTsyOrig.MoveFirst();
                bool bFinBcle = false;
                while (bFinBcle == false)
                {
                    if (!(strTraitTsyArg.rcdTsyOrig.EOF))
                    {
                        if (strTraitTsyArg.strTpiRupt.bDebBcle)
                        {
                            strTraitTsyArg.strTpiRupt.bDebBcle = false;
                            InitCpteursLibCollProdFromTyd(ref strTraitTsyArg);
                        }
                        strTraitTsyArg.rcdTsyOrig.MoveNext();
                        if (!(strTraitTsyArg.rcdTsyOrig.EOF))
                        {
                            if (bTestAjoutTsy(ref strTraitTsyArg))
                            {
                                // The group is flushed before it is reseeded from the new row. The
                                // order matters for the same reason as in the production loop.
                                AjoutUnEnregDansTsy(ref strTraitTsyArg);
                                InitCpteursLibCollProdFromTyd(ref strTraitTsyArg);
                            }
                            else
                            {
                                IncrementeCompteursCollProdFromTyd(ref strTraitTsyArg);
                            }
                        }
                        else
                        {
                            // This flushes the last group of the slice.
                            AjoutUnEnregDansTsy(ref strTraitTsyArg);
                        }
                        // Rows are counted here for the progress message only. The count has no
                        // effect on grouping.
                        strTraitTsyArg.lCpteurAff = strTraitTsyArg.lCpteurAff + 1;
                        // Progress is shown about every 451 rows.
                        if (strTraitTsyArg.lCpteurAff > strTraitTsyArg.lCpteurBis + 450)
                        {
                            // The message shows only the row count, without a month, because this
                            // stage reads all months at once.
                            this.ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données calculées " + Convert.ToString(strTraitTsyArg.lCpteurAff));
                            strTraitTsyArg.lCpteurBis = strTraitTsyArg.lCpteurAff;
                        }
                    }
                    else
                    {
                        bFinBcle = true;
                    }
                }
            }
            strTraitTsyArg.rcdTsyOrig.Close();

        }

        /// <summary>
        /// Fills the entity label of TempSynthese from the dossier name, joined on the entity code.
        /// Rows without a matching dossier keep their label unset.
        /// </summary>
        private void RensLibelleTsy(ref StruTraitTsy strTraitTsyArg)
        {
            // This method has a single step, so the status line shows step 1 only.
            string szReqSql = "";
            int iEtapeMaj = 0;
            iEtapeMaj = iEtapeMaj + 1;
            this.ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iEtapeMaj));
            szReqSql = "UPDATE TempSynthese ";
            szReqSql = szReqSql + "Set TempSynthese.tsyLibelleEntite = Dossiers.dosNomDossier ";
            szReqSql = szReqSql + "From TempSynthese, Dossiers ";
            // The where clause for the station comes from szRenvQryWhereTempSynthese. The join
            // test is appended after it with And, so that text must end in a condition And can
            // follow.
            szReqSql = szReqSql + this.ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSynthese(strTraitTsyArg.strArg, "TempSynthese");
            // Entity codes are matched against dossier codes. An entity with no dossier of the
            // same code is left out of the update.
            szReqSql = szReqSql + " And TempSynthese.tsyCodeEntite = Dossiers.dosCodeDossier";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strTraitTsyArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Runs the whole build. The order is: open the base, empty both temporary tables, build
        /// the filter, compute the window month names, load production into the detail table for
        /// collaborators and then for products, add labels, merge into TempSynthese for each type,
        /// add entity labels, and close the base.
        /// </summary>
        private void RemplirTempSyntheseDetaille(ref StruTraitTsy strTraitTsyArg)
        {
            // Every step below uses the connection opened here until it is closed at the end.
            // There is no try/finally, so the close runs only when each step returns normally.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTsyArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // Both temporary tables are emptied before filling, so a rerun never adds to an
            // earlier result.
            this.ClassesDAO.SupprTablesTemp01.SupprTempSynthese(strTraitTsyArg.strArg);
            this.ClassesDAO.SupprTablesTemp01.SupprTempSyntheseDetaille(strTraitTsyArg.strArg);
            // This builds the header filter, including szQryWhereProduction, which
            // TransfererProductionVersTyd appends to its month query. It must run before the month
            // loop.
            this.ClassesDAO.ElementsFacturation01.CreeQryWhereFrmPrincip01(ref strTraitTsyArg.strFiltrePrcp01);
            // This sets iMoisDateDebut and the twelve month names and years from the filter dates.
            // TransfProductionVersTydTousMois and iRenvNoMoisPourTsy both depend on it.
            this.ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTraitTsyArg.strNameMois, ref strTraitTsyArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strTraitTsyArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

            // The detail numbering is reset once for both passes, which keeps tydNoEnreg unique
            // for this station.
            strTraitTsyArg.lNoEnregTyd = 0;
            // Collaborators are loaded first, then products. Both passes write into the same
            // detail table, and tydTypeDonnee tells their rows apart.
            strTraitTsyArg.bColl001 = true;
            strTraitTsyArg.szContenuAffLigneStatus = "Recherche du mois (collaborateurs) ";
            TransfProductionVersTydTousMois(ref strTraitTsyArg);
            // Only the mode flag and the status text change between the two passes. The detail
            // numbering and the month window carry over.
            strTraitTsyArg.bColl001 = false;
            strTraitTsyArg.szContenuAffLigneStatus = "Recherche du mois (produits / activités) ";
            TransfProductionVersTydTousMois(ref strTraitTsyArg);
            // Labels must be in the detail table before the transfer below, which copies them into
            // TempSynthese.
            RensLibelleTempSyntheseDetaille(ref strTraitTsyArg);
            // The summary numbering starts at 0 here and continues across both merge passes.
            strTraitTsyArg.lNoEnregTsy = 0;
            // One merge pass runs for each type, in the same order as the loading passes, and each
            // reads only its own marker.
            strTraitTsyArg.bColl001 = true;
            TransfTydVersTsy(ref strTraitTsyArg);
            strTraitTsyArg.bColl001 = false;
            TransfTydVersTsy(ref strTraitTsyArg);
            // Entity labels are filled after both merges, so collaborator and product rows of
            // TempSynthese get them alike.
            RensLibelleTsy(ref strTraitTsyArg);

            // The base opened at the start is closed here, after all SQL updates and recordset
            // passes.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTsyArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Entry point that takes the filter from the main form's saved filter state through
        /// AppliFiltrePrcp01.
        /// </summary>
        public void LanceRemplirTempSyntheseDetailleWithStruArg(StruArg strArgArg)
        {
            // Each run builds a new StruTraitTsy, so counters, keys and watermarks never carry
            // over from an earlier run.
            StruTraitTsy strTraitTsyArg = new StruTraitTsy(ArgumentsDAO, ClassesDAO);
            strTraitTsyArg.Initialize();
            this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // strArg is set after Initialize, so the initialization cannot clear the caller's
            // arguments.
            strTraitTsyArg.strArg= strArgArg;

            // A filter applier is built on a data source held by ArgumentsDAO and used only to
            // produce this run's filter.
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // The saved main-form filter is passed by ref and turned into the StruFiltrePrcp01
            // used by every query of the run.
            strTraitTsyArg.strFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01);
            this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");
            
            // All the work runs in RemplirTempSyntheseDetaille, including the clearing of both
            // temporary tables, which the status messages above announce.
            RemplirTempSyntheseDetaille(ref strTraitTsyArg);
        }
        /// <summary>
        /// Entry point that uses the filter already held in the StruTbaTbq that is passed in,
        /// without rebuilding it from the form.
        /// </summary>
        public void LanceRemplirTempSyntheseDetailleWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            // As with the other entry point, each call starts from a new StruTraitTsy.
            StruTraitTsy strTraitTsyArg = new StruTraitTsy(ArgumentsDAO, ClassesDAO);
            strTraitTsyArg.Initialize();
            // Both the arguments and the filter come from the structure passed in, and the main
            // form is not read.
            strTraitTsyArg.strArg = strTbaTbqArg.strArg;
            this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // RemplirTempSyntheseDetaille still runs CreeQryWhereFrmPrincip01 on this filter
            // before the month loop, so the production where clause is built from it.
            strTraitTsyArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            // From here on, the build runs exactly as it does for the other entry point.
            RemplirTempSyntheseDetaille(ref strTraitTsyArg);
        }
        #endregion
    }
}
