/* Native stand-in for Windows' shcore.dll: only the functions the project calls. */
/* SetProcessDpiAwareness: there is no per-process DPI awareness to set under X11; S_OK. */
int SetProcessDpiAwareness(int value) { (void)value; return 0; }
