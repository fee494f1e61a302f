// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector
{
    public interface IConnectorApplicationView
    {
        void ShowWaitingDialog(string message);
        void CloseWaitingDialog();
        bool ChoiceYesNo(string message, string title, bool defaultYes = true);
        void ShowMessage(string message, string title);
    }
}
