/* Native stand-in for Windows' user32.dll: the functions CalneLia.MireVan's start (DPI, splash window) calls. */
/* X11 under Mono has no screen device context or layered windows: the plain answers. */
#include <stdint.h>
int SetProcessDPIAware(void) { return 1; }
/* A screen device context: none here, so a null handle (the caller then draws nothing). */
void *GetDC(void *hwnd) { (void)hwnd; return 0; }
int ReleaseDC(void *hwnd, void *hdc) { (void)hwnd; (void)hdc; return 1; }
/* Layered windows do not exist under X11: the window is left as it is; FALSE. */
int UpdateLayeredWindow(void *hwnd, void *hdcDst, void *pptDst, void *psize, void *hdcSrc, void *pprSrc, int crKey, void *pblend, int dwFlags)
{ (void)hwnd; (void)hdcDst; (void)pptDst; (void)psize; (void)hdcSrc; (void)pprSrc; (void)crKey; (void)pblend; (void)dwFlags; return 0; }
