/* Stand-in for wininet.dll's InternetSetOption: there is no WinINet session on this machine, so
   setting an option (ending the browser session, suppressing cookie persistence) has nothing to
   change and succeeds. */
int InternetSetOption(void *hInternet, int dwOption, void *lpBuffer, int dwBufferLength) { return 1; }
int InternetSetOptionW(void *hInternet, int dwOption, void *lpBuffer, int dwBufferLength) { return 1; }
int InternetSetOptionA(void *hInternet, int dwOption, void *lpBuffer, int dwBufferLength) { return 1; }
