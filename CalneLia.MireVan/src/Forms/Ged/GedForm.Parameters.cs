/*
 * Builds GedForm's layout. An outer split container fills the form inside a 5-pixel padding and
 * holds the tree control in its left panel. Its right panel holds a horizontal split, with the
 * details control above the document viewer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.MireVan.Controls;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Forms.Ged
{
    partial class GedForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Outer splitter; its left panel starts 303 pixels wide out of 914.
        /// </summary>
        private WSplitContainer wSplitContainer1;
        /// <summary>
        /// Nested in the outer right panel; the horizontal orientation stacks the details panel
        /// (176 high) over the viewer.
        /// </summary>
        private WSplitContainer wSplitContainer2;
        private GedDocumentViewerControl gedDocumentViewerControl1;
        private GedDetailsControl gedDetailsControl1;
        private GedTreeControl gedTreeControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in InitializeComponent assigns components, so it stays null and this branch
            // is skipped; the child controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GedForm));
            this.wSplitContainer1 = new CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer();
            this.wSplitContainer2 = new CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer();
            this.gedTreeControl1 = new CalneLia.MireVan.Controls.GedTreeControl();
            this.gedDetailsControl1 = new CalneLia.MireVan.Controls.GedDetailsControl();
            this.gedDocumentViewerControl1 = new CalneLia.MireVan.Controls.GedDocumentViewerControl();
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer1)).BeginInit();
            this.wSplitContainer1.Panel1.SuspendLayout();
            this.wSplitContainer1.Panel2.SuspendLayout();
            this.wSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer2)).BeginInit();
            this.wSplitContainer2.Panel1.SuspendLayout();
            this.wSplitContainer2.Panel2.SuspendLayout();
            this.wSplitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // wSplitContainer1
            // 
            this.wSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wSplitContainer1.Location = new System.Drawing.Point(5, 5);
            this.wSplitContainer1.Name = "wSplitContainer1";
            // 
            // wSplitContainer1.Panel1
            // 
            this.wSplitContainer1.Panel1.Controls.Add(this.gedTreeControl1);
            // 
            // wSplitContainer1.Panel2
            // 
            this.wSplitContainer1.Panel2.Controls.Add(this.wSplitContainer2);
            this.wSplitContainer1.RaiseSplitterMovedEvent = true;
            this.wSplitContainer1.Size = new System.Drawing.Size(914, 451);
            this.wSplitContainer1.SplitterDistance = 303;
            this.wSplitContainer1.TabIndex = 0;
            this.wSplitContainer1.Tag = resources.GetObject("wSplitContainer1.Tag");
            // 
            // wSplitContainer2
            // 
            this.wSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.wSplitContainer2.Name = "wSplitContainer2";
            this.wSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // wSplitContainer2.Panel1
            // 
            this.wSplitContainer2.Panel1.Controls.Add(this.gedDetailsControl1);
            // 
            // wSplitContainer2.Panel2
            // 
            this.wSplitContainer2.Panel2.Controls.Add(this.gedDocumentViewerControl1);
            this.wSplitContainer2.RaiseSplitterMovedEvent = true;
            this.wSplitContainer2.Size = new System.Drawing.Size(607, 451);
            this.wSplitContainer2.SplitterDistance = 176;
            this.wSplitContainer2.TabIndex = 0;
            this.wSplitContainer2.Tag = resources.GetObject("wSplitContainer2.Tag");
            // 
            // gedTreeControl1
            // 
            this.gedTreeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gedTreeControl1.Location = new System.Drawing.Point(0, 0);
            this.gedTreeControl1.Name = "gedTreeControl1";
            this.gedTreeControl1.Size = new System.Drawing.Size(303, 451);
            this.gedTreeControl1.TabIndex = 0;
            // 
            // gedDetailsControl1
            // 
            this.gedDetailsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gedDetailsControl1.Location = new System.Drawing.Point(0, 0);
            this.gedDetailsControl1.Name = "gedDetailsControl1";
            this.gedDetailsControl1.Size = new System.Drawing.Size(607, 176);
            this.gedDetailsControl1.TabIndex = 0;
            // 
            // gedDocumentViewerControl1
            // 
            this.gedDocumentViewerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gedDocumentViewerControl1.DotsPerInch = 72;
            this.gedDocumentViewerControl1.File = null;
            this.gedDocumentViewerControl1.Location = new System.Drawing.Point(0, 0);
            this.gedDocumentViewerControl1.Name = "gedDocumentViewerControl1";
            this.gedDocumentViewerControl1.PageNumber = 0;
            this.gedDocumentViewerControl1.Size = new System.Drawing.Size(607, 271);
            this.gedDocumentViewerControl1.TabIndex = 0;
            // 
            // GedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 461);
            this.Controls.Add(this.wSplitContainer1);
            this.Name = "GedForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "GedForm";
            this.wSplitContainer1.Panel1.ResumeLayout(false);
            this.wSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer1)).EndInit();
            this.wSplitContainer1.ResumeLayout(false);
            this.wSplitContainer2.Panel1.ResumeLayout(false);
            this.wSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wSplitContainer2)).EndInit();
            this.wSplitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
