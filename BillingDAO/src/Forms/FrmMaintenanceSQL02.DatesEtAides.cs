/*
 * Holds the mission and SQL maintenance actions of this form, the help buttons that explain them,
 * and the form's Dispose override. The help handlers each build a French text and pass it to
 * ClassesDAO.Library.AppelFenetreAideContextuelle. cmdMissLancer_Click starts every action whose
 * option is checked. Most actions follow one order: build a parameter structure, fill its filter
 * from the form, fill the temporary missions through bRemplitTempMissionsWithCtrlForMiss01Frm,
 * call a ClassesDAO processing object, then show a report or a grid. Grids are set up through the
 * shared ArgumentsDAO.StruFrmQueryDtg01 before ClassesDAO.Tgi34 displays them.
 * cmdExecuteReqSQL_Click runs the query typed by the user, but only after a confirmation.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL02 : Form
    {
        #region Methods

//----------------------------------------------------------------
//M    Missions
//----------------------------------------------------------------
        private void CorrigerTesterDatesBudgetFrm(bool bCorrigerArg)
        {
            // Tests or corrects budget dates, depending on bCorrigerArg; cmdMissLancer passes true
            // for the correct option and false for the test option. The structure must be
            // initialised and given the shared arguments before its filter and month counts are
            // set, because later steps read strTstRecMis.strArg.
            var strTstRecMis = new StruTstRecMiss(ArgumentsDAO, ClassesDAO);
            strTstRecMis.Initialize();
            strTstRecMis.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            // The filter is passed by ref, so RensStruFiltreForFactFrm fills the structure's own
            // field and not a copy. This method uses the billing filter helper, while the other
            // mission actions below use RensStruFiltreForMiss01Frm.
            RensStruFiltreForFactFrm(ref strTstRecMis.strFiltrePrcp01);
            // The text box value is converted in three steps, from the inside out:
            // vszFormateNombreWithSeparateurDecimal formats the text, vlRenvoieIntegerWithString
            // turns it into an integer, and vlRenvoieIntegerWithInteger is applied last. The help
            // text says these month counts may be zero.
            strTstRecMis.vlNbreMoisApresDateFinMissionFrm = ClassesDAO.Library.vlRenvoieIntegerWithInteger(
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(
                    txtNbreMoisApresDateFinMission.Text)));
            // The month count before the mission start date goes through the same three-step
            // conversion as the count after the end date above.
            strTstRecMis.vlNbreMoisAvantDateDebutMissionFrm = ClassesDAO.Library.vlRenvoieIntegerWithInteger(
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(
                    txtNbreMoisAvantDateDebutMission.Text)));
            // This flag is the only thing that separates a correction run from a test run; the
            // same processing call is made in both cases.
            strTstRecMis.bCorrigerDatesBudgetsFrm = bCorrigerArg;
            // Nothing is processed or reported unless the temporary missions are filled and this
            // helper returns true.
            if (bRemplitTempMissionsWithCtrlForMiss01Frm())
            {
                // The structure is passed by ref, so values the processing call writes into it
                // stay visible to the report set-up below, which reads strTstRecMis.strArg.
                ClassesDAO.Missions01.LancerTesterCorrigerDateBudgetsMissionWithStruTstRecMiss(ref strTstRecMis);
                //---mettre les données trouvées dans un état
                var dMrv01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO)
                {
                    gszChoixSortieFrm = "E",
                    gszTypeEtat = "ListeMissions02",
                    gvszCodeApplicationForTmi = strTstRecMis.strArg.strArgConst.vszCodeApplicationTmiFrm
                };
                // The report object gets the same output choice "E", the same report type and the
                // application code from the structure's arguments that the other mission reports
                // in this file use.
                dMrv01.OpenReportViewer();
            }
        }

        /// <summary>
        /// Mirrors CorrigerTesterDatesBudgetFrm but for mission start and end dates. It reads three
        /// limits from text boxes and uses the same filter helper and report.
        /// </summary>
        private void CorrigerTesterDatesMissionFrm(bool bCorrigerArg)
        {
            var strTstRecMis = new StruTstRecMiss(ArgumentsDAO, ClassesDAO);
            strTstRecMis.Initialize();
            strTstRecMis.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            RensStruFiltreForFactFrm(ref strTstRecMis.strFiltrePrcp01);
            // The maximum mission duration and the two year limits are each converted in three
            // steps, from the inside out: format the text, convert the string to an integer, then
            // apply vlRenvoieIntegerWithInteger.
            strTstRecMis.vlDureeMaxPeriodeMissionFrm =
                ClassesDAO.Library.vlRenvoieIntegerWithInteger(
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(
                        txtDureeMaxPeriodeMission.Text)));
            strTstRecMis.vlDateDebMissNbreAnneesMaxAvantMillFrm =
                ClassesDAO.Library.vlRenvoieIntegerWithInteger(
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(
                        txtDateDebMissNbreAnneesMaxAvantMill.Text)));
            strTstRecMis.vlDateFinMissNbreAnneesMaxApresMillFrm =
                ClassesDAO.Library.vlRenvoieIntegerWithInteger(
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(
                        txtDateFinMissNbreAnneesMaxApresMill.Text)));
            // True corrects inconsistent dates, false only lists them. The help text says a
            // correction sets the start to the first of January and the end to the thirty-first of
            // December of the millésime.
            strTstRecMis.bCorrigerDatesMissionFrm = bCorrigerArg;
            if (bRemplitTempMissionsWithCtrlForMiss01Frm())
            {
                // Passed by ref so that the structure, including strArg, can be read back for the
                // report.
                ClassesDAO.Missions01.LancerTesterCorrigerDateMissionWithStruTstRecMiss(ref strTstRecMis);
                //---mettre les données trouvées dans un état
                var dMrv01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO)
                {
                    gszChoixSortieFrm = "E",
                    gszTypeEtat = "ListeMissions02",
                    gvszCodeApplicationForTmi = strTstRecMis.strArg.strArgConst.vszCodeApplicationTmiFrm
                };
                dMrv01.OpenReportViewer();
            }
        }

        private void cmdAideMissSupprimerMissions_Click(object sender, EventArgs e)
        {
            // The message is built in pieces, separated by CRLF pairs, and shown in the help
            // window.
            var szMessage = "Supprimer les missions sélectionnées.\r\n\r\n";
            szMessage += @"Si elles ont des données (budgets des temps / plannings, factures, temps,...), " +
                         "les missions seront quand même supprimées.\r\n\r\n";
            szMessage += "Il est conseillé d'éditer les missions sélectionnées avant de lancer le traitement.\r\n\r\n";
            szMessage += @"Affiche en fin de traitement la liste des missions supprimées.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideTesterDatesBudget_Click(object sender, EventArgs e)
        {
            // The texts of the two label controls are inserted into the message, so renaming those
            // labels on the form also changes the help text.
            var szMessage =
                @"Tester si la date début de budget est égale à la date début de mission moins z mois ";
            szMessage += @"(saisis dans '" + lblTxtNbreMoisAvantDateDebutMission.Text + @"') en début de mois ";
            szMessage += @"et si la date de fin de budget est égale à la date fin de mission plus x mois ";
            szMessage += @"(saisis dans '" + lblTxtNbreMoisApresDateFinMission.Text + @"') en fin de mois. " + "\r\n\r\n";
            szMessage += @"Les chiffres z et x peuvent être égaux à zéro." + "\r\n\r\n";
            szMessage += @"Affiche en fin de traitement la liste des missions concernées.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideCorrigerDatesBudget_Click(object sender, EventArgs e)
        {
            // Same structure as the test help above, but it describes the correction. Each bullet
            // ends with a single CRLF so that the bullets appear on separate lines.
            var szMessage = @"Ramène : " + "\r\n";
            szMessage += @"+ La date début de budget égale à la date début de mission moins z mois ";
            szMessage += @"(saisie dans '" + lblTxtNbreMoisAvantDateDebutMission.Text + @"') en début de mois" + "\r\n";
            szMessage += @"+ La date de fin de budget égale à la date fin de mission plus x mois ";
            szMessage += @"(saisie dans '" + lblTxtNbreMoisApresDateFinMission.Text + @"') en fin de mois" + "\r\n\r\n";
            szMessage += @"Les chiffres z et x peuvent être égaux à zéro." + "\r\n\r\n";
            szMessage += @"Affiche en fin de traitement la liste des missions corrigées.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Builds the help text shared by the test and correction buttons for mission dates. Only
        /// the first sentence depends on bTesterArg: true gives "Tester si les dates…" and false
        /// gives "Corriger les dates…", and both then go on with " par rapport au millésime." and
        /// the same conditions.
        /// </summary>
        private string szRenvAideForCorrigerTesterDatesMissionFrm(bool bTesterArg)
        {
            string FunctionReturnValue;
            if (bTesterArg)
            {
                FunctionReturnValue = @"Tester si les dates début et fin de mission sont cohérentes";
            }
            else
            {
                FunctionReturnValue = @"Corriger les dates début et fin de mission incohérentes";
            }
            // Starts with a space so that it continues whichever first sentence was chosen above.
            FunctionReturnValue += @" par rapport au millésime.";
            FunctionReturnValue += "\r\n\r\n";
            FunctionReturnValue += @"Si le millésime ne correspond pas à une année, les dates début et fin de mission ";
            FunctionReturnValue += @"ne sont pas testées. La mission ne sortira pas en erreur. ";
            FunctionReturnValue += @"Pour corriger des millésimes incohérents, il faut passer par ";
            FunctionReturnValue += @"le formulaire de transferts de missions.";
            FunctionReturnValue += "\r\n\r\n";
            FunctionReturnValue +=
                @"Conditions pour relever une incohérence sur les dates début et fin de mission :" + "\r\n";
            FunctionReturnValue += @"+ Date début supérieure ou égale à la date fin de mission" + "\r\n";
            FunctionReturnValue += @"+ Année de la date début supérieure au millésime." + "\r\n";
            FunctionReturnValue += @"+ Année de la date fin inférieure au millésime." + "\r\n";
            // Each limit condition quotes the text of its label control, so the help stays in line
            // with what the form shows.
            FunctionReturnValue += @"+ (Millésime - Année de la date début) supérieur à la valeur saisie dans '";
            FunctionReturnValue += lblTxtDateDebMissNbreAnneesMaxAvantMill.Text + @"'." + "\r\n";
            FunctionReturnValue += @"+ (Année de la date fin - Millésime) supérieur à la valeur saisie dans '";
            FunctionReturnValue += lblTxtDateFinMissNbreAnneesMaxApresMill.Text + @"'." + "\r\n";
            FunctionReturnValue += @"+ Durée de la mission supérieure à la valeur saisie dans '";
            FunctionReturnValue += lblTxtDureeMaxPeriodeMission.Text + @"'.";
            FunctionReturnValue += "\r\n\r\n";
            FunctionReturnValue +=
                @"Si la correction est lancée, et si la date début et/ou fin est/sont incohérente(s), ";
            FunctionReturnValue += @"alors la date début sera '01/01/Millésime' et la date fin '31/12/Millésime'.";
            FunctionReturnValue += "\r\n\r\n";
            FunctionReturnValue += @"Affiche en fin de traitement la liste des missions concernées.";
            return FunctionReturnValue;
        }

        /// <summary>
        /// Passes true, so the help starts with the test wording.
        /// </summary>
        private void cmdAideTesterDatesMission_Click(object sender, EventArgs e)
        {
            ClassesDAO.Library.AppelFenetreAideContextuelle(szRenvAideForCorrigerTesterDatesMissionFrm(true));
        }

        /// <summary>
        /// Passes false, so the help starts with the correction wording.
        /// </summary>
        private void cmdAideCorrigerDatesMission_Click(object sender, EventArgs e)
        {
            ClassesDAO.Library.AppelFenetreAideContextuelle(szRenvAideForCorrigerTesterDatesMissionFrm(false));
        }

        private void cmdAideTesterMissTransfMiss01_Click(object sender, EventArgs e)
        {
            var szMessage = @"Tester s'il ne reste pas des missions non verrouillées : " + "\r\n";
            szMessage += @"pour une mission transférée, recherche pour la même entité / ";
            szMessage += @"groupe de facturation/ dossier s'il n'existe pas ";
            szMessage += @"une ou plusieurs missions non verrouillée(s). ";
            szMessage += @"Cela revient à chercher si toutes les missions d'un même groupe ";
            szMessage += @"de facturation et dossier ont été transférées.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideTesterRecondMiss01_Click(object sender, EventArgs e)
        {
            var szMessage =
                @"Tester si la reconduction des missions s'est bien déroulée, à savoir :" + "\r\n";
            szMessage += @"+ Si toutes les missions ont un millésime suivant." + "\r\n";
            szMessage += @"+ Si toutes les regles de la mission courante existent dans la mission suivante" + "\r\n";
            szMessage +=
                @"La mission suivante est recherchée selon  le millésime (millésime de la mission courante + 1). " + "\r\n";
            szMessage += @"La procédure recherche si la mission courante et suivante ont le même nombre " + "\r\n";
            szMessage += @"de regles ayant le même mois et le même type. " + "\r\n";
            szMessage +=
                @"Si la reconduction ne s'est pas bien réalisée, seront affichées les missions et/ou les règles de missions non reconduites.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideTesterReglesDoubleMiss01_Click(object sender, EventArgs e)
        {
            var szMessage = @"Tester si les règles n'ont pas été dupliquées deux fois ";
            szMessage += @"ou plus sur la mission courante (règles en double), ";
            szMessage += @"en recherchant sur les champs suivants : ";
            szMessage += @"catégorie, mois, libellé, montant.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideSupprimerReglesDoubleMiss01_Click(object sender, EventArgs e)
        {
            var szMessage = @"Supprimer les règles qui ont été dupliquées en plusieurs exemplaires ";
            szMessage += @"sur la mission courante (règles en double / conserve un seul exemplaire de la règle), ";
            szMessage += @"en recherchant sur les champs suivants : ";
            szMessage += @"catégorie, mois, libellé, montant.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideMissEditerMissionsEtat_Click(object sender, EventArgs e)
        {
            var szMessage = @"Edite les missions qui seront prises en compte par les traitements de cet onglet ";
            szMessage += @"sous forme d'état directement imprimable.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideMissEditerMissionsGrille_Click(object sender, EventArgs e)
        {
            var szMessage = @"Affiche les missions qui seront prises en compte par les traitements de cet onglet ";
            szMessage += @"sous forme de grille (export possible vers Excel).";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideComparerToutesReglesFact_Click(object sender, EventArgs e)
        {
            var szMessage = @"Si la case est cochée, recherche pour toutes les règles de facturation,  ";
            szMessage += @"d'une ligne de facture correspondante : si celle-ci n'existe pas, ";
            szMessage += @"la mission et sa règle sera ajoutée dans la liste des missions non facturées." + "\r\n\r\n";
            szMessage += @"Si la case est décochée, alors la mission ayant au moins une ";
            szMessage += @"règle facturée sur le mois ne sera pas dans la liste des ";
            szMessage += @"missions/règles non facturées. Le détail des règles de facturation ne sera pas ";
            szMessage += @"renseigné : seul le mois concerné sera affiché (champ trmRegMois), la mission ";
            szMessage += @"n'ayant pas été facturée sur ce mois.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideRazExercicesComptables_Click(object sender, EventArgs e)
        {
            var szMessage = @"Si cette case est cochée, supprime les exercices comptables et les données qui y ";
            szMessage += @"sont attachées : journaux, lignes comptables, comptes, sections analytiques.";
            szMessage += "\r\n\r\n";
            szMessage += @"Si l'entité n'est pas précisée, supprime les exercices comptables de toutes ";
            szMessage += @"les entités (Dossiers.dosCabinetEntite == 1)";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideChkRazSemCldTypeCldColl_Click(object sender, EventArgs e)
        {
            var szMessage = @"Si cette case est cochée, supprime les calendriers type, les calendriers collaborateurs ";
            szMessage += @"et les semaines type, y compris celles crées automatiquement.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Deletes duplicate mission rules. The order matters: check the XML time files, search for
        /// duplicates, hide the main window, then open the database to see whether any duplicate
        /// was recorded before deleting.
        /// </summary>
        private void SupprimerReglesDoubleMiss01Frm()
        {
            var strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            strRemplirTmi.Initialize();
            // The filter is first filled from the shared arguments and then refined from the
            // form's mission controls; both fill the same field by ref.
            strRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruFiltreForMiss01Frm(ref strRemplirTmi.strFiltrePrcp01);
            // If this check returns false, nothing is searched and nothing is deleted.
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                ClassesDAO.Missions02.LanceRechReglesMisDoubleWithStruRemplirTmi(ref strRemplirTmi);
                ArgumentsDAO.CacherFenFrmMain01();
                // Opens the SQL Server connection only for the record check. The connection is
                // closed again before the result is tested, so it is not left open on either
                // branch.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3, EnumBaseOpened.BaseGI);
                var bOk = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempRptMisRegles(strRemplirTmi.strArg);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);
                // A false result means no duplicate was recorded; the user is told so and the
                // method returns without deleting anything.
                if (!bOk)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Aucune règle de mission n'est en exemplaire multiple", "Missions");
                    return;
                }
                // Runs only when duplicates were found by the search in this same call.
                ClassesDAO.Missions02.LancerSupprimerReglesEnDoubleWithTrmAndStruRemplirTmi(ref strRemplirTmi);
            }
        }

        /// <summary>
        /// Runs the same duplicate search as SupprimerReglesDoubleMiss01Frm, but shows the results
        /// in a grid and deletes nothing.
        /// </summary>
        private void TesterReglesDoubleMiss01Frm()
        {
            var strRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            // The query structure is initialised and given the shared arguments before it is used
            // to build the select statement.
            var strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            strRemplirTmi.Initialize();
            strRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            RensStruFiltreForMiss01Frm(ref strRemplirTmi.strFiltrePrcp01);
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                ClassesDAO.Missions02.LanceRechReglesMisDoubleWithStruRemplirTmi(ref strRemplirTmi);
                ArgumentsDAO.CacherFenFrmMain01();
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi.strArg, 3, EnumBaseOpened.BaseGI);
                // Reads whether the temporary report table received any rule. The connection is
                // closed right after, whatever the result.
                var bOk = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempRptMisRegles(strRemplirTmi.strArg);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi.strArg.strTbaSql);
                if (!bOk)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Aucune règle de mission n'est en exemplaire multiple", "Missions");
                    return;
                }
                // Fills strQryForDtg with the query for the temporary rule report. szRenvQrySelect
                // can then produce the SQL text below.
                ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(strRemplirTmi.strArg, strQryForDtg);
                // The shared grid settings must all be set before AfficherQueryInFrmQueryDtg01 is
                // called, because that call reads them from ArgumentsDAO. The title is taken from
                // the option's text.
                ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissTesterReglesEnDouble.Text;
                ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempRptMisRegles";
                ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQryForDtg.szRenvQrySelect();
                ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQryForDtg;
                ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
            }
        }

        /// <summary>
        /// Checks that missions were renewed. Only rules or missions that were not renewed reach
        /// the grid; an empty result means everything was renewed.
        /// </summary>
        private void TesterRecondMiss01Frm()
        {
            var strTstRecMis = new StruTstRecMiss(ArgumentsDAO, ClassesDAO);
            var strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            strTstRecMis.Initialize();
            strTstRecMis.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            RensStruFiltreForMiss01Frm(ref strTstRecMis.strFiltrePrcp01);
            // Short-circuit &&: the temporary missions are filled only if the XML file check
            // passes first. If either returns false, nothing runs and no message is shown.
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML() && bRemplitTempMissionsWithCtrlForMiss01Frm())
            {
                // Passed by ref so that strArg, used for the database calls below, reflects the
                // structure after processing.
                ClassesDAO.Missions01.LancerTesterReconductionMissionWithStruTstRecMiss(ref strTstRecMis);
                ArgumentsDAO.CacherFenFrmMain01();
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMis.strArg, 3, EnumBaseOpened.BaseGI);
                var bOk = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempRptMisRegles(strTstRecMis.strArg);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMis.strArg.strTbaSql);
                // Here a true result means problems were found, so the grid is shown; false leads
                // to the message that all rules were renewed.
                if (bOk)
                {
                    ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(strTstRecMis.strArg, strQryForDtg);
                    ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissTesterReconductionMissions.Text;
                    ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempRptMisRegles";
                    ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQryForDtg.szRenvQrySelect();
                    ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQryForDtg;
                    ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Toutes les regles de toutes les missions ont été reconduites", "Missions");
                }
            }
        }

        /// <summary>
        /// Looks for unlocked missions left in the same billing group and dossier as transferred
        /// missions. Matches are shown in a grid, otherwise a message is shown.
        /// </summary>
        private void TesterMissTransfMiss01Frm()
        {
            var strTstRecMis = new StruTstRecMiss(ArgumentsDAO, ClassesDAO);
            var strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            strTstRecMis.Initialize();
            strTstRecMis.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            RensStruFiltreForMiss01Frm(ref strTstRecMis.strFiltrePrcp01);
            // Same guard as the renewal test: the XML check runs first, and the temporary missions
            // are filled only if it passes.
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML() && bRemplitTempMissionsWithCtrlForMiss01Frm())
            {
                ClassesDAO.Missions01.LancerTesterMissionsTransfNonVerWithStruTstRecMiss(ref strTstRecMis);
                ArgumentsDAO.CacherFenFrmMain01();
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMis.strArg, 3, EnumBaseOpened.BaseGI);
                var bOk = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempRptMisRegles(strTstRecMis.strArg);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMis.strArg.strTbaSql);
                if (bOk)
                {
                    ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(strTstRecMis.strArg, strQryForDtg);
                    ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissTesterMissionsTransfNonVerr.Text;
                    ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempRptMisRegles";
                    ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQryForDtg.szRenvQrySelect();
                    ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQryForDtg;
                    ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
                    // The early return skips the "no unlocked mission" message below once results
                    // have been shown.
                    return;
                }
                // Reached only when the record check found nothing. The three lines are joined
                // with CRLF.
                var szMessage = @"Aucun dossier n'a de mission non verrouillée" + "\r\n";
                szMessage += @"dans un groupe de facturation ayant des missions" + "\r\n";
                szMessage += @"transférées appartenant à ce dossier." + "\r\n";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Missions");
            }
        }

        /// <summary>
        /// Shows the selected missions as a printable report. Unlike the date actions, no
        /// processing runs, and the application code comes straight from ArgumentsDAO.strArg.
        /// </summary>
        private void EditerMissionsMiss01EtatFrm()
        {
            if (bRemplitTempMissionsWithCtrlForMiss01Frm())
            {
                //---mettre les données trouvées dans un état
                var dMrv01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO)
                {
                    gszChoixSortieFrm = "E",
                    gszTypeEtat = "ListeMissions02",
                    gvszCodeApplicationForTmi = ArgumentsDAO.strArg.strArgConst.vszCodeApplicationTmiFrm
                };
                dMrv01.OpenReportViewer();
            }
        }

        /// <summary>
        /// Shows the selected missions in a grid instead of a report, using the same temporary
        /// missions table.
        /// </summary>
        private void EditerMissionsMiss01GrilleFrm()
        {
            var strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);
            if (bRemplitTempMissionsWithCtrlForMiss01Frm())
            {
                // RenvQryTempMissions fills the query structure first. szTableName is then set
                // before szRenvQrySelect builds the SQL text, so that setting is in place when the
                // text is built.
                ClassesDAO.RenvQryTablesTempo01.RenvQryTempMissions(ArgumentsDAO.strArg, strQryForDtg);
                strQryForDtg.szTableName = "TempMissions";
                ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optMissEditerMissionsGrille.Text;
                ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "TempMissions";
                ArgumentsDAO.StruFrmQueryDtg01.szQrySql = strQryForDtg.szRenvQrySelect();
                ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = strQryForDtg;
                ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
            }
        }

        /// <summary>
        /// Deletes the selected missions and the data attached to them. Per its help text, missions
        /// that still have budgets, invoices or time are deleted anyway.
        /// </summary>
        private void SupprimerMissionsMiss01Frm()
        {
            //---supprimer les missions sélectionnées
            var strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize();
            // The filter is filled only from the shared arguments; this method does not call
            // RensStruFiltreForMiss01Frm.
            strChgtMis.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // These four flags and the code below are all set before the deletion call, which
            // receives the structure by ref.
            strChgtMis.strMaintSql.bRazGestionCabinet = true;
            strChgtMis.strMaintSql.bRazBudgetsPlannings = true;
            strChgtMis.strMaintSql.bRazLettreMissionSimplifiee = true;
            strChgtMis.strMaintSql.bRazMissions = true;
            strChgtMis.strMaintSql.szCodeAppliSupprMissions = "SUPPR_DATAS_MISS";
            // The deletion runs only if the temporary missions are filled and the helper returns
            // true.
            if (bRemplitTempMissionsWithCtrlForMiss01Frm())
            {
                ClassesDAO.Missions05.LancerSupprimerMissionWithAllDatasWithTmi(ref strChgtMis);
            }
        }

        /// <summary>
        /// Each option is tested with its own if, not else-if, so every option whose Checked is
        /// true runs its action, in the order written here.
        /// </summary>
        private void cmdMissLancer_Click(object sender, EventArgs e)
        {
            // Correcting mission dates passes true; the test option right below passes false to
            // the same method.
            if (optMissCorrigerDateDebFinMission.Checked)
            {
                CorrigerTesterDatesMissionFrm(true);
            }

            if (optMissTesterDateDebFinMission.Checked)
            {
                CorrigerTesterDatesMissionFrm(false);
            }

            // Same true/false pairing for budget dates: correct first, then test.
            if (optMissCorrigerDateDebFinBudget.Checked)
            {
                CorrigerTesterDatesBudgetFrm(true);
            }

            if (optMissTesterDateDebFinBudget.Checked)
            {
                CorrigerTesterDatesBudgetFrm(false);
            }

            if (optMissSupprimerReglesEnDouble.Checked)
            {
                SupprimerReglesDoubleMiss01Frm();
            }

            if (optMissTesterReglesEnDouble.Checked)
            {
                TesterReglesDoubleMiss01Frm();
            }

            if (optMissTesterReconductionMissions.Checked)
            {
                TesterRecondMiss01Frm();
            }

            if (optMissTesterMissionsTransfNonVerr.Checked)
            {
                TesterMissTransfMiss01Frm();
            }

            if (optMissEditerMissionsEtat.Checked)
            {
                EditerMissionsMiss01EtatFrm();
            }

            if (optMissEditerMissionsGrille.Checked)
            {
                EditerMissionsMiss01GrilleFrm();
            }

            if (optMissSupprimerMissions.Checked)
            {
                SupprimerMissionsMiss01Frm();
            }
        }

//----------------------------------------------------------------
//O    SQL
//----------------------------------------------------------------
        private void cmdExecuteReqSQL_Click(object sender, EventArgs e)
        {
            // Runs the SQL query typed in txtRequeteSQL. vboolMsgCtrlPostForm starts true, and
            // each check can set it to false; once it is false, the later steps are skipped.
            var ExpSQL01 = new ClsExportSQL01(ArgumentsDAO, ClassesDAO);
            var vboolMsgCtrlPostForm = true;
            ExpSQL01.Initialize(ArgumentsDAO.strArg);
            // The text box value goes through vszRenvoieVariantChaine before the null test below.
            ExpSQL01.szRequeteSQL = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtRequeteSQL.Text);
            // When the query is judged null, a prompt asks the user to enter it and the
            // confirmation is never shown.
            if (vboolMsgCtrlPostForm && ClassesDAO.CopyLibrary.bTesteIsNull(ExpSQL01.szRequeteSQL))
            {
                vboolMsgCtrlPostForm = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner la requête SQL.", "Sage Gestion Cabinet Experts");
            }

            if (vboolMsgCtrlPostForm)
            {
                // The default button is No, so pressing Enter at the prompt cancels the run.
                // Answering No clears the flag and nothing is executed.
                if (!ClassesDAO.Library.bDialogMess(true, "Voulez-vous exécuter la requête SQL ?",
                    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    vboolMsgCtrlPostForm = false;
                }
            }

            if (vboolMsgCtrlPostForm)
            {
                // Reached only when the query is not null and the user confirmed with Yes.
                ExpSQL01.LancerExecuterRequeteSQL();
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true and
        /// when the container exists. The base Form cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
