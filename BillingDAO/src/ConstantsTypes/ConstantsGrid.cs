// BDDs
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Column indexes of the grid that lists collaborator paths. They must match the order in which
    /// the columns are created.
    /// </summary>
    public class ConstantsGrid
    {
        // ============================ Constantes ==================
        // ===============================================================================================
        // Constantes correspondant aux colonnes(grid) pour l'affichage de la liste des chemins dans le tps
        // ===============================================================================================
        public const int ciGrdLstTcrCodeCollabo = 0;
        public const int ciGrdLstTcrNomCollabo = 1;
        public const int ciGrdLstTcrDescriptif = 2;
        public const int ciGrdLstTcrChemin = 3;
        public const int ciGrdLstTcrCollaboArchive = 4;
    }
}
