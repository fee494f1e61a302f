/*
 * Builds the text of an EXECUTE call to procGILancerValorisationProduction from the current user
 * id, a setting read through CoalaIni, the currency decimal count and the filter values in the
 * public fields. Callers set the fields they need before asking for the statement. Fields they
 * leave unset stay null and are passed to the Library helpers as null.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
    public class ClsValorisationProduction01
    {
        public string gszCodeEntiteArg;
        public string gszCodeGrpeFacturation;
        public string gszCodeDossier;
        public string gszCodeCategorie;
        /// <summary>
        /// Nullable record numbers; like the two dates, a null value goes to the formatting helpers
        /// unchanged.
        /// </summary>
        public int? gvlNoEnregMis;
        public int? gvlNoEnregPro;
        public DateTime? gvDateDebut;
        public DateTime? gvDateFin;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public ClsValorisationProduction01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Values are passed by position: the end date is sent before the start date, and only the
        /// last value passes false. Keep this order when editing.
        /// </summary>
        public string szExecProcGILancerValorisationProduction()
        {
            return "EXECUTE procGILancerValorisationProduction " +
                   ClassesDAO.Library.szRenvChaineSQL(ArgumentsDAO.strArg.GetUserIdCoalaFrm()) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif()) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()) +
                   ClassesDAO.Library.szRenvChaineSQL(gszCodeEntiteArg) +
                   ClassesDAO.Library.szRenvChaineSQL(gszCodeGrpeFacturation) +
                   ClassesDAO.Library.szRenvChaineSQL(gszCodeDossier) +
                   ClassesDAO.Library.szRenvChaineSQL(gszCodeCategorie) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(gvlNoEnregMis) +
                   ClassesDAO.Library.szRenvNbreSQLInteger(gvlNoEnregPro) +
                   ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(gvDateFin) +
                   ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(gvDateDebut, false);
        }
    }
}
