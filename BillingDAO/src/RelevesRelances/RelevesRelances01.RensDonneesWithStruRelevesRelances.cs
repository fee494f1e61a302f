/*
 * Settings defaults and record loading that the preparation and pre-print passes rely on.
 * RensDatasNonRenseigneesInStruRelevesRelancesXml fills empty settings before anything reads them.
 * bRechEnregDossierEntiteReleves loads the entity once per run, and
 * bRechEnregDossierDossierReleves loads the records of the folder being processed.
 * RensDonneesEditionReleves turns the form choices into the title, name, activity and label fields
 * copied onto the temporary rows. It reads strDos, strDop, strDodEntite and strDosEntite, so the
 * entity and the folder must be loaded first.
 */
using System;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.RelevesRelances;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Forms;
using BillingDAO.Tables;

namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        // Préparer Relevés et relances

        private void RensDatasNonRenseigneesInStruRelevesRelancesXml(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // Renseigner les données non renseignées dans la structure
            // Dates système
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vDateExerciceEntite) == true)
            {
                // PribeRel 001323
                strRelevesRelancesArg.strRelevesRelancesXml.vDateExerciceEntite = this.ClassesDAO.CopyLibrary.vDateJour();
            }
            // The edition date is also the cut-off for the instalment split and the date used to
            // find the folder lock record.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition) == true)
            {
                strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition = this.ClassesDAO.CopyLibrary.vDateJour();
            }
            // Rencherche client
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strRelevesRelancesXml.viChoixRechClientDebiteurCrediteur) == 0)
            {
                // 3 is the "no limit" case in ParcourirLignesComptablesPremiereFois, so by default
                // both debtor and creditor accounts are kept.
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixRechClientDebiteurCrediteur = 3;
            }
            if (strRelevesRelancesArg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm == EnumTypeSortieReleveRelance.Relance)
            {
                strRelevesRelancesArg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm = EnumTypeSortieReleveRelance.Relance;
            }
            // Civilité du client
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionTitreCiviliteClient) == 0)
            {
                // Choice 2 takes the title from the folder lock record and falls back to the form
                // entry.
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionTitreCiviliteClient = 2;
            }
        }

        /// <summary>
        /// Loads the entity folder and all the entity tables it uses. The lookups of the related
        /// tables ignore their results, so those structures may stay empty.
        /// </summary>
        private bool bRechEnregDossierEntiteReleves(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bRenvDossierEntiteRelevesLocal;

            // The entity code from the settings becomes the search key.
            strRelevesRelancesArg.strDosEntite.vszDosCodeDossier = strRelevesRelancesArg.strRelevesRelancesXml.vszCodeEntite;
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDosEntite) == true)
            {
                // These related records feed the reminder texts (strDorEntite), the invoice
                // headers (strDolEntite), the firm head's title (strDodEntite) and the entity's
                // payment delay (strDopEntite).
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDodEntite, strRelevesRelancesArg.strDosEntite);
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossierLibelleWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDolEntite, strRelevesRelancesArg.strDosEntite);
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossierRelanceWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDorEntite, strRelevesRelancesArg.strDosEntite);
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDopEntite, strRelevesRelancesArg.strDosEntite);
                bRenvDossierEntiteRelevesLocal = true;
            }
            else
            {
                // On false, RelevesRelancesPreparerWithStruRelevesRelances logs an error, while
                // the pre-print pass just skips its loop.
                bRenvDossierEntiteRelevesLocal = false;
            }
            return bRenvDossierEntiteRelevesLocal;
        }

        /// <summary>
        /// Always returns true. Loads the related records of the current folder into strDop,
        /// strDor, strDod and strDoq.
        /// </summary>
        private bool bRechEnregDossierDossierReleves(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bRenvDossierDossierRelevesLocal = default(bool);

            bRenvDossierDossierRelevesLocal = true;
            // Données du dossier
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDop, strRelevesRelancesArg.strDos);
            // All four lookups use strDos as the key, so the caller must have filled it
            // beforehand.
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossierRelanceWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDor, strRelevesRelancesArg.strDos);
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDod, strRelevesRelancesArg.strDos);
            // strDoq feeds the civility rule in szRenvRaisonSocialeDossierWithStruRelevesRelances.
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDoq, strRelevesRelancesArg.strDos);
            return bRenvDossierDossierRelevesLocal;
        }

        /// <summary>
        /// Works out the per-client text fields. The client's title gets a trailing comma, for
        /// example "Monsieur" becomes "Monsieur,". Choices outside the cases shown leave each field
        /// with its previous value.
        /// </summary>
        private void RensDonneesEditionReleves(ref StruRelevesRelances strRelevesRelancesArg)
        {
            Tables.TableDossierVerrou strDvrLocal = new Tables.TableDossierVerrou();
            Tables.TableCollaborateurs strColLocal = new Tables.TableCollaborateurs();

            // Titre civilité du client
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionTitreCiviliteClient)
            {
                case 1:
                    // Choice 1 clears the title, and the comma step below then leaves it null.
                    strRelevesRelancesArg.vszTitreCiviliteClient = null;
                    break;
                case 2:
                    // For choice 2 the title comes from the folder lock record valid at the
                    // edition date, and from the form entry when that record has no title.
                    if (this.ClassesDAO.RechEnregTables.bRechEnregTableDossierVerrou(strRelevesRelancesArg.strArg, strDvrLocal, strRelevesRelancesArg.strDos, strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition) == true)
                    {
                        strRelevesRelancesArg.vszTitreCiviliteClient = strDvrLocal.vszDvrCiviliteInterlocuteurRelance;
                    }
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszTitreCiviliteClient) == "")
                    {
                        strRelevesRelancesArg.vszTitreCiviliteClient = strRelevesRelancesArg.strRelevesRelancesXml.vszTitreCiviliteClientSaisiFormulaire;
                    }
                    break;
                case 3:
                    strRelevesRelancesArg.vszTitreCiviliteClient = strRelevesRelancesArg.strRelevesRelancesXml.vszTitreCiviliteClientSaisiFormulaire;
                    break;
            }
            if (Strings.Len(Strings.Trim(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszTitreCiviliteClient))) > 0)
            {
                strRelevesRelancesArg.vszTitreCiviliteClient = Strings.Trim(strRelevesRelancesArg.vszTitreCiviliteClient);
                // A title that already ends with a comma is left as it is.
                if (Strings.Right(strRelevesRelancesArg.vszTitreCiviliteClient, 1) != ",")
                {
                    strRelevesRelancesArg.vszTitreCiviliteClient = strRelevesRelancesArg.vszTitreCiviliteClient + ",";
                }
            }

            // Titre civilité du responsable du cabinet
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionTitreCiviliteRspCab)
            {
                case 1:
                    strRelevesRelancesArg.vszTitreCiviliteRspCab = null;
                    break;
                case 2:
                    // Choice 2 takes the firm head's title from the entity's strDodEntite, falling
                    // back to the form entry.
                    strRelevesRelancesArg.vszTitreCiviliteRspCab = strRelevesRelancesArg.strDodEntite.vszDodCiviliteResponsableEntreprise;
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszTitreCiviliteRspCab) == "")
                    {
                        strRelevesRelancesArg.vszTitreCiviliteRspCab = strRelevesRelancesArg.strRelevesRelancesXml.vszTitreCiviliteRspCabSaisiFormulaire;
                    }
                    break;
                case 3:
                    strRelevesRelancesArg.vszTitreCiviliteRspCab = strRelevesRelancesArg.strRelevesRelancesXml.vszTitreCiviliteRspCabSaisiFormulaire;
                    break;
            }

            // Nom du responsable du cabinet
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionNomRspCab)
            {
                case 1:
                    strRelevesRelancesArg.vszNomRspCab = null;
                    break;
                case 2:
                    // Choice 2 takes the name of the head stored on the entity folder, falling
                    // back to the form entry.
                    strRelevesRelancesArg.vszNomRspCab = strRelevesRelancesArg.strDosEntite.vszDosResponsableEntrepriseDossier;
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszNomRspCab) == "")
                    {
                        strRelevesRelancesArg.vszNomRspCab = strRelevesRelancesArg.strRelevesRelancesXml.vszNomRspCabSaisiFormulaire;
                    }
                    break;
                case 3:
                    // Choice 3 looks up the folder's signing accountant through strDop, so
                    // bRechEnregDossierDossierReleves must already have run for this folder.
                    strColLocal.vlColNoEnreg = strRelevesRelancesArg.strDop.vlDopNoEnregColExpertComptableSignataire;
                    this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strRelevesRelancesArg.strArg, strColLocal);
                    strRelevesRelancesArg.vszNomRspCab = strColLocal.vszColNomCollabo;
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszNomRspCab) == "")
                    {
                        strRelevesRelancesArg.vszNomRspCab = strRelevesRelancesArg.strRelevesRelancesXml.vszNomRspCabSaisiFormulaire;
                    }
                    break;
                case 4:
                    // Choice 4 always takes the form entry, even when it is empty.
                    strRelevesRelancesArg.vszNomRspCab = strRelevesRelancesArg.strRelevesRelancesXml.vszNomRspCabSaisiFormulaire;
                    break;
            }

            // Activité du client
            if (strRelevesRelancesArg.strRelevesRelancesXml.bEditionSansActiviteClient == true)
            {
                strRelevesRelancesArg.vszActiviteClient = null;
            }
            else
            {
                strRelevesRelancesArg.vszActiviteClient = strRelevesRelancesArg.strDos.vszDosActivite;
            }

            // Libellé de l'état
            switch (strRelevesRelancesArg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm)
            {
                case EnumTypeSortieReleveRelance.Releve:
                    strRelevesRelancesArg.vszLibelleEtatReleveRelance = "Relevé";
                    break;
                case EnumTypeSortieReleveRelance.Relance:
                    strRelevesRelancesArg.vszLibelleEtatReleveRelance = "Relance";
                    break;
            }
        }
    }
}
