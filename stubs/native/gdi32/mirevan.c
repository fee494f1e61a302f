/* Native stand-in for Windows' gdi32.dll: the device-context functions CalneLia.MireVan's splash window calls.
   There are no GDI device contexts under X11 (Mono draws with libgdiplus): the plain answers.
   CalneLia.MireVan's MireVan.exe.config maps gdi32.dll here (Mono's own map sends gdi32 to libgdiplus). */
void *CreateCompatibleDC(void *hdc) { (void)hdc; return 0; }
int DeleteDC(void *hdc) { (void)hdc; return 1; }
/* Nothing is selected into a null context: no previous object. */
void *SelectObject(void *hdc, void *obj) { (void)hdc; (void)obj; return 0; }
int DeleteObject(void *obj) { (void)obj; return 1; }
