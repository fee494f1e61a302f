/*
 * Adds AcRecChgtMiss records for all collaborators through a stored procedure. RemplitStruAmi sets
 * a record's send and reception dates to today and its receipt flag to 1.
 * AjouterEnregAcRecChgtMissAllCollabos shows a progress label, fills a new record with
 * RemplitStruAmi, and builds an EXECUTE string from those values and the highest mission-change
 * record number. It then runs that string on the SQL connection.
 */
namespace BillingDAO.Temps
{
    public class GenerXmlCmi03
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        public GenerXmlCmi03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #region MultiEnregAcTousCollabo
        /// <summary>
        /// procédure de la classe « BillingDAO.Temps.GenerXmlCmi03 » qui remplit la structure d'un enregistrement de AcRecChgtMiss
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strAmiArg"></param>
        /// <param name="bWithCollabosArg"></param>
        public void RemplitStruAmi(BillingDAO.ConstantsTypes.StruArg strArgArg, BillingDAO.Tables.TableAcRecChgtMiss strAmiArg, bool bWithCollabosArg)
        {
            
            // The send date and the reception date both come from vDateJour, so both are set to
            // the current day.
            strAmiArg.vAmiDateEnvoi = ClassesDAO.CopyLibrary.vDateJour();
            strAmiArg.viAmiReceptionAR = 1;
            strAmiArg.vAmiDateReception = ClassesDAO.CopyLibrary.vDateJour();
        }//RemplitStruAmi

        /// <summary>
        /// procédure de la classe « BillingDAO.Temps.GenerXmlCmi03 » qui ajoute des enregistrements dans AcRecChgtMiss pour tous les collabos 
        /// </summary>
        /// <param name="strCmiXmlArg"></param>
        public void AjouterEnregAcRecChgtMissAllCollabos(BillingDAO.ConstantsTypes.StruCmiXml strCmiXmlArg)
        {
            string szLib, szSql;

            BillingDAO.Tables.TableAcRecChgtMiss strAmi = new BillingDAO.Tables.TableAcRecChgtMiss();

            szLib = "Travail sur les transferts de mission : collaborateurs";
            // This progress text is shown before the procedure runs, so it stays visible while the
            // call is in progress.
            ArgumentsDAO.AffCompteurInFrmMain01(szLib);
            RemplitStruAmi(strCmiXmlArg.strArg, strAmi, false);

            // The procedure takes its arguments by position, in this order: the highest record
            // number, the send date, the receipt flag, the reception date, and two integers
            // converted from false. Each helper appends one formatted argument.
            szSql = "EXECUTE procGiSetEnregAcRecChgtMissAllCollabos ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strCmiXmlArg.vlNoEnregCmiMax);
            szSql = szSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strAmi.vAmiDateEnvoi);
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strAmi.viAmiReceptionAR);
            szSql = szSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strAmi.vAmiDateReception);

            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));//bWithCollabosArg

            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

            // The statement runs through strArg.strTbaSql, so that connection must be set before
            // this call.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCmiXmlArg.strArg.strTbaSql);
        }//AjouterEnregAcRecChgtMissAllCollabos
        #endregion MultiEnregAcTousCollabo
    }//GenerXmlCmi03
}//namespace BillingDAO.Temps
