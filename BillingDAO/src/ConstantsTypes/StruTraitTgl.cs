/*
 * Holds the state for a Tgl pass: invoice-line amounts, order-by counters, collection and
 * line-type codes, two date ranges, record numbers for Tgl, Tgc and Tsn, break-control structures
 * and origin recordsets. The constructor only keeps the DAO objects, and Initialize creates the
 * nested structures, with one StruRcdDest each for "tgl", "tsn" and "tgc", and three empty
 * recordsets. Scalar counters, codes and dates are not touched by Initialize, so callers set them
 * before use.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    public class StruTraitTgl
    {
        #region Declaration de variables

        public bool bDataDossier;
      
        public int? vlNoEnregLigFac;
        public double? vlfMontantFac;
        public double? vlfMontantPxTot;
        public double? vlfMontantEcartUpdate;
        public double? vlfMontantFacUpdate;

        public int lNoEnregTglUpdate;

        /// <summary>
        /// lCpteurOrderBy is a plain counter, while vlDernierTgcCompteurOrderBy is nullable, so
        /// null means no Tgc counter has been recorded yet.
        /// </summary>
        public int lCpteurOrderBy;
        public int? vlDernierTgcCompteurOrderBy;

        public string szCodeCollFacture;
        public string szTypeLigneTP;
        public string szTypeLigneFAECAN;
        public string szOrderByAffichage;
        public string szCodeDossierTgc;
        public string szCodeGroupeTgc;

        /// <summary>
        /// Two separate date ranges, 01 and 02; each bound is nullable and left unset by
        /// Initialize.
        /// </summary>
        public DateTime? vDateDeb01;
        public DateTime? vDateFin01;
        public DateTime? vDateDeb02;
        public DateTime? vDateFin02;

        /// <summary>
        /// Tgl, Tgc and the added Tsn use plain int record numbers, while the updated Tsn record is
        /// nullable, so null means no record to update.
        /// </summary>
        public int lNoEnregTgl;
        public int lNoEnregTgc;
        public int lNoEnregTsnAdd;
        public int? vlNoEnregTsnMaj;

        public string szContenuAffCpteur;
        public int lCpteurBis;

        /// <summary>
        /// Counters for the cumulative invoice production, kept apart from lCpteurBis and not reset
        /// here.
        /// </summary>
        public int lCpteurBisCumulFactProd;
        public int lCpteurCumulFactProd;

        public StruRuptBclePro strRuptBclePro;

        public ADODB.Recordset rcdTglOrig;

        public ADODB.Recordset rcdTsnADO;
        public ADODB.Recordset rcdOrigADO;

        public StruRcdDest strRcdDestTgl;
        public StruRcdDest strRcdDestTsn;
        public StruRcdDest strRcdDestTgc;

        public StruTpiRupt strTpiRupt;

        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        public StruRuptTgl strRuptTgl;

        #endregion

        #region Accesseurs

        /// <summary>
        /// Les arguments passés en paramètre de la DAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Les class de la DAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        #endregion

        /// <summary>
        /// Stores the DAO objects only; all nested structures stay null until Initialize.
        /// </summary>
        public StruTraitTgl(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// All constructions come first and the nested Initialize calls second, so no nested
        /// structure is initialized before it exists.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strRuptTgl = new StruRuptTgl();
            strRcdDestTgl = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTsn = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTgc = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            
            strTpiRupt = new StruTpiRupt();
            strRuptBclePro = new StruRuptBclePro();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strRuptTgl.Initialize();
            // Each StruRcdDest gets the code matching its field name: "tgl", "tsn", "tgc".
            strRcdDestTgl.Initialize("tgl");
            strRcdDestTsn.Initialize("tsn");
            strRcdDestTgc.Initialize("tgc");
            strTpiRupt.Initialize();
            strRuptBclePro.Initialize();
            // The three recordsets are new and empty; nothing here opens them.
            rcdTglOrig  = new ADODB.Recordset();
            rcdOrigADO = new ADODB.Recordset();
            rcdTsnADO = new ADODB.Recordset();
        }
    }
}
