/*
 * Checks and resolves the account and analytic section chosen for billing rules, whether they come
 * from a form structure or from grid cells, and returns results through ref structures rather than
 * return values. The two grid handlers look up the entered text with queries built by
 * RenvQrySelectCtrl01 and accept a single match or open a chooser form. They then pass the row
 * through ValiderChoixCompteAndSectionAnalytique, which keeps, clears or warns about the section
 * using the account's analytic flag and the exercise options carried in clsDatasExeCpt01.
 * bTesterSectionAnalytiqueOnRegleFacturation applies similar rules to a billing rule, with
 * exercise options read by date. Methods taking bOpenCloseDatabaseArg open the SQL Server
 * connection themselves when it is true and close it before leaving; when it is false the caller
 * must already have it open.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;

using BillingDAO.Libraries;

using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;

using BillingDAO.LibrariesBdd;

namespace BillingDAO.Others
{
    /// <summary>
    /// Keeps only the two DAO objects given to the constructor and a query builder made from them,
    /// so each method works solely on the structures passed in.
    /// </summary>
    public class Comptes01
    {
        // Class Privée.

        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Supplies the helpers used throughout: LibraryBdd for connections and recordsets,
        /// RechEnregTables for record lookups, and CopyLibrary for empty tests, integer-to-boolean
        /// conversion and messages.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Builds the SQL used by the grid handlers to check an entered account or section,
        /// filtered by the entered text or unfiltered when null is passed.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        // Initialisation.
        public Comptes01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both objects are kept because StruChoixCompteOnForm and the chooser forms are later
            // built with the same pair.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // Ok.
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Fills szLibelleSectionAnalytiqueForm from the section whose code is in
        /// szCodeSectionAnalytiqueForm, within the dossier named by szCodeEntiteFrm.
        /// </summary>
        public void RechLibelleSectionAnalytiqueForStruChoixCompteOnForm(ref StruChoixCompteOnForm strChoixCompteOnFormArg,
            bool bOpenCloseDatabaseArg)
        {
            TableDossiers strDos = new TableDossiers();

            TableSectionsAnalytiques strSea = new TableSectionsAnalytiques();

            // Pour le lancement de la gestion avant l'ouverture de la base de données.
            if (bOpenCloseDatabaseArg)
            {
                // Opened on strArg and closed below on strArg.strTbaSql; both calls sit under the
                // same flag, so a connection managed by the caller is left as it was.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChoixCompteOnFormArg.strArg);
            }

            // Function or Sub.
            strDos.vszDosCodeDossier = strChoixCompteOnFormArg.szCodeEntiteFrm;
            strSea.vszSeaCodeSection = strChoixCompteOnFormArg.szCodeSectionAnalytiqueForm;
            // The boolean result is not tested, so the label below is read from strSea whether or
            // not a record matched.
            this.ClassesDAO.RechEnregTables.bRechEnregTableSectionsAnalytiques(strChoixCompteOnFormArg.strArg, strSea, strDos);

            // Pour le lancement de la gestion avant l'ouverture de la base de données.
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChoixCompteOnFormArg.strArg.strTbaSql);
            }

            // Copied after the close, since the value is already held in strSea.
            strChoixCompteOnFormArg.szLibelleSectionAnalytiqueForm = strSea.vszSeaLibelleSection;
        }

        /// <summary>
        /// Returns true only when analytic accounting is on (gbComptaAnalytiqueFrm), an account
        /// code is present, the account is found in the dossier, and its
        /// viCptComptabilisationAnalytique converts to true. Every other case returns false.
        /// </summary>
        public bool bSectionAnalytiqueSaisissableOnCompte(ref StruChoixCompteOnForm strChoixCompteOnFormArg,
            bool bOpenCloseDatabaseArg)
        {
            TableDossiers strDos = new TableDossiers();

            TableComptes strCpt = new TableComptes();

            bool bRetBooleanTmp = false;

            if (strChoixCompteOnFormArg.clsDatasExeCpt01.gbComptaAnalytiqueFrm == true)
            {
                strCpt.vszCptCompte = strChoixCompteOnFormArg.szCodeCompteForm;
                // An empty account stops here, before the connection is opened, so no open or
                // close happens in that case.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCpt.vszCptCompte)) != 0)
                {
                    // Pour le lancement de la gestion avant l'ouverture de la base de données.
                    if (bOpenCloseDatabaseArg)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChoixCompteOnFormArg.strArg);
                    }

                    // Function or Sub.
                    strDos.vszDosCodeDossier = strChoixCompteOnFormArg.szCodeEntiteFrm;
                    // The lookup uses the code set in strCpt; the analytic flag tested next is
                    // read back from the same strCpt.
                    if (this.ClassesDAO.RechEnregTables.bRechEnregTableComptes(strChoixCompteOnFormArg.strArg, strCpt, strDos))
                    {
                        if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strCpt.viCptComptabilisationAnalytique))
                        {
                            bRetBooleanTmp = true;
                        }
                    }

                    // Pour le lancement de la gestion avant l'ouverture de la base de données.
                    if (bOpenCloseDatabaseArg)
                    {
                        // Closed under the same two conditions as the open above, so the pair
                        // stays matched even when the account is not found.
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChoixCompteOnFormArg.strArg.strTbaSql);
                    }
                }
            }

            return bRetBooleanTmp;
        }

        /// <summary>
        /// Decides which section code and label are returned for the chosen account. It starts from
        /// the form values, then clears them or warns according to the exercise options and to
        /// bSectionAnalytiqueSaisissableOnCompte, which receives the database flag.
        /// </summary>
        public void ValiderChoixCompteAndSectionAnalytique(ref StruChoixCompteOnForm strChoixCompteOnFormArg,
            bool bOpenCloseDatabaseArg)
        {
            string szMessageTmp;

            bool bSectionAnalytiqueSaisissableOnCompteTmp;

            // By default the result is the section entered on the form, unless a rule below clears
            // it.
            strChoixCompteOnFormArg.szCodeSectionAnalytiqueRetour = strChoixCompteOnFormArg.szCodeSectionAnalytiqueForm;
            strChoixCompteOnFormArg.szLibelleSectionAnalytiqueRetour = strChoixCompteOnFormArg.szLibelleSectionAnalytiqueForm;

            // Without an account no section can be kept, so both results are nulled before any
            // database access.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strChoixCompteOnFormArg.szCodeCompteForm)) == 0)
            {
                strChoixCompteOnFormArg.szCodeSectionAnalytiqueRetour = null;
                strChoixCompteOnFormArg.szLibelleSectionAnalytiqueRetour = null;
                return;
            }

            // Evaluated before the option checks because both branches need it; it is the only
            // place this method may open the connection.
            bSectionAnalytiqueSaisissableOnCompteTmp =
                this.bSectionAnalytiqueSaisissableOnCompte(ref strChoixCompteOnFormArg, bOpenCloseDatabaseArg);

            // Vérifier pour une section analyrique renseignée
            if (strChoixCompteOnFormArg.clsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm == true)
            {
                // Example: section required, the account accepts analytics, the section is empty
                // and the message option is off. A warning is shown and the method returns,
                // leaving the empty form values as the result.
                if (bSectionAnalytiqueSaisissableOnCompteTmp == true)
                {
                    if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strChoixCompteOnFormArg.szCodeSectionAnalytiqueForm)) == 0)
                    {
                        // When gbAffMessComptaAnalytiqueNonFrm is true the warning is skipped and
                        // the empty section is accepted.
                        if (strChoixCompteOnFormArg.clsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm == false)
                        {
                            szMessageTmp = "Avertissement : " + "\r\n";
                            szMessageTmp = szMessageTmp + "La comptabilité analytique est active. " + "\r\n";
                            szMessageTmp = szMessageTmp + "Si l'option, " +
                                "sans contrôle à la saisie des sections, de la ";
                            szMessageTmp = szMessageTmp + "comptabilité analytique ";
                            szMessageTmp = szMessageTmp + "n'est pas sélectionnée, ";
                            szMessageTmp = szMessageTmp + "la zone section affectée au compte ";
                            szMessageTmp = szMessageTmp + "de la gestion cabinet doit être renseignée.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessageTmp, "Sage Gestion Cabinet Experts");
                            return;
                        }
                    }
                }
                else
                {
                    // A section is required but the account cannot take one, so the section is
                    // dropped without a message.
                    strChoixCompteOnFormArg.szCodeSectionAnalytiqueRetour = null;
                    strChoixCompteOnFormArg.szLibelleSectionAnalytiqueRetour = null;
                    return;
                }
            }
            else // cas de GesGed / Tous les paramètres sont passés à false.
            {
                // When sections are not required, an account that accepts analytics keeps whatever
                // section was entered, including none.
                if (!(bSectionAnalytiqueSaisissableOnCompteTmp == true))
                {
                    strChoixCompteOnFormArg.szCodeSectionAnalytiqueRetour = null;
                    strChoixCompteOnFormArg.szLibelleSectionAnalytiqueRetour = null;

                    // The warning appears only when a section had been entered and is being
                    // discarded.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChoixCompteOnFormArg.szCodeSectionAnalytiqueForm)) != 0)
                    {
                        szMessageTmp = "Avertissement : " + "\r\n";
                        szMessageTmp = szMessageTmp + "La comptabilité analytique est active. " + "\r\n";
                        szMessageTmp = szMessageTmp + "Le compte sélectionné ne peut recevoir de section analytique. " +
                            "Celle-ci sera nulle.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessageTmp, "Sage Gestion Cabinet Experts");
                    }
                }
            }
        }

        // A la place de ecriture, les libellés pré-enregistrés, option, compte et section.
        public string szFormateCompteCodeLibelleForTextBox(string szCodeCompteArg,
            string szSectionAnalytiqueArg)
        {
            // Builds "code / section". Example: "411" and "A1" give "411 / A1"; an empty account
            // with "A1" gives " / A1" with a leading space; both empty give "".
            string szRetourTmp = "";

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCompteArg)) != 0)
            {
                szRetourTmp = szRetourTmp + szCodeCompteArg;
            }

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szSectionAnalytiqueArg)) != 0)
            {
                szRetourTmp = szRetourTmp + Strings.Space(1) + "/" + Strings.Space(1) + szSectionAnalytiqueArg;
            }

            return szRetourTmp;
        }

        /// <summary>
        /// Formats the account as "label (code)", or as the bare code when the label is empty, then
        /// appends " / section" when a section is given. Example: code "706", label "Fees" and
        /// section "S1" give "Fees (706) / S1". An empty code yields "" and the section is ignored.
        /// </summary>
        public string szFormateCompteCodLibForTextBoxWithTableComptes(ref TableComptes strCptArg,
            string szSectionAnalytiqueArg)
        {
            string szRetourTmp;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCptArg.vszCptCompte)) == 0)
            {
                szRetourTmp = "";
            }
            else
            {
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCptArg.vszCptLibelle)) == 0)
                {
                    szRetourTmp = strCptArg.vszCptCompte;
                }
                else
                {
                    szRetourTmp = strCptArg.vszCptLibelle + Strings.Space(1) + '(' + strCptArg.vszCptCompte + ')';
                }

                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szSectionAnalytiqueArg)) != 0)
                {
                    szRetourTmp = szRetourTmp + Strings.Space(1) + "/" + Strings.Space(1) + szSectionAnalytiqueArg;
                }
            }

            return szRetourTmp;
        }

        /// <summary>
        /// Returns false after a message when no account is given and the category is neither "PR"
        /// nor "FD". Those two categories, and any non-empty account, pass. bDialogMessArg is
        /// handed straight to DialogMess as its first argument.
        /// </summary>
        public bool bTesterCompteObligatoireOnRegleFacturation(string szCompteArg,
            string szCategorieArg,
            bool bDialogMessArg)
        {
            bool bRetBooleanTmp = true;

            if (ClassesDAO.CopyLibrary.szNullVide(szCompteArg) == ""
                && (ClassesDAO.CopyLibrary.szNullVide(szCategorieArg) != "PR"
                    && ClassesDAO.CopyLibrary.szNullVide(szCategorieArg) != "FD"))
            {
                this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Renseigner le compte.", "Sage Gestion Cabinet Experts");
                bRetBooleanTmp = false;
            }

            return bRetBooleanTmp;
        }

        /// <summary>
        /// Reads the exercise matching vMoisRegle for the dossier. "Section required" is the
        /// negation of viExeComptaAnaSansControle, and "analytics present" follows
        /// viExeComptabilisationAnalytique. When no exercise is found, both are false. The method
        /// opens no connection, so it relies on the caller's.
        /// </summary>
        public void RechSectionAnalytiqueExistsAndObligatoire(ref StruValidationSectAna strValidationSectAnaArg)
        {
            TableDossiers strDos = new TableDossiers();

            TableExercices strExe = new TableExercices();

            strDos.vszDosCodeDossier = strValidationSectAnaArg.szCodeEntite;

            if (this.ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strValidationSectAnaArg.strArg, ref strExe, strDos, strValidationSectAnaArg.vMoisRegle))
            {
                strValidationSectAnaArg.bSectionAnalytiqueObligatoire =
                    !(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strExe.viExeComptaAnaSansControle));

                strValidationSectAnaArg.bComptabiliteAnalytiqueExists =
                    this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strExe.viExeComptabilisationAnalytique);
            }
            else
            {
                strValidationSectAnaArg.bSectionAnalytiqueObligatoire = false;

                strValidationSectAnaArg.bComptabiliteAnalytiqueExists = false;
            }
        }

        /// <summary>
        /// Checks that szCodeCompte exists in the dossier and shows a message and returns false
        /// when it does not. Setting bTesterCompte to true records that the account lookup ran.
        /// strCpt is the structure whose flags the caller reads afterwards.
        /// </summary>
        private bool bTesterRechercherCompteOnRegleFacturation(ref StruValidationSectAna strValidationSectAnaArg,
            bool bDialogMessArg)
        {
            bool bRetBooleanTmp;

            string szMessageTmp;

            TableDossiers strDos = new TableDossiers();

            bRetBooleanTmp = true;

            // Le compte saisie existe ?
            strValidationSectAnaArg.bTesterCompte = true;

            strValidationSectAnaArg.strCpt.vszCptCompte = strValidationSectAnaArg.szCodeCompte;

            strDos.vszDosCodeDossier = strValidationSectAnaArg.szCodeEntite;

            if (!this.ClassesDAO.RechEnregTables.bRechEnregTableComptes(
                strValidationSectAnaArg.strArg,
                strValidationSectAnaArg.strCpt,
                strDos))
            {
                szMessageTmp = "Le compte sélectionné n'existe pas.";
                this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageTmp, "Sage Gestion Cabinet Experts");
                bRetBooleanTmp = false;
            }

            return bRetBooleanTmp;
        }

        /// <summary>
        /// Counts the analytic sections of the szCodeEntite dossier by joining each section to its
        /// dossier record number. The count goes into a local, and the method returns only the
        /// boolean result of bRechCountEnregInTable.
        /// </summary>
        private bool bRechExistenceSectionsAnalytiques(ref StruValidationSectAna strValidationSectAnaArg)
        {
            string szRef01, szSql01;

            int iNbrEnregTmp = 0;

            szRef01 = "NbreSea001";
            szSql01 = "Select Count(*) As " + szRef01;
            szSql01 = szSql01 + " From SectionsAnalytiques As Sea01 ";
            szSql01 = szSql01 + " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Sea01.seaNoEnregDos)";
            szSql01 = szSql01 + Strings.Space(1) + "Where" + Strings.Space(1);
            // The dossier code goes through szRenvChaineSQL before being concatenated into the
            // statement.
            szSql01 = szSql01 + "Dos01.dosCodeDossier = " + this.ClassesDAO.Library.szRenvChaineSQL(strValidationSectAnaArg.szCodeEntite, false);

            return (this.ClassesDAO.RechEnregTables.bRechCountEnregInTable(strValidationSectAnaArg.strArg, szSql01, szRef01, ref iNbrEnregTmp));
        }

        /// <summary>
        /// Validates a billing rule's account and section and returns false after a message,
        /// governed by bDialogMessArg. Exercise options are read first. Without analytics, a
        /// section must be empty. With required sections, an account that accepts analytics may
        /// need a section, one that does not must have none, and a section needs an account.
        /// Otherwise only the account's existence is checked.
        /// </summary>
        public bool bTesterSectionAnalytiqueOnRegleFacturation(ref StruValidationSectAna strValidationSectAnaArg,
            bool bDialogMessArg,
            bool bOpenCloseDatabaseArg)
        {
            bool bOkRetEvalTmp;

            string szMessageTmp;

            // Table.
            TableDossiers strDos = new TableDossiers();
            TableSectionsAnalytiques strSea = new TableSectionsAnalytiques();

            bOkRetEvalTmp = true;

            // Reset so that, after the call, the flag is true only if the account lookup actually
            // ran.
            strValidationSectAnaArg.bTesterCompte = false;

            // Pour le lancement de la gestion avant l'ouverture de la base de données.
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strValidationSectAnaArg.strArg);
            }

            // Chercher les options dans la table Exercices.
            RechSectionAnalytiqueExistsAndObligatoire(ref strValidationSectAnaArg);

            // Vérifier si la comptabilisation analytique est activé
            if (!(strValidationSectAnaArg.bComptabiliteAnalytiqueExists == true))
            {
                // With analytics off, a filled section fails at once and the account is not looked
                // up. An empty section with an account goes on to the account check.
                if (ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeSectionAnalytique) != "")
                {
                    szMessageTmp = "La comptabilité analytique n'est pas activée." + "\r\n";
                    szMessageTmp = szMessageTmp + "La zone section analytique doit être vide.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageTmp, "Sage Gestion Cabinet Experts");
                    bOkRetEvalTmp = false;
                }
                else if (ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeCompte) != "")
                {
                    bOkRetEvalTmp = bTesterRechercherCompteOnRegleFacturation(ref strValidationSectAnaArg,
                            bDialogMessArg);
                }
            }
            else
            {
                // Vérifier pour une saisie obligatoire dans la table exercices.
                if (strValidationSectAnaArg.bSectionAnalytiqueObligatoire == true)
                {
                    // Cas ou la comptabilité analytique est obligatoire.

                    // Vérifier la saisie d'un compte.
                    if (ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeCompte) != "")
                    {
                        // The account lookup also loads strCpt, whose analytic flag decides the
                        // branch below.
                        bOkRetEvalTmp = bTesterRechercherCompteOnRegleFacturation(ref strValidationSectAnaArg,
                            bDialogMessArg);

                        // Le compte saisi existe ? Option de comptabilsation analytique OK ?
                        if (bOkRetEvalTmp == true)
                        {
                            // Vérifier si le compte est comptabilisable.
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strValidationSectAnaArg.strCpt.viCptComptabilisationAnalytique) == true)
                            {
                                // Saisie obligatoire de la section analytique.
                                if ((ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeSectionAnalytique) == ""
                                    && bRechExistenceSectionsAnalytiques(ref strValidationSectAnaArg)) == true)
                                {
                                    // Reached when the section is empty and
                                    // bRechExistenceSectionsAnalytiques returns true. The count
                                    // query runs only for an empty section, because && stops at
                                    // the first false operand.
                                    szMessageTmp = "La section analytique est obligatoire.";
                                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg,
                                        szMessageTmp,
                                        "Sage Gestion Cabinet Experts");
                                    bOkRetEvalTmp = false;
                                }
                            }
                            else
                            {
                                // For an account that cannot take analytics, a filled section is
                                // refused.
                                if (ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeSectionAnalytique) != "")
                                {
                                    szMessageTmp = "Le compte sélectionné ne peut recevoir de section analytique.";
                                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageTmp, "Sage Gestion Cabinet Experts");
                                    bOkRetEvalTmp = false;
                                }
                            }
                        }

                        // Vérifier si la section analytique existe.
                        if (bOkRetEvalTmp == true
                            && ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeSectionAnalytique) != "")
                        {
                            // Function or Sub.
                            strSea.vszSeaCodeSection = strValidationSectAnaArg.szCodeSectionAnalytique;
                            // Only reached with a valid account and a non-empty section, which is
                            // then looked up in the same dossier.
                            strDos.vszDosCodeDossier = strValidationSectAnaArg.szCodeEntite;

                            if (!ClassesDAO.RechEnregTables.bRechEnregTableSectionsAnalytiques(strValidationSectAnaArg.strArg,
                                strSea,
                                strDos))
                            {
                                szMessageTmp = "La section analytique n'existe pas.";
                                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageTmp, "Sage Gestion Cabinet Experts");
                                bOkRetEvalTmp = false;
                            }
                        }
                    }
                    else
                    {
                        // With no account entered, a section on its own is refused, while an empty
                        // pair is accepted.
                        if (ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeSectionAnalytique) != "")
                        {
                            szMessageTmp = "Si la section analytique est renseignée, " + "\r\n";
                            szMessageTmp = szMessageTmp + "le compte doit également être saisi.";
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageTmp, "Sage Gestion Cabinet Experts");
                            bOkRetEvalTmp = false;
                        }
                    }
                }
                else
                {
                    // Cas ou la comptabilité analytique est pas obligatoire.

                    if (ClassesDAO.CopyLibrary.szNullVide(strValidationSectAnaArg.szCodeCompte) != "")
                    {
                        // When sections are optional, only an entered account is checked for
                        // existence, and any section is accepted as entered.
                        bOkRetEvalTmp = bTesterRechercherCompteOnRegleFacturation(ref strValidationSectAnaArg,
                            bDialogMessArg);
                    }
                }
            }

            // Pour le lancement de la gestion avant l'ouverture de la base de données.
            if (bOpenCloseDatabaseArg)
            {
                // No branch above returns early, so this close always pairs with the optional
                // open.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strValidationSectAnaArg.strArg.strTbaSql);
            }

            return bOkRetEvalTmp;
        }

        /// <summary>
        /// Maps a rule category to the chooser type used by the account query and form, and says
        /// whether an empty account is allowed. Only "FD" allows it. Any other code, null included,
        /// takes the default branch with type 4.
        /// </summary>
        public void RechTypeChoixCompteWithCategorieRegle(string szCodeCategorieArg,
                ref int iTypeChoixCompteArg,
                ref bool bWithCompteNullArg)
        {
            switch (szCodeCategorieArg)
            {
                case "FD":
                    bWithCompteNullArg = true;
                    iTypeChoixCompteArg = 6;
                    break;

                case "ACFO":
                    bWithCompteNullArg = false;
                    iTypeChoixCompteArg = 5;
                    break;

                case "RC":
                    bWithCompteNullArg = false;
                    iTypeChoixCompteArg = 7;
                    break;

                case "RF":
                    bWithCompteNullArg = false;
                    iTypeChoixCompteArg = 8;
                    break;

                default:
                    bWithCompteNullArg = false;
                    iTypeChoixCompteArg = 4;
                    break;
            }
        }

        /// <summary>
        /// Replaces the caller's structure with a new, initialized one, then copies the connection,
        /// dossier, returned account and exercise options into it. bCodeSectionAnalytiqueSaisiArg
        /// picks the section source: the entered values for the account column, or the values just
        /// returned for the section column.
        /// </summary>
        private void TransfDataInStruChoixCompte(ref StruChoixCompteOnForm strChoixCompteOnFormArg,
            ref StruCatRegleMisLfa strCatRegleMisLfaArg,
            bool bCodeSectionAnalytiqueSaisiArg)
        {
            // Affectation des données.
            strChoixCompteOnFormArg = new StruChoixCompteOnForm(ArgumentsDAO, ClassesDAO);
            // Initialize runs before the copies below, so it cannot overwrite them.
            strChoixCompteOnFormArg.Initialize();

            strChoixCompteOnFormArg.strArg = strCatRegleMisLfaArg.strArg;
            strChoixCompteOnFormArg.szCodeEntiteFrm = strCatRegleMisLfaArg.szCodeEntite;
            strChoixCompteOnFormArg.szCodeCompteForm = strCatRegleMisLfaArg.szCodeCompteRetour;

            // Cas où j'appelle pour la colonne compte.
            if (bCodeSectionAnalytiqueSaisiArg == true)
            {
                strChoixCompteOnFormArg.szCodeSectionAnalytiqueForm = strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi;
                strChoixCompteOnFormArg.szLibelleSectionAnalytiqueForm = strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi;
            }
            else // Cas où j'appelle pour la colonne section analytique.
            {
                strChoixCompteOnFormArg.szCodeSectionAnalytiqueForm = strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour;
                strChoixCompteOnFormArg.szLibelleSectionAnalytiqueForm = strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour;
            }

            strChoixCompteOnFormArg.clsDatasExeCpt01 = strCatRegleMisLfaArg.clsDatasExeCpt01;
        }

        /// <summary>
        /// Handles an edit of the account cell, and does nothing when the entered code equals the
        /// previous one. An empty entry is refused or clears the account and section, depending on
        /// bCompteObligatoire. Any other entry is resolved to one account, directly on a single
        /// match or through FrmChoixCompte02. A new account then goes through
        /// ValiderChoixCompteAndSectionAnalytique to set the returned section.
        /// </summary>
        public void AfterCellValidatedCompteOnGrid(ref StruCatRegleMisLfa strCatRegleMisLfaArg)
        {
            // Struct.
            StruChoixCompteOnForm strChoixCompteOnFormTmp = new StruChoixCompteOnForm(ArgumentsDAO, ClassesDAO);

            // Ecrans.
            FrmChoixCompte02 frmChoixCompte02Tmp;

            string szCompteTmp, szQuerytmp;

            int iTypeChoixCompteTmp = 0;

            int iCountRecordTmp = 0;

            bool bWithCompteNullTmp = false;

            ADODB.Recordset rsTmp = new ADODB.RecordsetClass();

            // Essai. La gestion de la section analytique.
            if (ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeComptePcdt) !=
                ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeCompteSaisi))
            {
                // Modification apportée. CodeLibellé.
                strCatRegleMisLfaArg.bModificationLibelleOnCell = true;

                // Modification apportée. CodeLibellé.
                strCatRegleMisLfaArg.bModificationCodeOnCell = true;

                // An empty entry needs no lookup: it is either rejected through bValiderOk or
                // accepted with the account and section results cleared.
                if (ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeCompteSaisi) == "")
                {
                    if (strCatRegleMisLfaArg.bCompteObligatoire == true)
                    {
                        // Remettre l'ancien code dans la cellule.
                        strCatRegleMisLfaArg.bValiderOk = false;
                        return;
                    }
                    else
                    {
                        strCatRegleMisLfaArg.bValiderOk = true;

                        // Raz de la zone Section analytique. 15/04/2015
                        strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = null;
                        strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = null;
                        strCatRegleMisLfaArg.szCodeCompteRetour = null;
                    }
                }
                else
                {
                    // The rule's new category selects the chooser type used both by the query and
                    // by the form.
                    RechTypeChoixCompteWithCategorieRegle(strCatRegleMisLfaArg.szCatRegleNew,
                        ref iTypeChoixCompteTmp,
                        ref bWithCompteNullTmp);

                    szQuerytmp = RenvQrySelectCtrl01.szQryCtrlCompteTiersAndOthers(strCatRegleMisLfaArg.szCodeEntite,
                        iTypeChoixCompteTmp,
                        strCatRegleMisLfaArg.szCodeCompteSaisi,
                        false);

                    // This connection is opened and closed unconditionally, around this single
                    // query only.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCatRegleMisLfaArg.strArg);

                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTmp, szQuerytmp, strCatRegleMisLfaArg.strArg);
                    // The number of matches decides the path: exactly 1 accepts the account
                    // directly, while 0 or several open the chooser. The first row's account is
                    // only used in the single-match case.
                    iCountRecordTmp = rsTmp.RecordCount;
                    if (iCountRecordTmp > 0)
                    {
                        rsTmp.MoveFirst();
                        szCompteTmp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTmp, "cptCompte");
                    }
                    else
                    {
                        szCompteTmp = "";
                    }
                    // The recordset is closed before the connection it was opened on.
                    rsTmp.Close();

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCatRegleMisLfaArg.strArg.strTbaSql);

                    if (iCountRecordTmp == 1)
                    {
                        strCatRegleMisLfaArg.szCodeCompteRetour = szCompteTmp;
                        strCatRegleMisLfaArg.bValiderOk = true;
                    }
                    else
                    {
                        if (iCountRecordTmp == 0)
                        {
                            // With no match, the chooser gets an unfiltered query (null text)
                            // listing every account of the type. With several matches it keeps the
                            // filtered query.
                            szQuerytmp = RenvQrySelectCtrl01.szQryCtrlCompteTiersAndOthers(strCatRegleMisLfaArg.szCodeEntite,
                                iTypeChoixCompteTmp,
                                null,
                                false);
                        }

                        // The form is given the dossier, entered section, chooser type, exercise
                        // options and query, and only its validation flag and chosen account are
                        // read back.
                        frmChoixCompte02Tmp = new FrmChoixCompte02(ArgumentsDAO, ClassesDAO);

                        // Affes la zone section analytique.
                        frmChoixCompte02Tmp.gszCodeEntiteVpdFrm = strCatRegleMisLfaArg.szCodeEntite;
                        frmChoixCompte02Tmp.gszCodeSectionAnalytiqueVpdFrm = strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi;
                        frmChoixCompte02Tmp.gszLibelleSectionAnalytiqueVpdFrm = strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi;
                        frmChoixCompte02Tmp.giTypeChoixCompteVpdFrm = iTypeChoixCompteTmp;

                        frmChoixCompte02Tmp.gClsDatasExeCpt01 = strCatRegleMisLfaArg.clsDatasExeCpt01;
                        frmChoixCompte02Tmp.gszQryForComptesVpdFrm = szQuerytmp;

                        // Ouvrir la fenêtre.
                        frmChoixCompte02Tmp.ShowDialog();

                        // When gbValiderResFrm is false, the returned account is left as it was.
                        strCatRegleMisLfaArg.bValiderOk = frmChoixCompte02Tmp.gbValiderResFrm;
                        if (strCatRegleMisLfaArg.bValiderOk == true)
                        {
                            strCatRegleMisLfaArg.szCodeCompteRetour = frmChoixCompte02Tmp.gszCompteResFrm;
                        }
                    }

                    // Tester le code avant d'ouvrir la zone section analytique.
                    if (strCatRegleMisLfaArg.bValiderOk == true)
                    {
                        // Essai.
                        if (strCatRegleMisLfaArg.szCodeCompteRetour == ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeComptePcdt))
                        {
                            // Modification apportée. CodeLibellé.
                            strCatRegleMisLfaArg.bModificationCodeOnCell = false;
                            // When the returned code equals the previous one, the code cell counts
                            // as unchanged, and the section results are not recomputed.
                            return;
                        }

                        // Affectation des données.
                        TransfDataInStruChoixCompte(ref strChoixCompteOnFormTmp,
                            ref strCatRegleMisLfaArg,
                            true);

                        // Validation de la section analytique.
                        ValiderChoixCompteAndSectionAnalytique(ref strChoixCompteOnFormTmp, true);

                        // Codage de la section analytique en fonction du compte.
                        strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = strChoixCompteOnFormTmp.szCodeSectionAnalytiqueRetour;
                        // The returned section now follows the chosen account: it is nulled when
                        // the account takes none, and otherwise the entered section is kept.
                        strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = strChoixCompteOnFormTmp.szLibelleSectionAnalytiqueRetour;

                        // ValiderChoixCompteAndSectionAnalytique does not alter szCodeCompteForm,
                        // so this writes back the account code set by TransfDataInStruChoixCompte.
                        strCatRegleMisLfaArg.szCodeCompteRetour = strChoixCompteOnFormTmp.szCodeCompteForm;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the entered section as a code or as a label, according to
        /// enumCodeSectionAnalytiqueSaisie, and "" when the mode is undefined. Values are returned
        /// as stored.
        /// </summary>
        private string szRenvCodeLibelleSectAnaSaisi(ref StruCatRegleMisLfa strCatRegleMisLfaArg)
        {
            string szRetourTmp;

            switch (strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie)
            {
                case EnumCodeSectionAnalytiqueSaisie.CodeLibelle:
                    szRetourTmp = strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi;
                    break;

                case EnumCodeSectionAnalytiqueSaisie.Libelle:
                    szRetourTmp = strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi;
                    break;

                case EnumCodeSectionAnalytiqueSaisie.NonDefini:
                    szRetourTmp = "";
                    break;

                default:
                    szRetourTmp = "";
                    break;
            }

            return szRetourTmp;
        }

        /// <summary>
        /// Makes the same choice as szRenvCodeLibelleSectAnaSaisi for the previous values, but
        /// passes them through szNullVide first. The two results are compared to detect an edit.
        /// </summary>
        private string szRenvCodeLibelleSectAnaPcdt(ref StruCatRegleMisLfa strCatRegleMisLfaArg)
        {
            string szRetourTmp;

            switch (strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie)
            {
                case EnumCodeSectionAnalytiqueSaisie.CodeLibelle:
                    szRetourTmp = ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szCodeSectionAnalytiquePcdt);
                    break;

                case EnumCodeSectionAnalytiqueSaisie.Libelle:
                    szRetourTmp = ClassesDAO.CopyLibrary.szNullVide(strCatRegleMisLfaArg.szLibelleSectionAnalytiquePcdt);
                    break;

                case EnumCodeSectionAnalytiqueSaisie.NonDefini:
                    szRetourTmp = "";
                    break;

                default:
                    szRetourTmp = "";
                    break;
            }

            return szRetourTmp;
        }

        /// <summary>
        /// Handles an edit of the section cell, in code mode or label mode. When the text differs
        /// from the previous value, the returned account is reset to the entered one. A non-empty
        /// entry is resolved as in the account handler and then checked against the account. An
        /// empty entry only sets the modification flags and leaves bValiderOk and the section
        /// results unchanged.
        /// </summary>
        public void AfterCellValidatedSectionAnalytiqueOnGrid(ref StruCatRegleMisLfa strCatRegleMisLfaArg)
        {
            // Struct.
            StruChoixCompteOnForm strChoixCompteOnFormTmp = new StruChoixCompteOnForm(ArgumentsDAO, ClassesDAO);

            // Ecrans.
            FrmChoixSectionAnalytique02 frmChoixSectionAnalytique02Tmp;

            // Variables locales.
            string szCodeSectionTmp, szLibelleSectionTmp, szQuerytmp;
            int iCountRecordTmp;

            ADODB.Recordset rsTmp = new ADODB.RecordsetClass();

            // Essai. La gestion de la section analytique.
            if (szRenvCodeLibelleSectAnaPcdt(ref strCatRegleMisLfaArg) !=
                szRenvCodeLibelleSectAnaSaisi(ref strCatRegleMisLfaArg))
            {
                // Set first so that TransfDataInStruChoixCompte below validates the section
                // against the account now in the row.
                strCatRegleMisLfaArg.szCodeCompteRetour = strCatRegleMisLfaArg.szCodeCompteSaisi;

                // Modification apportée. CodeLibellé.
                strCatRegleMisLfaArg.bModificationLibelleOnCell = true;

                // Modification apportée. CodeLibellé.
                strCatRegleMisLfaArg.bModificationCodeOnCell = true;

                if (szRenvCodeLibelleSectAnaSaisi(ref strCatRegleMisLfaArg) != "")
                {
                    // The query filters on code or label, as chosen by the enum, using the same
                    // text as the comparison above.
                    szQuerytmp = RenvQrySelectCtrl01.szQryCtrlSectionsAnalytiques(strCatRegleMisLfaArg.szCodeEntite,
                        false,
                        szRenvCodeLibelleSectAnaSaisi(ref strCatRegleMisLfaArg),
                        strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie);

                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCatRegleMisLfaArg.strArg);

                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTmp, szQuerytmp, strCatRegleMisLfaArg.strArg);
                    iCountRecordTmp = rsTmp.RecordCount;
                    if (iCountRecordTmp > 0)
                    {
                        rsTmp.MoveFirst();
                        szCodeSectionTmp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTmp, "seaCodeSection");
                        szLibelleSectionTmp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTmp, "seaLibelleSection");
                    }
                    else
                    {
                        szCodeSectionTmp = "";
                        szLibelleSectionTmp = "";
                    }

                    rsTmp.Close();

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCatRegleMisLfaArg.strArg.strTbaSql);

                    // One match fills both code and label from the row. No match opens the chooser
                    // with an unfiltered query, and several matches open it with the filtered one.
                    if (iCountRecordTmp == 1)
                    {
                        strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = szCodeSectionTmp;
                        strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = szLibelleSectionTmp;
                        strCatRegleMisLfaArg.bValiderOk = true;
                    }
                    else
                    {
                        if (iCountRecordTmp == 0)
                        {
                            szQuerytmp = RenvQrySelectCtrl01.szQryCtrlSectionsAnalytiques(strCatRegleMisLfaArg.szCodeEntite,
                                false,
                                null,
                                strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie);
                        }

                        frmChoixSectionAnalytique02Tmp = new FrmChoixSectionAnalytique02(ArgumentsDAO, ClassesDAO);

                        frmChoixSectionAnalytique02Tmp.gszCodeEntiteVpdFrm = strCatRegleMisLfaArg.szCodeEntite;
                        frmChoixSectionAnalytique02Tmp.gszCodeSectionAnalytiqueVpdFrm = strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi;
                        frmChoixSectionAnalytique02Tmp.gszLibelleSectionAnalytiqueVpdFrm = strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi;
                        frmChoixSectionAnalytique02Tmp.gClsDatasExeCpt01 = strCatRegleMisLfaArg.clsDatasExeCpt01;

                        frmChoixSectionAnalytique02Tmp.gEnumCodeSectionAnalytiqueSaisieVpdFrm = strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie;
                        frmChoixSectionAnalytique02Tmp.gszQryForSectAnaVpdFrm = szQuerytmp;

                        // Ouvrir la fenêtre.
                        frmChoixSectionAnalytique02Tmp.ShowDialog();

                        // On validation, the chooser supplies both the code and the label of the
                        // section.
                        strCatRegleMisLfaArg.bValiderOk = frmChoixSectionAnalytique02Tmp.gbValiderResFrm;
                        if (strCatRegleMisLfaArg.bValiderOk == true)
                        {
                            strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = frmChoixSectionAnalytique02Tmp.gszCodeSectAnaResFrm;
                            strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = frmChoixSectionAnalytique02Tmp.gszLibelleSectAnaResFrm;
                        }
                    }

                    // Tester le code avant d'ouvrir la zone section analytique.
                    if (strCatRegleMisLfaArg.bValiderOk == true)
                    {
                        // Essai.
                        if (strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour == szRenvCodeLibelleSectAnaPcdt(ref strCatRegleMisLfaArg))
                        {
                            // Modification apportée. CodeLibellé.
                            strCatRegleMisLfaArg.bModificationCodeOnCell = false;
                            // Compares the returned code with the previous value for the current
                            // mode. Equality means the code cell is unchanged and no account check
                            // runs.
                            return;
                        }

                        // Affectation des données.
                        TransfDataInStruChoixCompte(ref strChoixCompteOnFormTmp,
                            ref strCatRegleMisLfaArg,
                            false);

                        // Validation de la section analytique.
                        ValiderChoixCompteAndSectionAnalytique(ref strChoixCompteOnFormTmp, true);

                        // Codage de la section analytique en fonction du compte.
                        strCatRegleMisLfaArg.szCodeSectionAnalytiqueRetour = strChoixCompteOnFormTmp.szCodeSectionAnalytiqueRetour;
                        // After validation the section may be nulled when the row's account cannot
                        // take one. Unlike the account handler, this method does not rewrite the
                        // account result here.
                        strCatRegleMisLfaArg.szLibelleSectionAnalytiqueRetour = strChoixCompteOnFormTmp.szLibelleSectionAnalytiqueRetour;
                    }
                }
            }
        }
    }
}
