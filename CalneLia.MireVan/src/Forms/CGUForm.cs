using System;
using System.Windows.Forms;
using CalneLia.MireVan.Business;

namespace CalneLia.MireVan.Forms
{
    /// <summary>
    /// Form CGU
    /// </summary>
    public partial class CGUForm : Form, ICGUForm
    {
        /// <summary> Event quanf le bouton "Accepter" est cliqué </summary>
        public event Action? AcceptedClicked;
        /// <summary> Event quanf le bouton "Refuser" est cliqué </summary>
        public event Action? RefusedClicked;
        /// <summary> Event quanf le lien vers un fichier est cliquer </summary>
        public event Action? FileLinkClicked;

        public CGUForm()
        {
            InitializeComponent();
        }

        private void btnAccepted_Click(object sender, EventArgs e)
        {
            if (AcceptedClicked != null)
                AcceptedClicked();
        }

        private void btnRefused_Click(object sender, EventArgs e)
        {
            if (RefusedClicked != null)
                RefusedClicked();
        }

        private void lblLinkFile_Click(object sender, EventArgs e)
        {
            if (FileLinkClicked != null)
                FileLinkClicked();
        }

        public void SetFileLink(string text, string pathToFile)
        {
            lblLinkFile.Text = text;
            lblLinkFile.Tag = pathToFile;
        }

        public string GetFileLink()
        {
            return lblLinkFile.Tag.ToString();
        }

        public void SetWindowName(string name)
        {
            Name = name;
            Text = name;
        }

        DialogResult ICGUForm.ShowDialog()
        {
            return ShowDialog();
        }

        void ICGUForm.Close()
        {
            Close();
        }
    }

    /// <summary>
    /// Presenter
    /// </summary>
    class CGUFormPresenter
    {
        private readonly ICGUForm form;
        private readonly ICGUManager manager;

        public CGUFormPresenter(ICGUForm form, ICGUManager manager)
        {
            this.form = form;

            this.form.AcceptedClicked += new System.Action(CGUAccepted);
            this.form.RefusedClicked += new System.Action(CGURefused);
            this.form.FileLinkClicked += new System.Action(ShowFile);

            this.manager = manager;
        }

        private void CGUAccepted()
        {
            manager.CGUAccepted();
            Close();
        }

        private void CGURefused()
        {
            manager.CGURefused();
            Close();
        }

        private void ShowFile()
        {
            manager.ShowFile(form.GetFileLink());
        }

        public void ShowDialog()
        {
            form.ShowDialog();
        }

        private void Close()
        {
            form.Close();
        }

        public void SetFileLink(string text, string pathToFile)
        {
            form.SetFileLink(text, pathToFile);
        }

        public void SetWindowName(string name)
        {
            form.SetWindowName(name);
        }
    }
}
