// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Database.Sos.Concurency
{
    /// <summary>The database's lock keeper: which collaborator holds which path.</summary>
    public interface ILocker
    {
        Hashtable LogicalsNames();
        /// <summary>Takes the path for the collaborator; gives who holds it afterwards (another when it was held).</summary>
        string Lock_for_(string path, string collaborator);
        void Unlock_for_(string path, string collaborator);
        /// <summary>The collaborator who holds the path; null when none does.</summary>
        string GetLockerOf_(string path);
        /// <summary>The collaborators who hold the path or a path below it.</summary>
        CoalaCollection GetLockersOf_(string path);
        /// <summary>The paths below the folder that the collaborator holds.</summary>
        CoalaCollection GetPathesLocked_for_under(string collaborator, string path);
    }
}
