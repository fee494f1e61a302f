/*
 * Sets two process-wide WinInet options through InternetSetOption with a null handle: one call
 * stops cookies from being persisted, and the other ends the current browser session.
 */
using System;
using System.Runtime.InteropServices;

namespace CalneLia.SolviVan
{
    public static class NativeMethods
    {
        [DllImport("wininet.dll", EntryPoint = "InternetSetOption", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        // see https://docs.microsoft.com/en-us/windows/desktop/WinInet/option-flags
        private const int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        private const int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;

        public static void SuppressCookiePersistence()
        {
            // Allocates a 4-byte unmanaged int that holds the suppress-cookie-persist value. The
            // buffer length passed to the call is 4 to match, and the memory is freed right after
            // the call.
            IntPtr optionPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)));
            Marshal.StructureToPtr(INTERNET_SUPPRESS_COOKIE_PERSIST, optionPtr, true);
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SUPPRESS_BEHAVIOR, optionPtr, 4);
            Marshal.FreeCoTaskMem(optionPtr);
        }

        public static void EndBrowserSession()
        {
            // Ending the session needs no value, so no buffer and a zero length are passed.
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
        }
    }
}
