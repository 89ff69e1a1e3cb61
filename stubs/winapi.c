/*
 * winapi.c - a plain stand-in for the Windows API on Linux/Mono for Project Binder.
 *
 * The parts call USER32, SHELL32, COMCTL32, GDI32, KERNEL32 and WINSPOOL through DllImport;
 * stubs/dllmap.config sends those names to this library (libwinapi.so). It exports only the
 * entries that the C# declares, under the names it declares (Mono tries the plain name first).
 * Strings arrive as UTF-8 char* (Mono marshals Ansi and Auto strings so on Linux).
 *
 *   INI profile strings  really read and write the INI file.
 *   Device contexts      a display DC (96 dpi, the X screen's size) and a printer DC (600 dpi, A4).
 *   Icons                an HICON under Mono is a libgdiplus GpBitmap*: a blank ARGB bitmap,
 *                        16x16 or 32x32, made with libgdiplus and freed by DestroyIcon.
 *   Windows, drag images, shell notices, printer dialogs: succeed and do nothing.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

/* ======================================================================== */
/* kernel32: INI profile strings                                            */

static char *read_all(const char *path)
{
	FILE *f = fopen(path, "rb");
	char *buf = NULL;
	size_t n = 0, cap = 0, r;

	if (!f)
		return NULL;
	do {
		if (n + 4097 > cap) {
			char *p = realloc(buf, cap = cap * 2 + 4097);
			if (!p) { free(buf); fclose(f); return NULL; }
			buf = p;
		}
		r = fread(buf + n, 1, 4096, f);
		n += r;
	} while (r > 0);
	fclose(f);
	buf[n] = '\0';
	return buf;
}

static void trim(const char **b, const char **e)
{
	while (*b < *e && (**b == ' ' || **b == '\t'))
		(*b)++;
	while (*e > *b && ((*e)[-1] == ' ' || (*e)[-1] == '\t'))
		(*e)--;
}

/* [b, e) equals s, ignoring case and blanks around s */
static int name_eq(const char *b, const char *e, const char *s)
{
	const char *se = s + strlen(s);

	trim(&s, &se);
	return (e - b) == (se - s) && strncasecmp(b, s, e - b) == 0;
}

typedef struct {
	const char *sec_b, *sec_e;  /* the section: its header line up to the next section */
	const char *last;           /* end (after the line break) of its last non-blank line */
	const char *key_b, *key_e;  /* the key's line, without its line break */
	const char *key_n;          /* start of the line after the key's line */
	const char *val_b, *val_e;  /* the key's value, trimmed */
} ini_place;

/* Finds the first section named app and, in it, the first line "key=value". */
static void ini_find(const char *text, const char *app, const char *key, ini_place *at)
{
	const char *p = text, *end = text + strlen(text);

	memset(at, 0, sizeof *at);
	while (p < end) {
		const char *b = p, *e = memchr(p, '\n', end - p), *next, *nb, *ne;

		next = e ? e + 1 : end;
		if (!e)
			e = end;
		if (e > b && e[-1] == '\r')
			e--;
		nb = b;
		ne = e;
		trim(&nb, &ne);
		if (nb < ne && *nb == '[') {
			const char *x = nb + 1, *y = memchr(x, ']', (size_t)(ne - x));

			if (at->sec_b) {
				at->sec_e = b;
				return;
			}
			if (!y)
				y = ne;
			trim(&x, &y);
			if (name_eq(x, y, app)) {
				at->sec_b = b;
				at->last = next;
			}
		} else if (at->sec_b && nb < ne) {
			const char *q = memchr(nb, '=', (size_t)(ne - nb));

			at->last = next;
			if (key && !at->key_b && *nb != ';' && q) {
				const char *kb = nb, *ke = q, *vb = q + 1, *ve = ne;

				trim(&kb, &ke);
				trim(&vb, &ve);
				if (name_eq(kb, ke, key)) {
					at->key_b = b; at->key_e = e; at->key_n = next;
					at->val_b = vb; at->val_e = ve;
				}
			}
		}
		p = next;
	}
	if (at->sec_b)
		at->sec_e = end;
}

