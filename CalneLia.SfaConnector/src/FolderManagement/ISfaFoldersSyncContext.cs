using System;
using CalneLia.BusinessCloud.Erm.Responses;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>What was last synced of each cloud client.</summary>
    internal interface ISfaFoldersSyncContext
    {
        bool TryGet(Guid clientId, out SfaFolderSyncContext syncContext);
        void AddOrUpdate(GetClientByIdResponse client);
        bool NeedUpdate(Guid clientId, DateTimeOffset? updatedAt);
    }
}
