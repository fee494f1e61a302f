using System;
using System.IO;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>
    /// <para>Classsd fournissant les informations sur un fichier, que ses informations viennent du disque ou de Syracuse.</para>
    /// <para>Les informations disponibles dépendent de la classe <see cref="C:Common.XItemInfo" />.</para>
    /// </summary>
    public abstract class XFileInfo : XItemInfo
    {
        public abstract long Length { get; }
        public abstract bool Exists { get; }

        /// <summary>
        /// Fonction de suppression de l'élément courant, donc <see cref="C:Common.XFileInfo" />.
        /// Utilisé lors des opérations de copie lorsque la copie échoue, ainsi que lors des restaurations des fichiers anciens.
        /// </summary>
        public abstract bool Delete();
        /// <summary>
        /// Fonction permettant de copier spécifiquement une information <see cref="C:Common.XFileInfo" />.
        /// </summary>
        /// <param name="destinationFile"> <see cref="C:Common.XFileInfo" /> de destination de la copie.</param>
        public abstract bool CopyToNonRecursive(XFileInfo destinationFile);
        public abstract Stream GetInputStream();
        public abstract Stream GetOutputStream();

        public XFileInfo() { }

        public XFileInfo(string fullPath) { }

        /// <summary>
        /// Fonction de copie d'item récursive.
        /// <para>Vérifie que la destination appartient à la source, vérifie que le parent du fichier de destination existe - créant sinon, puis
        /// demande une copie non-récursive.</para>
        /// </summary>
        public bool CopyTo(XFileInfo destinationFile)
        {
            // Creates the destination's parent before delegating.
            if (!destinationFile.GetParent().Create())
                return false;

            // The result depends on the concrete subclass; LocalFileInfo does a direct file copy
            // here.
            return CopyToNonRecursive(destinationFile);
        }
        /// <summary>
        /// Fonction de copie d'informations fichier, non récursif - le parent doit donc déjà exister
        /// <para>utilise une copie par buffer pour ne pas dépendre du fonctionnement de la source et la destination.</para>
        /// <para>Cette fonction statique doit suffir pour copier depuis/vers les différentes sources d'informations
        /// assurant <see cref="C:Common.XFileInfo" />, local, laptop, cloud...</para>
        /// <para>Copie aussi les dates de dernier accès, dernière modification et création.</para>
        /// </summary>
        /// <param name="sourceFile"> Le <see cref="C:Common.XFileInfo" /> source, qui sera copié en
        /// <paramref name="destinationFile" />.</param>
        /// <param name="destinationFile"> Le <see cref="C:Common.XFileInfo" /> qui sera ac<param name="sourceFile" /></param>
        public static bool Copy(XFileInfo sourceFile, XFileInfo destinationFile)
        {
            // 512 Buffer taille utilisée
            byte[] bufferOctets = new byte[524288];

            System.IO.Stream streamSource = null;
            System.IO.Stream streamDestination = null;

            try
            {
                // Only IOException is caught here; other exceptions from opening a stream
                // propagate to the caller.
                streamSource = sourceFile.GetInputStream();
                streamDestination = destinationFile.GetOutputStream();
            }
            catch (IOException)
            {
                // On ferme les streams ouverts
                if (streamSource != null)
                    streamSource.Close();

                if (streamDestination != null)
                    streamDestination.Close();

                return false;
            }

            int nbBytes;
            // The loop continues while a read returns data; a read of zero bytes is
            // treated as the end of the data. Example: 600000 bytes gives one full 524288-byte
            // write, then a write of 75712.
            while ((nbBytes = streamSource.Read(bufferOctets, 0, bufferOctets.Length)) > 0)
            {
                streamDestination.Write(bufferOctets, 0, nbBytes);
            }
            // nbBytes is zero here, so this writes nothing.
            streamDestination.Write(bufferOctets, 0, nbBytes);

            streamSource.Close();
            streamDestination.Close();

            // On ne tente copier que ce qui son présents - protège notamment contre l'utilisation de LocalDirectoryInfo.
            if (sourceFile.HasCreationTime && destinationFile.HasCreationTime)
                destinationFile.SetCreationTime(sourceFile.CreationTime);
            if (sourceFile.HasLastWriteTime && destinationFile.HasLastWriteTime)
                destinationFile.SetLastWriteTime(sourceFile.LastWriteTime);
            if (sourceFile.HasLastAccessTime && destinationFile.HasLastAccessTime)
                destinationFile.SetLastAccessTime(sourceFile.LastAccessTime);

            return true;
        }
    }
}
