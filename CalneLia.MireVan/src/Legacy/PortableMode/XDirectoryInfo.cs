using System;
using System.Collections.Generic;
using System.IO;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>
    /// <para>Classe fournissant les informations sur un répertoire, que ses informations viennent du disque ou de Syracuse.</para>
    /// <para>Les informations disponibles dépendent de la classe <see cref="C:Common.XItemInfo" />.</para>
    /// </summary>
    public abstract class XDirectoryInfo : XItemInfo
    {
        /// <summary>
        /// <para>Boolean permettant de savoir si le dossier demandé existe.</para>
        /// <para>Il ne faut jamais demander à un répertoire de créer un répertoire enfant si son parent n'existe pas - la classe appelera récursivement la fonction de création</para>
        /// <para>d'un parent inexistant. Sauf pour <see cref="C:Common.LocalDirectoryInfo" /> où l'on fait appel à System.IO.DirectoryInfo.Create().</para>
        /// </summary>
        public abstract bool Exists { get; }

        ///<summary>
        /// <para>Fonction utility se chargeant de lister les fichiers contenus dans le répertoire, en fonction de sa source.</para>
        /// <para>Dépend de la classe implémentant <see cref="C:Common.XDirectoryInfo" />.</para>
        /// </summary>
        ///<returns> Dictionary<string , XFileInfo> - Liste des fichiers du répertoire</returns>
        protected abstract Dictionary<string, XFileInfo> ListFiles();

        /// <summary>
        /// <para>Fonction utility se chargeant de lister les sous-répertoires du répertoire, en fonction de sa source.</para>
        /// <para>Dépend de la classe implémentant <see cref="C:Common.XDirectoryInfo" />.</para>
        /// </summary>
        /// <returns> Dictionary<string , XFileInfo> - Liste des répertoires du répertoire</returns>
        protected abstract Dictionary<string, XDirectoryInfo> ListDirectories();

        /// <summary>
        /// <para>Fonction utility non récursive permettant de créer un répertoire, en fonction de sa source.</para>
        /// <para> Ex : En local, System.IO.DirectoryInfo.Create(); En Syracuse, Syracuse.CreateEmptyDirectory().</para>
        /// <para>Cette fonction est à utiliser avec précaution contrairement à <see cref="M:Common.XDirectoryInfo.Create" />.</para>
        /// <para>Cette fonction doit donc redonner Exists = true après son call, sans quoi elle doit renvoyer false.</para>
        /// </summary>
        /// <returns> Un boolean correspondant à la réusite de la création.</returns>
        public abstract bool CreateNonRecursive();

        /// <summary>
        /// <para>Fonction de création d'item dont le parent existe.</para>
        /// <para>Crée aussi une information concernant un <see cref="C:Common.XFileInfo" /> sans l'ajouter aux informations
        /// elle-même, mais le renvoyant tel quel.
        /// Sert notemment pour les opérations ou la source et la destination appartiennent à des classes différentes, alors le "passthrough" de l'information par la destination
        /// est obligatoire.</para>
        /// </summary>
        /// <param name="fileName"> Le nom du <see cref="C:Common.XFileInfo" /> à initialiser, la fonction
        /// ne vérifiant pas l'existence du fichier, ni même du répertoire parent.</param>
        /// <returns> Le <see cref="C:Common.XFileInfo" /> initialisé mais n'appartenant pas à
        /// l'instance.</returns>
        public abstract XFileInfo InitializeNewFile(string fileName);
        /// <summary>
        /// <para>Fonction de création d'item dont le parent existe.</para>
        /// <para>Crée aussi une information concernant un <see cref="C:Common.XDirectoryInfo" /> sans l'ajouter aux informations
        /// elle-même, mais le renvoyant tel quel.
        /// Sert notemment pour les opérations ou la source et la destination appartiennent à des classes différentes, alors le "passthrough" de l'information par la destination
        /// est obligatoire.</para>
        /// </summary>
        /// <param name="directoryName"> Le nom du <see cref="C:Common.XDirectoryInfo" /> à initialiser,
        /// la fonction ne vérifiant pas l'existence du répertoire.</param>
        /// <returns> Le <see cref="C:Common.XDirectoryInfo" /> initialisé mais n'appartenant pas à
        /// l'instance.</returns>
        public abstract XDirectoryInfo InitializeNewDirectory(string directoryName);

        /// <summary>
        /// Fonction de suppression de l'élément courant, donc <see cref="C:Common.XDirectoryInfo" />.
        /// </summary>
        public abstract bool Delete();


        /// <summary>
        /// Dictionnaire des <see cref="C:Common.XFileInfo" /> contenus dans ce répertoire, comme les fichiers
        /// temporaires lors des dépacements de .part en fichiers finaux.
        /// </summary>
        public Dictionary<string, XFileInfo> Files { get { return (Exists ? ListFiles() : new Dictionary<string, XFileInfo>()); } }
        /// <summary>
        /// Liste des chemins d'accès des fichiers contenus dans les fichiers de ce XDirectoryInfo.
        /// Utilisé pour la gestion des fichiers anciens sur le serveur, pour ne jms supprimer ceux concernés par
        /// des opérations d'extraction/réintégration.
        /// </summary>
        public List<string> FilesFullPaths { get { return GetFilesFullPaths(); } }
        /// <summary>
        /// Liste des noms des fichiers contenus dans les fichiers de ce XDirectoryInfo.
        /// Utilisé pour la gestion des fichiers précédemment modifiés, pour ne jms supprimer ceux concernés par
        /// des opérations d'extraction/réintégration.
        /// </summary>
        public List<string> FilesNames { get { return GetFilesNames(); }}


        /// <summary>
        /// Dictionnaire des <see cref="C:Common.XDirectoryInfo" /> contenus dans ce répertoire, comme les .isa
        /// permettant de trouver le nom du répertoire à décrypter ou crypter, par exemple.
        /// </summary>
        public Dictionary<string, XDirectoryInfo> Directories { get { return (Exists ? ListDirectories() : new Dictionary<string, XDirectoryInfo>()); } }
        /// <summary>
        /// Liste des chemins d'accès des repertoires contenus dans les répertoires de ce XDirectoryInfo.
        /// </summary>
        public List<string> DirectoriesFullPaths { get { return GetDirectoriesFullPaths(); }}
        /// <summary>
        /// Liste des noms des répertoire contenus dans les répertoires de ce XDirectoryInfo.
        /// </summary>
        public List<string> DirectoriesNames { get {return GetDirectoriesNames(); }}

        #region Constructeurs

        /// <summary>
        /// This constructor and the path overload both do nothing; the subclasses keep their own
        /// path state.
        /// </summary>
        public XDirectoryInfo() { }

        public XDirectoryInfo(string fullPath) { }

        #endregion Constructeurs

        /// <summary>
        /// Fonction de création d'item récursive.
        /// <para>Vérifie que le parent existe, non-récursivement pour éviter toute opération récursive, et crée si nécessaire.</para>
        /// <para>Ne peut pas être virtuelle/écrasable car i peut dépendre de la source de l'information <see cref="C:Common.XDirectoryInfo" />.</para>
        /// </summary>
        public bool Create()
        {
            // The parent is resolved before the existence check, even though it is only needed
            // when the folder is missing.
            XDirectoryInfo parent = GetParent();

            if (Exists)
                return true;

            // Creates missing ancestors from the top down, each through Create, before making this
            // folder.
            if (!parent.Exists && !parent.Create())
                return false;

            // Implementations must leave Exists true on success, otherwise the whole chain above
            // reports false.
            return CreateNonRecursive();
        }

        private List<string> GetFilesFullPaths()
        {
            // Files lists the folder again on every access, so each of these helpers reads the
            // disk once per call.
            Dictionary<string, XFileInfo>.ValueCollection files = Files.Values;
            List<string> filesFullPaths = new List<string>();
            foreach (XFileInfo file in files)
                filesFullPaths.Add(file.FullPath);
            return filesFullPaths;
        }

        private List<string> GetFilesNames()
        {
            Dictionary<string, XFileInfo>.ValueCollection files = Files.Values;
            List<string> filesNames = new List<string>();
            foreach (XFileInfo file in files)
                filesNames.Add(file.Name);
            return filesNames;
        }

        private List<string> GetDirectoriesFullPaths()
        {
            Dictionary<string, XDirectoryInfo>.ValueCollection directories = Directories.Values;
            List<string> directoriesFullPaths = new List<string>();
            foreach (XDirectoryInfo directory in directories)
                directoriesFullPaths.Add(directory.FullPath);
            return directoriesFullPaths;
        }

        private List<string> GetDirectoriesNames()
        {
            Dictionary<string, XDirectoryInfo>.ValueCollection directories = Directories.Values;
            List<string> directoriesNames = new List<string>();
            foreach (XDirectoryInfo directory in directories)
                directoriesNames.Add(directory.Name);
            return directoriesNames;
        }
    }
}
