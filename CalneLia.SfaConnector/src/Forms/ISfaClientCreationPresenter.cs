using CalneLia.BusinessCloud.Erm.Responses;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Asks the user what a cloud client's new folder needs; null when the user gives nothing.</summary>
    internal interface ISfaClientCreationPresenter
    {
        void SetContext(GetClientByIdResponse client);
        SfaClientCreation AskForAdditionalData();
    }
}
