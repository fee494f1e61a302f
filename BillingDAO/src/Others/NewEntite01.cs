/*
 * Prepares the database side of a newly created entity. LancerTraitementOnNewEntite opens the GI
 * database in bulk mode and initialises the invoice mail body for the entity. It then runs three
 * insert procedures for it, Hpf and Hqa first and Dot last, and closes the database. Each insert
 * step looks the entity up in Dossiers by its code and uses the record number found; when the
 * lookup fails, that step runs nothing.
 */
using System.Windows.Forms;

using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;



namespace BillingDAO.Others
{
    /// <summary>
	/// Base Db : Coala.Mdb. Module : Coala.Exe->Integration, Coala.Exe->NewEntity.Exe
    /// </summary>
    public class NewEntite01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private ImprModeleFactAndMP100.FactureMail01 FactureMail01 { get; set; }

        public NewEntite01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // The mail helper is built from the same dependencies and used once per run to prepare
            // the mail body for the entity.
            this.FactureMail01 = new ImprModeleFactAndMP100.FactureMail01(myArgumentsDAO, myClassesDAO);
        }

        #region Methodes de renseignement des tables Dot

        /// <summary>
        /// Renseigne la table Dot pour la nouvelle entite creee.
        /// </summary>
        /// <param name="strArgArg">Structure d'argument sql.</param>
        /// <param name="szCodeEntiteArg">Code de l'entite.</param>
        private void RenseignerTableDotForNewEntity(ref StruArg strArgArg, string szCodeEntiteArg)
        {
            string szQrySelect;
            TableDossiers tblDosRec2 = new TableDossiers();

            // The lookup fills tblDosRec2 from the code, so vlDosNoEnreg is only read inside the
            // if branch, after a successful lookup.
            tblDosRec2.vszDosCodeDossier = szCodeEntiteArg;
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDosRec2))
            {
                // Two positional parameters: the user id followed by the entity's record number,
                // the last one with no trailing separator.
                szQrySelect = "EXECUTE procGIForNewEntiteInsertIntoDot ";
                szQrySelect += this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
                szQrySelect += this.ClassesDAO.Library.szRenvNbreSQLInteger(tblDosRec2.vlDosNoEnreg, false);

                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySelect, strArgArg.strTbaSql);
            }
        }

        #endregion

        #region Methodes de renseignement des tables de Hqa et Hpf

        private void RenseignerTablesHqaAndHpfForNewEntity(ref StruArg strArgArg, string szCodeEntiteArg)
        {
            string szQrySelect;
            TableDossiers tblDosRec2 = new TableDossiers();

            tblDosRec2.vszDosCodeDossier = szCodeEntiteArg;
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDosRec2))
            {
                // The Hpf procedure runs before the Hqa one; both get the same user id and record
                // number and use the connection already opened by the caller.
                szQrySelect = "EXECUTE procGIForNewEntiteInsertIntoHpf ";
                szQrySelect += this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
                szQrySelect += this.ClassesDAO.Library.szRenvNbreSQLInteger(tblDosRec2.vlDosNoEnreg, false);

                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySelect, strArgArg.strTbaSql);

                szQrySelect = "EXECUTE procGIForNewEntiteInsertIntoHqa ";
                szQrySelect += this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
                szQrySelect += this.ClassesDAO.Library.szRenvNbreSQLInteger(tblDosRec2.vlDosNoEnreg, false);

                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySelect, strArgArg.strTbaSql);
            }
        }
        #endregion

        /// <summary>
        /// On veut lancer le traitement quanbd l'on emet une ecriture sur une new entite crée pour le module Integration.
        /// </summary>
        /// <param name="strMouliArg">Structure d'argument du programme principal.</param>
        public void LancerTraitementOnNewEntite(ref StruMouli strMouliArg)
        {
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMouliArg.strArg, (int)EnumModeTrans.EnumOptModeBulk,
                EnumBaseOpened.BaseGI);

            // The entity code is taken from the processing arguments, not from a parameter, so
            // strArgTrait must be filled before this call.
            string szCodeInpNewEntiteChoisie = strMouliArg.strArg.strArgTrait.vszCodeEntiteFrm;

            // Every step works on strMouliArg.strArg by reference, the same structure whose
            // connection was just opened, so the inserts and the close below use that connection.
            this.FactureMail01.InitialiserObjetCorpsMailFactureMailOneEntite(ref strMouliArg.strArg, szCodeInpNewEntiteChoisie);

            this.RenseignerTablesHqaAndHpfForNewEntity(ref strMouliArg.strArg, szCodeInpNewEntiteChoisie);
            this.RenseignerTableDotForNewEntity(ref strMouliArg.strArg, szCodeInpNewEntiteChoisie);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMouliArg.strArg.strTbaSql);
        }
    }
}
