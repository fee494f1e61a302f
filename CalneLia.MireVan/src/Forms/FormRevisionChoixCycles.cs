/*
 * Shows a dialog that lists the revision cycles of one dossier as a checkbox tree and returns the
 * cycles the user keeps. The constructor calls GetCycles, which reads an XML description of the
 * cycles, stores the supervisor and signatory from the Revision element, and adds one child node
 * per Cycle element. A cycle node starts checked only when EstExtractible accepts it.
 * TrvCycles_BeforeCheck keeps the root and child check states consistent while the user clicks.
 * Valider copies the checked cycles into CyclesAExtraire and Annuler empties it; both then dispose
 * the form, so the caller reads the list after the dialog closes.
 */
namespace CalneLia.MireVan.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using Revision;
    using CalneLia.MireVan.Services.Models.Extraction;
    using CalneLia.Kernel.Core.Gui.Forms;
    using CalneLia.Kernel.Core.Gui.Widgets;
    using CalneLia.Kernel.Model.Dossier;
    using CalneLia.Kernel.Model.Site;
    using CalneLia.Kernel.Database.Sos.Concurency;

    /// <summary>
    /// Permet de choisir les cycles de révision à extraire d'un dossier
    /// </summary>
    public class FormRevisionChoixCycles : WWindow
    {
        /// <summary>
        /// Référence racine des noeuds
        /// </summary>
        private TreeNode rootNode;
        private ImageList imageList1;

        /// <summary>
        /// Indique la variable locale qui stocke les cycles à extraire.
        /// </summary>
        private List<CycleExtractible> cyclesAExtraire;

        /// <summary>
        /// Le locker.
        /// </summary>
        private ILocker Locker { get; set; }

        /// <summary>
        /// Gets ou sets les cycles à extraire
        /// </summary>
        public List<CycleExtractible> CyclesAExtraire
        {
            // Holds null until a button is clicked, because no code before that assigns the field.
            get { return this.cyclesAExtraire; }
            set { this.cyclesAExtraire = value; }
        }

        /// <summary>
        /// Descripteurs des cycles, indexés par code.
        /// </summary>
        private SortedDictionary<string, CycleExtractible> descripteurCycles =
            new SortedDictionary<string, CycleExtractible>();

        /// <summary>
        /// Read from the Revision element by GetCycles and used by EstExtractible. It stays null if
        /// the attribute is absent or if no Revision element has been read yet.
        /// </summary>
        private string superviseur;
        private string signataire;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormRevisionChoixCycles"/> class.
        /// </summary>
        public FormRevisionChoixCycles(CompanyExtraction dos, string codeCollaborateur, ILocker locker)
        {
            this.InitializeComponent();
            this.btnAnnuler.Click += new EventHandler(this.BtnAnnuler_Click);
            this.btnValider.Click += new EventHandler(this.BtnValider_Click);
            this.Icon = App.GetIcon();
            this.Locker = locker;

            // On force la taille
            this.Size = new Size(559,559);
            // Runs after Locker is assigned, because EstExtractible queries it for every cycle
            // node.
            GetCycles(dos, codeCollaborateur);
        }

        private void BtnAnnuler_Click(object sender, EventArgs e)
        {
            // Si on annule, on vide la liste
            this.cyclesAExtraire = new List<CycleExtractible>();
            // DialogResult is set before Dispose, so the caller of ShowDialog gets Cancel together
            // with the empty list.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void BtnValider_Click(object sender, EventArgs e)
        {
            // Si l'utilisateur valide, on remplie la liste des cycles à extraire.
            // Seuls les noeuds cochés sont retenus
            this.cyclesAExtraire = new List<CycleExtractible>();
            // An unchecked root means nothing is kept, even if some children are still checked.
            if (this.rootNode.Checked)
            {
                foreach (TreeNode noeud in this.rootNode.Nodes)
                {
                    if (noeud.Checked)
                    {
                        // The type test skips any child whose Tag is not a cycle descriptor.
                        if (noeud.Tag is CycleExtractible cycle)
                        {
                            this.cyclesAExtraire.Add(cycle);
                        }
                    }
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        /// <summary>
        /// Rebuilds the tree from the cycle description of dos.Code. It also sets the form title
        /// and the root label, including the supervisor.
        /// </summary>
        public void GetCycles(CompanyExtraction dos, string collaborateurCourant)
        {
            // on récupère le dossier
            Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(dos.Code);
            this.Text = "Choix des cycles de Révision. Dossier " + dossier.NomDossier();

            TreeNode noeud = null;
            this.trvCycles.Nodes.Clear();
            this.rootNode = new TreeNode("Révision - dossier : " + dossier.NomDossier());
            this.rootNode.Tag = "ROOT";
            this.trvCycles.Nodes.Add(this.rootNode);

            // Lowering the name means a match in EstExtractible needs the Reviseur, Superviseur or
            // Signataire values to be lowercase as well, because the comparison is an exact string
            // equality.
            collaborateurCourant = collaborateurCourant.ToLower();

            XmlTextReader reader = null;
            var description = VueRevisionOpener.DescriptionCycles(dos.Code);
            // With an empty description, the tree holds only the unchecked root, and Valider then
            // returns an empty list.
            if (!string.IsNullOrEmpty(description))
            {
                reader = new XmlTextReader(new StringReader(description));
                // A null resolver stops the reader from resolving any external resource named in
                // the XML.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.LocalName == "Revision"))
                    {
                        superviseur = reader.GetAttribute("Superviseur");
                        signataire = reader.GetAttribute("Signataire");
                        this.rootNode.Text += string.Format(" (superviseur : {0})", superviseur);
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) && (reader.LocalName == "Cycle"))
                    {
                        var nom = reader.GetAttribute("Nom");
                        var code = reader.GetAttribute("Code");
                        var reviseur = reader.GetAttribute("Reviseur");
                        // Moves to the node after the Cycle start tag, which is expected to be its
                        // text. Its value is used as the cycle file.
                        reader.Read();
                        string fichierCycle = reader.Value.ToString();
                        var descriptorCycle = new CycleExtractible(code, nom, reviseur, fichierCycle);

                        // SortedDictionary.Add throws on a duplicate key, so two Cycle elements
                        // with the same Code stop the loading.
                        this.descripteurCycles.Add(code, descriptorCycle);

                        noeud = new TreeNode(string.Format("{0} - {1} (réviseur : {2})", nom, code, reviseur));
                        noeud.Tag = descriptorCycle;

                        this.rootNode.Nodes.Add(noeud);
                        // Expands the root so that every cycle line is shown, since collapsing is
                        // refused later.
                        noeud.EnsureVisible();
                        if (EstExtractible(descriptorCycle, collaborateurCourant))
                        {
                            noeud.Checked = true;
                        }
                        else
                        {
                            noeud.Checked = false;
                            noeud.ForeColor = SystemColors.GrayText;
                        }
                    }
                }

                reader.Close();

                // Counts the cycles the current collaborator may extract. When there are none, the
                // root is greyed.
                int cnt = 0;
                foreach (CycleExtractible descriptor in this.descripteurCycles.Values)
                {
                    if (this.EstExtractible(descriptor, collaborateurCourant))
                    {
                        cnt++;
                    }
                }

                int cnt2 = 0;
                foreach (TreeNode childnode in this.rootNode.Nodes)
                {
                    if (childnode.Checked)
                    {
                        cnt2++;
                    }
                }

                // The root is checked as soon as any child starts checked, which Valider requires
                // before it keeps any child.
                if (cnt2 > 0)
                {
                    this.rootNode.Checked = true;
                }

                if (cnt == 0)
                {
                    this.rootNode.ForeColor = SystemColors.GrayText;
                }
            }
        }

        private bool EstExtractible(CycleExtractible cycle, string collaborateur)
        {
            // A cycle is extractible only when the locker reports no holders for its PathName and
            // the collaborator is its reviewer, the supervisor or the signatory.
            return (this.Locker.GetLockersOf_(cycle.PathName).Count == 0) &&
                (collaborateur == cycle.Auditor || collaborateur == superviseur || collaborateur == signataire);
        }

        #region UI EVENTS

        /// <summary>
        /// Dispose des objets 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Evenement before check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrvCycles_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Check changes made in code come with TreeViewAction.Unknown and pass through here.
            // Without this, the Checked assignments below would run this logic again for each node
            // they touch.
            if((e.Action != TreeViewAction.ByKeyboard) && (e.Action != TreeViewAction.ByMouse))
            {
                return;
            }

            // Uses the connected collaborator, not the code passed to the constructor, to decide
            // what may be checked.
            string collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom.ToLower();

            TreeNode noeudClique = e.Node;
            int cnt = 0;

            if(noeudClique == null)
            {
                return;
            }

            // Si le noeud cliqué est le noeud root
            if(noeudClique == this.rootNode)
            {
                // On lit chaque enfant, si le cycle est extractible, on inverse le statut de l'enfant avec le root. Sinon on sélectionne pas l'enfant.
                foreach(TreeNode noeudEnfant in noeudClique.Nodes)
                {
                    // le descripteur de cycle
                    CycleExtractible descripteur = noeudEnfant.Tag as CycleExtractible;
                    if(this.EstExtractible(descripteur, collaborateur))
                    {
                        // e.Node.Checked still holds the state before the click, so each
                        // extractible child gets the root's new state. Non-extractible children
                        // are always cleared.
                        noeudEnfant.Checked = !noeudClique.Checked;
                        cnt++;
                    }
                    else
                    {
                        noeudEnfant.Checked = false;
                    }
                }

                // Si aucun noeud n'est extractible, et que le noeud root n'est pas coché, on annule le clic
                if((cnt == 0) && (!this.rootNode.Checked))
                {
                    // Refuses to check a root that has no extractible child.
                    e.Cancel = true;
                    return;
                }
            }

            // Si le noeud cliqué n'est pas le noeud root, c'est un enfant du root
            else
            {
                CycleExtractible descripteur = noeudClique.Tag as CycleExtractible;

                // Unchecking is always allowed. Only checking a non-extractible cycle is refused.
                if(!this.EstExtractible(descripteur, collaborateur) && (!noeudClique.Checked))
                {
                    // Si le noeud n'est pas extractible et qu'on voudrait le cocher on annule le clic
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Si le root n'est pas coché, on le coche
                    if(!noeudClique.Checked && !this.rootNode.Checked)
                    {
                        this.rootNode.Checked = true;
                    }

                    cnt = 0;

                    // On regarde si un des noeuds enfants est coché. Si c'est le cas, on laisse le noeud root coché. Sinon, on le décoche.
                    foreach(TreeNode noeudEnfant in this.rootNode.Nodes)
                    {
                        // Counts the children that will be checked after this click: the other
                        // checked children, plus the clicked one if it is about to become checked.
                        // Example: A is checked, B is unchecked, and the user unchecks A, so
                        // neither counts, cnt is 0, and the root is cleared.
                        if((noeudEnfant.Checked && !noeudEnfant.Equals(noeudClique)) ||
                            (!noeudEnfant.Checked && noeudEnfant.Equals(noeudClique)))
                        {
                            cnt++;
                        }
                    }

                    if(cnt == 0)
                    {
                        this.rootNode.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Event Before Collapse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrvCycles_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Collapsing is always refused, so the cycle list stays open. The plus and minus signs
            // are also hidden.
            e.Cancel = true;
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private TreeView trvCycles;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private ButtonEx btnValider;
        private SplitContainer splitContainer4;
        private ButtonEx btnAnnuler;

        /// <summary>
        /// Places the tree in the upper panel and the Valider and Annuler buttons in nested split
        /// containers in the lower strip. It wires BeforeCheck and BeforeCollapse; the button
        /// clicks are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRevisionChoixCycles));
            this.imageList1 = new ImageList(this.components);
            this.trvCycles = new TreeView();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer5 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.btnValider = new ButtonEx();
            this.splitContainer4 = new SplitContainer();
            this.btnAnnuler = new ButtonEx();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.splitContainer5).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)this.splitContainer3).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((ISupportInitialize)this.splitContainer4).BeginInit();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "off.png");
            this.imageList1.Images.SetKeyName(2, "on.png");
            // 
            // trvCycles
            // 
            this.trvCycles.CheckBoxes = true;
            this.trvCycles.Dock = DockStyle.Fill;
            this.trvCycles.Location = new Point(0, 0);
            this.trvCycles.Name = "trvCycles";
            this.trvCycles.ShowPlusMinus = false;
            this.trvCycles.Size = new Size(500, 432);
            this.trvCycles.TabIndex = 103;
            this.trvCycles.BeforeCheck += new TreeViewCancelEventHandler(this.TrvCycles_BeforeCheck);
            this.trvCycles.BeforeCollapse += new TreeViewCancelEventHandler(this.TrvCycles_BeforeCollapse);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.trvCycles);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer1.Size = new Size(500, 478);
            this.splitContainer1.SplitterDistance = 432;
            this.splitContainer1.TabIndex = 104;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = DockStyle.Fill;
            this.splitContainer5.Location = new Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer5.Size = new Size(500, 42);
            this.splitContainer5.SplitterDistance = 471;
            this.splitContainer5.TabIndex = 5;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new Size(471, 42);
            this.splitContainer2.SplitterDistance = 223;
            this.splitContainer2.TabIndex = 5;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.btnValider);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new Size(244, 42);
            this.splitContainer3.SplitterDistance = 108;
            this.splitContainer3.TabIndex = 6;
            // 
            // btnValider
            // 
            this.btnValider.ButtonType = ButtonType.Normal;
            this.btnValider.Dock = DockStyle.Fill;
            this.btnValider.Location = new Point(0, 0);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new Size(108, 42);
            this.btnValider.TabIndex = 5;
            this.btnValider.Text = "Valider";
            this.btnValider.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Location = new Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel2.Controls.Add(this.btnAnnuler);
            this.splitContainer4.Size = new Size(132, 42);
            this.splitContainer4.SplitterDistance = 25;
            this.splitContainer4.TabIndex = 0;
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.ButtonType = ButtonType.Normal;
            this.btnAnnuler.Dock = DockStyle.Fill;
            this.btnAnnuler.Location = new Point(0, 0);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(103, 42);
            this.btnAnnuler.TabIndex = 6;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseVisualStyleBackColor = true;
            // 
            // FormRevisionChoixCycles
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 478);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormRevisionChoixCycles";
            this.Text = "Choix des cycles";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer5).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer3).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer4).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
