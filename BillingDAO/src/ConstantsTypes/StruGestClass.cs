/*
 * Bundles many string paths, flags, counters and dates with two class tables, two file listers and
 * an ADODB connection. The constructor only stores the ArgumentsDAO and ClassesDAO pair.
 * Initialize passes that pair into both ClsTableClassesAppli instances, so an instance that has
 * been constructed but not initialised has null tables, listers and connection. Apart from
 * creating those objects, Initialize sets only the three server roots. Every other path, flag and
 * counter keeps its default or earlier value.
 */
using System;
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    public class StruGestClass
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Initialize fills these three roots with fixed prefixes. Before that call they are null.
        /// </summary>
        public string szRacineServeurPrim;
        public string szRacineServeurBis;
        public string szRacineServeurTer;

        public string szVersionCoala;
        public string szDescriptif;
        public string szPreRequis;
        public bool bAvecFichierStrCls;
        public bool bFormat7z;
        public string szNoPatch;
        public DateTime? vDateDebutFichierPatch;
        public string szRenvPathFileNameDestFromListerFichier;
        public string szRenvPathDestFromListerFichier;
        public string szPathRech;
        public string szJoker;
        public string szPathForFileMaj;
        public string szPathRacineOrig;
        public string szPathRacineDest;
        public string szPathOrigComplet;
        public string szPathDestComplet;
        public string szPathOrigCompletSrc;
        public string szPathDestCompletSrc;
        public bool bRacineServeurOrig;
        public bool bRacineServeurDest;
        public string szPathFileNameOrigToCopy;
        public string szPathFileNameDestToCopy;
        public string szFileNameDestToCopy;
        public string szPathRechDestToCopy;
        public bool bSetLastWriteTime;
        public string szJobToDo;
        public string szArguments;
        public string szPathFileNameZip;
        public string szPathFileName7z;
        public string szPathFileNameMaj;
        public string szPathFileNameZipTmp;
        public string szPathFileName7zTmp;
        public string szPathFileNameMajTmp;
        public string szPathDevBin;
        public string szPathPatch;
        public string szPathVersionDev;
        public string szPathVersionParc;
        public string szPathVersionPlusUn;
        public string szPathVersionClient;
        public string szPathSauverParc;
        public string szPathSauverPlusUn;
        public string szPathSauverClient;
        public string szPathForRadRef;

        public int iTypeTraitement;
        public bool bAfficherLesFichiersRepertoiresCopies;
        public bool bClassesCoalaCopyFilesCoalacCoalarCoalaxXml;
        public bool bTraitementSansCopieFichiers;
        public bool bEcraserFilesMoreRecently;
        public bool bCopyOnlyFilesModifiedRecently;
        public bool bExclureSupprimerFilesTar;

        public int iNumFileFileGenereMaj;
        public bool bOpenedFileMajGenere;
        public bool bTesterDate;
        public bool bOk;
        public bool bCopierAllFileOfClass;
        public bool bTestDateRealise;
        public int iResultDateHeure;
        public DateTime? vDateOrig;
        public DateTime? vDateDest;
        public bool bCopierOneFileInDirectory;
        /// <summary>
        /// These are paired counters and end flags, one pair for directories and one for files.
        /// Initialize resets none of them, so a reused instance keeps the last values.
        /// </summary>
        public int lCpteurDir;
        public bool bFinDir;
        public int lCpteurFile;
        public bool bFinFile;
        public string szPathRacClasse;
        public string szPathForListe;
        public string szPathFileName;
        public string szCodeClasseCurrent;
        public string szListeFiles;
        /// <summary>
        /// Nullable, so an unset choice stays distinct from 0.
        /// </summary>
        public int? viGrpChoixVersionCoala;

        /// <summary>
        /// The connection string is never assigned in this class. Initialize only constructs
        /// cnnMdbXml and does not open it, and an ADODB Connection stays closed until Open is
        /// called on it.
        /// </summary>
        public string szStringConnectToMdb;
        public ADODB.Connection cnnMdbXml;

        /// <summary>
        /// Both tables are built from the same stored DAO pair.
        /// </summary>
        public Others.ClsTableClassesAppli clsClaFiltre;
        public Others.ClsTableClassesAppli clsClaBase;

        /// <summary>
        /// Each lister gets its own instance and its own Initialize call.
        /// </summary>
        public StruListerFichier strListerFichier;

        public StruListerFichier strListerFichierDel;


        public StruGestClass(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            clsClaFiltre = new Others.ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);
            clsClaBase = new Others.ClsTableClassesAppli(ArgumentsDAO, ClassesDAO);

            strListerFichier = new StruListerFichier();
            strListerFichierDel = new StruListerFichier();

            cnnMdbXml = new ADODB.Connection();

            strListerFichier.Initialize();
            strListerFichierDel.Initialize();

            // These are verbatim strings, so each backslash is kept as one literal character.
            // Initialize assigns the three roots unconditionally, which overwrites any values a
            // caller set before.
            szRacineServeurPrim = @"serveur:\";
            szRacineServeurBis = @"servbis:\";
            szRacineServeurTer = @"servter:\";
        }
    }

}
