/*
 * Captures which tree node is selected in a history view: copies of the dossier, collaborator,
 * product, category, group and image records, eight flags telling what kind of node it is, a
 * data-loaded flag and a node key. Initialize replaces every record with a new empty instance and
 * clears the flags. bTestIfNodeDifferent then compares this selection with another instance, so
 * both must have been initialized first. Otherwise, reading the null records throws a
 * NullReferenceException.
 */
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

namespace BillingDAO.ConstantsTypes
{
    public class StruGestionHistoEntCol
    {
        /// <summary>
        /// Record copies; only strDos, strGrp, strPrd and strCaf take part in the node comparison,
        /// the rest are carried along without being compared.
        /// </summary>
        public TableDossiers strDos;                                    //HistoDos
        public TableDossierSuppl strDop;                                //HistoDop
        public TableDossierAutre strDod;                                //HistoDod
        public TableDossierTer strDot;                                  //HistoDot
        public TableDossierQuatre strDoq;                               //HistoDoq
        public TableCollaborateurs strCol;                              //HistoCol
        public TableProduits strPrd;                                    //HistoPrd
        public TableProduitTer strPte;                                  //HistoPte
        public TableProduitAutre strPra;                                //HistoPra
        public TableCategorieFamille strCaf;                            //HistoCaf
        public TableGroupes strGrp;                                     //HistoGrp
        public TableGroupeAutre strGra;                                 //HistoGra
        public TableImageGI strImgDot;                                  //HistoImgDot
        public TableImageGI strImgGra;                                  //HistoImgGra

        /// <summary>
        /// All eight kind flags are compared one by one in bTestIfNodeDifferent, so two nodes with
        /// equal record numbers still differ if any flag differs.
        /// </summary>
        public bool bEstNoeudAllPuissFiscaleVehic;
        public bool bEstPuissFiscaleVehic;
        public bool bEstQualification;
        public bool bEstQualifInconnue;
        public bool bEstEntite;
        public bool bEstEntiteInconnue;
        public bool bEstCollabo;
        public bool bEstGroupe;
        /// <summary>
        /// Neither bDatasLoaded nor szKeyNode is part of the comparison.
        /// </summary>
        public bool bDatasLoaded;
        /// <summary>
        /// Initialize does not clear this key, so it keeps its last value across re-initialization.
        /// </summary>
        public string szKeyNode;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruGestionHistoEntCol(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Returns true as soon as one of the four record numbers (each side passed through
        /// CopyLibrary.lNullZero) or one of the eight kind flags differs. Example: same dossier,
        /// group, product and category numbers, but only the argument has bEstCollabo true, gives
        /// true. The parameter is passed by ref but never reassigned, so the caller's variable is
        /// untouched.
        /// </summary>
        public bool bTestIfNodeDifferent(ref StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            bool bRetour;

            //Vérifier si les nodes sélectionnés sont différents
            if (ClassesDAO.CopyLibrary.lNullZero(strGestionHistoEntColArg.strDos.vlDosNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strDos.vlDosNoEnreg)
                || ClassesDAO.CopyLibrary.lNullZero(strGestionHistoEntColArg.strGrp.vlGrpNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strGrp.vlGrpNoEnreg)
                || ClassesDAO.CopyLibrary.lNullZero(strGestionHistoEntColArg.strPrd.vlPrdNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strPrd.vlPrdNoEnreg)
                || ClassesDAO.CopyLibrary.lNullZero(strGestionHistoEntColArg.strCaf.vlCafNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strCaf.vlCafNoEnreg)
                || strGestionHistoEntColArg.bEstNoeudAllPuissFiscaleVehic != bEstNoeudAllPuissFiscaleVehic || strGestionHistoEntColArg.bEstPuissFiscaleVehic != bEstPuissFiscaleVehic
                || strGestionHistoEntColArg.bEstQualification != bEstQualification || strGestionHistoEntColArg.bEstQualifInconnue != bEstQualifInconnue
                || strGestionHistoEntColArg.bEstEntite != bEstEntite || strGestionHistoEntColArg.bEstEntiteInconnue != bEstEntiteInconnue
                || strGestionHistoEntColArg.bEstCollabo != bEstCollabo || strGestionHistoEntColArg.bEstGroupe != bEstGroupe)
            {
                bRetour = true;
            }
            else
            {
                bRetour = false;
            }

            return bRetour;
        }

        /// <summary>
        /// Replaces all fourteen records with new empty instances and clears the eight kind flags
        /// and bDatasLoaded; szKeyNode is kept.
        /// </summary>
        public void Initialize()
        {
            strDos = new TableDossiers();
            strDop = new TableDossierSuppl();
            strDod = new TableDossierAutre();
            strDot = new TableDossierTer();
            strDoq = new TableDossierQuatre();
            strCol = new TableCollaborateurs();
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strCaf = new TableCategorieFamille();
            strGrp = new TableGroupes();
            strGra = new TableGroupeAutre();
            strImgDot = new TableImageGI();
            strImgGra = new TableImageGI();

            bEstNoeudAllPuissFiscaleVehic = false;
            bEstPuissFiscaleVehic = false;
            bEstQualification = false;
            bEstQualifInconnue = false;
            bEstEntite = false;
            bEstEntiteInconnue = false;
            bEstCollabo = false;
            bEstGroupe = false;
            bDatasLoaded = false;
        }
    }
}
