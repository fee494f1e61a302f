/*
 * Builds a two-level tree view for quote validation: entity nodes at the top, with dossier/quote
 * nodes beneath them. LancerChargerTreeViewForValidationDevisPriberel opens the SQL Server
 * connection, optionally empties the tree, sets the images and calls the entity loader. It then
 * expands every node and closes the connection. The entity loader adds one node per new entity key
 * and, for each such node, calls the dossier/quote loader, which adds child nodes whose labels
 * carry [Sign], [Inv] and [Exp] markers. All these steps share
 * strPlannCollPriberelArg.strModifLigPriberelDet: its strGestionDevis is refilled on every record,
 * and the current nodes are kept there too. Each node's Tag receives a new StruGestionDevis built
 * from Clone() results of that working data.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Windows.Forms;

namespace BillingDAO.DatasDevisLM
{
    public class GestionDatasDevisPriberel01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Keeps the two shared objects given by the caller and builds each helper from that same
        /// pair.
        /// </summary>
        public GestionDatasDevisPriberel01(
            ArgumentsDAO myArgumentsDAO,
            ClassesDAO myClassesDAO
            )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Replaces whatever strGestionDevisArg held with a new, initialized StruGestionDevis. It
        /// then sets the five entity tables from Clone() of the working struct's entity tables. The
        /// working struct is refilled on every recordset row, so the tag never receives the working
        /// tables themselves.
        /// </summary>
        private void RensStruGestionDevisForEntite(
            ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionDevis strGestionDevisArg
            )
        {
            strGestionDevisArg = new StruGestionDevis();
            strGestionDevisArg.Initialize();

            strGestionDevisArg.strTablesMission.strDosEntite =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosEntite.Clone();
            strGestionDevisArg.strTablesMission.strDopEntite =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDopEntite.Clone();
            strGestionDevisArg.strTablesMission.strDodEntite =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDodEntite.Clone();
            strGestionDevisArg.strTablesMission.strDotEntite =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDotEntite.Clone();
            strGestionDevisArg.strTablesMission.strDoqEntite =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDoqEntite.Clone();
        }

        /// <summary>
        /// The entity call must come first because it assigns a new struct; calling it afterwards
        /// would wipe the dossier fields set below. After it, the five dossier tables, strDdl,
        /// strMimDevisDateLM and strCac are added, all taken through Clone().
        /// </summary>
        private void RensStruGestionDevisForDossierAndDevis(
            ref StruPlannCollPriberel strPlannCollPriberelArg,
            ref StruGestionDevis strGestionDevisArg
            )
        {
            RensStruGestionDevisForEntite(ref strPlannCollPriberelArg, ref strGestionDevisArg);

            strGestionDevisArg.strTablesMission.strDosDossier =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosDossier.Clone();
            strGestionDevisArg.strTablesMission.strDopDossier =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDopDossier.Clone();
            strGestionDevisArg.strTablesMission.strDodDossier =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDodDossier.Clone();
            strGestionDevisArg.strTablesMission.strDotDossier =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDotDossier.Clone();
            strGestionDevisArg.strTablesMission.strDoqDossier =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDoqDossier.Clone();
            strGestionDevisArg.strDdl =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.Clone();
            strGestionDevisArg.strMimDevisDateLM =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strMimDevisDateLM.Clone();
            strGestionDevisArg.strCac =
                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strCac.Clone();
        }

        /// <summary>
        /// Adds the dossier/quote child nodes under the current entity node. The caller runs it
        /// right after filling strDosEntite, and the node lookup below depends on that entity
        /// number. Records whose entity node is missing, or whose dossier/quote node already
        /// exists, are skipped.
        /// </summary>
        private void ChargerDossierDevisValidationDevisForTreeView(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            )
        {
            string szSqlStmt, szCleNoeud, szNewLibelleNoeud;
            // Set to true only when the quote has no piece number. An invalidation date resets it
            // to false. Only when it is true is the [Exp] marker checked.
            bool bTesteFaireCopieDevis = false;
            Recordset rstQuerySQL = new RecordsetClass();
            // Reused for every record, but the tag helper assigns a new instance to it each time,
            // so each node's Tag gets its own struct.
            StruGestionDevis strGestionDevis = new StruGestionDevis();

            szSqlStmt = ClassesDAO.GestionDatasDevis01.szRenvQryForDossierDevisDateLM(
                ref strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd,
                ref strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis
                );

            // Opens a second recordset while the caller's entity recordset is still open on the
            // same connection settings.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstQuerySQL, szSqlStmt, strPlannCollPriberelArg.strArg);

            if (rstQuerySQL.RecordCount > 0)
            {
                rstQuerySQL.MoveFirst();
                bool bYaPlus = false;
                while (!bYaPlus)
                {
                    if (!rstQuerySQL.EOF)
                    {
                        // Fills the working dossier tables, quote, mission and accounting category
                        // from the current record, overwriting the previous record's values.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosDossier);
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDodDossier);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDoqDossier);
                        ClassesDAO.RensStructTables.RensStruTableDossierSuppl(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDopDossier);
                        ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDotDossier);
                        ClassesDAO.RensStructTables.RensStruTableDevisDateLM(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strMimDevisDateLM);
                        ClassesDAO.RensStructTables.RensStruTableCategorieComptable(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strCac);

                        // The key comes from the entity number filled by the caller, not from this
                        // recordset. A null lookup skips the record without adding anything.
                        szCleNoeud = ClassesDAO.GestionDatasDevis01.szRenvCodeNoeudEntiteDevisDateLM(
                            strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosEntite.vlDosNoEnreg
                            );
                        strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite = strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView.Nodes[szCleNoeud];
                        if (strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite != null)
                        {
                            // The child key combines the dossier number and the quote number. A
                            // node that already exists is left as it is, which keeps duplicate
                            // records from adding a second node.
                            szCleNoeud = ClassesDAO.GestionDatasDevis01.szRenvCodeNoeudDossierDevisDateLM(
                                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosDossier.vlDosNoEnreg,
                                strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vlDdlNoEnreg
                                );
                            strPlannCollPriberelArg.strModifLigPriberelDet.nodeDossierDevis = strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite.Nodes[szCleNoeud];
                            if (strPlannCollPriberelArg.strModifLigPriberelDet.nodeDossierDevis == null)
                            {
                                // The label starts with three dossier strings joined by the
                                // library helper, followed by " - ".
                                szNewLibelleNoeud = ClassesDAO.Library.szRenvChaineWith3Chaines(
                                    ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosDossier.vszDosNomDossier),
                                    ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosDossier.vszDosRaisonSociale),
                                    ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosDossier.vszDosCodeDossier)
                                    ) + Microsoft.VisualBasic.Strings.Space(1) + "-" + Microsoft.VisualBasic.Strings.Space(1);

                                // With no piece number, the quote record number becomes the label
                                // suffix (for quote 57, "… - 57"). With a piece number, that
                                // number is used instead, plus " [Sign]" when a signature date is
                                // present.
                                if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vszDdlNumeroDevisPiece) == "")
                                {
                                    szNewLibelleNoeud += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vlDdlNoEnreg));
                                    bTesteFaireCopieDevis = true;
                                }
                                else
                                {
                                    bTesteFaireCopieDevis = false;
                                    szNewLibelleNoeud += strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vszDdlNumeroDevisPiece;
                                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vDdlDateSignature))
                                    {
                                        szNewLibelleNoeud += " [Sign]";
                                    }
                                }

                                // An invalidation date adds " [Inv]" and clears the flag, so an
                                // invalidated quote never also gets " [Exp]".
                                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vDdlDateInvalidation))
                                {
                                    szNewLibelleNoeud += " [Inv]";
                                    bTesteFaireCopieDevis = false;
                                }

                                // " [Exp]" is added only for a quote with no piece number, not
                                // invalidated, whose expiration date is set and for which
                                // iCompDateNull(expiration, today) returns more than 0.
                                if (bTesteFaireCopieDevis && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vDdlDateExpiration))
                                {
                                    if (ClassesDAO.CopyLibrary.iCompDateNull(
                                        strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strDdl.vDdlDateExpiration,
                                        ClassesDAO.CopyLibrary.vDateJour()) > 0)
                                    {
                                        szNewLibelleNoeud += " [Exp]";
                                    }
                                }

                                // The node is added with the dossier/quote image and then fetched
                                // back by key to get the reference stored in nodeDossierDevis.
                                strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite.Nodes.Add(szCleNoeud, szNewLibelleNoeud, (int)(EnumTreeViewImagesIndex.DossierDevis));

                                strPlannCollPriberelArg.strModifLigPriberelDet.nodeDossierDevis = strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite.Nodes[szCleNoeud];

                                // bEstDossierDevis marks this tag, as opposed to entity tags,
                                // which set bEstEntite.
                                RensStruGestionDevisForDossierAndDevis(ref strPlannCollPriberelArg, ref strGestionDevis);

                                strGestionDevis.bEstDossierDevis = true;
                                strPlannCollPriberelArg.strModifLigPriberelDet.nodeDossierDevis.Tag = strGestionDevis;
                            }
                        }

                        // MoveNext sits outside the node checks, so skipped records still advance
                        // and the loop reaches EOF.
                        rstQuerySQL.MoveNext();
                    }
                    else
                    {
                        bYaPlus = true;
                    }
                }
            }
            rstQuerySQL.Close();
        }

        /// <summary>
        /// Adds one top-level node per distinct entity returned by the entity query built from
        /// strAffDevisVpd. For each newly added entity, it immediately loads that entity's
        /// dossier/quote children.
        /// </summary>
        private void ChargerTreeViewForValidationDevisPriberel(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            )
        {
            string szSqlStmt, szCleNoeud, szLibelleNoeud;
            Recordset rstQuerySQL = new RecordsetClass();
            StruGestionDevis strGestionDevis = new StruGestionDevis();

            szSqlStmt = ClassesDAO.GestionDatasDevis01.szRenvQryForEntitesDevisDateLM(ref strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstQuerySQL, szSqlStmt, strPlannCollPriberelArg.strArg);

            if (rstQuerySQL.RecordCount > 0)
            {
                rstQuerySQL.MoveFirst();
                bool bYaPlus = false;
                while (!bYaPlus)
                {
                    if (!rstQuerySQL.EOF)
                    {
                        // Fills the working entity tables from the current record. These values
                        // feed the node key, the label, the tag and the child loader's lookup.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosEntite);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDoqEntite);
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDodEntite);
                        ClassesDAO.RensStructTables.RensStruTableDossierSuppl(rstQuerySQL, strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDopEntite);

                        szCleNoeud = ClassesDAO.GestionDatasDevis01.szRenvCodeNoeudEntiteDevisDateLM(
                            strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosEntite.vlDosNoEnreg
                            );
                        // An entity already in the tree, whether from an earlier record or from a
                        // tree that was not emptied, is skipped entirely, including its children.
                        // Each entity's children are therefore loaded at most once per pass.
                        strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite = strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView.Nodes[szCleNoeud];
                        if (strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite == null)
                        {
                            szLibelleNoeud = ClassesDAO.Library.szRenvChaineWith3Chaines(
                                ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosEntite.vszDosNomDossier),
                                ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosEntite.vszDosRaisonSociale),
                                ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strModifLigPriberelDet.strGestionDevis.strTablesMission.strDosEntite.vszDosCodeDossier)
                                );

                            // The node is added with the entity image and then fetched back by key
                            // for the references that follow.
                            strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView.Nodes.Add(szCleNoeud, szLibelleNoeud, (int)(EnumTreeViewImagesIndex.Entite));

                            strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite = strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView.Nodes[szCleNoeud];

                            RensStruGestionDevisForEntite(ref strPlannCollPriberelArg, ref strGestionDevis);

                            strGestionDevis.bEstEntite = true;
                            strPlannCollPriberelArg.strModifLigPriberelDet.nodeEntite.Tag = strGestionDevis;

                            // Runs while this recordset is still open. It relies on strDosEntite
                            // being filled from the current record just above.
                            ChargerDossierDevisValidationDevisForTreeView(ref strPlannCollPriberelArg);
                        }

                        // Advances outside the null check, so records for existing entities still
                        // move the loop toward EOF.
                        rstQuerySQL.MoveNext();
                    }
                    else
                    {
                        bYaPlus = true;
                    }
                }
            }
            rstQuerySQL.Close();
        }

        /// <summary>
        /// The only public entry point. The connection must be open before the loaders run their
        /// queries, and it is closed once the tree is built. When bSupprTreeViewArg is false,
        /// existing nodes stay in place, and entities already present get no new child nodes.
        /// </summary>
        public void LancerChargerTreeViewForValidationDevisPriberel(
            ref StruPlannCollPriberel strPlannCollPriberelArg,
            bool bSupprTreeViewArg
            )
        {
            // Opens the BaseGI connection described by strArg, passing 3 and asking for no error
            // dialog and no program end on exception.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strPlannCollPriberelArg.strArg,
                3,
                ConstantsTypes.EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No
                );

            if (bSupprTreeViewArg)
            {
                Libraries.TreeView01 TreeView01 = new Libraries.TreeView01(ArgumentsDAO, ClassesDAO);
                TreeView01.SupprimerAllNodesOnTreeView(ref strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView);
            }

            // The image list is attached before any node is added, since each node is added with
            // an image index into that list.
            strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView.ImageIndex = (int)ConstantsTypes.EnumTreeViewImagesIndex.PasImage;

            ChargerTreeViewForValidationDevisPriberel(
                ref strPlannCollPriberelArg
                );

            // Expands every node once both levels have been loaded.
            strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView.ExpandAll();

            // Closes the connection through strArg.strTbaSql, matching the open done at the start
            // of this method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

    }
}
