using CalneLia.Kernel.Core.Common;

namespace CalneLia.MireVan.Services.Sfa
{
    /// <summary>The SFA values the program was started with (by the link launcher).</summary>
    public static class CommandLineArgsHelperSfaExtensions
    {
        public static string GetTenantId() => CommandLineArgsHelper.GetArgValue("tenantID");

        public static string GetAuth0() => CommandLineArgsHelper.GetArgValue("auth0");

        public static string GetErmClientId() => CommandLineArgsHelper.GetArgValue("ermClientID");

        public static string GetBusinessId() => CommandLineArgsHelper.GetArgValue("businessID");

        /// <summary>The organisation user id (-userID), 0 when absent or not a number.</summary>
        public static long GetUserId()
        {
            return long.TryParse(CommandLineArgsHelper.GetArgValue("userID"), out var id) ? id : 0;
        }
    }
}
