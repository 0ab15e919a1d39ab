/*
 * Stand-in for the few Win32 entry points (user32.dll) that the WinForms program calls and that
 * Mono does not have: ReleaseCapture and SendMessage (dragging the borderless main window; handing
 * a file to the running copy), FindWindow (looking for the running copy), GetWindowDC and
 * ReleaseDC (the text box border) and ChangeWindowMessageFilter (letting dropped files and
 * WM_COPYDATA through UIPI). Mono's System.Windows.Forms runs on X11 and has no Win32 window
 * behind a handle, so none of these can do their work here: each answers as Windows does when
 * there is nothing to do, and the callers carry on (no window found, no device context, message
 * not handled). Built into libwin32stub.so by PDFConvert.WinForm.csproj when not on Windows and
 * mapped by the exe's .config (dllmap); on Windows the real user32.dll is used.
 */
#include <stdint.h>

int ReleaseCapture(void) { return 1; }

intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }

int FindWindow(const char *class_name, const char *window_name) { return 0; }

intptr_t GetWindowDC(intptr_t hwnd) { return 0; }

int ReleaseDC(intptr_t hwnd, intptr_t hdc) { return 1; }

intptr_t ChangeWindowMessageFilter(unsigned int message, unsigned int flag) { return 1; }
