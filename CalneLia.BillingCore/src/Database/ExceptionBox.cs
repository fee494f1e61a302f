/*
 * Shows a fixed-size dialog that reports an exception: a read-only text box holds the current
 * time, the exception details and any extra context lines built from the two extra strings and the
 * DatasCopyFilesOdbcVALBEDOR flags. The constructor stores its arguments, builds the controls,
 * applies the button visibility chosen by the caller, then fills the text box. The Continue and
 * Quit buttons, the copy button and closing with no result all go through CopyInfoToClipboard.
 * That method copies a fresh report only when the copy checkbox is ticked, optionally adding
 * system information in front.
 */
namespace CalneLia.BillingCore.Database
{
    using global::CalneLia.BillingCore.FileCopier;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public class ExceptionBox : Form
    {
        private TextBox ExceptionTextBox;
        private CheckBox CopyErrorCheckBox;
        private CheckBox includeSysInfoCheckBox;
        private Label label3;
        private Label label2;
        private Label label;
        private Button continueButton;
        private Button quitButton;
        private Button copyButton;

        /// <summary>
        /// May be null; GetErrorException then contributes an empty string and only the time and
        /// extra context are shown.
        /// </summary>
        private readonly Exception ExceptionThrown;

        /// <summary>
        /// Used both to format the timestamp and to pass ExecFullName through szNullVide when the
        /// clipboard text is built.
        /// </summary>
        private CopyLibrary CopyLibrary { get; set; }

        /// <summary>
        /// Affichage bouton continuer / quitter
        /// </summary>
        private EnumAffButtonContinueQuit EnumAffBoutonContinuer { get; set; }

        /// <summary>
        /// Argument supplémentaire 1 pour affichage
        /// </summary>
        private string ArgSuppl01Arg { get; set; }

        /// <summary>
        /// Argument supplémentaire 2 pour affichage
        /// </summary>
        private string ArgSuppl02Arg { get; set; }

        /// <summary>
        /// Exécutable complet en cours
        /// </summary>
        private string ExecFullName { get; set; }

        /// <summary>
        /// Get/set datas copy files datas
        /// </summary>
        public DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; }

        /// <summary>
        /// The caller reads the outcome from DialogResult: Ignore after Continue, Abort after Quit,
        /// None if the form closed any other way.
        /// </summary>
        public ExceptionBox(Exception e, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR, string szArgSuppl01Arg, string szArgSuppl02Arg)
        {
            this.EnumAffBoutonContinuer = enumAffBoutonContinuerArg;
            DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
            this.ArgSuppl01Arg = szArgSuppl01Arg;
            this.ArgSuppl02Arg = szArgSuppl02Arg;
            this.CopyLibrary = new CopyLibrary();
            this.ExceptionThrown = e;
            // Must run before InitializeComponent2 and before the text is set, because those steps
            // use controls that only exist once it has run.
            InitializeComponent();
            // Mes initialisations
            InitializeComponent2();
            // The timestamp here is taken once, at construction; the clipboard text calls
            // GetDateHourNow again, so its time is the moment of copying.
            this.ExceptionTextBox.Text = GetDateHourNow() + GetErrorException() + GetMessErrSuppl();
        }

        // ************************************************************************************
        // Date/Heure now
        // ************************************************************************************
        private string GetDateHourNow()
        {
            // Reads the local clock on every call, so two calls a few seconds apart give different
            // text.
            return "Date - heure : " + CopyLibrary.szRenvDateAAAAMMJJHHMMSSfff(
                 DateTime.Now);
        }

        // ************************************************************************************
        // Error Exception
        // ************************************************************************************
        private string GetErrorException()
        {
            string szRetour = string.Empty;

            if (this.ExceptionThrown != null)
            {
                // Each section is preceded by a blank line from GetSeparatorMess, so the text box
                // shows the timestamp line followed by separated blocks.
                szRetour = GetSeparatorMess() + this.ExceptionThrown.ToString();
                szRetour = szRetour + GetSeparatorMess() + this.ExceptionThrown.StackTrace;

                if (this.ExceptionThrown.TargetSite != null)
                {
                    szRetour = szRetour + GetSeparatorMess() + this.ExceptionThrown.TargetSite.ToString();
                }

                // The inner exception's message is added only when it has visible text; a
                // whitespace-only message is skipped.
                if (this.ExceptionThrown.InnerException != null
                    && !string.IsNullOrWhiteSpace(this.ExceptionThrown.InnerException.Message))
                {
                    szRetour = szRetour + GetSeparatorMess() + this.ExceptionThrown.InnerException.Message;
                }
            }

            return szRetour;
        }

