/*
 * Hosts the document-management view for one company code. The constructor builds the controls and
 * gives each the code. It points the tree's drag data at the split containers and toolbars inside
 * the tree and details controls, then creates the presenter that drives loading. Through IGedView,
 * the presenter later calls SetEventAggregator and SetRootItems when the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Forms.Ged
{
    public partial class GedForm : WWindow, IGedView
    {
        /// <summary>
        /// Order matters here. The controls exist only after InitializeComponent, and the presenter
        /// is created last so its Load and FormClosed handlers attach to a fully built form.
        /// </summary>
        public GedForm(string companyCode)
        {
            CompanyCode = companyCode;
            InitializeComponent();
            gedDetailsControl1.SetCompanyCodeGed(companyCode);
            gedDocumentViewerControl1.SetCompanyCodeGed(companyCode);
            gedTreeControl1.SetCompanyCodeGed(companyCode);
            gedTreeControl1.GedDatasToDrag.GedSplitContainersDetailsCtrl.SetProperties(gedDetailsControl1.GetWSplitContainer1(), gedDetailsControl1.GetWSplitContainer2(), gedDetailsControl1.GetWToolBar1());
            gedTreeControl1.GedDatasToDrag.GedSplitContainersTreeCtrl.SetProperties(gedTreeControl1.GetWSplitContainer1(), gedTreeControl1.GetWSplitContainer2(), gedTreeControl1.GetWToolBar1());
            // The details control gets the same GedDatasToDrag instance as the tree, so both work
            // on one set of split-container references.
            gedDetailsControl1.GedDatasToDrag = gedTreeControl1.GedDatasToDrag;
            Presenter = new GedPresenter(this);
            Presenter.SetCompanyCodeGed(companyCode);
            IsFormActivated = false;
            Activated += GedForm_Activated;
        }

        private GedPresenter Presenter { get; }

        public string CompanyCode { get; }

        private bool IsFormActivated { get; set; }
        /// <summary>
        /// Activated fires every time the form gains focus. The flag limits the splitter sizing to
        /// the first activation. BeginInvoke queues the sizing to run after the current message is
        /// handled rather than inside the event.
        /// </summary>
        private void GedForm_Activated(object sender, EventArgs e)
        {
            if (!IsFormActivated)
            {
                IsFormActivated = true;
                // Code paresseux : uniquement au démarrage !
                BeginInvoke(new MethodInvoker(() =>
                {
                    gedTreeControl1.GedDatasToDrag.SetSizeSplitContainers();
                }));
            }
        }

        /// <summary>
        /// Passes one aggregator to all three child controls so they share a single message
        /// channel.
        /// </summary>
        public void SetEventAggregator(EventAggregator eventAggregator)
        {
            gedTreeControl1.SetEventAggregator(eventAggregator);
            gedDetailsControl1.SetEventAggregator(eventAggregator);
            gedDocumentViewerControl1.SetEventAggregator(eventAggregator);
        }

        public void SetRootItems(List<GedItem> items)
        {
            gedTreeControl1.SetRootItems(items);
        }
    }
}
