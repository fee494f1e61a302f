/*
 * Handles the mission screen's account and owner pickers, the check of the invoice e-mail address,
 * and the contextual help buttons. Each picker method clears its success flag in
 * strRecondMissionArg and preloads a modal selection form with the current values. Only after the
 * user validates does it open the database, look up the choice, update the struct and text box,
 * run any write and close the connection. The help handlers only build a French message and pass
 * it to AppelFenetreAideContextuelle. The five address buttons share AffAideOnAdresseMission, so
 * they show one text.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;

using BillingCore = CalneLia.BillingCore;

namespace BillingDAO.Missions
{
    public partial class Missions06
    {
        /// <summary>
        /// Lets the user pick the client account for the current mission or invoice. The chosen
        /// account is checked against the accounts of the entity, copied into strModifyMission and
        /// shown in txtCompteClientMissionArg. enumMajCompteClientArg then decides whether the
        /// invoice row is updated directly or the dossier is updated through a stored procedure.
        /// strRecondMissionArg is passed by ref, so the changes to its nested fields are seen by
        /// the caller even if StruRecondMission is a value type.
        /// </summary>
        public void ClickOnCmdChoixCompteClient(ref StruRecondMission strRecondMissionArg, ref TextBox txtCompteClientMissionArg, EnumMajCompteClient enumMajCompteClientArg)
        {
            // The form is built with the same ArgumentsDAO and ClassesDAO this class received in
            // its constructor.
            FrmChoixCompte01 FrmChoixCompte = new FrmChoixCompte01(ArgumentsDAO, ClassesDAO);

            // Cleared before the dialog opens, so a cancelled choice leaves the flag false for the
            // caller. It becomes true only inside the validated branch.
            strRecondMissionArg.strModifyMission.bChoixCompteClientOK = false;

            // The exercise data object is handed to the form before ShowDialog, together with the
            // entity code, which limits the choice to that entity's accounts.
            FrmChoixCompte.gClsDatasExeCpt01 = strRecondMissionArg.strModifyMission.clsDatasExeCpt01;
            FrmChoixCompte.gszCodeEntiteVpdFrm = strRecondMissionArg.szCodeEntiteFrm;
            // The selection type code given to the form is 1 here, 4 in the default sales account
            // picker and 3 in the auxiliary account picker.
            FrmChoixCompte.giTypeChoixCompteVpdFrm = 1;
            // The analytic-section entry mode given to the form is derived from whether the
            // analytic-section column is visible on the mission.
            FrmChoixCompte.gEnumCodeSectionAnalytiqueSaisieVpdFrm = ClassesDAO.ModelesBudgets01.enumCodeSectionAnalytiqueSaisieWithBoolean(strRecondMissionArg.strModifyMission.bColumnCodeSectAnaVisible);
            // The current account and section are passed as the form's starting values.
            FrmChoixCompte.gszCompteVpdFrm = strRecondMissionArg.strModifyMission.szCompteTiersParDefautCompte;
            FrmChoixCompte.gszCodeSectionAnalytiqueVpdFrm = strRecondMissionArg.strModifyMission.szCompteTiersParDefautSectAna;

            // ShowDialog blocks until the form closes. gbValiderResFrm, read right after, tells
            // validation from cancellation.
            FrmChoixCompte.ShowDialog();

            if (FrmChoixCompte.gbValiderResFrm)
            {
                string szRequeteSql;

                // Set as soon as the user validates and before the lookup, so it is true even when
                // the chosen account is then not found.
                strRecondMissionArg.strModifyMission.bChoixCompteClientOK = true;

                // The connection is opened only after validation, so cancelling never touches the
                // database. The same branch closes it at its end.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
                BillingCore.Database.EnumEndPrgException.No);

                TableDossiers strDosTmp = new TableDossiers();
                TableComptes strCptTmp = new TableComptes();

                // The account lookup is scoped by the entity code, placed in the dossier record's
                // code field, not by the mission's own dossier code.
                strDosTmp.vszDosCodeDossier = strRecondMissionArg.szCodeEntiteFrm;
                strCptTmp.vszCptCompte = FrmChoixCompte.gszCompteResFrm;
                // The lookup result decides what is kept and shown. A found account is stored with
                // the section returned by the form. A missing one clears both struct values and
                // the text box.
                if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strRecondMissionArg.strArg, strCptTmp, strDosTmp))
                {
                    strRecondMissionArg.strModifyMission.szCompteTiersParDefautCompte = FrmChoixCompte.gszCompteResFrm;
                    strRecondMissionArg.strModifyMission.szCompteTiersParDefautSectAna = FrmChoixCompte.gszCodeSectionAnalytiqueResFrm;
                    // The text box gets the account text built by Comptes01 from strCptTmp and the
                    // chosen section. strCptTmp is passed by ref.
                    txtCompteClientMissionArg.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strCptTmp, FrmChoixCompte.gszCodeSectionAnalytiqueResFrm);
                }
                else
                {
                    strRecondMissionArg.strModifyMission.szCompteTiersParDefautCompte = null;
                    strRecondMissionArg.strModifyMission.szCompteTiersParDefautSectAna = null;
                    txtCompteClientMissionArg.Text = "";
                }

                // The write below uses the account and section returned by the form, not the
                // looked-up values, so it runs even when the lookup found nothing. Enum values
                // other than Facture and Mission write nothing.
                switch (enumMajCompteClientArg)
                {
                    // Facture: changes the client account and analytic section of the single
                    // invoice row identified by vlNoEnregFacFrm.
                    case EnumMajCompteClient.Facture:
                        szRequeteSql = "UPDATE Factures SET facCompteClient = ";
                        szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(FrmChoixCompte.gszCompteResFrm, true);
                        szRequeteSql += "facCodeSectionAnalytique = ";
                        szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(FrmChoixCompte.gszCodeSectionAnalytiqueResFrm);
                        szRequeteSql += " WHERE facNoEnreg = ";
                        // The invoice row is chosen by its record number taken from
                        // strModifyFacture, not by a code.
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql,
                            BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                            EnumQUOTED_IDENTIFIER.No);

                        break;
                    // Mission: delegates the change to a stored procedure. It receives entity
                    // code, dossier code, account and section in that positional order.
                    case EnumMajCompteClient.Mission:
                        szRequeteSql = "EXECUTE procGIMajCompteClientDossierClientOneCompte ";
                        szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeEntiteFrm, true);
                        szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeDossierFrm, true);
                        szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(FrmChoixCompte.gszCompteResFrm, true);
                        szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(FrmChoixCompte.gszCodeSectionAnalytiqueResFrm);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql,
                            BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                            EnumQUOTED_IDENTIFIER.No);

                        break;
                }

                // Closes the connection opened at the start of the validated branch. Every path
                // through that branch reaches this line.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Same picker flow for the mission's default sales account. Between opening and closing
        /// the connection only the lookup runs; nothing is written to the database here.
        /// </summary>
        public void ClickOnCmdChoixCompteVenteParDefaut(ref StruRecondMission strRecondMissionArg, ref TextBox txtCompteVenteParDefautArg)
        {
            FrmChoixCompte01 frmChoixCompte = new FrmChoixCompte01(ArgumentsDAO, ClassesDAO);

            TableDossiers strDosTmp = new TableDossiers();
            TableComptes strCptTmp = new TableComptes();

            // Reset first so that a cancelled dialog reports no choice to the caller.
            strRecondMissionArg.strModifyMission.bChoixCompteVenteDefautOK = false;

            frmChoixCompte.gClsDatasExeCpt01 = strRecondMissionArg.strModifyMission.clsDatasExeCpt01;
            frmChoixCompte.gszCodeEntiteVpdFrm = strRecondMissionArg.szCodeEntiteFrm;
            frmChoixCompte.giTypeChoixCompteVpdFrm = 4;
            frmChoixCompte.gEnumCodeSectionAnalytiqueSaisieVpdFrm = ClassesDAO.ModelesBudgets01.enumCodeSectionAnalytiqueSaisieWithBoolean(strRecondMissionArg.strModifyMission.bColumnCodeSectAnaVisible);
            // The current default sales account and section are the form's starting values.
            frmChoixCompte.gszCompteVpdFrm = strRecondMissionArg.strModifyMission.szCompteVenteParDefautCompte;
            frmChoixCompte.gszCodeSectionAnalytiqueVpdFrm = strRecondMissionArg.strModifyMission.szCompteVenteParDefautSectAna;

            frmChoixCompte.ShowDialog();

            // Nothing changes in the struct, the text box or the database unless the user
            // validated the form.
            if (frmChoixCompte.gbValiderResFrm)
            {
                strRecondMissionArg.strModifyMission.bChoixCompteVenteDefautOK = true;

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
                BillingCore.Database.EnumEndPrgException.No);

                strDosTmp.vszDosCodeDossier = strRecondMissionArg.szCodeEntiteFrm;
                strCptTmp.vszCptCompte = frmChoixCompte.gszCompteResFrm;
                if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strRecondMissionArg.strArg, strCptTmp, strDosTmp))
                {
                    // Unlike the other pickers, the stored account is taken from strCptTmp after
                    // the lookup rather than from the form result.
                    strRecondMissionArg.strModifyMission.szCompteVenteParDefautCompte = strCptTmp.vszCptCompte;
                    strRecondMissionArg.strModifyMission.szCompteVenteParDefautSectAna = frmChoixCompte.gszCodeSectionAnalytiqueResFrm;
                    txtCompteVenteParDefautArg.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strCptTmp, frmChoixCompte.gszCodeSectionAnalytiqueResFrm);
                }
                else
                {
                    // An account not found under the entity clears both values and the text box,
                    // so the mission keeps no default sales account.
                    strRecondMissionArg.strModifyMission.szCompteVenteParDefautCompte = null;
                    strRecondMissionArg.strModifyMission.szCompteVenteParDefautSectAna = null;
                    txtCompteVenteParDefautArg.Text = "";
                }

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Same picker flow for the default auxiliary account of fees and disbursements. After the
        /// lookup it always runs procGIMajCompteFDDossierClientOneCompte with entity code, dossier
        /// code, account and section.
        /// </summary>
        public void ClickOnCmdChoixCompteAuxiliaireFD(ref StruRecondMission strRecondMissionArg, ref TextBox txtCompteAuxiliaireFDArg)
        {
            FrmChoixCompte01 frmChoixCompte = new FrmChoixCompte01(ArgumentsDAO, ClassesDAO);

            TableDossiers strDosTmp = new TableDossiers();
            TableComptes strCptTmp = new TableComptes();

            // False until the user validates the dialog.
            strRecondMissionArg.strModifyMission.bChoixCompteAuxiliaireFDOK = false;

            frmChoixCompte.gClsDatasExeCpt01 = strRecondMissionArg.strModifyMission.clsDatasExeCpt01;
            frmChoixCompte.gszCodeEntiteVpdFrm = strRecondMissionArg.szCodeEntiteFrm;
            frmChoixCompte.giTypeChoixCompteVpdFrm = 3;
            frmChoixCompte.gEnumCodeSectionAnalytiqueSaisieVpdFrm = ClassesDAO.ModelesBudgets01.enumCodeSectionAnalytiqueSaisieWithBoolean(strRecondMissionArg.strModifyMission.bColumnCodeSectAnaVisible);
            // The form starts from the current fees-and-disbursements account and section.
            frmChoixCompte.gszCompteVpdFrm = strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautCompte;
            frmChoixCompte.gszCodeSectionAnalytiqueVpdFrm = strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautSectAna;

            frmChoixCompte.ShowDialog();

            if (frmChoixCompte.gbValiderResFrm)
            {
                strRecondMissionArg.strModifyMission.bChoixCompteAuxiliaireFDOK = true;

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
                BillingCore.Database.EnumEndPrgException.No);

                strDosTmp.vszDosCodeDossier = strRecondMissionArg.szCodeEntiteFrm;
                strCptTmp.vszCptCompte = frmChoixCompte.gszCompteResFrm;
                // As in the client picker, the lookup only decides what is kept in the struct and
                // shown in the text box.
                if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strRecondMissionArg.strArg, strCptTmp, strDosTmp))
                {
                    strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautCompte = frmChoixCompte.gszCompteResFrm;
                    strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautSectAna = frmChoixCompte.gszCodeSectionAnalytiqueResFrm;
                    txtCompteAuxiliaireFDArg.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strCptTmp, frmChoixCompte.gszCodeSectionAnalytiqueResFrm);
                }
                else
                {
                    strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautCompte = null;
                    strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautSectAna = null;
                    txtCompteAuxiliaireFDArg.Text = "";
                }

                // The procedure call uses the form's values and runs whether or not the lookup
                // found the account. A failed lookup only clears the struct fields and the text
                // box.
                string szRequeteSql;
                szRequeteSql = "EXECUTE procGIMajCompteFDDossierClientOneCompte ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeEntiteFrm, true);
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeDossierFrm, true);
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(frmChoixCompte.gszCompteResFrm, true);
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(frmChoixCompte.gszCodeSectionAnalytiqueResFrm);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql,
                    BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);

                // Closed after the procedure call so that the lookup and the write share one
                // connection.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Lets the user choose the owning dossier of the current dossier and writes it straight to
        /// the Dossiers table. The new code is also kept in szNewCodeDossierProprietaire for the
        /// caller.
        /// </summary>
        public void ClickOnCmdChoixDossierProprietaire(ref StruRecondMission strRecondMissionArg)
        {
            FrmChoixDossier01 frmChoixDossier = new FrmChoixDossier01(ArgumentsDAO, ClassesDAO);

            // False until validation, as in the account pickers.
            strRecondMissionArg.strModifyMission.bChoixDossierProprietaireOK = false;

            // RazElementsForResultat runs before the four flags, so the flags set here are the
            // last values the selection helper receives before ShowDialog.
            frmChoixDossier.clsChoixDossier03VpdFrm.RazElementsForResultat();
            // Archived dossiers, prospects or quotes, entity dossiers and an empty choice are all
            // offered. The stored owner code can therefore be any of these or whatever the form
            // returns for "none".
            frmChoixDossier.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = true;
            frmChoixDossier.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
            frmChoixDossier.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true;
            frmChoixDossier.clsChoixDossier03VpdFrm.gbWithDossierNullVpdFrm = true;

            frmChoixDossier.ShowDialog();

            // This form reports validation through gbValider and the chosen code through
            // gszCodeDossier, not the ResFrm fields used by the account form.
            if (frmChoixDossier.gbValider)
            {
                string szRequeteSql;

                strRecondMissionArg.strModifyMission.bChoixDossierProprietaireOK = true;
                strRecondMissionArg.strModifyMission.szNewCodeDossierProprietaire = frmChoixDossier.gszCodeDossier;

                // The connection is opened only for the single UPDATE below and closed right after
                // it.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
                EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
                BillingCore.Database.EnumEndPrgException.No);

                // The row is the current dossier, matched by its code. Both the new owner code and
                // the dossier code are turned into SQL literals by szRenvChaineSQL.
                szRequeteSql = "Update Dossiers Set dosProprietaireDossier = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strModifyMission.szNewCodeDossierProprietaire);
                szRequeteSql += " Where dosCodeDossier = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeDossierFrm);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Runs when the invoice e-mail box is validated. It compares the typed address with both
        /// the dossier's e-mail and the DossierMail invoice address. If either differs, it makes
        /// sure a DossierMail row can exist and writes the address there. The dossier's own e-mail
        /// is never changed by this method.
        /// </summary>
        public void OnValidatingTxtAdresseEmailEnvoiFacture(ref StruRecondMission strRecondMissionArg, ref TextBox txtAdresseEmailEnvoiFactureArg)
        {
            // Variables locales
            string szRequeteSql;

            TableDossiers strDosTmp = new TableDossiers();
            string szNewAdresseEmail;
            TableDossierMail strDmaTmp = new TableDossierMail();

            // Unlike the pickers, the connection is opened unconditionally because both lookups
            // below need it. It is closed at the end whether or not anything was written.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3,
            BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.No,
            BillingCore.Database.EnumEndPrgException.No);

            strDosTmp.vszDosCodeDossier = strRecondMissionArg.szCodeDossierFrm;

            // Recherche de l'enregistrement de la table Dossiers
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strRecondMissionArg.strArg, strDosTmp);

            // The DossierMail row is found through the dossier's record number, so the Dossiers
            // lookup must run first. The return values of both lookups are not checked.
            strDmaTmp.vlDmaNoEnregDos = strDosTmp.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strRecondMissionArg.strArg, strDmaTmp);

            // The typed text is normalised by vszRenvoieVariantChaine before it is compared.
            szNewAdresseEmail = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtAdresseEmailEnvoiFactureArg.Text, true);
            // szNullVide on both sides makes null and an empty string compare equal. Example:
            // dossier e-mail "a", no DossierMail address, typed "a". The first test finds them
            // equal, but the second compares "" with "a", so the address is written.
            if (ClassesDAO.CopyLibrary.szNullVide(strDosTmp.vszDosEmail) != ClassesDAO.CopyLibrary.szNullVide(szNewAdresseEmail)
            || ClassesDAO.CopyLibrary.szNullVide(strDmaTmp.vszDmaAdresseEmailFacture) != ClassesDAO.CopyLibrary.szNullVide(szNewAdresseEmail))
            {
                // Ajout éventuel d'un enregistrement dans la table DossierMail

                szRequeteSql = "EXECUTE procGITestAddEnregInDossierMail ";
                // The procedure runs before the UPDATE because an UPDATE changes only existing
                // rows. A dossier without a DossierMail row would otherwise get nothing written.
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeDossierFrm);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // On met l'adresse email comme adresse email facture
                szRequeteSql = "UPDATE DossierMail SET dmaAdresseEmailFacture = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(szNewAdresseEmail);
                // The DossierMail row is matched through a subquery on the dossier code rather
                // than with strDosTmp.vlDosNoEnreg.
                szRequeteSql += " WHERE dmaNoEnregDos In ";
                szRequeteSql += "(Select dosNoEnreg From Dossiers Where dosCodeDossier = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.szCodeDossierFrm) + ")";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }

            // Reached on both paths, so the connection opened at the top is always closed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
        }

        // Début des modules de gestion des clics sur les différents
        // boutons d'information et d'aide contextuelle

        public void cmdAideCompteAuxiliaireFD_Click(object sender, EventArgs e)
        {
            // Each help handler builds its French message in szAffMess and hands it to
            // AppelFenetreAideContextuelle; sender and e are not used. This one explains that the
            // fees-and-disbursements auxiliary account comes from the firm's chart of accounts and
            // depends on the collective accounts of the products.
            string szAffMess;

            szAffMess = "Choisissez un compte auxiliaire lié aux Frais & débours ";
            szAffMess += "compris dans la liste du plan comptable du cabinet.\r\n";
            szAffMess += "Cette information est dynamique si un ou plusieurs produits des ";
            szAffMess += "frais & débours ont un compte renseigné avec un compte collectif ";
            szAffMess += "dans le plan comptable de l'entité.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideCompteClient_Click(object sender, EventArgs e)
        {
            // Explains that changing the client account here does not change the value held in the
            // DP.
            string szAffMess;

            szAffMess = "Choisissez le compte auxiliaire du client ";
            szAffMess += "compris dans la liste du plan comptable du cabinet.\r\n";
            szAffMess += "Une modification du compte client à cet endroit ne ";
            szAffMess += "modifiera pas cette donnée dans le DP.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideCompteVenteParDefaut_Click(object sender, EventArgs e)
        {
            // Explains when the mission's default sales account is used and that the application
            // looks one up itself when the field is empty.
            string szAffMess;

            szAffMess = "Choisissez un compte de vente par défaut pour cette mission.\r\n";
            szAffMess += "Le compte de vente par défaut est utilisé lors de l'ajout / modification ";
            szAffMess += "de la mission d'une ligne de facture. Si le compte n'est pas renseigné, ";
            szAffMess += "Sage Production Experts recherchera ce compte de vente par défaut.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideDossierArchive_Click(object sender, EventArgs e)
        {
            // Explains that archiving does not move the dossier into the inactive dossiers group.
            // The flag itself is written by AfterCheckStateChangedChkDossierArchive.
            string szAffMess;

            szAffMess = "Cochez cette case pour archiver le dossier.\r\n";
            szAffMess += "Il sera possible d'exploiter cette donnée ";
            szAffMess += "dans la base Access de la gestion cabinet.\r\n";
            szAffMess += "Si vous cochez cette case, cela ne déplacera pas le dossier ";
            szAffMess += "dans le groupe de dossiers 'DOSSIERS INACTIFS'.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideAdresseEmailEnvoiFacture_Click(object sender, EventArgs e)
        {
            // Explains that the DP e-mail is shown when no invoice address was set here.
            // OnValidatingTxtAdresseEmailEnvoiFacture keeps that rule by writing only to
            // DossierMail.
            string szAffMess;

            szAffMess = "Adresse mail utilisée pour l'envoi des factures par mail.\r\n";
            szAffMess += "Si l'adresse n'a pas été redéfinie à cet endroit, c'est ";
            szAffMess += "l'adresse E mail du DP qui est affichée (si elle existe).\r\n";
            szAffMess += "Une modification de l'adresse Email à cet endroit ne ";
            szAffMess += "modifiera pas l'adresse Email du DP.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideActAdrMis_Click(object sender, EventArgs e)
        {
            // Explains the option that adds the client's activity to the name and address printed
            // on invoices.
            string szAffMess;

            szAffMess = "Option qui permet d'insérer l'activité du client ";
            szAffMess += "en plus du nom et de l'adresse sur la facture.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideMisImprSansNbreEtTauxLigneFactureTP_Click(object sender, EventArgs e)
        {
            // Printing-only option: for invoice lines with the TP rule, hours and rate are not
            // shown.
            string szAffMess;

            szAffMess = "Ce paramètre ne s'applique qu'à l'impression des factures.\r\n";
            szAffMess += "Cas des lignes de factures ayant la règle TP : si la case est cochée, ";
            szAffMess += "le nombre d'heure et le taux ne seront pas affichés sur la facture.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideAvecTvaIntraMis_Click(object sender, EventArgs e)
        {
            // Describes the intra-community VAT number field by the tax code articles it refers
            // to.
            string szAffMess;

            szAffMess = "N° d'identification à la TVA du preneur des prestations ";
            szAffMess += "mentionnées à l'article 259 A 3°, 4° bis, 5° et 6° du CGI";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideMisLimiterFraisComplAuxFO_AC_Click(object sender, EventArgs e)
        {
            // Explains that CO additional fees are computed only on the FO and AC amounts when
            // this option is set.
            string szAffMess;

            szAffMess = "Option qui permet de calculer les frais complémentaires ";
            szAffMess += "(mode de facturation CO) uniquement sur les sommes ";
            szAffMess += "comprises dans les modes Forfait (FO) et Acompte (AC).";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideGenererAvoirAvecRegleRA_Click(object sender, EventArgs e)
        {
            // The three credit-note help handlers differ only in the rule named in their message:
            // RA here, then RABU and RALI.
            string szAffMess;

            szAffMess = "Préparation des factures :\r\n";
            szAffMess += "Pouvoir générer des avoirs avec les règles RA, ";
            szAffMess += "si le montant calculé est négatif.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideGenererAvoirAvecRegleRABU_Click(object sender, EventArgs e)
        {
            string szAffMess;

            szAffMess = "Préparation des factures :\r\n";
            szAffMess += "Pouvoir générer des avoirs avec les règles RABU, ";
            szAffMess += "si le montant calculé est négatif.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideGenererAvoirAvecRegleRALI_Click(object sender, EventArgs e)
        {
            string szAffMess;

            szAffMess = "Préparation des factures :\r\n";
            szAffMess += "Pouvoir générer des avoirs avec les règles RALI, ";
            szAffMess += "si le montant calculé est négatif.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideSeuilFacturation_Click(object sender, EventArgs e)
        {
            // Explains the dossier-level opt-out from the billing group's threshold.
            // AfterCheckStateChangedChkSeuilFacturation writes that flag for the whole dossier.
            string szAffMess;

            szAffMess = "Cochez cette option lorsque vous ne souhaitez ";
            szAffMess += "pas, pour toutes les missions du dossier courant, ";
            szAffMess += "hériter du choix de seuil prévu au niveau du ";
            szAffMess += "groupe de facturation.\r\n";
            szAffMess += "Donnée affectée au dossier.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideRenseignerPrixRevientBUMis_Click(object sender, EventArgs e)
        {
            // The BU and LI handlers differ only in the kind of data named; both refer to the
            // valuation of the Production table.
            string szAffMess;

            szAffMess = "Donnée utilisée lors de la valorisation des prix de vente / revient ";
            szAffMess += "des données BU dans la table Production";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideRenseignerPrixRevientLIMis_Click(object sender, EventArgs e)
        {
            string szAffMess;

            szAffMess = "Donnée utilisée lors de la valorisation des prix de vente / revient ";
            szAffMess += "des données LI dans la table Production";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideSansConcatActiviteLibelle_Click(object sender, EventArgs e)
        {
            // Explains the box that stops the activity being concatenated with the time-line label
            // for the FOAC, EXFOAC and FD rules.
            string szAffMess;

            szAffMess = "Cochez cette case si vous ne voulez pas ";
            szAffMess += "avoir la concaténation de l'activité avec le libéllé ";
            szAffMess += "des lignes de temps (pour les règles FOAC, EXFOAC et FD).";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideMisImprFactureSansDetailLignesFOAC_Click(object sender, EventArgs e)
        {
            // Explains the box that leaves out the FOAC line detail when invoices are printed.
            string szAffMess;

            szAffMess = "Cochez cette case si vous ne voulez pas ";
            szAffMess += "avoir le détail des lignes FOAC lors de l'impression ";
            szAffMess += "des factures.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideImprimerAnnexeFactureRARAFO_Click(object sender, EventArgs e)
        {
            // Explains what the RA / RAFO invoice annex shows.
            string szAffMess;

            szAffMess = "Cette annexe est destinée à montrer le détail du ";
            szAffMess += "calcul du montant d'une ligne de facture RA / RAFO.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideTxtRefFacActDateActivation_Click(object sender, EventArgs e)
        {
            // Explains the optional activation date that decides from when time entries are
            // handled as exceptional activities.
            string szAffMess;

            szAffMess = "Cette date est facultative.\r\n";
            szAffMess += "Vous pouvez indiquer, pour cette mission, à partir de quelle ";
            szAffMess += "date les saisies des temps seront traitées ou non en ";
            szAffMess += "activités exceptionnelles. ";
            szAffMess += "Les temps antérieurs saisis sur des activités exceptionnelles ";
            szAffMess += "ne seront pas dans ce cas rappelés à la préparation des factures.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideMisVisibleIndefini_Click(object sender, EventArgs e)
        {
            // Explains the box that shows the mission in the missions and invoices list with no
            // date limit.
            string szAffMess;

            szAffMess = "Cochez cette case si voulez que la mission s'affiche sans contrainte ";
            szAffMess += "de date dans la liste des 'Missions et factures'.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        /// <summary>
        /// Shared by the five address help buttons below, so changing this text changes all of
        /// them.
        /// </summary>
        private void AffAideOnAdresseMission()
        {
            string szAffMess;

            szAffMess = "Renseignez les zones concernant l'adresse, si l'adresse de facturation ";
            szAffMess += "est différente de celle saisie dans le dossier permanent.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        /// <summary>
        /// Each address field's help button delegates to AffAideOnAdresseMission.
        /// </summary>
        public void cmdAideAdrAdresse1_Click(object sender, EventArgs e)
        {
            AffAideOnAdresseMission();
        }

        public void cmdAideAdrAdresse2_Click(object sender, EventArgs e)
        {
            AffAideOnAdresseMission();
        }

        public void cmdAideAdrAdresse3_Click(object sender, EventArgs e)
        {
            AffAideOnAdresseMission();
        }

        public void cmdAideAdrCodePostal_Click(object sender, EventArgs e)
        {
            AffAideOnAdresseMission();
        }

        public void cmdAideAdrVille_Click(object sender, EventArgs e)
        {
            AffAideOnAdresseMission();
        }

        public void cmdAideDbcGroupeFacturationMission_Click(object sender, EventArgs e)
        {
            // Warns that choosing a group flagged as billed without VAT sets the mission's VAT
            // rate to null.
            string szAffMess;

            szAffMess = "Si vous sélectionnez un groupe avec la case 'Facturation sans TVA' cochée, ";
            szAffMess += "le taux de TVA de la mission sera mis à null.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }

        public void cmdAideDbcGroupeFacturationDevis_Click(object sender, EventArgs e)
        {
            // Quote version of the previous message. It also warns that edits made on the quote's
            // missions are not used when missions are created from this tab.
            string szAffMess;

            szAffMess = "Si vous sélectionnez un groupe avec la case 'Facturation sans TVA' cochée, ";
            szAffMess += "le taux de TVA des missions sera mis à nul lors de la création des missions.";
            szAffMess += "\r\n\r\n";
            szAffMess += "Une modification des données 'mission - facturation' sur une ou des ";
            szAffMess += "missions de ce devis ne sera pas ";
            szAffMess += "prise en compte lors de la création des missions depuis cet onglet.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szAffMess);
        }
    }
}
