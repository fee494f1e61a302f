/*
 * Supports the invoice template screens. It resolves image paths under the local template images
 * folder, builds help texts naming the template and image folders, shows an image in a PictureBox,
 * and fills a TreeView with entities and their billing groups. LancerChargerTreeViewForModelesCrw
 * opens the database, clears the tree, loads entity root nodes and then group nodes under them,
 * closes the database and selects the current entity. Nodes are keyed "entite-<code>" and
 * "entite-<code>groupeFact-<group>", and each node's Tag holds a StruGestionHistoEntCol with
 * copies of the rows behind it, flagged as entity or group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;
using ADODB;
using DocumentFormat.OpenXml;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.ImprModeleFactAndMP100
{
	public class ModelisationFacture02
	{
		private ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}

		private ClassesDAO ClassesDAO
		{
			get;
			set;
		}

		private Libraries.DataGridView01 DataGridView01
		{
			get;
			set;
		}

		public ModelisationFacture02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Returns the local images folder with a trailing backslash ensured, followed by the file
		/// name, so "logo.png" gives "&lt;images folder&gt;\logo.png"; an empty or null name gives
		/// "".
		/// </summary>
		public string szRenvPathFileNameImageForModelisation(ref StruArg strArgArg, string szFileNameImageArg)
		{
			string result;
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szFileNameImageArg)) > 0)
			{
				result = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalModelesGi2Images());
				result += szFileNameImageArg;
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Help text listing the local and global invoice template folders, one per line, both read
		/// through CoalaIni on every call.
		/// </summary>
		public string szRenvTexteExplicatifOrigineModelesFrm(ref StruArg strArgArg)
		{
			return "Les modèles sont des fichiers Xml qui se trouvent dans les répertoires \r\n" + " + " + ClassesDAO.CoalaIni.szPathLocalModelesGi2Factures() + "\r\n" + " + " + ClassesDAO.CoalaIni.szPathGlobalModelesGi2Factures() + " (fichiers présents par " + "défaut et fournis par Sage)";
		}

		/// <summary>
		/// Help text naming the local images folder, the same folder that
		/// szRenvPathFileNameImageForModelisation puts in front of image names.
		/// </summary>
		public string szRenvTexteExplicatifFileImageEntiteFrm(ref StruArg strArgArg)
		{
			return "Les images sont stockées dans le répertoire \r\n" + ClassesDAO.CoalaIni.szPathLocalModelesGi2Images() + "\r\n" + "Le fichier image sélectionné (bouton '...') est copié dans ce répertoire.";
		}

		/// <summary>
		/// The text box always receives the bare file name, even when no image can be shown. The
		/// picture is loaded only when the name is not empty and the file check succeeds; in every
		/// other case the PictureBox is cleared. Any exception is shown in a dialog with
		/// EnumEndPrgException.Yes.
		/// </summary>
		public void LoadImageAndRensTextBoxForModelisation(ref StruArg strArgArg, string szFileNameImageArg, ref PictureBox pictureBoxArg, ref TextBox textBoxArg)
		{
			try
			{
				textBoxArg.Text = szFileNameImageArg;
				bool bImageChargee = false;
				if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szFileNameImageArg)) > 0)
				{
					string fileName = szRenvPathFileNameImageForModelisation(ref strArgArg, szFileNameImageArg);
					if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(fileName, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog))
					{
						// Image.FromFile keeps the file open for as long as the Image object
						// lives.
						pictureBoxArg.Image = Image.FromFile(fileName);
						bImageChargee = true;
					}
				}
				if (!bImageChargee)
				{
					pictureBoxArg.Image = null;
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LoadImageForModelisationFrm", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		private string szRenvCodeNoeudEntite(string szCodeEntiteArg)
		{
			return "entite-" + ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg);
		}

		/// <summary>
		/// The child key is the entity key followed directly by the group part, with no separator:
		/// entity "ABC" and group "G1" give "entite-ABCgroupeFact-G1".
		/// ChargerEntitesAndGroupesFacturation uses this key to find group nodes and avoid
		/// duplicates.
		/// </summary>
		private string szRenvCodeNoeudGroupeFacturation(string szCodeEntiteArg, string szCodeGroupeArg)
		{
			return szRenvCodeNoeudEntite(szCodeEntiteArg) + "groupeFact-" + ClassesDAO.CopyLibrary.szNullVide(szCodeGroupeArg);
		}

		/// <summary>
		/// Adds one root node for each dossier that is flagged as a cabinet entity or whose code
		/// equals the current entity code, ordered by dossier name. lIndiceNodeEnt starts at -1 and
		/// rises by one per added node, so it indexes the node just appended. This holds only when
		/// the tree starts empty, which LancerChargerTreeViewForModelesCrw ensures by clearing it
		/// first.
		/// </summary>
		private void ChargerEntitesForTreeViewWithStruModeleCrw(ref StruModeleCrw strModeleCrwArg)
		{
			Recordset recordset = new RecordsetClass();
			Tables.TableDossiers tableDossiers = new Tables.TableDossiers();
			Tables.TableDossierTer tableDossierTer = new Tables.TableDossierTer();
			Tables.TableDossierQuatre tableDossierQuatre = new Tables.TableDossierQuatre();
			Tables.TableImageGI tableImageGI = new Tables.TableImageGI();
			StruGestionHistoEntCol struGestionHistoEntCol = new StruGestionHistoEntCol(ArgumentsDAO, ClassesDAO);
			struGestionHistoEntCol.Initialize();
			strModeleCrwArg.lIndiceNodeEnt = -1;
			string szRequeteSql = "Select * From Dossiers ";
			szRequeteSql += " Left Join DossierTer On (DossierTer.dotNoEnregDos = Dossiers.dosNoEnreg)";
			szRequeteSql += " Left Join DossierQuatre On (DossierQuatre.doqNoEnregDos = Dossiers.dosNoEnreg)";
			szRequeteSql += " Left Join ImageGI On (DossierTer.dotNoEnregImg = ImageGI.imgNoEnreg)";
			szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1);
			// IsNull maps a missing flag to 0, and the flag is compared with the integer the
			// library returns for true.
			szRequeteSql = szRequeteSql + "IsNull(Dossiers.dosCabinetEntite, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
			szRequeteSql = szRequeteSql + Strings.Space(1) + "Or" + Strings.Space(1);
			szRequeteSql += "Dossiers.dosCodeDossier = ";
			szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strModeleCrwArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
			szRequeteSql += " Order By Dossiers.dosNomDossier";
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(recordset, szRequeteSql, strModeleCrwArg.strArg);
			if (recordset.RecordCount > 0)
			{
				recordset.MoveFirst();
				bool bFinDonnees = false;
				while (!bFinDonnees)
				{
					if (!Conversions.ToBoolean(recordset.EOF))
					{
						ClassesDAO.RensStructTables.RensStruTableDossiers(recordset, tableDossiers);
						ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(recordset, tableDossierTer);
						ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(recordset, tableDossierQuatre);
						ClassesDAO.RensStructTables.RensStruTableImageGI(recordset, tableImageGI);
						string szNomEntite = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tableDossiers.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(tableDossiers.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(tableDossiers.vszDosCodeDossier));
						strModeleCrwArg.trvTreeViewTravail.Nodes.Add(szRenvCodeNoeudEntite(tableDossiers.vszDosCodeDossier), szNomEntite, 1);
						strModeleCrwArg.lIndiceNodeEnt++;
						TreeNode treeNode = strModeleCrwArg.trvTreeViewTravail.Nodes[strModeleCrwArg.lIndiceNodeEnt];
						struGestionHistoEntCol = new StruGestionHistoEntCol(ArgumentsDAO, ClassesDAO);
						struGestionHistoEntCol.Initialize();
						struGestionHistoEntCol.bEstEntite = true;
						// The dossier records are cloned because the same table objects are
						// refilled for the next row.
						struGestionHistoEntCol.strDos = tableDossiers.Clone();
						struGestionHistoEntCol.strDot = tableDossierTer.Clone();
						struGestionHistoEntCol.strDoq = tableDossierQuatre.Clone();
						struGestionHistoEntCol.strImgDot = tableImageGI;
						// The image record is stored by reference, so a fresh instance is created
						// here; without it, the next row's RensStruTableImageGI would rewrite the
						// image held by this node.
						tableImageGI = new Tables.TableImageGI();
						// Entities whose password is null or empty are marked as already loaded;
						// protected entities keep bDatasLoaded at its initialized value.
						if (Operators.CompareString(ClassesDAO.CopyLibrary.szNullVide(tableDossierTer.vszDotPasswordDossier), "", TextCompare: false) == 0)
						{
							struGestionHistoEntCol.bDatasLoaded = true;
						}
						treeNode.Tag = struGestionHistoEntCol;
						recordset.MoveNext();
					}
					else
					{
						bFinDonnees = true;
					}
				}
			}
			recordset.Close();
		}

		/// <summary>
		/// Adds billing group nodes under the entity nodes already in the tree.
		/// bMotDePasseEntiteNullArg keeps only groups whose entity has no password, and a non-empty
		/// szCodeEntiteArg keeps only that entity's groups. With neither, no Where clause is added
		/// and every group is read, ordered by group code.
		/// </summary>
		public void ChargerEntitesAndGroupesFacturation(ref StruModeleCrw strModeleCrwArg, bool bMotDePasseEntiteNullArg, string szCodeEntiteArg)
		{
			Recordset recordset = new RecordsetClass();
			Tables.TableDossiers tableDossiers = new Tables.TableDossiers();
			Tables.TableDossierTer tableDossierTer = new Tables.TableDossierTer();
			Tables.TableDossierQuatre tableDossierQuatre = new Tables.TableDossierQuatre();
			Tables.TableGroupes tableGroupes = new Tables.TableGroupes();
			Tables.TableGroupeAutre tableGroupeAutre = new Tables.TableGroupeAutre();
			Tables.TableImageGI tableImageGI = new Tables.TableImageGI();
			StruGestionHistoEntCol struGestionHistoEntCol = new StruGestionHistoEntCol(ArgumentsDAO, ClassesDAO);
			struGestionHistoEntCol.Initialize();
			string szRequeteSql = "Select * ";
			szRequeteSql += " From Groupes As Grp01 ";
			szRequeteSql += " Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Grp01.grpNoEnregDos)";
			szRequeteSql += " Left Join GroupeAutre As Gra01 On (Grp01.grpNoEnreg = Gra01.graNoEnregGrp)";
			szRequeteSql += " Left Join DossierTer As Dot01 On (Dot01.dotNoEnregDos = Dos01.dosNoEnreg)";
			szRequeteSql += " Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dos01.dosNoEnreg)";
			szRequeteSql += " Left Join ImageGI On (Gra01.graNoEnregImg = ImageGI.imgNoEnreg)";
			string szWhere = "";
			if (bMotDePasseEntiteNullArg)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "IsNull(Dot01.dotPasswordDossier, '') = ''";
			}
			if (Operators.CompareString(ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg), "", TextCompare: false) != 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
				szWhere += "IsNull(Dos01.dosCodeDossier, '') = ";
				szWhere += ClassesDAO.Library.szRenvChaineSQL(szCodeEntiteArg, false);
			}
			if (Strings.Len(szWhere) > 0)
			{
				szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1);
				szRequeteSql += szWhere;
			}
			szRequeteSql += " Order By Grp01.grpCodeGroupe";
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(recordset, szRequeteSql, strModeleCrwArg.strArg);
			if (recordset.RecordCount > 0)
			{
				recordset.MoveFirst();
				bool bFinDonnees = false;
				while (!bFinDonnees)
				{
					if (!Conversions.ToBoolean(recordset.EOF))
					{
						ClassesDAO.RensStructTables.RensStruTableGroupes(recordset, tableGroupes);
						ClassesDAO.RensStructTables.RensStruTableGroupeAutre(recordset, tableGroupeAutre);
						ClassesDAO.RensStructTables.RensStruTableDossiers(recordset, tableDossiers);
						ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(recordset, tableDossierTer);
						ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(recordset, tableDossierQuatre);
						ClassesDAO.RensStructTables.RensStruTableImageGI(recordset, tableImageGI);
						string key = szRenvCodeNoeudGroupeFacturation(tableDossiers.vszDosCodeDossier, tableGroupes.vszGrpCodeGroupe);
						// A group whose entity has no root node is skipped, and so is a later row
						// that produces the same group key, so each group appears at most once
						// under its entity.
						TreeNode treeNode = strModeleCrwArg.trvTreeViewTravail.Nodes[szRenvCodeNoeudEntite(tableDossiers.vszDosCodeDossier)];
						if (!ClassesDAO.CopyLibrary.bTesteIsNull(treeNode) && treeNode.Nodes[key] == null)
						{
							struGestionHistoEntCol = new StruGestionHistoEntCol(ArgumentsDAO, ClassesDAO);
							struGestionHistoEntCol.Initialize();
							struGestionHistoEntCol.bEstGroupe = true;
							treeNode.Nodes.Add(key, tableGroupes.vszGrpCodeGroupe, 3);
							TreeNode treeNode2 = treeNode.Nodes[key];
							struGestionHistoEntCol.strGrp = tableGroupes.Clone();
							struGestionHistoEntCol.strGra = tableGroupeAutre.Clone();
							struGestionHistoEntCol.strDos = tableDossiers.Clone();
							struGestionHistoEntCol.strDot = tableDossierTer.Clone();
							struGestionHistoEntCol.strDoq = tableDossierQuatre.Clone();
							// As for entities, the image record goes to strImgGra by reference and
							// is replaced before the next row is read.
							struGestionHistoEntCol.strImgGra = tableImageGI;
							tableImageGI = new Tables.TableImageGI();
							treeNode2.Tag = struGestionHistoEntCol;
						}
						recordset.MoveNext();
					}
					else
					{
						bFinDonnees = true;
					}
				}
			}
			recordset.Close();
		}

		/// <summary>
		/// Rebuilds the tree in a required order. The tree is cleared before entities are loaded
		/// because entity nodes are found by index, and entities are loaded before groups because
		/// groups are attached by entity key. Groups are limited to entities without a password,
		/// and errors show a dialog without ending the program.
		/// </summary>
		public void LancerChargerTreeViewForModelesCrw(ref StruModeleCrw strModeleCrwArg)
		{
			try
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrwArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
				Libraries.TreeView01 treeView = new Libraries.TreeView01(ArgumentsDAO, ClassesDAO);
				treeView.SupprimerAllNodesOnTreeView(ref strModeleCrwArg.trvTreeViewTravail);
				strModeleCrwArg.trvTreeViewTravail.ImageList = DataGridView01.ChargerListeImagesForTreeView();
				// Image index 3 is the tree's default; entity nodes are added with index 1 and
				// group nodes with index 3.
				strModeleCrwArg.trvTreeViewTravail.ImageIndex = 3;
				ChargerEntitesForTreeViewWithStruModeleCrw(ref strModeleCrwArg);
				ChargerEntitesAndGroupesFacturation(ref strModeleCrwArg, bMotDePasseEntiteNullArg: true, "");
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrwArg.strArg.strTbaSql);
				// After the database is closed, the current entity's node, if present, is selected
				// and expanded together with all its groups.
				TreeNode treeNode = strModeleCrwArg.trvTreeViewTravail.Nodes[szRenvCodeNoeudEntite(strModeleCrwArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm)];
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(treeNode))
				{
					strModeleCrwArg.trvTreeViewTravail.SelectedNode = treeNode;
					treeNode.ExpandAll();
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerChargerTreeViewForModelesCrw", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}
		}
	}
}
