namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01
    {
        #region Fields

        #endregion

        #region Nested Types

        private delegate void LoadGridAcomptesFactureDelegate();

        private delegate void LoadGridAnnexesFactureDelegate();

        private delegate void LoadGridEcheancierFactureDelegate();

        private delegate void LoadGridLignesFactureFactureDelegate();

        #endregion
    }
}
