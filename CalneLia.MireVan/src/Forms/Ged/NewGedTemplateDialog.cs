/*
 * Windows Forms dialog where the user picks a base GED template from a drop-down list and types a
 * name for a new template, acting as the view for a presenter. The presenter fills the list
 * through InitializeTemplates, and on OK it checks the input through the Validating event, which
 * SaveClick raises. It then reads the choice back through TemplateName and BaseTemplate. The
 * explicit interface events forward to the form's own Load, KeyDown, KeyUp and Validating events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.MireVan.Properties;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Forms.Ged
{
    /// <summary>
    /// View for the presenter: OK closes the dialog only when no Validating handler cancels.
    /// </summary>
    public class NewGedTemplateDialog : BaseDialog, INewGedTemplateView
    {
        private System.ComponentModel.IContainer components;
        private WLabel wLabel1;
        private WCombo templatesComboBox;
        private WLabel wLabel2;
        private WText templateNameTextBox;

        public NewGedTemplateDialog()
        {
            InitializeComponent();

            // The constructor runs after InitializeComponent, so these settings override the
            // designer's ShowNotificationButton and button defaults.
            NotificationButton.Visible = false;
            Button1.Text = "Annuler";
            Button1.DialogResult = DialogResult.Cancel;
            Button2.Text = "OK";
            // Clicking OK sets the form's DialogResult to OK before Click runs, so SaveClick can
            // reset it.
            Button2.DialogResult = DialogResult.OK;
            // Escape presses Button1, which closes with Cancel; Enter presses Button2, so it also
            // goes through SaveClick's check.
            CancelButton = Button1;
            AcceptButton = Button2;

            Icon = Properties.Resources.App;
            SetTitle("GED - Création d'un nouveau modèle");

            // SaveClick is the only handler wired here, so OK's validation depends on it.
            Button2.Click += SaveClick;
        }

        /// <summary>
        /// Read straight from the text box with no trimming, so surrounding spaces reach the
        /// presenter.
        /// </summary>
        public string TemplateName => templateNameTextBox.Text;
        /// <summary>
        /// Null while nothing is selected.
        /// </summary>
        public GedTemplate BaseTemplate => templatesComboBox.SelectedItem as GedTemplate;

        private NewGedTemplatePresenter Presenter { get; set; }

        internal void SetPresenter(NewGedTemplatePresenter presenter) => Presenter = presenter;

        public void InitializeTemplates(List<GedTemplate> templates, string defaultTemplateName)
        {
            // Layout stays suspended while the data source and members change, and resumes before
            // the default is selected.
            templatesComboBox.SuspendLayout();
            templatesComboBox.DataSource = templates;
            // Name is the value matched when InitializeTemplates sets SelectedValue, so it must be
            // set before that lookup.
            templatesComboBox.ValueMember = nameof(GedTemplate.Name);
            templatesComboBox.DisplayMember = nameof(GedTemplate.Text);
            // Binding selects the first item; clearing it means a default name matching no
            // template leaves nothing selected.
            templatesComboBox.SelectedIndex = -1;
            templatesComboBox.ResumeLayout();

            // Looks the name up against each template's Name. For example, if the default is "A"
            // and a template's Name is "A", that item is selected and BaseTemplate returns it.
            templatesComboBox.SelectedValue = defaultTemplateName;
        }

        private void SaveClick(object sender, EventArgs e)
        {
            // A new CancelEventArgs starts with Cancel false, so the dialog stays open only if a
            // handler sets it.
            var args = new CancelEventArgs();

            // Runs the presenter's checks synchronously through the Validating event exposed to
            // INewGedTemplateView.
            OnValidating(args);

            if (args.Cancel)
            {
                // None keeps the dialog open after a failed check.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Dispose releases components only when it is non-null and managed disposal is
            // requested.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGedTemplateDialog));
			this.wLabel1 = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
			this.templatesComboBox = new CalneLia.Kernel.Core.Gui.Widgets.WCombo();
			this.wLabel2 = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
			this.templateNameTextBox = new CalneLia.Kernel.Core.Gui.Widgets.WText();
			this.SuspendLayout();
			// 
			// wLabel1
			// 
			this.wLabel1.AutoSize = true;
			this.wLabel1.IsFooter = false;
			this.wLabel1.IsHeader = false;
			this.wLabel1.IsTitle = false;
			this.wLabel1.Location = new System.Drawing.Point(13, 13);
			this.wLabel1.Name = "wLabel1";
			this.wLabel1.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
			this.wLabel1.Size = new System.Drawing.Size(161, 13);
			this.wLabel1.TabIndex = 11;
			((System.Windows.Forms.Control)(this.wLabel1)).Tag = resources.GetObject("wLabel1.Tag");
			this.wLabel1.Text = "Sélectionner le modèle de base :";
			this.wLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// templatesComboBox
			// 
			this.templatesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.templatesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.templatesComboBox.FormattingEnabled = true;
			this.templatesComboBox.Location = new System.Drawing.Point(220, 13);
			this.templatesComboBox.Name = "templatesComboBox";
			this.templatesComboBox.Size = new System.Drawing.Size(348, 21);
			this.templatesComboBox.TabIndex = 12;
			this.templatesComboBox.TabKeyIsInput = false;
			((System.Windows.Forms.Control)(this.templatesComboBox)).Tag = resources.GetObject("templatesComboBox.Tag");
			// 
			// wLabel2
			// 
			this.wLabel2.AutoSize = true;
			this.wLabel2.IsFooter = false;
			this.wLabel2.IsHeader = false;
			this.wLabel2.IsTitle = false;
			this.wLabel2.Location = new System.Drawing.Point(12, 45);
			this.wLabel2.Name = "wLabel2";
			this.wLabel2.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
			this.wLabel2.Size = new System.Drawing.Size(132, 13);
			this.wLabel2.TabIndex = 13;
			((System.Windows.Forms.Control)(this.wLabel2)).Tag = resources.GetObject("wLabel2.Tag");
			this.wLabel2.Text = "Nom du nouveau modèle :";
			this.wLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// templateNameTextBox
			// 
			this.templateNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.templateNameTextBox.Location = new System.Drawing.Point(220, 42);
			this.templateNameTextBox.Name = "templateNameTextBox";
			this.templateNameTextBox.Size = new System.Drawing.Size(348, 20);
			this.templateNameTextBox.TabIndex = 14;
			((System.Windows.Forms.Control)(this.templateNameTextBox)).Tag = resources.GetObject("templateNameTextBox.Tag");
			// 
			// NewGedTemplateDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(580, 121);
			this.Controls.Add(this.templateNameTextBox);
			this.Controls.Add(this.wLabel2);
			this.Controls.Add(this.templatesComboBox);
			this.Controls.Add(this.wLabel1);
			this.MinimumSize = new System.Drawing.Size(590, 160);
			this.Name = "NewGedTemplateDialog";
			this.ShowButton1 = true;
			this.ShowButton2 = true;
			this.ShowButtonsContainer = true;
			this.ShowNotificationButton = true;
			this.Text = "NewGedTemplateForm";
			this.Controls.SetChildIndex(this.wLabel1, 0);
			this.Controls.SetChildIndex(this.templatesComboBox, 0);
			this.Controls.SetChildIndex(this.wLabel2, 0);
			this.Controls.SetChildIndex(this.templateNameTextBox, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#endregion

		#region View events
		#pragma warning disable CS0067
		/// <summary>
		/// Presenters subscribe through the interface; these forward to the form's own events.
		/// </summary>
		event CancelEventHandler INewGedTemplateView.Validating
        {
            add => Validating += value;
            remove => Validating -= value;
        }

        /// <summary>
        /// A presenter that subscribes through IView receives the form's own Load event, raised
        /// before the dialog is first shown.
        /// </summary>
        event EventHandler IView.Load
        {
            add => Load += value;
            remove => Load -= value;
        }

        event KeyEventHandler IView.KeyDown
        {
            add => KeyDown += value;
            remove => KeyDown -= value;
        }

        event KeyEventHandler IView.KeyUp
        {
            add => KeyUp += value;
            remove => KeyUp -= value;
        }
        #pragma warning restore CS0067

        /// <summary>
        /// The explicit implementation satisfies IView by calling the form's inherited
        /// BringToFront.
        /// </summary>
        void IView.BringToFront() => BringToFront();

		#endregion

	}
}
