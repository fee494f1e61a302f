/*
 * Outcome codes for a web service call, with None as the default value.
 */
namespace LanvaFen.Gui {
    public enum WebServiceResultStatus {
        None,

        Success,
        ServiceFailure,
        UnknownFailure,
        ConnectionFailure,
        AuthenticationFailure
    }
}
