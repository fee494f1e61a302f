/*
 * Saves, updates or removes the fee (FM) or kilometre (KM) production line tied to one time-entry
 * line, then refreshes that line's grid row. The main method either builds a production record and
 * runs an insert/update procedure, or deletes the stored line when the removal flag is set. When
 * it inserts a new line, it reads the record back by GUID so that later saves update the same row.
 * It then checks whether any FM or KM line still points at the time line and sets bIndicateurFM
 * from that. Helpers prefill a kilometre distance text box and attach a hover tooltip.
 */
namespace BillingDAO.SaisieTemps
{
    using ADODB;
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.Tables;
    using CalneLia.BillingCore.Database;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class SaisieTemps02
    {
        /// <summary>
        /// Both structures are passed by ref so that the production number and GUID assigned here
        /// flow back to the caller. The grid must have a current row, because the last step
        /// rewrites grdDataGridTP.CurrentRow.
        /// </summary>
        public void EnregOneEnregInProductionForFMKMSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            string szProGuid;
            ClsUpdateProduction01 production = new ClsUpdateProduction01(this.ArgumentsDAO, this.ClassesDAO);
            TableProduction tableProductionArg = new TableProduction();
            TableCommentaireTache tableCommentaireTacheArg = new TableCommentaireTache();
            // The GI base is opened here for every lookup and procedure call below, and it is
            // closed at the end of the method.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
            if (!strPlannCollPriberelArg.strSaisieTemps.bSupprEnregFMKM)
            {
                production.Initialize();
                // lNullZero maps a null number to 0, so null or 0 means no FM/KM line exists yet
                // and a fresh GUID is generated. Otherwise the stored GUID is reused so the
                // procedure targets the existing row.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM) == 0)
                {
                    szProGuid = this.ClassesDAO.CopyLibrary.szCreateGUID(true);
                }
                else
                {
                    szProGuid = strPlannCollPriberelArg.strSaisieTemps.vszProGuidFMKM;
                }
                // The existing production record is loaded so that its billing flags, site name
                // and deferred billing date survive the rewrite below. For a new line, the number
                // is null or zero.
                tableProductionArg.vlProNoEnreg = strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM;
                this.ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strPlannCollPriberelArg.strArg, tableProductionArg);
                string szCodeCategorieFMKM = strPlannCollPriberelArg.strSaisieTemps.szCodeCategorieFMKM;
                // For FM, the sale and cost totals both take the amount including tax, and the tax
                // amount is stored separately. For KM, the totals keep the loaded values, and
                // ExecuteValorisationKilometre runs after the save. Any other code changes nothing
                // here.
                if (!(szCodeCategorieFMKM == "KM"))
                {
                    if (szCodeCategorieFMKM == "FM")
                    {
                        tableProductionArg.vlfProPrixVenteTotal = strPlannCollPriberelArg.strSaisieTemps.vlfMontantTTCForFM;
                        tableProductionArg.vlfProPrixRevientTotal = strPlannCollPriberelArg.strSaisieTemps.vlfMontantTTCForFM;
                        tableProductionArg.vlfProMontantTVA_FM = strPlannCollPriberelArg.strSaisieTemps.vlfMontantTVAForFM;
                    }
                }
                // Loads the entity, dossier, group and mission for the line's new mission number
                // into strSaisieTemps.strTablesMission, which is copied into the production object
                // below.
                this.RechEntDosGrpMisForSaisieTemps(ref strPlannCollPriberelArg, strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregMisNew);
                production.strCafPro.vszCafCodeCategorie = strPlannCollPriberelArg.strSaisieTemps.szCodeCategorieFMKM;
                // The category lookup fills vlCafNoEnreg. The product is then searched by code
                // inside that category, and the product's own category is reloaded into strCafPrd.
                this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strPlannCollPriberelArg.strArg, production.strCafPro);
                production.strCol.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
                this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, production.strCol);
                production.strPrd.vszPrdCodeProduit = strPlannCollPriberelArg.strSaisieTemps.szCodeProduitFMKM;
                production.strPrd.vlPrdNoEnregCaf = production.strCafPro.vlCafNoEnreg;
                this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strPlannCollPriberelArg.strArg, production.strPrd, production.strPte, production.strPra);
                production.strCafPrd.vlCafNoEnreg = production.strPrd.vlPrdNoEnregCaf;
                this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strPlannCollPriberelArg.strArg, production.strCafPrd);
                production.strTablesMission.strDosEntite = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite;
                production.strTablesMission.strDosDossier = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier;
                production.strTablesMission.strGrp = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp;
                production.strTablesMission.strMic = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMic;
                production.strTablesMission.strMim = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMim;
                production.gbTestLignesFacturees = false;
                production.strPro.vProDate = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vDateNew;
                production.strPro.vProDateFacturationUlterieure = tableProductionArg.vProDateFacturationUlterieure;
                production.strPro.vszProLibelle = strPlannCollPriberelArg.strSaisieTemps.vszLibelleForFMKM;
                // The quantity comes from vlfNombreForKM whichever category is being saved.
                production.strPro.vlfProNombre = strPlannCollPriberelArg.strSaisieTemps.vlfNombreForKM;
                production.strPro.vlfProPrixVenteTotal = tableProductionArg.vlfProPrixVenteTotal;
                production.strPro.vlfProPrixRevientTotal = tableProductionArg.vlfProPrixRevientTotal;
                production.strPro.vlfProMontantTVA_FM = tableProductionArg.vlfProMontantTVA_FM;
                production.strPro.viProLigneNonFacturable = tableProductionArg.viProLigneNonFacturable;
                production.strPro.viProLigneFacturee = tableProductionArg.viProLigneFacturee;
                production.strPro.viProLigneAFacturerAnp = tableProductionArg.viProLigneAFacturerAnp;
                production.strPro.viProJustificatifFM = tableProductionArg.viProJustificatifFM;
                production.strPro.viProNonRevalorisable = tableProductionArg.viProNonRevalorisable;
                production.strPro.viProRepriseAN = tableProductionArg.viProRepriseAN;
                production.strPro.viProForfaitFD = tableProductionArg.viProForfaitFD;
                production.strPro.viProForfaitActivite = tableProductionArg.viProForfaitActivite;
                production.strPro.vlfProQuantiteForfaitActivite = tableProductionArg.vlfProQuantiteForfaitActivite;
                production.strPro.vlProNoEnreg = strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM;
                production.strPro.vszProGuid = szProGuid;
                production.strPro.vszProLieu = strPlannCollPriberelArg.strSaisieTemps.vszLieuSaisieTempsFrm;
                production.strPro.vszProNomSite = tableProductionArg.vszProNomSite;
                // The time-entry line's number and GUID are stored on the FM/KM line. The
                // indicator query later filters on proNoEnregProTP.
                production.strPro.vlProNoEnregProTP = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregPro;
                production.strPro.vszProGuidRefTP = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszGuidPro;
                // Builds the procedure call from everything set on the production object and runs
                // it on strTbaSql.
                string qryUpd = production.szExecProcGIUpdateInsertLigneProduction();
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(qryUpd, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                // After an insert, the database-assigned number is read back through the GUID.
                // Storing the number and GUID makes the next save take the update path instead of
                // inserting a duplicate.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM) == 0)
                {
                    tableProductionArg.vszProGuid = szProGuid;
                    this.ClassesDAO.RechEnregTables.bRechEnregTableProductionWithGuid(strPlannCollPriberelArg.strArg, tableProductionArg);
                    strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM = tableProductionArg.vlProNoEnreg;
                    strPlannCollPriberelArg.strSaisieTemps.vszProGuidFMKM = szProGuid;
                }
            }
            else
            {
                // A delete is attempted only when a line was actually saved. Both identifiers are
                // then cleared, so a later save creates a new line with a new GUID.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM) != 0)
                {
                    this.SupprOneLigneTempsInProductionForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM);
                }
                strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM = null;
                strPlannCollPriberelArg.strSaisieTemps.vszProGuidFMKM = null;
            }
            // KM valuation runs after both saving and deleting, based on the category code still
            // held in strSaisieTemps.
            if (strPlannCollPriberelArg.strSaisieTemps.szCodeCategorieFMKM == "KM")
            {
                this.ExecuteValorisationKilometre(ref strPlannCollPriberelArg);
            }
            // The query checks for any FM or KM line linked to the time line numbered
            // strOneLineSaisieTemps.vlNoEnregPro, and its result drives the grid indicator.
            string szSql = this.szRenvQryForFMKMSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.rcdForAff, szSql, strPlannCollPriberelArg.strArg);
            // A true indicator means at least one linked FM or KM row came back from the query.
            if (strPlannCollPriberelArg.rcdForAff.RecordCount > 0)
            {
                strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurFM = true;
            }
            else
            {
                strPlannCollPriberelArg.strOneLineSaisieTemps.bIndicateurFM = false;
            }
            // Copies the updated line structure, including bIndicateurFM, into the grid's current
            // row. After that, the recordset and the base are closed.
            this.TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.Index);
            strPlannCollPriberelArg.rcdForAff.Close();
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Returns a SELECT over Production for rows in category FM or KM whose proNoEnregProTP
        /// equals the current time line's number. The inner joins mean a line without a matching
        /// product, category or collaborator row is not returned.
        /// </summary>
        public string szRenvQryForFMKMSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            return "SELECT proNoEnreg, proNombre, proPrixVenteTotal, " + "proNoEnregLfa, " + "proLieu, proLibelle, proMontantTVA_FM, proGuid, " + "cafCodeCategorie, prdCodeProduit" + " FROM Production" + " Inner Join Produits On (Production.proNoEnregPrd = Produits.prdNoEnreg)" + " Inner Join CategorieFamille On (Production.proNoEnregCaf = CategorieFamille.cafNoEnreg)" + " Inner Join Collaborateurs On (Production.proNoEnregCol = Collaborateurs.colNoEnreg)" + " WHERE cafCodeCategorie In (" + this.ClassesDAO.Library.szRenvChaineSQL("FM", true) + this.ClassesDAO.Library.szRenvChaineSQL("KM", false) + ") AND proNoEnregProTP = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro, false);
        }

        /// <summary>
        /// Finds the kilometre distance for the current line's dossier and writes it into the text
        /// box. The site-geography record keyed by dossier and the collaborator's site product
        /// comes first, and the dossier's distance from the entity is the fallback.
        /// </summary>
        public void RechDistanceKMDossierCollabSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg, ref TextBox txtNombreKMArg)
        {
            TableSiteGeoDossier tableSiteGeoDossierArg = new TableSiteGeoDossier();
            TableCollaborateurs tableCollaborateursArg = new TableCollaborateurs();
            double? dblNombre;

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
            tableCollaborateursArg.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, tableCollaborateursArg);
            this.RechEntDosGrpMisForSaisieTemps(ref strPlannCollPriberelArg, strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregMisNew);
            tableSiteGeoDossierArg.vlSgcNoEnregDos = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnregDos;
            // The collaborator loaded just above supplies the product number that selects the
            // site-geography row for this dossier.
            tableSiteGeoDossierArg.vlSgcNoEnregPrd = tableCollaborateursArg.vlColNoEnregPrdSiteNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableSiteGeoDossierWithNoEnregDosPrd(strPlannCollPriberelArg.strArg, tableSiteGeoDossierArg);
            // lfNullZero treats null as 0, so both a missing and a zero distance fall through to
            // the dossier record.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(tableSiteGeoDossierArg.vlfSgcNombreKilometres) != 0d)
            {
                dblNombre = tableSiteGeoDossierArg.vlfSgcNombreKilometres;
            }
            else
            {
                // The mission's dossier number keys the DossierQuatre lookup, whose distance from
                // the entity becomes the fallback value.
                strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDoqDossier.vlDoqNoEnregDos = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnregDos;
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDoqDossier);
                dblNombre = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDoqDossier.vlfDoqNombreKilometresFromEntite;
            }
            // The base is closed before the UI is touched, because no further reads are needed.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            // The text box is written only for a non-zero distance, so a value the user already
            // typed stays when neither source has one. The number is formatted with 2 passed as
            // the decimal count.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(dblNombre) != 0d)
            {
                txtNombreKMArg.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(dblNombre, 2, true));
            }
        }

        /// <summary>
        /// Each hover creates and attaches a new balloon tooltip to the hovered control.
        /// </summary>
        public void cmdVoirCompteClientSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            ToolTip uneBulle = new ToolTip();
            uneBulle.IsBalloon = true;
            uneBulle.ToolTipTitle = "Voir le compte client";
            // In WinForms, AutomaticDelay also derives the initial, reshow and auto-pop delays
            // from this 150 millisecond value.
            uneBulle.AutomaticDelay = 150;
            string texteBulle = "Sélectionne une entité et affiche le compte client \r\ndu dossier de la ligne courante.";
            uneBulle.SetToolTip((Control)sender, texteBulle);
        }
        
    }
}
