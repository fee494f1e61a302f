using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Forms.Ged
{
    partial class GedSendMailForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private IContainer components;

        private WGroupContainer wGroupContainer1;
        private WCheck wRecipientsChoice;
        private WGrid wGrid1;
        private WCheck wPdfDocuments;
        private WButton wSendButton;
        private WButton wCancelButton;

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalneLia.MireVan.Forms.Ged.GedSendMailForm));
            this.wGroupContainer1 = new CalneLia.Kernel.Core.Gui.Widgets.WGroupContainer();
            this.wGrid1 = new CalneLia.Kernel.Core.Gui.Widgets.WGrid();
            this.wRecipientsChoice = new CalneLia.Kernel.Core.Gui.Widgets.WCheck();
            this.wPdfDocuments = new CalneLia.Kernel.Core.Gui.Widgets.WCheck();
            this.wSendButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.wCancelButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.wGroupContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // wGroupContainer1
            // 
            this.wGroupContainer1.AllowToolTip = false;
            this.wGroupContainer1.AutoScroll = true;
            this.wGroupContainer1.Controls.Add(this.wGrid1);
            this.wGroupContainer1.Controls.Add(this.wRecipientsChoice);
            this.wGroupContainer1.Location = new System.Drawing.Point(25, 24);
            this.wGroupContainer1.Name = "wGroupContainer1";
            this.wGroupContainer1.Size = new System.Drawing.Size(943, 256);
            this.wGroupContainer1.TabIndex = 0;
            this.wGroupContainer1.TabStop = true;
            // 
            // wGrid1
            // 
            this.wGrid1.AllowFiltering = false;
            this.wGrid1.AllowUserToAddRows = false;
            this.wGrid1.AllowUserToDeleteRows = false;
            this.wGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.wGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.wGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.wGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.wGrid1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.wGrid1.ColumnHeadersContextMenuStrip = null;
            this.wGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.wGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.wGrid1.Location = new System.Drawing.Point(3, 32);
            this.wGrid1.Name = "wGrid1";
            this.wGrid1.RowHeadersVisible = false;
            this.wGrid1.RowHeadersWidth = 62;
            this.wGrid1.RowTemplate.Height = 18;
            this.wGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.wGrid1.ShowCellToolTips = false;
            this.wGrid1.Size = new System.Drawing.Size(917, 215);
            this.wGrid1.TabIndex = 1;
            // 
            // wRecipientsChoice
            // 
            this.wRecipientsChoice.AutoCheck = false;
            this.wRecipientsChoice.AutoSize = true;
            this.wRecipientsChoice.CheckOnTextClick = false;
            this.wRecipientsChoice.Location = new System.Drawing.Point(3, 3);
            this.wRecipientsChoice.Name = "wRecipientsChoice";
            this.wRecipientsChoice.Size = new System.Drawing.Size(243, 24);
            this.wRecipientsChoice.TabIndex = 0;
            this.wRecipientsChoice.Tag = resources.GetObject("wRecipientsChoice.Tag");
            this.wRecipientsChoice.Text = "Sélectionner les destinataires";
            this.wRecipientsChoice.UseVisualStyleBackColor = true;
            this.wRecipientsChoice.CheckedChanged += new System.EventHandler(this.wRecipientsChoice_CheckedChanged);
            // 
            // wPdfDocuments
            // 
            this.wPdfDocuments.AutoCheck = false;
            this.wPdfDocuments.AutoSize = true;
            this.wPdfDocuments.CheckOnTextClick = false;
            this.wPdfDocuments.Location = new System.Drawing.Point(28, 282);
            this.wPdfDocuments.Name = "wPdfDocuments";
            this.wPdfDocuments.Size = new System.Drawing.Size(328, 24);
            this.wPdfDocuments.TabIndex = 1;
            this.wPdfDocuments.Tag = resources.GetObject("wPdfDocuments.Tag");
            this.wPdfDocuments.Text = "Transformer les documents au format Pdf";
            this.wPdfDocuments.UseVisualStyleBackColor = true;
            // 
            // wSendButton
            // 
            this.wSendButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Default;
            this.wSendButton.Location = new System.Drawing.Point(656, 371);
            this.wSendButton.Name = "wSendButton";
            this.wSendButton.Size = new System.Drawing.Size(151, 42);
            this.wSendButton.TabIndex = 2;
            this.wSendButton.Tag = resources.GetObject("wSendButton.Tag");
            this.wSendButton.Text = "Envoyer par mail";
            this.wSendButton.UseVisualStyleBackColor = true;
            this.wSendButton.Click += new System.EventHandler(this.wSendButton_Click);
            // 
            // wCancelButton
            // 
            this.wCancelButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Default;
            this.wCancelButton.Location = new System.Drawing.Point(842, 371);
            this.wCancelButton.Name = "wCancelButton";
            this.wCancelButton.Size = new System.Drawing.Size(103, 42);
            this.wCancelButton.TabIndex = 3;
            this.wCancelButton.Tag = resources.GetObject("wCancelButton.Tag");
            this.wCancelButton.Text = "Annuler";
            this.wCancelButton.UseVisualStyleBackColor = true;
            this.wCancelButton.Click += new System.EventHandler(this.wCancelButton_Click);
            // 
            // GedSendMailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 450);
            this.Controls.Add(this.wCancelButton);
            this.Controls.Add(this.wSendButton);
            this.Controls.Add(this.wPdfDocuments);
            this.Controls.Add(this.wGroupContainer1);
            this.Name = "GedSendMailForm";
            this.Text = "Envoyer les documents par mail";
            this.wGroupContainer1.ResumeLayout(false);
            this.wGroupContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
