using System;
using System.Collections.Generic;
using System.IO;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>
    /// <para>Classe abstraite fournissant les informations communes à un fichier ou dossier.</para>
    /// <para>Les informations fournies dépendent de la source de l'item, et sont donc reprises différemment en fonction du type <see cref="C:Common.XItemInfo" />.</para>
    /// <para>Un <see cref="M:Common.XItemInfo.CopyTo(C:Common.XItemInfo)" /> est donc effectué.
    /// C'est pourquoi ce new est lancé en fonction du type de destination, puisqu'un type peut être, par exemple,</para>
    /// <para>growable mais pas updatable, ou downloadable mais pas uploadable (<see cref="C:Common.V5FileInfo" /> - en lecture seule via Syracuse)...</para>
    /// </summary>
    public abstract class XItemInfo
    {
        /// <summary>
        /// Chemin d'accès complet de l'élément <see cref="C:Common.XItemInfo" />.
        /// Conçu par la source de l'information.
        /// </summary>
        public abstract string FullPath { get; }

        /// <summary>
        /// <para>Boolean permettant de savoir si l'on a accès à une information de création.</para>
        /// <para>La source aurait pu effectuer des opérations pour calculer cette information, mais la flexibilité de la classe autorise le contraire.</para>
        public abstract bool HasCreationTime { get; }
        /// <summary>
        /// <para>Boolean permettant de savoir si l'on a accès à une information de modification.</para>
        /// <para>La source aurait pu effectuer des opérations pour calculer cette information, mais la flexibilité de la classe autorise le contraire.</para>
        public abstract bool HasLastWriteTime { get; }
        /// <summary>
        /// <para>Boolean permettant de savoir si l'on a accès à une information d'accès.</para>
        /// <para>La source aurait pu effectuer des opérations pour calculer cette information, mais la flexibilité de la classe autorise le contraire.</para>
        public abstract bool HasLastAccessTime { get; }

        /// <summary>
        /// The meaning of each value depends on the matching Has...Time flag; without it the value
        /// may be a placeholder.
        /// </summary>
        public abstract DateTime CreationTime { get; }
        public abstract DateTime LastWriteTime { get; }
        public abstract DateTime LastAccessTime { get; }

        /// <summary>
        /// These setters are protected; XFileInfo.Copy can call them on other instances because
        /// they are reached through the XFileInfo type.
        /// </summary>
        protected abstract void SetCreationTime(DateTime creationTime);
        protected abstract void SetLastWriteTime(DateTime lastWriteTime);
        protected abstract void SetLastAccessTime(DateTime lastAccessTime);

        /// <summary>
        /// Nom du fichier ou repertoire.
        /// </summary>
        public string Name { get { return Path.GetFileName(this.FullPath); } }

        /// <summary>
        /// Récupère un <see cref="C:Common.XDirectoryInfo" /> représentant le répertoire parent.
        /// </summary>
        public XDirectoryInfo GetParent() { return DirectoryInfoFactory.GetDirectoryInfo(Path.GetDirectoryName(this.FullPath)); }

        #region Constructeurs

        protected XItemInfo() { }

        #endregion Constructeurs
    }
}
