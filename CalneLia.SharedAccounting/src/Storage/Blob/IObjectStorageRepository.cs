using System.Collections.Generic;
using System.Threading.Tasks;

namespace CalneLia.SharedAccounting.Storage.Blob
{
    /// <summary>
    /// Stores objects of type TModel as serialized blobs, one blob for each file name.
    /// </summary>
    public interface IObjectStorageRepository<TModel>
    {
        /// <summary>
        /// Create or update a serialized blob containing the content of the object
        /// </summary>
        Task InsertOrUpdateAsync(string fileName, TModel model);

        /// <summary>
        /// Delete the blob containing the object
        /// </summary>
        Task DeleteAsync(string fileName);

        /// <summary>
        /// Return all blobs for the given type
        /// </summary>
        Task<IEnumerable<TModel>> ReadAllAsync();

        /// <summary>
        /// Read the blob for a specific file name
        /// </summary>
        Task<TModel> ReadOneAsync(string fileName);

        /// <summary>
        /// Read the blobs that match the specific directory name
        /// </summary>
        Task<IEnumerable<TModel>> ReadAllInDirectoryAsync(string directoryName);
    }
}
