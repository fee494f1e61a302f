/*
 * Builds the French help texts shown beside kilometre-distance inputs for a client dossier, in two
 * variants: one for entities at separate sites and one for a single shared address. Both methods
 * concatenate fixed sentences, insert the dossier name in parentheses only when it is non-empty,
 * and use a boolean to pick the wording that points the reader to the input.
 */
using BillingDAO.Libraries;

namespace BillingDAO.Dossiers
{
    public class DistKilomDoq01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Keeps the shared ArgumentsDAO and ClassesDAO; only ClassesDAO is used here, for the
        /// null-to-empty test and the parenthesis wrapping.
        /// </summary>
        public DistKilomDoq01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Récupération des ArgumentsDAO et ClassesDAO   
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public string szRenvMessForLblAideDistanceKMGridSiteGeo(string szNomDossierArg, bool bTableauCiDessusArg)
        {
            string szReturnLocal;
            // Ajout des infos   
            szReturnLocal = "Vos entités ne sont pas situées à la même adresse, et le décompte kilométrique se fait à partir de l'emplacement de chaque site " + '\r' + '\n';
            szReturnLocal = szReturnLocal + "géographique : saisissez la distance kilométrique entre vos différents sites et le client ";
            // szNullVide makes a null name and an empty name behave alike: both skip the name and
            // its line break, so the sentence runs straight on.
            if (ClassesDAO.CopyLibrary.szNullVide(szNomDossierArg) != "")
            {
                szReturnLocal = szReturnLocal + ClassesDAO.Library.szEntourerChaineWithParentheses(szNomDossierArg) + '\r' + '\n';
            }

            szReturnLocal = szReturnLocal + "dans le tableau ci-";
            // True means the table sits above the label and gives "ci-dessus"; false gives
            // "ci-dessous".
            if (bTableauCiDessusArg)
            {
                szReturnLocal = szReturnLocal + "dessus";
            }
            else
            {
                szReturnLocal = szReturnLocal + "dessous";
            }

            szReturnLocal = szReturnLocal + ". Chaque collaborateur devra être affecté à un site.";

            // Renvoi de la chaine
            return szReturnLocal;
        }

        public string szRenvMessForLblDistanceKMAllEntAllColl(string szNomDossierArg, bool bTableauArg)
        {
            string szReturnLocal;
            // Ajout des infos   
            szReturnLocal = "Si toutes vos entités sont situées à la même adresse, et que le décompte kilométrique se fait à partir de cet emplacement " + '\r' + '\n';
            szReturnLocal = szReturnLocal + "géographique pour tous les collaborateurs, saisissez la distance kilométrique entre le client ";
            if (ClassesDAO.CopyLibrary.szNullVide(szNomDossierArg) != "")
            {
                szReturnLocal = szReturnLocal + ClassesDAO.Library.szEntourerChaineWithParentheses(szNomDossierArg) + '\r' + '\n';
            }

            szReturnLocal = szReturnLocal + "et votre cabinet ";
            // True points the reader to a table, false to a single entry zone; both variants end
            // the message with a period.
            if (bTableauArg)
            {
                szReturnLocal = szReturnLocal + "dans le tableau ci-dessous.";
            }
            else
            {
                szReturnLocal = szReturnLocal + "dans la zone ci-dessous.";
            }

            // Renvoi de la chaine
            return szReturnLocal;
        }
    }

}
