#pragma warning disable IDE0060 // Supprimer le paramètre inutilisé
#pragma warning disable IDE1006 // Styles d'affectation de noms
#pragma warning disable 219

using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01 : Form
    {
        /// <summary>
        /// Parameterless callback type with no result, scoped to this form.
        /// </summary>
        private delegate void AfterClickOnColModelePriberelReglesChkPourcentageNew();
    }
}
