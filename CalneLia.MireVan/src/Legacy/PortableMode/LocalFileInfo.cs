/*
 * Backs an XFileInfo with a System.IO.FileInfo on the local disk. All three timestamps are
 * available and settable, so the base class's buffered copy can carry them across. Delete clears
 * read-only before removing the file. CopyToNonRecursive relies on the framework's overwrite copy,
 * and the stream getters give the buffered copy its source and destination.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>
    /// Classe contenant les informations fournies par un <see cref="C:Common.XFileInfo" /> sur disque local : longueur, dates de creation, derniere ecriture ou dernier acces.
    /// </summary>
    class LocalFileInfo : XFileInfo
    {
        private FileInfo fileInfo;

        public override string FullPath { get { return fileInfo.FullName; } }

        public override long Length { get { return fileInfo.Length; } }

        public override bool HasCreationTime { get { return true; } }
        public override bool HasLastWriteTime { get { return true; } }
        public override bool HasLastAccessTime { get { return true; } }

        /// <summary>
        /// These values come from FileInfo's cached state, which is read when first needed or after
        /// Refresh.
        /// </summary>
        public override DateTime CreationTime { get { return fileInfo.CreationTime; } }
        public override DateTime LastWriteTime { get { return fileInfo.LastWriteTime; } }
        public override DateTime LastAccessTime { get { return fileInfo.LastAccessTime; } }

        public override bool Exists { get { return fileInfo.Exists; } }

        public LocalFileInfo(string fullPath)
        {
            fileInfo = new FileInfo(fullPath);
        }

        public LocalFileInfo(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
        }

        /// <summary>
        /// The setters write straight to the disk. XFileInfo.Copy calls them only after both
        /// streams are closed.
        /// </summary>
        protected override void SetCreationTime(DateTime creationTime) { fileInfo.CreationTime = creationTime; }
        protected override void SetLastWriteTime(DateTime lastWriteTime) { fileInfo.LastWriteTime = lastWriteTime; }
        protected override void SetLastAccessTime(DateTime lastAccessTime) { fileInfo.LastAccessTime = lastAccessTime; }


        public override bool Delete()
        {
            // Refreshes so that a file deleted or created since this object was built is seen
            // correctly. A missing file counts as deleted.
            fileInfo.Refresh();

            if (!Exists)
                return true;

            // The ReadOnly bit is cleared first, because otherwise FileInfo.Delete would refuse
            // the file. If clearing fails, false is returned without attempting the delete.
            if ((fileInfo.Attributes & FileAttributes.ReadOnly) != 0)
            {
                try
                {
                    fileInfo.Attributes &= ~FileAttributes.ReadOnly;
                }
                catch { return false; }
            }

            try
            {
                fileInfo.Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }


        public override bool CopyToNonRecursive(XFileInfo destinationFile)
        {
            try
            {
                // Overwrites an existing destination. The destination's folder must already exist,
                // which the base CopyTo ensures by calling Create on the parent. Any exception
                // gives false.
                fileInfo.CopyTo(destinationFile.FullPath, true);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        public override System.IO.Stream GetInputStream() { return fileInfo.OpenRead(); }
        /// <summary>
        /// The stream is cut to zero length, so writing a shorter content over a longer file leaves
        /// no old tail bytes (FileMode.Create would refuse a hidden file).
        /// </summary>
        public override System.IO.Stream GetOutputStream()
        {
            System.IO.Stream stream = fileInfo.OpenWrite();
            stream.SetLength(0);
            return stream;
        }
    }
}