        private string GetSeparatorMess()
        {
            // Two newlines leave one empty line between sections.
            return Environment.NewLine + Environment.NewLine;
        }

        // ************************************************************************************
        // Message erreur supplémentaire
        // ************************************************************************************
        private string GetMessErrSuppl()
        {
            string szRetour = string.Empty;

            // Message erreur supplémentaire
            // Type action 
            if (string.IsNullOrWhiteSpace(this.ArgSuppl01Arg) == false)
            {
                szRetour = szRetour + GetSeparatorMess() + this.ArgSuppl01Arg;
            }

            if (string.IsNullOrWhiteSpace(this.ArgSuppl02Arg) == false)
            {
                szRetour = szRetour + GetSeparatorMess() + this.ArgSuppl02Arg;
            }

            // DatasCopyFilesOdbcVALBEDOR is read here without a null check, so the constructor throws
            // if it was passed as null.
            if (string.IsNullOrWhiteSpace(this.DatasCopyFilesOdbcVALBEDOR.TypeActionFrm) == false)
            {
                szRetour = szRetour + GetSeparatorMess() + "To do : " + this.DatasCopyFilesOdbcVALBEDOR.TypeActionFrm;
            }

            if (string.IsNullOrWhiteSpace(this.DatasCopyFilesOdbcVALBEDOR.ActionExpDossCoa) == false)
            {
                szRetour = szRetour + GetSeparatorMess() + "To do : " + this.DatasCopyFilesOdbcVALBEDOR.ActionExpDossCoa;
            }

            if (string.IsNullOrWhiteSpace(this.DatasCopyFilesOdbcVALBEDOR.ActionMP100) == false)
            {
                szRetour = szRetour + GetSeparatorMess() + "To do : " + this.DatasCopyFilesOdbcVALBEDOR.ActionMP100;
            }

            // The argument string is added only when this flag is true, and it is the one block
            // that also ends with a trailing blank line.
            if (this.DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
            {
                szRetour = szRetour + GetSeparatorMess() + "ArgumentsDAO : " + this.DatasCopyFilesOdbcVALBEDOR.ArgumentApp
                    + GetSeparatorMess();
            }

            return szRetour;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExceptionBox));
            this.continueButton = new Button();
            this.label = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.includeSysInfoCheckBox = new CheckBox();
            this.CopyErrorCheckBox = new CheckBox();
            this.ExceptionTextBox = new TextBox();
            this.quitButton = new Button();
            this.copyButton = new Button();
            this.SuspendLayout();

