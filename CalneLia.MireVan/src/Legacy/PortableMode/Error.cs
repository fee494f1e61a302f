using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>
    /// <para>Classe représentant une erreur survenue lors des opérations de déplacement de données ou de modification des verrous.</para>
    /// <para>Cette classe prend en argument :</para>
    /// <para>- une liste d'éléments concernés par l'erreur dont le format est un <see cref="XItemInfo" /> réunissant les informations importantes sur un fichier ou un répertoire.</para>
    /// <para>- un champ <see cref="C:Common.Error.ErrorLevel" /> permettant d'adapter les comportements à l'urgence de l'erreur.</para>
    /// <para>Des classes d'erreurs héritées peuvent être utilisées pour représenter des erreurs classiques rencontrées.</para>
    /// </summary>
    public class XError
    {
        ///<summary>
        /// Message d'erreur immédiatement construit depuis diverses informations externes.
        /// </summary>
        private List<XItemInfo> itemInfos;
        /// <summary>
        /// Fixed at construction by the two list-free constructors, so it stays empty for errors
        /// built from a message alone.
        /// </summary>
        private ErrorLevel errorLevel;
        /// <summary>
        /// A null message makes the Message getter build a generic text from the involved items
        /// instead.
        /// </summary>
        private string message;

        /// <summary>
        /// Constructeur d'erreur vide.
        /// Erreur imprécise qui sera remplacée par l'erreur InnatendueError lors d'un ajout dans le gestionnaire d'erreurs.
        /// Le type InnatendueError contient des informations sur les fichiers et dossiers concernés qui cette classe ne contient plus.
        /// </summary>
        public XError()
        {
            // The parameterless constructor defaults to FatalError, so an error created without
            // details is treated as the most severe.
            itemInfos = new List<XItemInfo>();
            errorLevel = ErrorLevel.FatalError;
            message = null;
        }

        /// <summary>
        /// Constructeur d'erreur à partir d'une liste d'éléments impliqués.
        /// </summary>
        public XError(IEnumerable<XItemInfo> itemInfos, ErrorLevel errorLevel)
        {
            // The sequence is copied into a new list, so later changes to the caller's collection
            // do not alter the error; a null sequence throws here.
            this.itemInfos = new List<XItemInfo>(itemInfos);
            this.errorLevel = errorLevel;
            message = null;
        }

        /// <summary>
        /// Constructeur d'erreur à partir de son message d'erreur, et d'un niveau de gravité <see cref="C:Common.Error.ErrorLevel" />.
        /// </summary>
        public XError(string message, ErrorLevel errorLevel)
        {
            // Message-only errors carry no items, so InvolvedItems returns an empty list for them.
            itemInfos = new List<XItemInfo>();
            this.errorLevel = errorLevel;
            this.message = message;
        }

        /// <summary>
        /// Représente la gravité de l'erreur, dépendant de la gravité de l'opération qui l'a causée.
        /// </summary>
        public ErrorLevel ErrorLevel
        {
            get { return errorLevel; }
            set { errorLevel = value; }
        }

        /// <summary>
        /// True only for FatalError, whatever the numeric order of the other levels.
        /// </summary>
        public bool Fatal { get { return errorLevel == ErrorLevel.FatalError; } }
        /// <summary>
        /// Relies on the enum ordering: any level whose value is at or above Warning counts as
        /// serious, including FatalError if it sorts higher.
        /// </summary>
        public bool SeriousError { get { return errorLevel >= ErrorLevel.Warning; } }

        /// <summary>
        /// Représente le début du message d'erreur, contenant l'élément d'information sur la gravité
        /// de l'erreur.
        /// </summary>
        protected string MessageStart
        {
            get
            {
                // Any level without a case here, including levels added later to the enum, gets no
                // prefix at all.
                switch (ErrorLevel)
                {
                    case ErrorLevel.FatalError:
                        return "Echec de l'extraction/réintégration : ";
                    case ErrorLevel.Warning:
                        return "Avertissement : ";
                    case ErrorLevel.Information:
                        return "Information : ";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Représente le message d'erreur.
        /// Pour les erreurs prévues, alors le message ne contiendra pas de liste d'éléments. Tandis que pour les
        /// erreurs non prévues, alors le message contient également une liste d'éléments.
        /// </summary>
        public virtual string Message
        {
            get
            {
                // An explicit message wins and is returned as is, without the severity prefix from
                // MessageStart.
                if (message != null)
                    return message;

                // The prefix is written first, then one line per involved path; with no items,
                // only the prefix and the header line remain.
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder(MessageStart);
                messageBuilder.AppendLine("Erreur inconnue impliquant les fichiers ou répertoires suivants :");
                foreach (XItemInfo itemInfo in itemInfos)
                {
                    messageBuilder.AppendLine(itemInfo.FullPath);
                }
                return messageBuilder.ToString();
            }
        }

        /// <summary>
        /// Représente la liste des éléments impliqués par l'erreur.
        /// Pour les erreurs prévues, alors la liste sera vide. Tandis que pour les erreurs non prévues, alors elle
        /// contient des éléments. A noter qu'il est préférable pour ce genre d'erreur de ne pas contenir d'élément.
        /// </summary>
        public virtual List<XItemInfo> InvolvedItems { get { return itemInfos; } }
    }

    /// <summary>
    /// <para>Classe représentant une erreur prévue dont la forme et les conséquences sont connues, et peuvent donc être traitées différemment des erreurs inconnues.</para>
    /// <para>Une erreur peut concerner plusieurs éléments, comme un fichier existant aussi bien sur le portable que sur le serveur,
    /// mais les éléments peuvent aussi être de simples mémos, ce qui permet de retrouver ce fichier en cas de problème.</para>
    /// </summary>
    class PathTooLongError : XError
    {
        /// <summary>
        /// The single item the message names; both the message and InvolvedItems read it, so it
        /// must not be null.
        /// </summary>
        private XItemInfo itemInfo;
        /// <summary>
        /// Number of characters by which the path exceeds the limit; zero or a negative value drops
        /// the "de N caractères" part of the message.
        /// </summary>
        private int tailleEnTrop;

        /// <summary>
        /// Représente le message d'erreur associé au problème de taille de chemin d'accès trop long.
        /// </summary>
        public override string Message
        {
            get
            {
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder(MessageStart);
                messageBuilder.Append("Impossible de copier le ");

                // An item that is neither a file nor a directory gets no noun, giving "copier le "
                // followed directly by the path.
                if (itemInfo is XFileInfo)
                    messageBuilder.Append("fichier ");
                else if (itemInfo is XDirectoryInfo)
                    messageBuilder.Append("répertoire ");

                messageBuilder.Append(itemInfo.FullPath);
                messageBuilder.Append(", car son chemin d'accès est trop long");
                if (tailleEnTrop > 0)
                {
                    messageBuilder.Append(" de ");
                    messageBuilder.Append(tailleEnTrop);
                    messageBuilder.Append(" caractères");
                }
                // The text always ends with the rename advice, whatever the severity prefix.
                messageBuilder.Append(". Veuillez le renommer, ou si besoin renommer son répertoire parent.");
                return messageBuilder.ToString();
            }
        }

        /// <summary>
        /// Représente la liste ne contenant que l'élément de l'erreur de taille <see cref="C:Common.XItemInfo" />.
        /// </summary>
        public override List<XItemInfo> InvolvedItems { get { return new List<XItemInfo>() { itemInfo }; } }

        /// <summary>
        /// <para>Constructeur de la classe <see cref="C:Common.PathTooLongError" />.</para>
        /// <para>Prend en paramètre l'<paramref name="itemInfo" />, la <paramref name="tailleEnTrop" /> dont est donc trop grande
        /// le chemin d'accès, ainsi que le niveau de gravité.</para>
        /// <para>Initialise donc le message, la liste des éléments concernés uniquement par l'<paramref name="itemInfo" /> vers
        /// un fichier ou un répertoire, le niveau de gravité <see cref="C:Common.Error.ErrorLevel" />.</para>
        /// </summary>
        public PathTooLongError(XItemInfo itemInfo, int tailleEnTrop, ErrorLevel errorLevel)
        {
            // The base parameterless constructor has already run here, so ErrorLevel starts at
            // FatalError and the severity passed in overwrites it.
            this.itemInfo = itemInfo;
            this.tailleEnTrop = tailleEnTrop;
            this.ErrorLevel = errorLevel;
        }
    }

    /// <summary>
    /// <para>Classe représentant une erreur prévue par l'applicatif, dont la forme et les conséquences sont connues,</para>
    /// <para>et peuvent donc être traitées différemment des erreurs inconnues.</para>
    /// <para>Une erreur peut concerner plusieurs éléments, comme un fichier existant aussi bien sur le portable que sur le serveur,<br />
    /// mais les éléments peuvent aussi être de simples mémos, ce qui permet de retrouver ce fichier en cas de problème.</para>
    /// </summary>
    class OtherLaptopError : XError
    {
        /// <summary>
        /// Both directories are returned by InvolvedItems as given, so either may appear there as a
        /// null entry.
        /// </summary>
        private XDirectoryInfo serverDirectoryInfo;
        private XDirectoryInfo laptopDirectoryInfo;
        private string nomApplication;
        /// <summary>
        /// Read by the Message getter for its name, so a null dossier makes Message throw.
        /// </summary>
        private Kernel.Model.Dossier.Dossier dossier;

        /// <summary>
        ///  Représente le message d'erreur associé au problème d'un dossier en cours d'extraction de Syracuse sur un autre portable.
        /// </summary>
        public override string Message
        {
            get
            {
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder(MessageStart);
                // A null or empty application name switches to the whole-dossier wording.
                if (!String.IsNullOrEmpty(nomApplication))
                {
                    messageBuilder.Append(string.Format("L'application {0} du dossier {1} est déjà extraite sur un autre portable",
                    nomApplication,
                    dossier.NomDossier()));
                } else
                {
                    messageBuilder.Append(string.Format("Le dossier {0} est déjà extrait sur un autre portable", dossier.NomDossier()));
                }


                return messageBuilder.ToString();
            }
        }

        /// <summary>
        /// Représente la liste ne contenant que les éléments de l'erreur que sont les répertoires de <paramref name="serverDirectoryInfo" />
        /// et de <paramref name="laptopDirectoryInfo" />.
        /// </summary>
        public override List<XItemInfo> InvolvedItems { get { return new List<XItemInfo>() { serverDirectoryInfo, laptopDirectoryInfo }; } }

        /// <summary>
        /// <para>Constructeur de la classe <see cref="C:Common.OtherLaptopError" />.</para>
        /// <para>Prend en paramètre le <paramref name="dossier" /> <see cref="CalneLia.Kernel.Model.Dossier.Dossier" />, les répertoires <see cref="C:Common.XDirectoryInfo" /> du serveur et du portable contenant les verrous, le nom de l'application concernée par le problème, ainsi que le niveau de gravité.</para>
        /// <para>Initialise donc le message, la liste des éléments de verrous. le nom de l'application concernée par le problème, et le niveau de gravité <see cref="C:Common.Error.ErrorLevel" />.</para>
        /// </summary>
        public OtherLaptopError(CalneLia.Kernel.Model.Dossier.Dossier dossier, XDirectoryInfo serverDirectoryInfo, XDirectoryInfo laptopDirectoryInfo, string nomApplication, ErrorLevel errorLevel)
        {
            this.dossier = dossier;
            this.serverDirectoryInfo = serverDirectoryInfo;
            this.laptopDirectoryInfo = laptopDirectoryInfo;
            this.nomApplication = nomApplication;
            this.ErrorLevel = errorLevel;
        }
    }

    /// <summary>
    /// <para>Classe représentant une erreur prévue par l'applicatif, dont la forme et les conséquences sont connues,</para>
    /// <para>et peuvent donc être traitées différemment des erreurs inconnues.</para>
    /// <para>Une erreur peut concerner plusieurs éléments, comme un fichier existant aussi bien sur le portable que sur le serveur,<br />
    /// mais les éléments peuvent aussi être de simples mémos, ce qui permet de retrouver ce fichier en cas de problème.</para>
    /// </summary>
    class NoLockError : XError
    {
        private XDirectoryInfo serverDirectoryInfo;
        private XDirectoryInfo laptopDirectoryInfo;
        private string nomApplication;
        private CalneLia.Kernel.Model.Dossier.Dossier dossier;

        /// <summary>
        ///  Représente le message d'erreur associé au problème de dossier ou application déjà verrouillé.
        /// </summary>
        public override string Message
        {
            get
            {
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder(MessageStart);
                if (!string.IsNullOrEmpty(nomApplication))
                {
                    // The product name is concatenated into the format string itself, so any brace
                    // it contains would be read by string.Format as a placeholder.
                    messageBuilder.Append(string.Format("L'application {0} du dossier {1} n'a pas été correctement verrouillée par " + App.Instance.GetProductName(),
                    nomApplication,
                    dossier.NomDossier()));
                }
                else
                {
                    messageBuilder.Append(string.Format("Le dossier {0} n'a pas été correctement verrouillé par " + App.Instance.GetProductName(), dossier.NomDossier()));
                }


                return messageBuilder.ToString();
            }
        }

        /// <summary>
        /// Représente la liste ne contenant que les éléments de l'erreur que sont les répertoires de <paramref name="serverDirectoryInfo" />
        /// et de <paramref name="laptopDirectoryInfo" />.
        /// </summary>
        public override List<XItemInfo> InvolvedItems { get { return new List<XItemInfo>() { serverDirectoryInfo, laptopDirectoryInfo }; } }

        /// <summary>
        /// <para>Constructeur de la classe <see cref="C:Common.NoLockError" />.</para>
        /// <para>Prend en paramètre le <paramref name="dossier" /> <see cref="CalneLia.Kernel.Model.Dossier.Dossier" />, les répertoires <see cref="C:Common.XDirectoryInfo" /> du serveur et du portable contenant les verrous, le nom de l'application concernée par le problème, ainsi que le niveau de gravité.
        /// </para>
        /// <para>Initialise donc le message, la liste des éléments de verrous, le nom de l'application concernée par le problème, et le niveau de gravité <see cref="C:Common.Error.ErrorLevel" />.</para>
        /// </summary>
        public NoLockError(CalneLia.Kernel.Model.Dossier.Dossier dossier, XDirectoryInfo serverDirectoryInfo, XDirectoryInfo laptopDirectoryInfo, string nomApplication, ErrorLevel errorLevel)
        {
            this.dossier = dossier;
            this.nomApplication = nomApplication;
            this.serverDirectoryInfo = serverDirectoryInfo;
            this.laptopDirectoryInfo = laptopDirectoryInfo;
            this.ErrorLevel = errorLevel;
        }
    }

    /// <summary>
    /// <para>Classe représentant une erreur prévue par l'applicatif, dont la forme et les conséquences sont connues,</para>
    /// <para>et peuvent donc être traitées différemment des erreurs inconnues.</para>
    /// <para>Une erreur peut concerner plusieurs éléments, comme un fichier existant aussi bien sur le portable que sur le serveur,<br />
    /// mais les éléments peuvent aussi être de simples mémos, ce qui permet de retrouver ce fichier en cas de problème.</para>
    /// </summary>
    class OtherLockError : XError
    {
        private XDirectoryInfo serverDirectoryInfo;
        private XDirectoryInfo laptopDirectoryInfo;
        private string nomApplication;
        private Kernel.Model.Dossier.Dossier dossier;

        /// <summary>
        ///  Représente le message d'erreur associé au problème de verrou existant d'un autre utilisateur.
        /// </summary>
        public override string Message
        {
            get
            {
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder(MessageStart);
                // A null or empty application name switches to the whole-dossier wording.
                if (!string.IsNullOrEmpty(nomApplication))
                {
                    messageBuilder.Append(string.Format("L'application {0} du dossier {1} est verrouillée par un autre utilisateur",
                    nomApplication,
                    dossier.NomDossier()));
                }
                else
                {
                    messageBuilder.Append(string.Format("Le dossier {0} est verrouillé par un autre utilisateur", dossier.NomDossier()));
                }


                return messageBuilder.ToString();
            }
        }

        /// <summary>
        /// Représente la liste ne contenant que les éléments de l'erreur que sont les répertoires de <paramref name="serverDirectoryInfo" />
        /// et de <paramref name="laptopDirectoryInfo" />.
        /// </summary>
        public override List<XItemInfo> InvolvedItems { get { return new List<XItemInfo>() { serverDirectoryInfo, laptopDirectoryInfo }; } }

        /// <summary>
        /// <para>Constructeur de la classe <see cref="C:Common.OtherLockError" />.</para>
        /// <para>Prend en paramètre le <paramref name="dossier" /> <see cref="CalneLia.Kernel.Model.Dossier.Dossier" />, les répertoires <see cref="C:Common.XDirectoryInfo" /> du serveur et du portable contenant les verrous, le nom de l'application concernée par le problème, ainsi que le niveau de gravité.
        /// </para>
        /// <para>Initialise donc le message, la liste des éléments de verrous, le nom de l'application concernée par le problème, et le niveau de gravité <see cref="C:Common.Error.ErrorLevel" />.</para>
        /// </summary>
        public OtherLockError(CalneLia.Kernel.Model.Dossier.Dossier dossier, XDirectoryInfo serverDirectoryInfo, XDirectoryInfo laptopDirectoryInfo, string nomApplication, ErrorLevel errorLevel)
        {
            this.dossier = dossier;
            this.serverDirectoryInfo = serverDirectoryInfo;
            this.laptopDirectoryInfo = laptopDirectoryInfo;
            this.nomApplication = nomApplication;
            this.ErrorLevel = errorLevel;
        }
    }
}
