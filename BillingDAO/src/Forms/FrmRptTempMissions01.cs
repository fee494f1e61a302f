/*
 * Shows a report viewer supplied by the caller: the constructor takes the ReportViewer1 already
 * held in the given ClsReportViewer01, adds it to this form filling the client area, and refreshes
 * it without loading any data itself.
 */
using BillingDAO.Libraries;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmRptTempMissions01 : System.Windows.Forms.Form
    {
        public FrmRptTempMissions01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, ClsReportViewer01 gClsReportViewer01)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            InitializeComponent();
            
            Icon = EnumResources.copieTableSqlSvr;
            // The window title is replaced only when the supplied title is non-empty after
            // szNullVide; otherwise the designer caption stays.
            if (ClassesDAO.CopyLibrary.szNullVide(gClsReportViewer01.gszTitreWindowsForm) != "")
            {
                Text = gClsReportViewer01.gszTitreWindowsForm;
            }
            ReportViewer1 = gClsReportViewer01.ReportViewer1;
            ReportViewer1.Location = new Point(13, 13);
            ReportViewer1.Name = "ReportViewer1";
            ReportViewer1.Size = new Size(599, 292);
            ReportViewer1.TabIndex = 0;
            Controls.Add(ReportViewer1);
            ReportViewer1.Dock = DockStyle.Fill;
            ReportViewer1.Visible = true;
            ReportViewer1.RefreshReport();
        }
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
    }
}
