// Stand-in for the BetterFolderBrowser library (WK.Libraries): the folder picker over Windows Forms' FolderBrowserDialog, only the members this project calls.
using System.Windows.Forms;

namespace WK.Libraries.BetterFolderBrowserNS
{
    public class BetterFolderBrowser
    {
        public string Title { get; set; } = "";
        public string RootFolder { get; set; } = "";
        public string SelectedPath { get; private set; } = "";

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.SelectedPath = RootFolder;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}
