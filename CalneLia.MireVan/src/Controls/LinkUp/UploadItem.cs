/*
 * A single row in an upload list, showing one file with a checkbox titled with its name, its size
 * in kilobytes, a progress bar, and optional designation, category and error labels. The FileInfo
 * constructor fills in defaults, and the properties write straight into the child controls, so
 * that setting Designation or ErrorMessage also shows or hides its label. The checkbox's change
 * event is raised again as this control's CheckedChanged, with the row as sender.
 */
using CalneLia.Core;
using CalneLia.Core.Model;
using CalneLia.MireVan.Resources;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalneLia.MireVan.Controls.LinkUp
{
    public class UploadItem : UserControl
    {
        CheckBox checkBox1;
        Label lblUploadSize;
        Label lblSize;
        ProgressBar progressBar1;
        TableLayoutPanel tableLayoutPanel1;
        Label lblDesignation;
        Panel panel2;
        Label lblCat;
        Label lblErrorMessage;

        public UploadItem()
        {
            InitializeComponent();
        }

        public UploadItem(FileInfo document) : this()
        {
            Document = document;                           
            Title = Document.Name;
            // A null category makes the setter show the placeholder resource text.
            Categorie = null;
            Designation = null;
            Status.ForeColor = Color.Orange;
            Checked = true;
            // The progress bar starts hidden and turns orange once a caller makes it visible.
            Status.Visible = false;
            // The byte length is divided by 1024 and rounded with Math.Round's default to-even
            // rule: 1536 bytes gives 1.5 and so 2, while 2560 bytes gives 2.5 and so also 2.
            int upSize = Convert.ToInt32(Math.Round((double)Document.Length / 1024));
            lblUploadSize.Text = string.Format(LinkUpResources.FILEUPLOADSIZE_TEXT, upSize);
            lblErrorMessage.Text = "";
            lblErrorMessage.Visible = false;
        }

        public string Title
        {
            get
            {
                return checkBox1.Text;
            }
            set
            {
                checkBox1.Text = value;
            }
        }

        /// <summary>
        /// This class neither reads nor writes FileSize; the size shown on screen comes from
        /// Document.Length.
        /// </summary>
        public int FileSize { get; set; }

        public bool Checked
        {
            get
            {
                return checkBox1.Checked;
            }
            set
            {
                checkBox1.Checked = value;
            }
        }

        public event EventHandler CheckedChanged;


        /// <summary>
        /// The ProgressBar itself is exposed, so callers set its value, colour and visibility
        /// directly.
        /// </summary>
        public ProgressBar Status
        {
            get
            {
                return progressBar1;
            }
        }

        public string Designation
        {
            get
            {
                return lblDesignation.Text;
            }
            set
            {
                lblDesignation.Text = value;
                lblDesignation.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public string ErrorMessage
        {
            get
            {
                return lblErrorMessage.Text;
            }
            set
            {
                lblErrorMessage.Text = value;
                lblErrorMessage.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public string Categorie
        {
            get
            {
                return lblCat.Text;
            }
            set
            {
                // Null or empty input is replaced by the placeholder resource text, so the getter
                // returns that text instead of an empty value.
                if(string.IsNullOrEmpty(value)) value = LinkUpResources.DOCUMENTTOCLASS_LABEL;
                lblCat.Text = value;
            }
        }

        public FileInfo Document { get; set; }

        void InitializeComponent()
        {
            checkBox1 = new CheckBox();
            lblUploadSize = new Label();
            lblSize = new Label();
            progressBar1 = new ProgressBar();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblDesignation = new Label();
            panel2 = new Panel();
            lblCat = new Label();
            lblErrorMessage = new Label();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // checkBox1
            // 
            checkBox1.AutoEllipsis = true;
            checkBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox1.Location = new Point(13, 3);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(231, 18);
            checkBox1.TabIndex = 6;
            checkBox1.Text = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            // 
            // lblUploadSize
            // 
            lblUploadSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblUploadSize.AutoSize = true;
            lblUploadSize.Location = new Point(407, 9);
            lblUploadSize.Name = "lblUploadSize";
            lblUploadSize.Size = new Size(71, 13);
            lblUploadSize.TabIndex = 10;
            lblUploadSize.Text = "lblUploadSize";
            // 
            // lblSize
            // 
            lblSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSize.AutoSize = true;
            lblSize.ForeColor = SystemColors.ControlDark;
            lblSize.Location = new Point(363, 9);
            lblSize.Name = "lblSize";
            lblSize.Size = new Size(38, 13);
            lblSize.TabIndex = 8;
            lblSize.Text = "Taille :";
            // 
            // progressBar1
            // 
            progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            progressBar1.Location = new Point(366, 25);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(100, 17);
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(lblDesignation, 1, 0);
            tableLayoutPanel1.Controls.Add(panel2, 1, 1);
            tableLayoutPanel1.Location = new Point(13, 25);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(113, 48);
            tableLayoutPanel1.TabIndex = 11;
            // 
            // lblDesignation
            // 
            lblDesignation.AutoSize = true;
            lblDesignation.Dock = DockStyle.Fill;
            lblDesignation.Location = new Point(25, 0);
            lblDesignation.MaximumSize = new Size(305, 0);
            lblDesignation.Name = "lblDesignation";
            lblDesignation.Size = new Size(85, 13);
            lblDesignation.TabIndex = 4;
            lblDesignation.Text = "lblDesignation";
            // 
            // panel2
            // 
            panel2.AutoSize = true;
            panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel2.Controls.Add(lblCat);
            panel2.Controls.Add(lblErrorMessage);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(25, 16);
            panel2.Name = "panel2";
            panel2.Size = new Size(85, 29);
            panel2.TabIndex = 9;
            // 
            // lblCat
            // 
            lblCat.AutoSize = true;
            lblCat.ForeColor = SystemColors.ControlText;
            lblCat.Location = new Point(0, 0);
            lblCat.Name = "lblCat";
            lblCat.Size = new Size(33, 13);
            lblCat.TabIndex = 1;
            lblCat.Text = "lblCat";
            // 
            // lblErrorMessage
            // 
            lblErrorMessage.AutoSize = true;
            lblErrorMessage.ForeColor = Color.Red;
            lblErrorMessage.Location = new Point(0, 16);
            lblErrorMessage.MaximumSize = new Size(305, 0);
            lblErrorMessage.Name = "lblErrorMessage";
            lblErrorMessage.Size = new Size(82, 13);
            lblErrorMessage.TabIndex = 7;
            lblErrorMessage.Text = "lblErrorMessage";
            // 
            // UploadItem
            // 
            Controls.Add(tableLayoutPanel1);
            Controls.Add(checkBox1);
            Controls.Add(lblUploadSize);
            Controls.Add(lblSize);
            Controls.Add(progressBar1);
            Name = "UploadItem";
            Size = new Size(482, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The row itself becomes the sender, so a listener can tell which row changed.
            CheckedChanged?.Invoke(this, e);
        }
    }
}