uint32_t GetPrivateProfileString(const char *app, const char *key, const char *def,
                                 char *out, uint32_t size, const char *file)
{
	char *text = (app && key && file) ? read_all(file) : NULL;
	const char *vb = NULL, *ve = NULL;
	size_t n;
	ini_place at;

	if (text) {
		ini_find(text, app, key, &at);
		vb = at.val_b;
		ve = at.val_e;
		if (vb && ve - vb >= 2 && (*vb == '"' || *vb == '\'') && ve[-1] == *vb) {
			vb++;
			ve--;
		}
	}
	if (!vb) {
		vb = def ? def : "";
		ve = vb + strlen(vb);
		while (ve > vb && ve[-1] == ' ')
			ve--;
	}
	if (!out || size == 0) {
		free(text);
		return 0;
	}
	n = ve - vb;
	if (n > size - 1) {
		n = size - 1;
		while (n > 0 && ((unsigned char)vb[n] & 0xC0) == 0x80)  /* whole UTF-8 characters only */
			n--;
	}
	memcpy(out, vb, n);
	out[n] = '\0';
	free(text);
	return (uint32_t)n;
}

/* Writes key=value into [app] (creating file, section or key); a NULL value deletes the key,
   a NULL key deletes the section, as Windows does. */
int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
	char *text, *add = NULL;
	const char *cut_b, *cut_e, *pre = "";
	ini_place at;
	FILE *f;
	int ok;

	if (!app || !file)
		return !app && !key && !value;  /* all NULL: flush, nothing cached here */
	text = read_all(file);
	if (!text && !(text = calloc(1, 1)))
		return 0;
	ini_find(text, app, key, &at);
	if (!key || !value) {
		if (!key && at.sec_b) {
			cut_b = at.sec_b;
			cut_e = at.sec_e;
		} else if (key && at.key_b) {
			cut_b = at.key_b;
			cut_e = at.key_n;
		} else {
			free(text);
			return 1;
		}
	} else {
		add = malloc(strlen(app) + strlen(key) + strlen(value) + 16);
		if (!add) {
			free(text);
			return 0;
		}
		if (at.key_b) {
			sprintf(add, "%s=%s", key, value);
			cut_b = at.key_b;
			cut_e = at.key_e;
		} else {
			if (at.sec_b)
				sprintf(add, "%s=%s\r\n", key, value);
			else
				sprintf(add, "[%s]\r\n%s=%s\r\n", app, key, value);
			cut_b = cut_e = at.sec_b ? at.last : text + strlen(text);
			if (cut_b > text && cut_b[-1] != '\n')
				pre = "\r\n";
		}
	}
	f = fopen(file, "wb");
	ok = f != NULL;
	if (f) {
		fwrite(text, 1, cut_b - text, f);
		fputs(pre, f);
		if (add)
			fputs(add, f);
		fputs(cut_e, f);
		ok = fclose(f) == 0;
	}
	free(add);
	free(text);
	return ok;
}

/* ======================================================================== */
/* gdi32: device contexts                                                   */

enum {
	TECHNOLOGY = 2, HORZSIZE = 4, VERTSIZE = 6, HORZRES = 8, VERTRES = 10, BITSPIXEL = 12,
	PLANES = 14, LOGPIXELSX = 88, LOGPIXELSY = 90, PHYSICALWIDTH = 110, PHYSICALHEIGHT = 111,
	PHYSICALOFFSETX = 112, PHYSICALOFFSETY = 113, VREFRESH = 116, DESKTOPVERTRES = 117,
	DESKTOPHORZRES = 118
};

static int display_dc, printer_dc;
static int screen_w, screen_h;

/* The X screen's size in pixels, 1024x768 where there is no X display. */
static void screen_size(void)
{
	void *x11;

	if (screen_w)
		return;
	screen_w = 1024;
	screen_h = 768;
	x11 = dlopen("libX11.so.6", RTLD_LAZY);
	if (x11) {
		void *(*open_display)(const char *) = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
		int (*default_screen)(void *) = (int (*)(void *))dlsym(x11, "XDefaultScreen");
		int (*width)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayWidth");
		int (*height)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayHeight");
		int (*close_display)(void *) = (int (*)(void *))dlsym(x11, "XCloseDisplay");
		void *d = (open_display && default_screen && width && height && close_display)
		          ? open_display(NULL) : NULL;

		if (d) {
			int s = default_screen(d);

			screen_w = width(d, s);
			screen_h = height(d, s);
			close_display(d);
		}
	}
}

