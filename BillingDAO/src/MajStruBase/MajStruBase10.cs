/*
 * Checks a workstation for existing SQL Server installations and prepares the files needed to
 * install a local SQL Server Express instance. The public installer first resolves the instance
 * name into the shared argument and then runs the registry checks, which may ask the user to
 * confirm or may refuse outright. Only after that does it write and run a batch file that calls
 * setup.exe with command-line options. Other helpers, driven by the major and minor version held
 * in the same argument, set the product name shown to the user, locate or 7za-extract the setup
 * executable for the processor architecture, and write a Setup.ini configuration file into the
 * local temporary folder. The installer and the helpers all take one argument by reference, so
 * fields filled by an earlier step, such as the instance name and product name, are read by later
 * steps and must be set first.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.IO;

using ConstantsTypes = BillingDAO.ConstantsTypes;
using Libraries = BillingDAO.Libraries;

namespace BillingDAO.MajStruBase
{
    /// <summary>
    /// Préparation et installation d'une instance SqlExpress.
    /// Version 10
    /// </summary>
    public class MajStruBase10
    {
        /// <summary>
        /// Supplies the progress display used during extraction and the data handed to the 7za
        /// extraction helper.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the shared helper objects (registry checks, file and path utilities,
        /// dialogs, ini paths) that every method here calls through.
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Constructeur de la class
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public MajStruBase10(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // Both references are stored as given and used by later calls; nothing is checked
            // here, so a missing ClassesDAO only shows up on first use.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Demander confirmation pour l'installation du poste Testé.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        /// <param name="lNoVersionTesteeArg"></param>
        /// <param name="szNoVersionCommercialeTesteeArg"></param>
        /// <returns></returns>
        private bool bConfirmerInstallSqlServerTesterPresenceInstall(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg, int lNoVersionTesteeArg, string szNoVersionCommercialeTesteeArg)
        {
            // Starts as true, so when no installation of the tested version is found the method
            // returns true without asking anything.
            bool bResult = true;

            // Il faut rechercher les instances de SqlServer Native.
            string szKeyQuery = Convert.ToString("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + Convert.ToString(lNoVersionTesteeArg) + "\\Tools\\ClientSetup");
            // Registry.GetValue returns null when the key is absent and the "" default when only
            // the SQLPath value is absent; Convert.ToString turns both into empty text, so either
            // case counts as "not installed".
            string szSqlPath = Convert.ToString(Microsoft.Win32.Registry.GetValue(szKeyQuery, "SQLPath", ""));

            // A non-empty SQLPath is taken as proof that this SQL Server version is present, which
            // is what triggers the confirmation prompt.
            if ((ClassesDAO.CopyLibrary.szNullVide(szSqlPath) != ""))
            {
                // The commercial year passed by the caller (e.g. "2008") is used only for display
                // in this warning.
                string szMessare = "Attention, il semble qu'une instance de SqlServer " + szNoVersionCommercialeTesteeArg + " soit déjà installée.\r\n\r\n";

                szMessare += "Confirmez-vous l'installation de l'instance ";
                // szNameProductSqlExpress and szInstanceWithoutNamePC must already be filled by
                // the caller, otherwise the prompt shows empty names.
                szMessare += strCreateDatabaseArg.szNameProductSqlExpress + " '";
                szMessare += strCreateDatabaseArg.szInstanceWithoutNamePC + "' ?";

                // A yes/no dialog whose default button is Yes; any answer that makes it return
                // false turns the whole check into a refusal.
                if (!ClassesDAO.Library.bDialogMess(true, szMessare, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bResult = false;
                }
            }

            // True means either nothing was found or the user agreed to continue.
            return bResult;
        }

        /// <summary>
        /// Avant de lancer l'installation de SqlServer Express, effectuer un test pour contrôler ce qui existe déjà sur le poste de Travail.
        /// 
        /// Attention
        /// ---------
        ///   Pendant le test, on contrôle aussi si l'instance SQL SVR existe déjà dans la base de registre.
        ///   Si l'instance SQL SVR existe déjà dans la base de registre, alors il faut avertir l'utilisateur
        ///   en Indiquant de désinstaller manuellement la base, si on doit installer une instance SqlExpress
        ///   avec la même appellation.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        /// <returns></returns>
        private bool bTesterAvantInstallationSqlExpress(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // The result is carried through every step so that the first refusal short-circuits
            // the remaining version probes.
            bool bResult = true;

            // Each probe below runs only while bResult is still true, so the user sees at most one
            // declined prompt and later versions are skipped once one is refused.
            if ((bResult))
            {
                // Probes start at the oldest version, internal number 80 shown as 2000, and climb
                // to 160 shown as 2022.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 80, Convert.ToString(2000))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 90 is displayed as 2005.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 90, Convert.ToString(2005))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 100 is displayed as 2008.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 100, Convert.ToString(2008))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 110 is displayed as 2012.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 110, Convert.ToString(2012))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 120 is displayed as 2014.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 120, Convert.ToString(2014))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 130 is displayed as 2016.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 130, Convert.ToString(2016))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 140 is displayed as 2017.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 140, Convert.ToString(2017))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 150 is displayed as 2019.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 150, Convert.ToString(2019))))
                {
                    bResult = false;
                }
            }

            if ((bResult))
            {
                // Internal number 160 is displayed as 2022, the last version probed.
                if (!(bConfirmerInstallSqlServerTesterPresenceInstall(ref strCreateDatabaseArg, 160, Convert.ToString(2022))))
                {
                    bResult = false;
                }
            }

            // Il faut contrôler que l'instance SqlServer existe déjà dans la base de registre de SqlServer, '
            // et comme on souhaite installer une instance Locale, '
            // alors il faudra informer l'utilisateur avant d'installer un SqlExpress.
            // '
            // Il sera nécessaire soit de désinstaller l'instance à partir du panneau de configuration de windows, '
            // soit de vérifier avec l'utilisateur si on peut supprimer manuellement la base de registre.
            // '
            if ((ClassesDAO.MajStruBase05.bInstanceSqlServerInstalleeOnRegistry(strCreateDatabaseArg.szInstanceWithoutNamePC)))
            {
                string szKeyQuery;
                string szSqlInstance;
                string szNoMajeurVersion;
                string szNoVersionCommercialeTestee;

                // Reads the instance's own CurrentVersion value, which holds the full version text
                // of the engine installed under this instance name.
                szKeyQuery = Convert.ToString("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + strCreateDatabaseArg.szInstanceWithoutNamePC + "\\MSSQLServer\\CurrentVersion");
                szSqlInstance = Convert.ToString(Registry.GetValue(szKeyQuery, "CurrentVersion", ""));

                // When the helper reports the instance but no CurrentVersion text is found, no
                // message is shown and the earlier result stands.
                if (ClassesDAO.CopyLibrary.szNullVide(szSqlInstance) != "")
                {
                    // Keeps the text before the first dot, e.g. "10.50.1600.1" gives "10", which
                    // the chain below maps to 2008.
                    szNoMajeurVersion = Strings.Mid(szSqlInstance, 1, Strings.InStr(szSqlInstance, ".", Microsoft.VisualBasic.CompareMethod.Binary) - 1);

                    // The major number is compared as text, so "8" matches but "08" would fall
                    // through to the unknown-version message.
                    if (szNoMajeurVersion == Convert.ToString(8))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2000);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(9))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2005);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(10))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2008);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(11))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2012);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(12))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2014);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(13))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2016);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(14))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2017);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(15))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2019);
                    }
                    else if (szNoMajeurVersion == Convert.ToString(16))
                    {
                        szNoVersionCommercialeTestee = Convert.ToString(2022);
                    }
                    else
                    {
                        // Any major number outside 8 to 16 still blocks the installation, only
                        // with a generic label in the message.
                        szNoVersionCommercialeTestee = "(version inconnue)";
                    }

                    // The message names both the found version and the product about to be
                    // installed, so the latter must already be set.
                    string szMessage = "Attention, il semble qu'une instance " + strCreateDatabaseArg.szInstanceWithoutNamePC + " de SqlServer " + szNoVersionCommercialeTestee + " soit déjà installée.\r\n\r\n";
                    szMessage += "Pour réinstaller une instance " + strCreateDatabaseArg.szInstanceWithoutNamePC + " en " + strCreateDatabaseArg.szNameProductSqlExpress + ", ";
                    szMessage += "il faudra désinstaller manuellement\r\n" + "cette instance.";

                    // Informational dialog only: the user gets no choice, because an existing
                    // instance with the same name has to be removed by hand first.
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");

                    // Blocks the installation whatever the user answered to the earlier prompts.
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Uniformiser les variables à contrôler pour le test.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        private void PrepareInstallSqlExpressBeforeTest(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // Portable mode and server mode keep their instance identity in two separate fields,
            // so the flag decides which one is filled and copied.
            if ((strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm))
            {
                // Both the whole argument and one of its own fields are passed by reference, so
                // the identity is filled in place inside the argument.
                ClassesDAO.MajStruBase07.RechPCNameAndInstanceNameOnInstanceSqlServer(ref strCreateDatabaseArg, ref strCreateDatabaseArg.strIdentInstanceSqlPor);
                // Copies the resolved instance name into the one field that the registry checks,
                // dialogs and setup command line all read.
                strCreateDatabaseArg.szInstanceWithoutNamePC = strCreateDatabaseArg.strIdentInstanceSqlPor.szInstanceNameSqlServer;
            }
            else
            {
                ClassesDAO.MajStruBase07.RechPCNameAndInstanceNameOnInstanceSqlServer(ref strCreateDatabaseArg, ref strCreateDatabaseArg.strIdentInstanceSqlSvr);
                strCreateDatabaseArg.szInstanceWithoutNamePC = strCreateDatabaseArg.strIdentInstanceSqlSvr.szInstanceNameSqlServer;
            }
        }

        /// <summary>
        /// Ecrire les lignes pour le fichier Setup.ini de l'installation de SqlExpress.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        private void WriteLinesSetupIniForSqlExpress(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // Defaults: license-acceptance lines are written and the update option is left out
            // unless a version case below changes them.
            bool bUI_ANDLICENSETERMS = true;
            bool bUPDATEENABLED = false;

            // Only the version year picks the header; for a year not listed here, such as 2005, no
            // header is written and the defaults above apply.
            switch (strCreateDatabaseArg.lNoVersionForInstallSqlExpress)
            {
                case 2008:
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQL Server 2008 Configuration File");
                    // The 2008 setup expects its own section name, while later versions share the
                    // [OPTIONS] section.
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("[SQLSERVER2008]");
                    bUPDATEENABLED = false;

                    // lNullZero turns a missing minor version into 0, so an unset minor is handled
                    // as plain 2008.
                    switch (ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlNoVersionMinorForInstallSqlExpress))
                    {
                        // Minor 50 (shown elsewhere as R2) keeps the license-acceptance lines;
                        // minor 0 drops them; any other minor keeps the default.
                        case 50:
                            break;
                        case 0:
                            bUI_ANDLICENSETERMS = false;
                            break;
                    }
                    break;
                case 2012:
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQL Server 2012 Configuration File");
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("[OPTIONS]");
                    // The update option is written for 2012 and every later version, never for
                    // 2008.
                    bUPDATEENABLED = true;
                    break;
                case 2014:
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQL Server 2014 Configuration File");
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("[OPTIONS]");
                    bUPDATEENABLED = true;
                    break;
                case 2016:
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQL Server 2016 Configuration File");
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("[OPTIONS]");
                    bUPDATEENABLED = true;
                    break;
                case 2017:
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQL Server 2017 Configuration File");
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("[OPTIONS]");
                    bUPDATEENABLED = true;
                    break;
                case 2019:
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQL Server 2019 Configuration File");
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("[OPTIONS]");
                    bUPDATEENABLED = true;
                    break;
                case 2022:
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQL Server 2022 Configuration File");
                    strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("[OPTIONS]");
                    bUPDATEENABLED = true;
                    break;
            }

            // Example: version 2008 with minor 0 writes the 2008 header and section, skips these
            // two lines, and later skips UPDATEENABLED too.
            if ((bUI_ANDLICENSETERMS))
            {
                strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Required to acknowledge acceptance of the license terms.");
                strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("IACCEPTSQLSERVERLICENSETERMS=\"FALSE\"");
            }

            // Entries written with a leading semicolon are inert comments in the file; only the
            // unprefixed KEY=value lines are settings setup reads.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specifies a Setup work flow, like INSTALL, UNINSTALL, or UPGRADE. This is a required parameter.");
            // ACTION is required by setup, so this line is written for every version.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("ACTION=\"Install\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Use this parameter to install the English version of SQL Server on a localized operating system when the installation media includes language packs for both English and the language corresponding to the operating system.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";ENU=\"True\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Parameter that controls the user interface behavior. Valid values are Normal for the full UI,AutoAdvance for a simplied UI, and EnableUIOnServerCore for bypassing Server Core setup GUI block.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";UIMODE=\"Normal\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Setup will not display any user interface.");
            // Both quiet modes are off, so setup runs with its normal interface.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("QUIET=\"False\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Setup will display progress only, without any user interaction.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("QUIETSIMPLE=\"False\"");

            if ((bUPDATEENABLED))
            {
                strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify whether SQL Server Setup should discover and include product updates. The valid values are True and False or 1 and 0. By default SQL Server Setup will include updates that are found.");
                // Written only when bUPDATEENABLED is true, i.e. for 2012 and later, and it turns
                // off discovery of product updates.
                strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("UPDATEENABLED=\"False\"");
            }

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specifies features to install, uninstall, or upgrade. The list of top-level features include SQL, AS, RS, IS, MDS, and Tools. The SQL feature will install the Database Engine, Replication, Full-Text, and Data Quality Services (DQS) server. The Tools feature will install Management Tools, Books online components, SQL Server Data Tools, and other shared components.");
            // Unlike most lines here, the feature list is written without quotes.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("FEATURES=SQLENGINE,SSMS,ADV_SSMS");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify the location where SQL Server Setup will obtain product updates. The valid values are \"MU\" to search Microsoft Update, a valid folder path, a relative path such as .\\MyUpdates or a UNC share. By default SQL Server Setup will search Microsoft Update or a Windows Update service through the Window Server Update Services.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";UPDATESOURCE=\"MU\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Displays the command line parameters usage");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("HELP=\"False\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specifies that the detailed Setup log should be piped to the console.");
            // Sends the detailed setup log to the console.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("INDICATEPROGRESS=\"True\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specifies that Setup should install into WOW64. This command line argument is not supported on an IA64 or a 32-bit system.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";X86=\"False\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify the root installation directory for shared components.  This directory remains unchanged after shared components are already installed.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";INSTALLSHAREDDIR=\"C:\\Program Files\\Microsoft SQL Server\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify the root installation directory for the WOW64 shared components.  This directory remains unchanged after WOW64 shared components are already installed.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";INSTALLSHAREDWOWDIR=\"C:\\Program Files (x86)\\Microsoft SQL Server\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify a default or named instance. MSSQLSERVER is the default instance for non-Express editions and SQLExpress for Express editions. This parameter is required when installing the SQL Server Database Engine (SQL), Analysis Services (AS), or Reporting Services (RS).");
            // The instance name resolved earlier is used unchanged as the instance name.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("INSTANCENAME=\"" + strCreateDatabaseArg.szInstanceWithoutNamePC + "\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify the Instance ID for the SQL Server features you have specified. SQL Server directory structure, registry structure, and service names will incorporate the instance ID of the SQL Server instance.");
            // It is used again as the instance ID, so directories, registry keys and service names
            // follow the same name that the registry checks look for.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("INSTANCEID=\"" + strCreateDatabaseArg.szInstanceWithoutNamePC + "\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify that SQL Server feature usage data can be collected and sent to Microsoft. Specify 1 or True to enable and 0 or False to disable this feature.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("SQMREPORTING=\"False\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify if errors can be reported to Microsoft to improve future SQL Server releases. Specify 1 or True to enable and 0 or False to disable this feature.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("ERRORREPORTING=\"False\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify the installation directory.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";INSTANCEDIR=\"C:\\Program Files\\Microsoft SQL Server\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specifies the account for the SQL Server Agent service.");
            // Both the agent service and the SQL Server service run under the local system
            // account, so no service password line is active.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("AGTSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\"");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";AGTSVCPASSWORD=\"Pa$$w0rd\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Auto-start service after installation.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("AGTSVCSTARTUPTYPE=\"Automatic\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; CM brick TCP communication port");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";COMMFABRICPORT=\"0\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; How matrix will use private networks");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";COMMFABRICNETWORKLEVEL=\"0\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; How inter brick communication will be protected");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";COMMFABRICENCRYPTION=\"0\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; TCP port used by the CM brick");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";MATRIXCMBRICKCOMMPORT=\"0\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Startup type for the SQL Server service.");
            // The engine service starts automatically after installation, as does the agent above
            // and the browser service below.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("SQLSVCSTARTUPTYPE=\"Automatic\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Level to enable FILESTREAM feature at (0, 1, 2 or 3).");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("FILESTREAMLEVEL=\"0\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Set to \"1\" to enable RANU for SQL Server Express.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("ENABLERANU=\"False\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specifies a Windows collation or an SQL collation to use for the Database Engine.");
            // Fixes the server collation at installation time; changing it later is not a matter
            // of editing a setting here.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("SQLCOLLATION=\"French_CI_AS\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Account for SQL Server service: Domain\\User or system account.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\"");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress(";SQLSVCPASSWORD=\"Pa$$w0rd\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Windows account(s) to provision as SQL Server system administrators.");
            // Written as a comment, so no explicit administrator accounts are provisioned; the
            // current user is added by the next setting instead.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; SQLSYSADMINACCOUNTS=\"Administrator\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Provision current user as a Database Engine system administrator for SQL Server 2012 Express.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("ADDCURRENTUSERASSQLADMIN=\"True\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify 0 to disable or 1 to enable the TCP/IP protocol.");
            // Both TCP/IP and named pipes are turned on so the instance can be reached by other
            // clients, not only locally.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("TCPENABLED=\"1\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Specify 0 to disable or 1 to enable the Named Pipes protocol.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("NPENABLED=\"1\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Startup type for Browser Service.");
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("BROWSERSVCSTARTUPTYPE=\"Automatic\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Password de l'utilisateur sa");
            // The sa password is stored encrypted in the arguments and written here in decrypted
            // form, because SQL authentication needs it at setup time.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("SAPWD=\"" + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte() + "\"");

            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("; Authentification Sql Server et Windows");
            // Mixed mode (SQL and Windows authentication), which is why the sa password above has
            // to be supplied.
            strCreateDatabaseArg.WriteOneLineSetupIniForSqlExpress("SECURITYMODE=\"SQL\"");
        }

        /// <summary>
        /// Créer le fichier Setup.ini pour l'installation de SqlExpress en fonction des versions.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        /// <returns></returns>
        private bool bWriteSetupIniForSqlExpress(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // Stays true unless an exception is raised while preparing or writing the file.
            bool bResult = true;

            try
            {
                // The temporary folder is created first so that the file stream opened below has a
                // place to go.
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()));

                // The full path is stored on the argument so the setup run and the error message
                // below can both find the file.
                strCreateDatabaseArg.szPathFileNameSetupIni = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + ClassesDAO.CopyLibraries.szRenvFileTempoIni("Setup");

                // Deleting first means the Append mode below always starts from an empty, newly
                // created file.
                ClassesDAO.CopyLibraries.DetruireFichier(strCreateDatabaseArg.szPathFileNameSetupIni);

                // The stream is opened and stored on the argument before
                // WriteLinesSetupIniForSqlExpress runs, and closed right after it.
                strCreateDatabaseArg.objFileSetupIni = new FileStream(strCreateDatabaseArg.szPathFileNameSetupIni, FileMode.Append);

                WriteLinesSetupIniForSqlExpress(ref strCreateDatabaseArg);

                strCreateDatabaseArg.objFileSetupIni.Close();
            }
            catch (Exception existException)
            {
                // Any failure is reported through the shared error dialog and error log with the
                // ini path, and the caller gets false.
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(existException, "bWriteSetupIniForSqlExpress", strCreateDatabaseArg.szPathFileNameSetupIni, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return bResult;
        }

        /// <summary>
        /// Si on est en Sql Express 2014 ou plus alors extraire le Setup et renvoyer son chemin.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        /// <returns></returns>
        private bool bExtractWith7zSqlExpress2014Or2016(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // A version without a 7z archive leaves every path untouched and still returns true.
            bool bResult = true;

            try
            {
                string szPathSetupSqlExpress7z = "";

                // Picks the folder that holds the compressed setup for the version; 2008 and 2012
                // have no case, so the path stays empty.
                switch (strCreateDatabaseArg.lNoVersionForInstallSqlExpress)
                {
                    case 2014:
                        szPathSetupSqlExpress7z = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2014Express());
                        break;
                    case 2016:
                        szPathSetupSqlExpress7z = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2016Express());
                        break;
                    case 2017:
                        szPathSetupSqlExpress7z = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2017Express());
                        break;
                    case 2019:
                        szPathSetupSqlExpress7z = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2019Express());
                        break;
                    case 2022:
                        szPathSetupSqlExpress7z = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2022Express());
                        break;
                }

                // Only the versions listed above reach extraction and path building.
                if (szPathSetupSqlExpress7z != "")
                {
                    // The archive name was set by BeforeExtractWith7zSqlExpress2014Or2016 for x86
                    // or AMD64.
                    szPathSetupSqlExpress7z += strCreateDatabaseArg.szFileNameSetupSqlExpress7z;

                    // Extraction runs only when the archive file exists; the existence test is
                    // asked to show a dialog on failure.
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathSetupSqlExpress7z, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
                    {
                        string szMessage = "Préparation du Setup de " + strCreateDatabaseArg.szNameProductSqlExpress;
                        szMessage += "...";

                        // Shows the progress text before the extraction, which can take a while.
                        ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

                        // The archive path is quoted so folders with spaces stay one argument.
                        szPathSetupSqlExpress7z = ClassesDAO.Library.szEntourerChaineWithGuillemets(szPathSetupSqlExpress7z);

                        // "x" extracts with full paths, -o is followed directly by the target
                        // folder, and -y answers yes to every prompt such as overwrite.
                        string szParamCmd = "x " + szPathSetupSqlExpress7z + Strings.Space(1) + "-o";
                        // For every version the extraction target is the 2014 folder, the same one
                        // used to build the setup path below, so the two agree.
                        szParamCmd += ClassesDAO.Library.szEntourerChaineWithGuillemets(ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2014Express());
                        szParamCmd += Strings.Space(1) + "-y";

                        Libraries.ExportDossierCoala01 clsExportDossierCoala = new Libraries.ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

                        // The 7za executable path and the arguments are joined into one command
                        // string separated by a space.
                        string szPathFileFor7zaEXE = clsExportDossierCoala.szRenvPathFileNameFor7zaExe(true);

                        szPathFileFor7zaEXE = szPathFileFor7zaEXE + Strings.Space(1) + szParamCmd;

                        // Example for 2019 on AMD64: 7za x "<2019 folder>\SQLEXPR_x64_FRA.7z"
                        // -o"<2014 folder>" -y.
                        clsExportDossierCoala.Executer7zaExe(szPathFileFor7zaEXE);
                    }

                    // The setup path is set whether or not the archive was found and extracted,
                    // e.g. <2014 folder>\SQLEXPR_x64_FRA\.
                    strCreateDatabaseArg.szPathSetupSqlExpressExe = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2014Express()) + strCreateDatabaseArg.szSubFolderNameSetupSqlExpress;
                    strCreateDatabaseArg.szPathSetupSqlExpressExe = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathSetupSqlExpressExe);

                    // Appends the executable name chosen earlier ("Setup.exe"), giving <2014
                    // folder>\SQLEXPR_x64_FRA\Setup.exe.
                    ConcatPathFileNameSetupSqlExpressExe(ref strCreateDatabaseArg);
                }
            }
            catch (Exception existException)
            {
                // Errors from path building or the 7za run are logged and shown, and the caller
                // gets false.
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(existException, "bExtractWith7zSqlExpress2014Or2016", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return bResult;
        }

        /// <summary>
        /// Concaténer le chemin et le nom du setup dans la variable de Pble.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        private void ConcatPathFileNameSetupSqlExpressExe(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // The combined path is set only when both the folder and the file name are non-empty;
            // otherwise it keeps its previous value, which bRechPathForInstallSqlExpress resets to
            // empty.
            if (ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szPathSetupSqlExpressExe) != "")
            {
                if ((ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szFileNameSetupSqlExpressExe) != ""))
                {
                    // A backslash is added to the folder only when needed, so both "C:\x" and
                    // "C:\x\" give "C:\x\" plus the file name.
                    strCreateDatabaseArg.szPathFileNameSetupSqlExpressExe = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathSetupSqlExpressExe) + strCreateDatabaseArg.szFileNameSetupSqlExpressExe;
                }
            }
        }

        /// <summary>
        /// Rechercher le nom de l'Exe du Setup de SqlServer en function de l'archi du poste.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        private void RechFileNameSetupSqlExpressExe(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            string szProcessorArchitecture;

            // Déterminer l'architecture du processeur.
            // '
            // Valeur Return
            // -------------
            //  x86
            //  Itanium-based
            //  ARM
            //  AMD64
            //  IA64
            //  Unknown
            // '
            szProcessorArchitecture = ClassesDAO.Library.szGetProcessorArchitecture();

            // Only x86 and AMD64 map to a setup name; ARM, IA64 or Unknown leave the file name as
            // it was, so the combined path stays empty.
            switch (szProcessorArchitecture)
            {
                case ("x86"):
                    strCreateDatabaseArg.szFileNameSetupSqlExpressExe = "SQLEXPR_x86_FRA.exe";
                    break;
                default:
                    switch (szProcessorArchitecture)
                    {
                        case ("AMD64"):
                            strCreateDatabaseArg.szFileNameSetupSqlExpressExe = "SQLEXPR_x64_FRA.exe";
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Avant Extraction de Sqlserver Express .
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        /// <returns></returns>
        private bool BeforeExtractWith7zSqlExpress2014Or2016(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // Extracted packages are started through their own Setup.exe rather than a named
            // installer executable.
            strCreateDatabaseArg.szFileNameSetupSqlExpressExe = "Setup.exe";

            // Archive and subfolder names are set only for x86 and AMD64; other architectures keep
            // whatever those fields held before.
            switch (ClassesDAO.Library.szGetProcessorArchitecture())
            {
                case ("x86"):
                    strCreateDatabaseArg.szFileNameSetupSqlExpress7z = "SQLEXPR_x86_FRA.7z";
                    strCreateDatabaseArg.szSubFolderNameSetupSqlExpress = "SQLEXPR_x86_FRA";
                    break;
                case ("AMD64"):
                    strCreateDatabaseArg.szFileNameSetupSqlExpress7z = "SQLEXPR_x64_FRA.7z";
                    strCreateDatabaseArg.szSubFolderNameSetupSqlExpress = "SQLEXPR_x64_FRA";
                    break;
            }

            // The result of the extraction becomes the result of the lookup for 2014 and later.
            return bExtractWith7zSqlExpress2014Or2016(ref strCreateDatabaseArg);
        }

        /// <summary>
        /// Rechecher dans le poste Local où se situe le Setup.exe de Sql Express
        /// en fonction de la version à installer.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        /// <returns></returns>
        private bool bRechPathForInstallSqlExpress(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // True unless an extraction step fails; an unknown version or minor leaves every path
            // empty and still returns true.
            bool bResult = true;

            // The three path fields are cleared first so no value left from an earlier call
            // survives a branch that sets nothing.
            strCreateDatabaseArg.szPathSetupSqlExpressExe = "";
            strCreateDatabaseArg.szFileNameSetupSqlExpressExe = "";
            strCreateDatabaseArg.szPathFileNameSetupSqlExpressExe = "";

            switch (strCreateDatabaseArg.lNoVersionForInstallSqlExpress)
            {
                case 2008:
                    {
                        // Minor 0 is plain 2008 and minor 50 is R2, each with its own folder; any
                        // other minor leaves the paths empty.
                        switch (ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlNoVersionMinorForInstallSqlExpress))
                        {
                            case 0:
                                // 2008 and 2012 ship an uncompressed installer, so only the folder
                                // is read from the ini and the file name depends on the
                                // architecture.
                                strCreateDatabaseArg.szPathSetupSqlExpressExe = ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2008Express();

                                RechFileNameSetupSqlExpressExe(ref strCreateDatabaseArg);
                                ConcatPathFileNameSetupSqlExpressExe(ref strCreateDatabaseArg);
                                break;
                            case 50:
                                strCreateDatabaseArg.szPathSetupSqlExpressExe = ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2008R2Express();

                                RechFileNameSetupSqlExpressExe(ref strCreateDatabaseArg);
                                ConcatPathFileNameSetupSqlExpressExe(ref strCreateDatabaseArg);
                                break;
                        }

                        break;
                    }
                    case 2012:
                    {
                        strCreateDatabaseArg.szPathSetupSqlExpressExe = ClassesDAO.CoalaIni.szPathBinOdbcSQLServer2012Express();

                        RechFileNameSetupSqlExpressExe(ref strCreateDatabaseArg);
                        ConcatPathFileNameSetupSqlExpressExe(ref strCreateDatabaseArg);
                        break;
                    }
                    case 2014:
                    {
                        // 2014 and every later listed version go through the same 7z preparation
                        // and extraction path.
                        bResult = BeforeExtractWith7zSqlExpress2014Or2016(ref strCreateDatabaseArg);
                        break;
                    }
                    case 2016:
                    {
                        bResult = BeforeExtractWith7zSqlExpress2014Or2016(ref strCreateDatabaseArg);
                        break;
                    }
                    case 2017:
                    {
                        bResult = BeforeExtractWith7zSqlExpress2014Or2016(ref strCreateDatabaseArg);
                        break; 
                    }
                    case 2019:
                    {
                        bResult = BeforeExtractWith7zSqlExpress2014Or2016(ref strCreateDatabaseArg);
                        break;
                    }
                    case 2022:
                    {
                        bResult = BeforeExtractWith7zSqlExpress2014Or2016(ref strCreateDatabaseArg);
                        break;
                    }
                }

            return bResult;
        }

        /// <summary>
        /// Renvoyer le nom de la version de SqlServer à installer suivant le setup.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        private void RensNameProductSqlExpress(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // Only the version year and the 2008 minor choose the label; an unlisted year or minor
            // leaves the previous name unchanged.
            switch (strCreateDatabaseArg.lNoVersionForInstallSqlExpress)
            {
                case 2008:
                    switch (ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlNoVersionMinorForInstallSqlExpress))
                    {
                        case 0:
                            strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2008";
                            break;
                        case 50:
                            // Minor 50 gives "Sql Express 2008 R2".
                            strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2008" + Strings.Space(1) + "R2";
                            break;
                    }
                    break;
                case 2012:
                    strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2012";
                    break;
                case 2014:
                    strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2014";
                    break;
                case 2016:
                    strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2016";
                    break;
                case 2017:
                    strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2017";
                    break;
                case 2019:
                    strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2019";
                    break;
                case 2022:
                    strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2022";
                    break;
            }
        }

        /// <summary>
        /// Installer une instance Sql Express en fonction du numéro de version.
        /// 
        /// Pour installer une instance Particulière, il faut indiquer le paramètre suivant.
        /// '
        /// INSTANCENAME='Application1'
        /// '
        /// Pour désactiver les ports:
        /// 'np:\\.\pipe\Application1\sql\query;lpc:Application1
        /// 'lpc:Application1
        ///  '
        ///  /DISABLENETWORKPROTOCOLS=0 /SECURITYMODE=SQL/AGTAUTOSTART=1
        /// '
        /// Contrôler si l'instance SqlSvr est déjà installée.
        /// </summary>
        /// <param name="strCreateDatabaseArg"></param>
        /// <returns></returns>
        public bool bInstallInstanceSqlExpress2005AutreOrServer(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // Stays true unless the registry checks refuse the installation or an exception is
            // raised.
            bool bResult = true;

            try
            {
                // Set before the checks because their dialogs quote the product name.
                strCreateDatabaseArg.szNameProductSqlExpress = "Sql Express 2005";

                // Must run before the checks, which read the instance name it fills in.
                PrepareInstallSqlExpressBeforeTest(ref strCreateDatabaseArg);

                // A refusal, whether the user's or the fixed existing-instance message, ends the
                // method without writing or running anything.
                if (!(bTesterAvantInstallationSqlExpress(ref strCreateDatabaseArg)))
                {
                    bResult = false;
                }
                else
                {
                    // The batch file goes into the local temporary folder, which is created first
                    // in case it is missing.
                    ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()));

                    string szPathSetupSqlExeBat = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + ClassesDAO.CopyLibraries.szRenvFileTempoBat("InstOtherInstSql");

                    // Removing an old batch with the same name means the new command line is the
                    // only one run.
                    ClassesDAO.CopyLibraries.DetruireFichier(szPathSetupSqlExeBat);

                    // The 2005 installer is taken from the French Express folder read from the
                    // ini.
                    string szInstOtherInstSql = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbcSqlExpressFr()) + "setup.exe";

                    // The executable path is put in quotes so a path with spaces stays a single
                    // command.
                    szInstOtherInstSql = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szInstOtherInstSql);
                    // /qb runs setup with a basic progress interface, and ADDLOCAL=ALL installs
                    // every feature.
                    szInstOtherInstSql += " /qb ADDLOCAL=ALL SAPWD=";
                    // Percent signs are doubled because cmd expands them in batch files, e.g.
                    // ab%1c is written as "ab%%1c" and read back as ab%1c.
                    szInstOtherInstSql += ClassesDAO.Library.szEntourerChaineWithGuillemets(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte()).Replace("%", "%%"));
                    // The instance name resolved by PrepareInstallSqlExpressBeforeTest names the
                    // new instance.
                    szInstOtherInstSql = szInstOtherInstSql + " INSTANCENAME=" + strCreateDatabaseArg.szInstanceWithoutNamePC;
                    // Enables network protocols, sets SQL authentication and starts the agent
                    // automatically.
                    szInstOtherInstSql += " DISABLENETWORKPROTOCOLS=0 SECURITYMODE=SQL AGTAUTOSTART=1";

                    // FreeFile returns an unused file number for the VB file functions below.
                    int l = FileSystem.FreeFile();

                    // Output mode creates the file or empties an existing one before writing.
                    FileSystem.FileOpen(l, szPathSetupSqlExeBat, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);

                    // The whole installation runs from this single command line.
                    FileSystem.PrintLine(l, szInstOtherInstSql);
                    FileSystem.FileClose(l);

                    // Runs the batch file through the shared process helper.
                    ClassesDAO.CopyLibraries.ShellProcessusOther("", szPathSetupSqlExeBat, "", true, true, true);

                    // The batch, which contains the sa password, is deleted afterwards unless
                    // GetCoalaEnDevFrm returns true, in which case it is kept.
                    if (!(strCreateDatabaseArg.strArg.GetCoalaEnDevFrm()))
                    {
                        ClassesDAO.CopyLibraries.DetruireFichier(szPathSetupSqlExeBat);
                    }
                }
            }
            catch (Exception existException)
            {
                // Any exception, including one raised inside the registry checks, is logged and
                // shown, and the caller gets false.
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(existException, "bInstallInstanceSqlExpress2005AutreOrServer", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return bResult;
        }
    }
}
