/*
 * Stand-in for the Windows API functions the program calls through DllImport (kernel32
 * GetStartupInfoA; user32 SendMessage, ReleaseCapture, EnumChildWindows, SetParent; Shell32
 * ExtractIconEx), which don't exist here. Built into libwinapi.so by OmniConfig.csproj (gcc);
 * OmniConfig.exe.config (App.config) maps the DLL names to it with Mono's dllmap. Each does the
 * plain neutral thing.
 */
#include <stdint.h>
#include <string.h>

/* libgdiplus, which Mono's System.Drawing runs on; its HICON is a GDI+ bitmap. */
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
#define PixelFormat32bppARGB 0x26200A

typedef struct {
	uint32_t cb;
	char *lpReserved;
	char *lpDesktop;
	char *lpTitle;
	uint32_t dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute;
	uint32_t dwFlags;
	uint16_t wShowWindow;
	uint16_t cbReserved2;
	void *lpReserved2;
	void *hStdInput, *hStdOutput, *hStdError;
} STARTUPINFOA;

#define STARTF_USESHOWWINDOW 0x1
#define SW_SHOWNORMAL 1

/* Started as a normal window. */
void GetStartupInfoA(STARTUPINFOA *info)
{
	memset(info, 0, sizeof *info);
	info->cb = sizeof *info;
	info->dwFlags = STARTF_USESHOWWINDOW;
	info->wShowWindow = SW_SHOWNORMAL;
}

/* No window manager messages: a form dragged by its body does not move. */
int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
	return 0;
}

int ReleaseCapture(void)
{
	return 1;
}

/* No child windows are enumerated. */
int EnumChildWindows(void *hWndParent, void *lpEnumFunc, intptr_t lParam)
{
	return 0;
}

/* The window keeps its parent; no previous parent is reported. */
void *SetParent(void *hWndChild, void *hWndNewParent)
{
	return 0;
}

/*
 * The executable holds no icons here; blank (transparent) 32x32 and 16x16 icons are handed out,
 * since Icon.FromHandle refuses a null handle.
 */
int ExtractIconEx(const char *file, int index, void **large, void **small, int count)
{
	*large = 0;
	*small = 0;
	if (count < 1)
		return 0;
	GdipCreateBitmapFromScan0(32, 32, 0, PixelFormat32bppARGB, 0, large);
	GdipCreateBitmapFromScan0(16, 16, 0, PixelFormat32bppARGB, 0, small);
	return 1;
}
