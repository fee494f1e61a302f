/*
 * Declares an empty public billing data-access class with no members.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using LanvaFen.Tools.Web;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace CalneLia.Billing.Dao
{
	public class PdfUtility
	{
		
	}
}
