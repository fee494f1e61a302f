/*
 * Resolves a schema name to a file path, looking first in a primary directory and then in a
 * secondary one. File checks go through the injected IFileSystem, so tests can replace the disk.
 */
using CalneLia.SystemWrapper.IO;
using System.IO;

namespace CalneLia.CloudConnector.Services
{
    public class SchemaManager
    {
        public SchemaManager(string primarySchemasDirectory, string secondarySchemasDirectory, IFileSystem fileSystem)
        {
            this.PrimarySchemasDirectory = primarySchemasDirectory;
            this.SecondarySchemasDirectory = secondarySchemasDirectory;
            FileSystem = fileSystem;
        }

        private string PrimarySchemasDirectory { get; }
        private string SecondarySchemasDirectory { get; }
        private IFileSystem FileSystem { get; }

        public string GetSchemaFileByName(string name)
        {
            // For example, "Invoice" becomes "invoice.json".
            string filename = FormatNameToFileName(name);

            string primarySchemaFile = Path.Combine(PrimarySchemasDirectory, filename);
            // A file here takes precedence over a file with the same name in the secondary
            // directory.
            if (FileSystem.File.Exists(primarySchemaFile))
            {
                return primarySchemaFile;
            }

            string secondarySchemaFile = Path.Combine(SecondarySchemasDirectory, filename);
            if (FileSystem.File.Exists(secondarySchemaFile))
            {
                return secondarySchemaFile;
            }
            // Null means the schema exists in neither directory, so callers must check for it.
            return null;
        }

        private string FormatNameToFileName(string name)
        {
            // Lower-casing comes before the extension test, so "Order.JSON" becomes "order.json"
            // rather than getting a second extension. On a case-sensitive file system the file on
            // disk must also be lower case, and a null name throws here.
            string filename = name.ToLowerInvariant();
            if (!filename.EndsWith(".json"))
            {
                filename = filename + ".json";
            }
            return filename;
        }
    }
}
