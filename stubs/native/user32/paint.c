/* Native stand-in for Windows' user32.dll: the painting calls of the browser control (WebView2) in CalneLia.MireVan's main window. */
/* Mono's X11 windows have no Windows device context: no context to paint on (null), and the end of painting succeeds. */
void *BeginPaint(void *hwnd, void *paintStruct) { (void)hwnd; (void)paintStruct; return 0; }
int EndPaint(void *hwnd, const void *paintStruct) { (void)hwnd; (void)paintStruct; return 1; }