/* "DISPLAY" gives the screen's DC; "WINSPOOL" with a printer name gives a printer's DC. */
void *CreateDC(const char *driver, const char *device, const char *output, const void *init)
{
	(void)output;
	(void)init;
	if (driver && strcasecmp(driver, "DISPLAY") == 0) {
		screen_size();
		return &display_dc;
	}
	if (driver && strcasecmp(driver, "WINSPOOL") == 0 && device && *device)
		return &printer_dc;
	return NULL;
}

int DeleteDC(void *hdc)
{
	return hdc == &display_dc || hdc == &printer_dc;
}

/* Display: 96 dpi, 32 bits, 60 Hz. Printer: 600 dpi, A4 (4960 x 7016 dots) with a
   100-dot unprintable edge on every side. */
int GetDeviceCaps(void *hdc, int index)
{
	if (hdc == &display_dc) {
		switch (index) {
		case TECHNOLOGY:      return 1;  /* DT_RASDISPLAY */
		case HORZSIZE:        return (int)(screen_w * 25.4 / 96);
		case VERTSIZE:        return (int)(screen_h * 25.4 / 96);
		case HORZRES:
		case DESKTOPHORZRES:  return screen_w;
		case VERTRES:
		case DESKTOPVERTRES:  return screen_h;
		case BITSPIXEL:       return 32;
		case PLANES:          return 1;
		case LOGPIXELSX:
		case LOGPIXELSY:      return 96;
		case VREFRESH:        return 60;
		}
	} else if (hdc == &printer_dc) {
		switch (index) {
		case TECHNOLOGY:      return 2;  /* DT_RASPRINTER */
		case HORZSIZE:        return 201;
		case VERTSIZE:        return 288;
		case HORZRES:         return 4760;
		case VERTRES:         return 6816;
		case BITSPIXEL:       return 24;
		case PLANES:          return 1;
		case LOGPIXELSX:
		case LOGPIXELSY:      return 600;
		case PHYSICALWIDTH:   return 4960;
		case PHYSICALHEIGHT:  return 7016;
		case PHYSICALOFFSETX:
		case PHYSICALOFFSETY: return 100;
		}
	}
	return 0;
}

/* ======================================================================== */
/* user32 / shell32 / comctl32: icons                                       */

typedef struct {
	uint32_t GdiplusVersion;
	void *DebugEventCallback;
	int SuppressBackgroundThread;
	int SuppressExternalCodecs;
} gdiplus_startup_input;

static int (*gdip_create)(int, int, int, int, void *, void **);
static int (*gdip_dispose)(void *);
static void **icons;            /* the icons handed out and not yet destroyed */
static size_t icon_count, icon_cap;

/* A blank (transparent) size x size 32bpp ARGB GpBitmap, the form an HICON takes under Mono. */
static void *new_icon(int size)
{
	void *bitmap = NULL;

	if (!gdip_create) {
		void *lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
		int (*startup)(uintptr_t *, const gdiplus_startup_input *, void *);
		gdiplus_startup_input in = { 1, NULL, 0, 0 };
		uintptr_t token;

		if (!lib)
			return NULL;
		startup = (int (*)(uintptr_t *, const gdiplus_startup_input *, void *))dlsym(lib, "GdiplusStartup");
		gdip_dispose = (int (*)(void *))dlsym(lib, "GdipDisposeImage");
		if (!startup || !gdip_dispose || startup(&token, &in, NULL) != 0)
			return NULL;
		gdip_create = (int (*)(int, int, int, int, void *, void **))dlsym(lib, "GdipCreateBitmapFromScan0");
		if (!gdip_create)
			return NULL;
	}
	if (icon_count == icon_cap) {
		void **p = realloc(icons, (icon_cap = icon_cap * 2 + 16) * sizeof *icons);
		if (!p)
			return NULL;
		icons = p;
	}
	if (gdip_create(size, size, 0, 0x0026200A /* PixelFormat32bppARGB */, NULL, &bitmap) != 0)
		return NULL;
	icons[icon_count++] = bitmap;
	return bitmap;
}

