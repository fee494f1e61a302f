/*
 * Declares name-addressed file storage operations: upload from a file, text or stream, download as
 * text, remove, and move while returning the content.
 */
using System.IO;
using System.Threading.Tasks;

namespace CalneLia.SharedAccounting.Storage.Blob
{
    public interface IFileRepository
    {
        Task<string> UploadFileAsync(FileInfo file, string fileName);
        Task<bool> RemoveFileAsync(string fileName);

        Task<string> DownloadTextAsync(string fileName);

        Task UploadTextAsync(string blobName, string content);

        Task UploadStreamAsync(string blobName, Stream content);

        Task<string> MoveAndGetContentAsync(string currentPath, string newPath);
    }
}