            this.continueButton.FlatStyle = FlatStyle.System;
            this.continueButton.Location = new Point(430, 394);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new Size(75, 21);
            this.continueButton.TabIndex = 5;
            this.continueButton.Text = "&Continuer";
            this.continueButton.Click += new EventHandler(this.continueButtonClick);
            this.label.Location = new Point(10, 7);
            this.label.Name = "label";
            this.label.Size = new Size(500, 45);
            this.label.TabIndex = 6;
            this.label.Text = "Une exception non gérée s'est produite. Ceci est inattendu et nous vous demandons de nous aider à renforcer notre produit en remontant cette erreur à nos équipes techniques.";
            this.label2.Location = new Point(10, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(500, 48);
            this.label2.TabIndex = 8;
            this.label2.Text = "Cliquez sur \"Continuer\" pour ignorer cette erreur, et tenter de continuer le programme. Cliquez \"Quitter\" pour sauvegarder vos données et arrêter le module en cours d'utilisation.";
            this.label3.Location = new Point(10, 114);
            this.label3.Name = "label3";
            this.label3.Size = new Size(500, 21);
            this.label3.TabIndex = 9;
            this.label3.Text = "Merci de votre participation à l'évolution de notre produit !";
            this.includeSysInfoCheckBox.Checked = true;
            this.includeSysInfoCheckBox.CheckState = CheckState.Checked;
            this.includeSysInfoCheckBox.FlatStyle = FlatStyle.System;
            this.includeSysInfoCheckBox.Location = new Point(10, 364);
            this.includeSysInfoCheckBox.Name = "includeSysInfoCheckBox";
            this.includeSysInfoCheckBox.Size = new Size(492, 22);
            this.includeSysInfoCheckBox.TabIndex = 3;
            this.includeSysInfoCheckBox.Text = "Inclure les informations système (version de Windows, .NET framework)";
            this.CopyErrorCheckBox.Checked = true;
            this.CopyErrorCheckBox.CheckState = CheckState.Checked;
            this.CopyErrorCheckBox.FlatStyle = FlatStyle.System;
            this.CopyErrorCheckBox.Location = new Point(10, 342);
            this.CopyErrorCheckBox.Name = "CopyErrorCheckBox";
            this.CopyErrorCheckBox.Size = new Size(492, 22);
            this.CopyErrorCheckBox.TabIndex = 2;
            this.CopyErrorCheckBox.Text = "Copier le message d'erreur sur le presse papier";
            this.ExceptionTextBox.Location = new Point(10, 138);
            this.ExceptionTextBox.Multiline = true;
            this.ExceptionTextBox.Name = "ExceptionTextBox";
            this.ExceptionTextBox.ReadOnly = true;
            this.ExceptionTextBox.ScrollBars = ScrollBars.Vertical;
            this.ExceptionTextBox.Size = new Size(500, 196);
            this.ExceptionTextBox.TabIndex = 1;
            this.ExceptionTextBox.Text = "textBoxExceptionText";
            this.quitButton.FlatStyle = FlatStyle.System;
            this.quitButton.Location = new Point(431, 421);
            this.quitButton.Name = "quitButton";
            this.quitButton.Size = new Size(75, 21);
            this.quitButton.TabIndex = 10;
            this.quitButton.Text = "&Quitter";
            this.quitButton.Click += new EventHandler(this.quitButtonClick);
            this.copyButton.FlatStyle = FlatStyle.System;
            this.copyButton.Location = new Point(13, 394);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new Size(242, 21);
            this.copyButton.TabIndex = 11;
            this.copyButton.Text = "Copier sur le presse papier";
            this.copyButton.Click += new EventHandler(this.copyButtonClick);
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(521, 452);
            this.ControlBox = false;
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.quitButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.includeSysInfoCheckBox);
            this.Controls.Add(this.CopyErrorCheckBox);
            this.Controls.Add(this.ExceptionTextBox);
            
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionBox";
            this.Text = "Exception non gérée";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Permet la bonne initialisation des contrôles 
        /// </summary>
        private void InitializeComponent2()
        {
            // Any value outside these three cases leaves both buttons at their default of visible,
            // since InitializeComponent never sets Visible.
            switch (this.EnumAffBoutonContinuer)
            {
                case EnumAffButtonContinueQuit.AffContinueAffQuit:
                    this.continueButton.Visible = true;
                    this.quitButton.Visible = true;
                    break;
                case EnumAffButtonContinueQuit.NoAffContinueAffQuit:
                    this.continueButton.Visible = false;
                    this.quitButton.Visible = true;
                    break;
                case EnumAffButtonContinueQuit.AffContinueNoAffQuit:
                    this.continueButton.Visible = true;
                    this.quitButton.Visible = false;
                    break;
            }

            this.copyButton.Visible = true;
            this.CopyErrorCheckBox.Visible = true;
            this.includeSysInfoCheckBox.Visible = true;
            this.quitButton.MouseHover += new EventHandler(this.infoBulleButtonQuit_MouseHover);
            this.continueButton.MouseHover += new EventHandler(this.infoBulleButtonContinue_MouseHover);

            // Exécutable complet
            try
            {
                // Any exception from the lookup is swallowed, leaving ExecFullName null; the
                // clipboard text then relies on szNullVide for that value.
                CopyLibrary copyLibraryLocal = new CopyLibrary();
                this.ExecFullName = copyLibraryLocal.GetNameExecutingAssembly();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Construction chaine info pour le presse papier.
        /// </summary>
        /// <returns></returns>
        private string GetClipboardString()
        {
            string messageText = "";

            // The system-information checkbox affects only the clipboard text; the text box never
            // shows these lines.
            if (this.includeSysInfoCheckBox.Checked)
            {
                messageText = ".NET Version         : " + Environment.Version.ToString() + Environment.NewLine;
                messageText = messageText + "OS Version           : " + Environment.OSVersion.ToString() + Environment.NewLine;
                messageText = messageText + "Boot Mode            : " + SystemInformation.BootMode.ToString() + Environment.NewLine;
                // WorkingSet is in bytes and integer division truncates, for example 52,428,800
                // bytes gives 51200kb.
                messageText = messageText + "Working Set Memory   : " + (Environment.WorkingSet / 1024).ToString() + "kb" + this.GetSeparatorMess();
                Version vr = Assembly.GetEntryAssembly().GetName().Version;
                messageText = messageText + "Version : " + vr.Major.ToString() + "." + vr.Minor.ToString() + "." + vr.Revision.ToString() + "." + vr.Build.ToString() + Environment.NewLine;
            }

            messageText = messageText + "ExecutingAssembly : " + this.CopyLibrary.szNullVide(this.ExecFullName) + Environment.NewLine;
            messageText = messageText + GetDateHourNow() + Environment.NewLine;
            messageText = messageText + "Exception thrown : " + Environment.NewLine;
            // Rebuilt from the stored exception and arguments rather than read from the text box,
            // so the copied report repeats the same sections.
            messageText += this.GetErrorException();
            messageText += this.GetMessErrSuppl();

            return messageText;
        }

        /// <summary>
        /// Copie des informations vers presse papier
        /// </summary>
        private void CopyInfoToClipboard()
        {
            // The checkbox starts ticked; unticking it makes every button and the close path copy
            // nothing.
            if (this.CopyErrorCheckBox.Checked)
            {
                try
                {
                    DataObject dataObj = new DataObject(DataFormats.Text, this.GetClipboardString());
                    // Passing true asks Windows to keep the text on the clipboard after the
                    // application exits; any clipboard failure is swallowed so the dialog still
                    // closes normally.
                    Clipboard.SetDataObject(dataObj, true);
                }
                catch (Exception ex) 
                {
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Setting DialogResult in the button handlers already copied the text, so this copies
            // only when the form closed without a result, avoiding a second copy.
            if (this.DialogResult == DialogResult.None)
            {
                this.CopyInfoToClipboard();
            }
        }

        private void continueButtonClick(object sender, EventArgs e)
        {
            this.CopyInfoToClipboard();
            // For a modal form, setting DialogResult to a value other than None closes the dialog
            // after the copy has been done.
            this.DialogResult = DialogResult.Ignore;
        }

        private void quitButtonClick(object sender, EventArgs e)
        {
            this.CopyInfoToClipboard();
            this.DialogResult = DialogResult.Abort;
        }

        private void copyButtonClick(object sender, EventArgs e)
        {
            // Leaves DialogResult unchanged, so the dialog stays open.
            this.CopyInfoToClipboard();
        }

        private void infoBulleButtonQuit_MouseHover(object sender, EventArgs e)
        {
            // A balloon tooltip is attached to the hovered button on each hover; AutomaticDelay of
            // 150 ms sets how soon it appears.
            ToolTip maToolTip = new ToolTip();
            maToolTip.IsBalloon = true;
            maToolTip.ToolTipTitle = "Quitter";
            maToolTip.AutomaticDelay = 150;

            maToolTip.SetToolTip((Control)sender, "Ferme cette boite de dialogue et arrête le traitement.");
        }

        private void infoBulleButtonContinue_MouseHover(object sender, EventArgs e)
        {
            // Same as the Quit hover handler, with the Continue title and text.
            ToolTip maToolTip = new ToolTip();
            maToolTip.IsBalloon = true;
            maToolTip.ToolTipTitle = "Continuer";
            maToolTip.AutomaticDelay = 150;

            maToolTip.SetToolTip((Control)sender, "Ferme cette boite de dialogue et continue le traitement.");
        }
    }
}