/* Frees an icon handed out here; anything else (such as ExtractIcon's icon count) is refused. */
int DestroyIcon(void *icon)
{
	size_t i;

	for (i = 0; i < icon_count; i++) {
		if (icon && icons[i] == icon) {
			gdip_dispose(icon);
			icons[i] = icons[--icon_count];
			return 1;
		}
	}
	return 0;
}

static int exists(const char *path)
{
	struct stat st;

	return path && stat(path, &st) == 0;
}

/* An existing file holds one (blank, 32x32) icon; index -1 asks for the count. */
void *ExtractIcon(void *inst, const char *file, int index)
{
	(void)inst;
	if (!exists(file))
		return NULL;
	if (index == -1)
		return (void *)(intptr_t)1;
	return index == 0 ? new_icon(32) : NULL;
}

void *ExtractAssociatedIcon(void *inst, const char *path, int *index)
{
	(void)inst;
	(void)index;
	return exists(path) ? new_icon(32) : NULL;
}

/* The system image lists: one icon (index 0) for every file, small 16x16 or large 32x32. */
typedef struct { int size; } image_list;
static image_list small_list = { 16 }, large_list = { 32 };

void *ImageList_GetIcon(void *list, int index, uint32_t flags)
{
	(void)flags;
	if ((list != &small_list && list != &large_list) || index != 0)
		return NULL;
	return new_icon(((image_list *)list)->size);
}

int ImageList_GetImageCount(void *list)
{
	return (list == &small_list || list == &large_list) ? 1 : 0;
}

/* SHFILEINFO as the C# declares it (iIcon is an IntPtr there); Ansi strings. */
typedef struct {
	void *hIcon;
	intptr_t iIcon;
	uint32_t dwAttributes;
	char szDisplayName[260];
	char szTypeName[80];
} shfileinfo;

#define SHGFI_SMALLICON     0x1
#define SHGFI_ICON          0x100
#define SHGFI_SYSICONINDEX  0x4000

/* Fails for a path that does not exist. SHGFI_SYSICONINDEX returns the system image list;
   SHGFI_ICON fills hIcon (the caller destroys it). */
uintptr_t SHGetFileInfo(const char *path, uint32_t attributes, shfileinfo *info, uint32_t size, uint32_t flags)
{
	int icon_size = (flags & SHGFI_SMALLICON) ? 16 : 32;

	(void)attributes;
	(void)size;
	if (!exists(path) || !info)
		return 0;
	info->iIcon = 0;
	if (flags & SHGFI_ICON) {
		info->hIcon = new_icon(icon_size);
		if (!info->hIcon)
			return 0;
	}
	if (flags & SHGFI_SYSICONINDEX)
		return (uintptr_t)(icon_size == 16 ? &small_list : &large_list);
	return 1;
}

void SHChangeNotify(int event, uint32_t flags, void *item1, void *item2)
{
	(void)event; (void)flags; (void)item1; (void)item2;
}

/* ======================================================================== */
/* user32 / comctl32: windows and drag images                               */

int ShowWindow(void *hwnd, int cmd) { (void)hwnd; (void)cmd; return 1; }
int SetForegroundWindow(void *hwnd) { (void)hwnd; return 1; }

int InitCommonControls(void) { return 1; }
int ImageList_BeginDrag(void *list, int index, int dx, int dy) { (void)list; (void)index; (void)dx; (void)dy; return 1; }
void ImageList_EndDrag(void) { }
int ImageList_DragMove(int x, int y) { (void)x; (void)y; return 1; }
int ImageList_DragEnter(void *hwnd, int x, int y) { (void)hwnd; (void)x; (void)y; return 1; }
int ImageList_DragLeave(void *hwnd) { (void)hwnd; return 1; }

/* ======================================================================== */
/* winspool: printers                                                       */

static int printer_handle;

int OpenPrinter(const char *name, void **printer, void *defaults)
{
	(void)name;
	(void)defaults;
	if (!printer)
		return 0;
	*printer = &printer_handle;
	return 1;
}

int ClosePrinter(void *printer)
{
	return printer == &printer_handle;
}

int PrinterProperties(void *hwnd, void *printer)
{
	(void)hwnd;
	return printer == &printer_handle;
}
