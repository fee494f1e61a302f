/*
 * Lets the local disk act as an XDirectoryInfo by wrapping a System.IO.DirectoryInfo. Only the
 * creation time is exposed. Last-write and last-access times report themselves as unavailable, and
 * their setters do nothing. To create a directory, read-only is cleared on the directory and its
 * read-only ancestors, the directory is created, and the saved attributes are then put back. Files
 * and subdirectories are listed into new objects each time, keyed by lower-cased name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>
    /// Classe contenant les informations fournies par un disque local : fichiers, répertoires, dates de modifications ou accès, attributs et propriétés.
    /// </summary>
    class LocalDirectoryInfo : XDirectoryInfo
    {
        private DirectoryInfo directoryInfo;
        /// <summary>
        /// Holds this directory's attributes as they were before read-only was cleared. The
        /// all-bits value means nothing is saved, and RestoreProperties tests for it before writing
        /// anything back.
        /// </summary>
        private FileAttributes savedFileAttributes = unchecked((FileAttributes)0xFFFFFFFF);

        public override string FullPath { get { return directoryInfo.FullName; } }

        public override bool HasCreationTime { get { return true; } }
        public override bool HasLastWriteTime { get { return false; } }
        public override bool HasLastAccessTime { get { return false; } }

        public override DateTime CreationTime { get { return directoryInfo.CreationTime; } }
        /// <summary>
        /// Returns zero ticks. Callers are expected to check HasLastWriteTime, which is false,
        /// before trusting this value.
        /// </summary>
        public override DateTime LastWriteTime { get { return new DateTime(0); } }
        public override DateTime LastAccessTime { get { return new DateTime(0); } }

        public override bool Exists { get { return directoryInfo.Exists; } }

        public LocalDirectoryInfo(string fullPath)
        {
            directoryInfo = new DirectoryInfo(fullPath);
        }

        public LocalDirectoryInfo(DirectoryInfo directoryInfo)
        {
            this.directoryInfo = directoryInfo;
        }


        /// <summary>
        /// Only the creation time reaches the disk. The other two setters are no-ops, which matches
        /// the Has* flags above.
        /// </summary>
        protected override void SetCreationTime(DateTime creationTime) { directoryInfo.CreationTime = creationTime; }
        protected override void SetLastWriteTime(DateTime lastWriteTime) { }

        protected override void SetLastAccessTime(DateTime lastAccessTime) { }


        /// <summary>
        /// The setter does nothing when the directory does not exist. Otherwise it flips only the
        /// ReadOnly bit and leaves the other attributes untouched.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return (directoryInfo.Attributes & FileAttributes.ReadOnly) != 0;
            }
            set
            {
                if (Exists)
                {
                    if (value)
                        directoryInfo.Attributes |= FileAttributes.ReadOnly;
                    else
                        directoryInfo.Attributes &= ~FileAttributes.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Retire temporairement les attributs de lecture seule, pour effectuer des opérations de copies sur le répertoire et ses parents.
        /// </summary>
        protected bool TemporarilyCancelReadOnly()
        {
            // The upward walk continues only while each directory is read-only, so it stops at the
            // first writable level. A failure on a parent is ignored. False is returned only when
            // this directory's own attributes cannot be saved or cleared.
            if (ReadOnly)
            {
                // MODE HISTO-COVERAGE DANGEROUS : On ne fait pas de test sur savedFileAttributes, puisqu'on ne peut l'initialiser que ici
                savedFileAttributes = unchecked((FileAttributes)0xFFFFFFFF);
                if (Exists)
                {
                    try
                    {
                        if (directoryInfo.Parent != null)
                            ((LocalDirectoryInfo)GetParent()).TemporarilyCancelReadOnly();
                    }
                    catch { }
                    try
                    {
                        // The full attribute set is saved before the bit is cleared, so
                        // RestoreProperties writes back every flag, not just ReadOnly.
                        savedFileAttributes = directoryInfo.Attributes;
                        ReadOnly = false;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Restore les attributs de lecture seule temporairement retirés, pour effectuer des opérations de copies.
        /// </summary>
        protected void RestoreProperties()
        {
            // Writes back only what TemporarilyCancelReadOnly saved. It then repeats the same
            // check on the parent, and any exception is swallowed.
            if (Exists && savedFileAttributes != unchecked((FileAttributes)0xFFFFFFFF))
            {
                try
                {
                    directoryInfo.Attributes = savedFileAttributes;
                    if (directoryInfo.Parent != null)
                        ((LocalDirectoryInfo)GetParent()).RestoreProperties();
                }
                catch { }
            }
        }

        #region Fonctions d'opérations

        public override bool CreateNonRecursive()
        {
            try
            {
                // The result is not checked, so creation is attempted even if read-only could not
                // be lifted. If Create throws, RestoreProperties is skipped and false is returned.
                TemporarilyCancelReadOnly();

                directoryInfo.Create();

                RestoreProperties();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override XFileInfo InitializeNewFile(string fileName)
        {
            // Only builds the path. Nothing is checked or created on disk.
            return new LocalFileInfo(Path.Combine(FullPath, fileName));
        }

        public override XDirectoryInfo InitializeNewDirectory(string directoryName)
        {
            return new LocalDirectoryInfo(Path.Combine(FullPath, directoryName));
        }

        public override bool Delete()
        {
            // Refreshes the cached state so the existence test reflects the disk now. A directory
            // that is already gone counts as a successful delete.
            directoryInfo.Refresh();

            if (!directoryInfo.Exists)
                return true;

            if ((directoryInfo.Attributes & FileAttributes.ReadOnly) != 0)
            {
                try
                {
                    directoryInfo.Attributes &= ~FileAttributes.ReadOnly;
                }
                catch { return false; }
            }

            try
            {
                // If the recursive delete throws, every file and subdirectory is deleted through
                // its own Delete, which clears read-only item by item, and the delete is then
                // retried.
                directoryInfo.Delete(true);
                return true;
            }
            catch
            {
                bool successAll = true;
                foreach (XFileInfo curFile in Files.Values)
                {
                    // The && short-circuits, so once one deletion fails the later items are not
                    // attempted. Example: with files a, b and c, if a fails then b and c stay and
                    // false is returned.
                    successAll = successAll && curFile.Delete();
                }
                foreach (XDirectoryInfo curDirectory in Directories.Values)
                {
                    successAll = successAll && curDirectory.Delete();
                }

                if (!successAll)
                    return false;

                try
                {
                    directoryInfo.Delete(true);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }


        #endregion Fonctions d'opérations

        /// <summary>
        /// Keys are lower-cased names. Two names that differ only by case would make Add throw. A
        /// directory that vanishes during listing gives an empty dictionary.
        /// </summary>
        protected override Dictionary<string, XFileInfo> ListFiles()
        {
            Dictionary<string, XFileInfo> files = new Dictionary<string, XFileInfo>();

            try
            {
                foreach (FileInfo curFile in directoryInfo.GetFiles())
                {
                    files.Add(Path.GetFileName(curFile.FullName).ToLower(), new LocalFileInfo(curFile));
                }
            }
            catch (DirectoryNotFoundException) { }

            return files;
        }

        protected override Dictionary<string, XDirectoryInfo> ListDirectories()
        {
            Dictionary<string, XDirectoryInfo> directories = new Dictionary<string, XDirectoryInfo>();

            try
            {
                foreach (DirectoryInfo curDirectory in directoryInfo.GetDirectories())
                {
                    directories.Add(Path.GetFileName(curDirectory.FullName).ToLower(), new LocalDirectoryInfo(curDirectory));
                }
            }
            catch (DirectoryNotFoundException) { }

            return directories;
        }
    }
}
