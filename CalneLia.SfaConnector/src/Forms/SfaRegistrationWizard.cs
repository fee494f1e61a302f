/*
 * In a modal registration dialog, the user types the business identifier and clicks Rechercher.
 * That raises ProductInstancesRequested so a handler can fill both lists with the same instances.
 * OK raises Confirmed and closes the dialog only if no handler cancelled, so a handler can reject
 * an incomplete choice through ShowError and keep the dialog open. Both lists display each
 * instance as its name followed by its product code, and the selections are read back as
 * instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CalneLia.BusinessCloud.Organisation.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Inscription du site à Sage for Accountants: the user enters the practice's business, asks for
    /// its product instances and chooses the client management one and the one of this program.
    /// </summary>
    internal class SfaRegistrationWizard : Form, ISfaRegistrationView
    {
        private readonly TextBox businessId = new TextBox { Name = "businessId", Left = 170, Top = 15, Width = 220 };
        /// <summary>
        /// DropDownList limits the user to listed instances, and FormattingEnabled lets the Format
        /// handler supply their displayed text.
        /// </summary>
        private readonly ComboBox clientManagement = new ComboBox { Name = "clientManagement", Left = 170, Top = 50, Width = 310, DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
        private readonly ComboBox desktop = new ComboBox { Name = "desktop", Left = 170, Top = 80, Width = 310, DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
        private readonly Label error = new Label { Name = "error", Left = 10, Top = 112, Width = 470, ForeColor = System.Drawing.Color.Red };

        /// <summary>
        /// Raised only by Rechercher. The dialog fetches nothing itself.
        /// </summary>
        public event EventHandler ProductInstancesRequested;
        public event CancelEventHandler Confirmed;

        public SfaRegistrationWizard()
        {
            Text = "Inscription du site à Sage for Accountants";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(490, 170);
            var search = new Button { Name = "search", Text = "Rechercher", Left = 395, Top = 13, Width = 85 };
            var ok = new Button { Name = "ok", Text = "OK", Left = 310, Top = 135 };
            var cancel = new Button { Text = "Annuler", Left = 395, Top = 135, DialogResult = DialogResult.Cancel };
            search.Click += (s, e) => ProductInstancesRequested?.Invoke(this, EventArgs.Empty);
            ok.Click += (s, e) =>
            {
                var args = new CancelEventArgs();
                Confirmed?.Invoke(this, args);
                if (!args.Cancel) DialogResult = DialogResult.OK;
            };
            foreach (var box in new[] { clientManagement, desktop })
                box.Format += (s, e) => e.Value = e.ListItem is BusinessProductInstanceV2 instance ? $"{instance.Name} ({instance.ProductCode})" : e.Value;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Identifiant du cabinet", Left = 10, Top = 18, Width = 155 }, businessId, search,
                new Label { Text = "Gestion des clients", Left = 10, Top = 53, Width = 155 }, clientManagement,
                new Label { Text = "Produit de ce poste", Left = 10, Top = 83, Width = 155 }, desktop,
                error, ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string BusinessId
        {
            // Trimmed, so an identifier pasted with surrounding spaces still parses as a Guid in
            // the handler.
            get { return businessId.Text.Trim(); }
            set { businessId.Text = value; }
        }

        public IEnumerable<BusinessProductInstanceV2> ProductInstances
        {
            set
            {
                // Both lists get the same instances, so one instance can be chosen for both roles.
                // Refilling clears any earlier choice.
                foreach (var box in new[] { clientManagement, desktop })
                {
                    box.Items.Clear();
                    // The sequence is enumerated once per list, so twice in all.
                    box.Items.AddRange(value.Cast<object>().ToArray());
                }
                // A successful refill clears an earlier error message.
                error.Text = "";
            }
        }

        /// <summary>
        /// Null while nothing is selected, for example before any search.
        /// </summary>
        public BusinessProductInstanceV2 ClientManagementProductInstance => clientManagement.SelectedItem as BusinessProductInstanceV2;

        public BusinessProductInstanceV2 DesktopProductInstance => desktop.SelectedItem as BusinessProductInstanceV2;

        public void ShowError(string message)
        {
            error.Text = message;
        }

        public void OpenDialog(IWin32Window owner)
        {
            // The result is discarded, so a registration is known only through Confirmed.
            ShowDialog(owner);
        }
    }
}
