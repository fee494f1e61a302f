// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
using CalneLia.Core.CloudConnector;
namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>An accounting period of the host program (plain stand-in).</summary>
    public class ExerciceComptable : CalneLia.Kernel.Model.Common.ObjetGOO, IContext
    {
        public System.DateTime DateDebut { get; set; }
        public System.DateTime DateFin { get; set; }
        public object Cluster { get; set; }

        /// <summary>The accounting the period belongs to: the stand-in period is linked to none, so null.</summary>
        public ComptabiliteGenerale Comptabilite()
        {
            return null;
        }

        public string ContextName { get; set; }
        public string AbsolutePath { get; set; }
        public bool ManageDisplayMsgUnrevisedAccountApi { get; set; }
        public bool IsDisplayedMsgUnrevisedAccountApi { get; set; }
        public string FileTxtDisplayMsgUnrevisedAccountApiPath { get; private set; }

        public string GetAbsolutePath() => AbsolutePath;

        public void SetFileTxtDisplayMsgUnrevisedAccountApi()
        {
            FileTxtDisplayMsgUnrevisedAccountApiPath = System.IO.Path.Combine(AbsolutePath ?? System.IO.Path.GetTempPath(), "UnrevisedAccountApi.txt");
        }

        public void FileTxtDisplayMsgUnrevisedAccountApi()
        {
        }

        public void SetFileTxtDisplayMsgUnrevisedAccountApiToNull()
        {
            FileTxtDisplayMsgUnrevisedAccountApiPath = null;
        }
    }
}
