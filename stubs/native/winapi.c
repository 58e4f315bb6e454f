/* Stand-in for the Windows DLLs the program imports (user32, winmm, MSVFW32), mapped with
 * <dllmap> in src/App.config. It answers as a desktop with no other windows, keeps its hotkey
 * registrations, and has the x264vfw (x264) and XviD (xvid) video codecs installed. Built by
 * src/Cutana.csproj with gcc. */
#include <ctype.h>
#include <stdint.h>
#include <string.h>

/* user32 */

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra) { }
int EnumWindows(void *callback, int lParam) { return 1; }
int IsWindowVisible(void *hwnd) { return 0; }
void *GetShellWindow(void) { return 0; }
int GetWindowTextLength(void *hwnd) { return 0; }
int PrintWindow(void *hwnd, void *hdc, unsigned flags) { return 0; }
int GetWindowRect(void *hwnd, void *rect) { return 0; }
intptr_t SendMessage(void *hwnd, int msg, int wParam, intptr_t lParam) { return 0; }

int GetWindowText(void *hwnd, char *text, int max)
{
    if (max > 0) text[0] = 0;
    return 0;
}

unsigned GetWindowThreadProcessId(void *hwnd, unsigned *pid)
{
    if (pid) *pid = 0;
    return 0;
}

/* Hotkeys: the registrations, which the message filter of stubs/WinForms/Hotkeys.cs asks with
 * FindHotKey when a key is pressed. A combination that is held already is refused. */
typedef struct { void *hwnd; int id; unsigned modifiers, vk; } HotKey;
static HotKey hotkeys[256];
static int hotkeyCount;

void *FindHotKey(unsigned modifiers, unsigned vk, int *id)
{
    int i;
    for (i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].modifiers == modifiers && hotkeys[i].vk == vk) {
            *id = hotkeys[i].id;
            return hotkeys[i].hwnd;
        }
    return 0;
}

int RegisterHotKey(void *hwnd, int id, unsigned modifiers, unsigned vk)
{
    int held;
    if (hotkeyCount == 256 || FindHotKey(modifiers & 0xf, vk, &held)) return 0;
    hotkeys[hotkeyCount].hwnd = hwnd;
    hotkeys[hotkeyCount].id = id;
    hotkeys[hotkeyCount].modifiers = modifiers & 0xf;
    hotkeys[hotkeyCount++].vk = vk;
    return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int i;
    for (i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            hotkeys[i] = hotkeys[--hotkeyCount];
            return 1;
        }
    return 0;
}

/* winmm */

int PlaySound(const char *sound, uintptr_t module, int flags) { return 1; }

int mmioStringToFOURCC(const char *text, int flags)
{
    uint32_t fourcc = 0;
    int i, end = 0;
    for (i = 0; i < 4; i++) {
        unsigned char c = ' ';
        if (!end && text[i]) c = (flags & 0x10) ? toupper((unsigned char)text[i]) : (unsigned char)text[i];
        else end = 1;
        fourcc |= (uint32_t)c << (8 * i);
    }
    return (int)fourcc;
}

/* MSVFW32: the ICINFO layout of Cutana.Errors.CodecList.CodecEntry (UTF-16 names, pointer-sized handler) */

typedef struct {
    int32_t size, type;
    intptr_t handler;
    int32_t flags, version, versionIcm;
    uint16_t name[16], description[128], driver[128];
} CodecInfo;

typedef struct {
    const char *fourcc, *name, *description, *driver;
    unsigned char state[4096];
    int stateSize;
} Codec;

static Codec codecs[] = {
    { "x264", "x264vfw", "x264vfw - H.264/MPEG-4 AVC codec", "x264vfw.dll" },
    { "xvid", "XviD", "XviD MPEG-4 Codec", "xvidvfw.dll" },
};
#define CODEC_COUNT ((int)(sizeof codecs / sizeof codecs[0]))

static int pack(const char *s) { return mmioStringToFOURCC(s, 0); }

static int same(int a, int b)
{
    int i;
    for (i = 0; i < 32; i += 8)
        if (tolower((a >> i) & 0xff) != tolower((b >> i) & 0xff)) return 0;
    return 1;
}

static void wide(uint16_t *to, const char *from, int max)
{
    int i;
    for (i = 0; i < max - 1 && from[i]; i++) to[i] = (unsigned char)from[i];
    to[i] = 0;
}

static void describe(Codec *codec, CodecInfo *info, int size, int full)
{
    CodecInfo out;
    memset(&out, 0, sizeof out);
    out.size = sizeof out;
    out.type = pack("vidc");
    out.handler = pack(codec->fourcc);
    out.version = 1;
    out.versionIcm = 0x104;
    wide(out.driver, codec->driver, 128);
    if (full) {
        wide(out.name, codec->name, 16);
        wide(out.description, codec->description, 128);
    }
    memcpy(info, &out, size < (int)sizeof out ? size : (int)sizeof out);
}

int ICInfo(int type, int index, CodecInfo *info)
{
    if ((type != 0 && !same(type, pack("vidc"))) || index < 0 || index >= CODEC_COUNT) return 0;
    describe(&codecs[index], info, sizeof *info, 0);
    return 1;
}

void *ICOpen(int type, intptr_t handler, int mode)
{
    int i;
    if (!same(type, pack("vidc"))) return 0;
    for (i = 0; i < CODEC_COUNT; i++)
        if (same((int)handler, pack(codecs[i].fourcc))) return &codecs[i];
    return 0;
}

int ICGetInfo(Codec *codec, CodecInfo *info, int size)
{
    if (!codec) return 0;
    describe(codec, info, size, 1);
    return size < (int)sizeof(CodecInfo) ? size : (int)sizeof(CodecInfo);
}

int ICClose(Codec *codec) { return 0; }

int ICSetState(Codec *codec, intptr_t state, int size)
{
    if (!codec) return 0;
    if (size > (int)sizeof codec->state) size = sizeof codec->state;
    if (!state || size < 0) size = 0;
    memcpy(codec->state, (void *)state, size);
    codec->stateSize = size;
    return size;
}

int ICSendMessage(Codec *codec, int msg, intptr_t l1, int l2)
{
    if (!codec) return -1;
    switch (msg) {
    case 0x5000: /* ICM_GETSTATE: the size for a zero-sized request, else the state copied */
        if (l2 == 0) return codec->stateSize;
        memcpy((void *)l1, codec->state, l2 < codec->stateSize ? l2 : codec->stateSize);
        return 0;
    case 0x5001: /* ICM_SETSTATE */
        return ICSetState(codec, l1, l2);
    case 0x500A: /* ICM_CONFIGURE: both codecs have a dialog; with no user it closes unchanged */
        return 0;
    default:
        return -1;
    }
}
