/*
 * Stand-in for Windows: shell32.dll, shlwapi.dll and the shell's COM objects
 * (IShellFolder, IEnumIDList, IContextMenu), with the popup-menu functions of
 * user32.dll that IContextMenu fills. It only lets the program run under Mono on
 * Linux (see shared/standin.md); it is not part of the program.
 *
 * The desktop is a real folder: $DESKTOP, else $HOME/Desktop.
 *
 * PIDLs keep the SHITEMID rules: each item is a USHORT cb (counting itself) and
 * data, and a zero USHORT ends the list; the empty PIDL is the desktop. The data
 * of an item here is one kind byte and a NUL-terminated UTF-8 name:
 *   'D' a folder, 'F' any other entry: the name within the parent folder, or an
 *       absolute path (starting with '/') for an item outside the folder;
 *   'V' a virtual item (Documents, Computer, Network, Recycle Bin): its name.
 * All memory handed out comes from malloc (Mono's Marshal.FreeCoTaskMem is free()).
 * Strings: ANSI and CharSet.Auto are UTF-8 under Mono on Linux, LPWStr is UTF-16.
 */
#include <dirent.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef int32_t HRESULT;
typedef uint8_t ITEMIDLIST;   /* the bytes of a PIDL */

#define S_OK                 ((HRESULT)0)
#define S_FALSE              ((HRESULT)1)
#define E_NOTIMPL            ((HRESULT)0x80004001)
#define E_NOINTERFACE        ((HRESULT)0x80004002)
#define E_POINTER            ((HRESULT)0x80004003)
#define E_FAIL               ((HRESULT)0x80004005)
#define E_ACCESSDENIED       ((HRESULT)0x80070005)
#define E_OUTOFMEMORY        ((HRESULT)0x8007000E)
#define E_INVALIDARG         ((HRESULT)0x80070057)
#define HR_FILE_NOT_FOUND    ((HRESULT)0x80070002)
#define HR_PATH_NOT_FOUND    ((HRESULT)0x80070003)
#define HR_INVALID_NAME      ((HRESULT)0x8007007B)
#define HR_ALREADY_EXISTS    ((HRESULT)0x800700B7)
#define HR_DIRECTORY         ((HRESULT)0x8007010B)

#define SHCONTF_FOLDERS       0x20
#define SHCONTF_NONFOLDERS    0x40
#define SHCONTF_INCLUDEHIDDEN 0x80
#define SHGDN_FORPARSING      0x8000
#define STRRET_WSTR           0
#define SHGFI_SMALLICON       0x1
#define SHGFI_PIDL            0x8
#define SHGFI_DISPLAYNAME     0x200
#define SHGFI_SYSICONINDEX    0x4000
#define CSIDL_DESKTOP          0x00
#define CSIDL_DESKTOPDIRECTORY 0x10
#define MAX_PATH              260

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define SHELL_IID(n) { n, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } }
static const GUID IID_IUnknown = SHELL_IID(0x00000000);
static const GUID IID_IShellFolder = SHELL_IID(0x000214E6);
static const GUID IID_IEnumIDList = SHELL_IID(0x000214F2);
static const GUID IID_IContextMenu = SHELL_IID(0x000214E4);

typedef struct {
    uint32_t uType;
    union { uint16_t *pOleStr; uint32_t uOffset; char cStr[MAX_PATH]; };
} STRRET;

/* SHFILEINFO as Mono marshals it: CharSet.Auto is one byte a char here. */
typedef struct {
    void *hIcon;
    int32_t iIcon;
    uint32_t dwAttributes;
    char szDisplayName[MAX_PATH];
    char szTypeName[80];
} SHFILEINFO;

/* CMINVOKECOMMANDINFO(EX), as far as it is read here. */
typedef struct {
    uint32_t cbSize;
    uint32_t fMask;
    void *hwnd;
    const char *lpVerb;   /* an offset when below 0x10000 */
} CMINVOKECOMMANDINFO;

/* ---- strings and paths ---- */

/* UTF-16 (NUL-terminated) to a malloc'd UTF-8 string. */
static char *utf16_to_utf8(const uint16_t *s)
{
    size_t n = 0, i;
    char *out, *o;

    while (s[n])
        n++;
    out = o = malloc(n * 3 + 1);
    if (!out)
        return NULL;
    for (i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        } else if (c >= 0xD800 && c < 0xE000) {
            c = 0xFFFD;
        }
        if (c < 0x80) {
            *o++ = c;
        } else if (c < 0x800) {
            *o++ = 0xC0 | c >> 6;
            *o++ = 0x80 | (c & 0x3F);
        } else if (c < 0x10000) {
            *o++ = 0xE0 | c >> 12;
            *o++ = 0x80 | (c >> 6 & 0x3F);
            *o++ = 0x80 | (c & 0x3F);
        } else {
            *o++ = 0xF0 | c >> 18;
            *o++ = 0x80 | (c >> 12 & 0x3F);
            *o++ = 0x80 | (c >> 6 & 0x3F);
            *o++ = 0x80 | (c & 0x3F);
        }
    }
    *o = 0;
    return out;
}

/* UTF-8 to a malloc'd UTF-16 string; a byte that is not UTF-8 becomes U+FFFD. */
static uint16_t *utf8_to_utf16(const char *str)
{
    const unsigned char *s = (const unsigned char *)str;
    uint16_t *out = malloc((strlen(str) + 1) * sizeof *out), *o = out;

    if (!out)
        return NULL;
    while (*s) {
        uint32_t c = *s++;
        int more = c >= 0xF0 && c < 0xF5 ? 3 : c >= 0xE0 && c < 0xF0 ? 2 : c >= 0xC2 && c < 0xE0 ? 1 : 0;
        if (c >= 0x80 && more == 0)
            c = 0xFFFD;
        else if (more)
            c &= 0x3F >> more;
        for (; more > 0; more--) {
            if ((*s & 0xC0) != 0x80) {
                c = 0xFFFD;
                break;
            }
            c = c << 6 | (*s++ & 0x3F);
        }
        if (c >= 0x10000) {
            *o++ = 0xD800 + ((c - 0x10000) >> 10);
            *o++ = 0xDC00 + ((c - 0x10000) & 0x3FF);
        } else {
            *o++ = c;
        }
    }
    *o = 0;
    return out;
}

/* Copies s into buf of size bytes with its NUL, cut at a character boundary. */
static void copy_utf8(char *buf, size_t size, const char *s)
{
    size_t n = strlen(s);

    if (size == 0)
        return;
    if (n >= size) {
        n = size - 1;
        while (n > 0 && ((unsigned char)s[n] & 0xC0) == 0x80)
            n--;
    }
    memcpy(buf, s, n);
    buf[n] = 0;
}

/* In place: '\' read as '/', no doubled '/', no trailing '/' (but "/" itself). */
static void normalize(char *path)
{
    char *r, *w = path;

    for (r = path; *r; r++) {
        char c = *r == '\\' ? '/' : *r;
        if (c == '/' && w > path && w[-1] == '/')
            continue;
        *w++ = c;
    }
    if (w > path + 1 && w[-1] == '/')
        w--;
    *w = 0;
}

/* A malloc'd "dir/name". */
static char *join(const char *dir, const char *name)
{
    size_t size = strlen(dir) + strlen(name) + 2;
    char *path = malloc(size);

    if (path)
        snprintf(path, size, "%s%s%s", dir, strcmp(dir, "/") == 0 ? "" : "/", name);
    return path;
}

/* The last component of a path (a virtual item's "path" is its name). */
static const char *name_of(const char *path)
{
    const char *slash = strrchr(path, '/');

    return slash && slash[1] ? slash + 1 : path;
}

static char *desktop_path(void)
{
    const char *desktop = getenv("DESKTOP"), *home = getenv("HOME");
    char *path = desktop && *desktop ? strdup(desktop) : join(home ? home : "", "Desktop");

    if (path)
        normalize(path);
    return path;
}

static HRESULT hr_from_errno(int e)
{
    switch (e) {
    case ENOENT: return HR_FILE_NOT_FOUND;
    case ENOTDIR: return HR_PATH_NOT_FOUND;
    case EACCES: case EPERM: return E_ACCESSDENIED;
    case EEXIST: case ENOTEMPTY: return HR_ALREADY_EXISTS;
    case ENOMEM: return E_OUTOFMEMORY;
    default: return E_FAIL;
    }
}

/* ---- PIDLs ---- */

static const struct { int csidl; const char *name; } virtual_items[] = {
    { 0x05, "Documents" },     /* CSIDL_PERSONAL */
    { 0x11, "Computer" },      /* CSIDL_DRIVES */
    { 0x12, "Network" },       /* CSIDL_NETWORK */
    { 0x0a, "Recycle Bin" },   /* CSIDL_BITBUCKET */
};

static ITEMIDLIST *pidl_empty(void)
{
    return calloc(1, 2);
}

/* Appends an item to a PIDL of size bytes (its terminator not counted); frees it on failure. */
static ITEMIDLIST *pidl_add(ITEMIDLIST *pidl, size_t *size, char kind, const char *name)
{
    size_t len = strlen(name), cb = 2 + 1 + len + 1;
    uint16_t cb16 = cb;
    ITEMIDLIST *grown;

    if (cb > 0xFFFF || !(grown = realloc(pidl, *size + cb + 2))) {
        free(pidl);
        return NULL;
    }
    memcpy(grown + *size, &cb16, 2);
    grown[*size + 2] = kind;
    memcpy(grown + *size + 3, name, len + 1);
    *size += cb;
    memset(grown + *size, 0, 2);
    return grown;
}

/* Reads the item at p: its cb, 0 at the end of the list, -1 when it is not one of ours. */
static int pidl_item(const ITEMIDLIST *p, char *kind, const char **name)
{
    uint16_t cb;

    memcpy(&cb, p, 2);
    if (cb == 0)
        return 0;
    if (cb < 5 || p[cb - 1] != 0 || p[2] == 0 || !strchr("DFV", p[2]))
        return -1;
    *kind = p[2];
    *name = (const char *)p + 3;
    return cb;
}

/*
 * The full path (malloc'd) of a PIDL relative to folder, and the kind of its last
 * item: 0 for the empty (or null) PIDL, which is the folder itself. A virtual
 * item's path is its name. NULL when the PIDL is malformed.
 */
static char *pidl_path(const char *folder, const ITEMIDLIST *pidl, char *kind)
{
    char *path = strdup(folder);
    const char *name;
    int cb;

    *kind = 0;
    while (path && pidl && (cb = pidl_item(pidl, kind, &name)) != 0) {
        char *next;
        if (cb < 0) {
            free(path);
            return NULL;
        }
        next = *kind == 'V' || name[0] == '/' ? strdup(name) : join(path, name);
        free(path);
        path = next;
        pidl += cb;
    }
    return path;
}

/*
 * The PIDL (malloc'd) of an absolute, normalized path relative to folder: one item
 * for each component below the folder, else one item holding the whole path.
 */
static HRESULT pidl_from_path(const char *folder, const char *path, ITEMIDLIST **out)
{
    size_t n = strcmp(folder, "/") == 0 ? 0 : strlen(folder), size = 0;
    ITEMIDLIST *pidl = pidl_empty();
    const char *rest = NULL;
    struct stat st;

    *out = NULL;
    if (strcmp(path, folder) == 0)
        rest = "";
    else if (strncmp(path, folder, n) == 0 && path[n] == '/')
        rest = path + n + 1;

    if (!rest) {
        if (stat(path, &st) != 0) {
            free(pidl);
            return hr_from_errno(errno);
        }
        pidl = pidl_add(pidl, &size, S_ISDIR(st.st_mode) ? 'D' : 'F', path);
    }
    while (rest && *rest && pidl) {
        const char *end = strchr(rest, '/');
        size_t len = end ? (size_t)(end - rest) : strlen(rest);
        char *upto = strndup(path, rest + len - path), *name = strndup(rest, len);
        int found = upto && name && stat(upto, &st) == 0;
        int e = errno;
        if (found)
            pidl = pidl_add(pidl, &size, S_ISDIR(st.st_mode) ? 'D' : 'F', name);
        free(upto);
        free(name);
        if (!found) {
            free(pidl);
            return hr_from_errno(e);
        }
        rest = end ? end + 1 : NULL;
    }
    if (!pidl)
        return E_OUTOFMEMORY;
    *out = pidl;
    return S_OK;
}

/* ---- IUnknown, shared by the three objects ---- */

struct unknown {
    const void *vtbl;
    uint32_t refs;
    const GUID *iid;               /* the object's own interface */
    void (*destroy)(void *self);   /* frees what the object holds */
};

static HRESULT Unknown_QueryInterface(void *self, const GUID *riid, void **ppv)
{
    struct unknown *o = self;

    if (!ppv)
        return E_POINTER;
    if (riid && (memcmp(riid, &IID_IUnknown, sizeof *riid) == 0 || memcmp(riid, o->iid, sizeof *riid) == 0)) {
        o->refs++;
        *ppv = self;
        return S_OK;
    }
    *ppv = NULL;
    return E_NOINTERFACE;
}

static uint32_t Unknown_AddRef(void *self)
{
    return ++((struct unknown *)self)->refs;
}

static uint32_t Unknown_Release(void *self)
{
    struct unknown *o = self;
    uint32_t refs = --o->refs;

    if (refs == 0) {
        o->destroy(self);
        free(self);
    }
    return refs;
}

/* Hands out one reference to the interface riid of a new object (refs 1), then drops the creator's. */
static HRESULT hand_out(void *object, const GUID *riid, void **ppv)
{
    HRESULT hr = Unknown_QueryInterface(object, riid, ppv);

    Unknown_Release(object);
    return hr;
}

#define IUNKNOWN_METHODS \
    HRESULT (*QueryInterface)(void *self, const GUID *riid, void **ppv); \
    uint32_t (*AddRef)(void *self); \
    uint32_t (*Release)(void *self);
#define IUNKNOWN_IMPL Unknown_QueryInterface, Unknown_AddRef, Unknown_Release

/* ---- user32: popup menus, which IContextMenu fills ---- */

struct menu {
    unsigned items;
    int default_id;    /* -1 when none */
    int default_pos;
};

void *CreatePopupMenu(void)
{
    struct menu *m = calloc(1, sizeof *m);

    if (m)
        m->default_id = m->default_pos = -1;
    return m;
}

int GetMenuDefaultItem(void *hmenu, int fByPos, uint32_t gmdiFlags)
{
    struct menu *m = hmenu;

    if (!m)
        return -1;
    return fByPos ? m->default_pos : m->default_id;
}

/* Shows nothing: as when the user dismisses the menu. */
uint32_t TrackPopupMenuEx(void *hmenu, uint32_t flags, int x, int y, void *hwnd, void *lptpm)
{
    return 0;
}

/* ---- IContextMenu ---- */

struct context_menu {
    struct unknown u;
    uint32_t count;
    char **items;      /* full paths, or names of virtual items */
};

static HRESULT ContextMenu_QueryContextMenu(struct context_menu *self, void *hmenu, uint32_t indexMenu,
                                            uint32_t idCmdFirst, uint32_t idCmdLast, uint32_t uFlags)
{
    struct menu *m = hmenu;

    if (!m || idCmdFirst > idCmdLast)
        return S_OK;
    m->default_pos = indexMenu < m->items ? indexMenu : m->items;
    m->default_id = idCmdFirst;
    m->items++;
    return 1;   /* MAKE_HRESULT(SEVERITY_SUCCESS, 0, 1): one command id used */
}

/* Nothing is launched: the line written to standard error is the whole "run". */
static HRESULT ContextMenu_InvokeCommand(struct context_menu *self, const CMINVOKECOMMANDINFO *info)
{
    uintptr_t verb;
    uint32_t i;

    if (!info)
        return E_INVALIDARG;
    verb = (uintptr_t)info->lpVerb;
    if (verb >= 0x10000)
        return E_INVALIDARG;   /* verbs by name are not known here */
    for (i = 0; i < self->count; i++) {
        if (verb == 0)
            fprintf(stderr, "shell: open %s\n", self->items[i]);
        else
            fprintf(stderr, "shell: verb %u %s\n", (unsigned)verb, self->items[i]);
    }
    fflush(stderr);
    return S_OK;
}

static HRESULT ContextMenu_GetCommandString(struct context_menu *self, uintptr_t idCmd, uint32_t uType,
                                            uint32_t *reserved, char *name, uint32_t cch)
{
    return E_NOTIMPL;
}

static void ContextMenu_destroy(void *self)
{
    struct context_menu *cm = self;
    uint32_t i;

    for (i = 0; i < cm->count; i++)
        free(cm->items[i]);
    free(cm->items);
}

static const struct {
    IUNKNOWN_METHODS
    HRESULT (*QueryContextMenu)(struct context_menu *, void *, uint32_t, uint32_t, uint32_t, uint32_t);
    HRESULT (*InvokeCommand)(struct context_menu *, const CMINVOKECOMMANDINFO *);
    HRESULT (*GetCommandString)(struct context_menu *, uintptr_t, uint32_t, uint32_t *, char *, uint32_t);
} context_menu_vtbl = {
    IUNKNOWN_IMPL,
    ContextMenu_QueryContextMenu,
    ContextMenu_InvokeCommand,
    ContextMenu_GetCommandString,
};

/* ---- IEnumIDList ---- */

struct enumerator {
    struct unknown u;
    size_t count, pos;
    char **entries;    /* kind byte followed by the name */
};

static HRESULT EnumIDList_Next(struct enumerator *self, uint32_t celt, ITEMIDLIST **rgelt, uint32_t *fetched)
{
    uint32_t n = 0;

    if (!rgelt)
        return E_POINTER;
    while (n < celt && self->pos < self->count) {
        size_t size = 0;
        const char *entry = self->entries[self->pos];
        ITEMIDLIST *pidl = pidl_add(pidl_empty(), &size, entry[0], entry + 1);
        if (!pidl)
            break;
        rgelt[n++] = pidl;
        self->pos++;
    }
    if (fetched)
        *fetched = n;
    for (uint32_t i = n; i < celt; i++)
        rgelt[i] = NULL;
    return n == celt ? S_OK : S_FALSE;
}

static HRESULT EnumIDList_Skip(struct enumerator *self, uint32_t celt)
{
    return E_NOTIMPL;
}

static HRESULT EnumIDList_Reset(struct enumerator *self)
{
    return E_NOTIMPL;
}

static HRESULT EnumIDList_Clone(struct enumerator *self, void **ppenum)
{
    if (ppenum)
        *ppenum = NULL;
    return E_NOTIMPL;
}

static void EnumIDList_destroy(void *self)
{
    struct enumerator *e = self;
    size_t i;

    for (i = 0; i < e->count; i++)
        free(e->entries[i]);
    free(e->entries);
}

static const struct {
    IUNKNOWN_METHODS
    HRESULT (*Next)(struct enumerator *, uint32_t, ITEMIDLIST **, uint32_t *);
    HRESULT (*Skip)(struct enumerator *, uint32_t);
    HRESULT (*Reset)(struct enumerator *);
    HRESULT (*Clone)(struct enumerator *, void **);
} enumerator_vtbl = {
    IUNKNOWN_IMPL,
    EnumIDList_Next,
    EnumIDList_Skip,
    EnumIDList_Reset,
    EnumIDList_Clone,
};

static int by_name(const void *a, const void *b)
{
    return strcmp(*(char *const *)a + 1, *(char *const *)b + 1);
}

/* ---- IShellFolder ---- */

struct folder {
    struct unknown u;
    char *path;
};

static struct folder *folder_new(char *path);

/* Takes an absolute path, or a name within this folder. */
static HRESULT Folder_ParseDisplayName(struct folder *self, void *hwnd, void *pbc, const uint16_t *pszDisplayName,
                                       uint32_t *pchEaten, ITEMIDLIST **ppidl, uint32_t *pdwAttributes)
{
    char *path;
    HRESULT hr;
    uint32_t n = 0;

    if (!ppidl)
        return E_POINTER;
    *ppidl = NULL;
    if (!pszDisplayName)
        return E_INVALIDARG;
    path = utf16_to_utf8(pszDisplayName);
    if (path)
        normalize(path);
    if (path && path[0] != '/') {
        char *joined = join(self->path, path);
        free(path);
        path = joined;
        if (path)
            normalize(path);
    }
    if (!path)
        return E_OUTOFMEMORY;
    hr = pidl_from_path(self->path, path, ppidl);
    free(path);
    while (pszDisplayName[n])
        n++;
    if (pchEaten)
        *pchEaten = hr == S_OK ? n : 0;
    return hr;
}

static HRESULT Folder_EnumObjects(struct folder *self, void *hwnd, uint32_t flags, void **ppenum)
{
    struct enumerator *e;
    struct dirent *d;
    size_t cap = 0;
    DIR *dir;

    if (!ppenum)
        return E_POINTER;
    *ppenum = NULL;
    dir = opendir(self->path);
    if (!dir)
        return hr_from_errno(errno);
    e = calloc(1, sizeof *e);
    if (!e) {
        closedir(dir);
        return E_OUTOFMEMORY;
    }
    e->u.vtbl = &enumerator_vtbl;
    e->u.refs = 1;
    e->u.iid = &IID_IEnumIDList;
    e->u.destroy = EnumIDList_destroy;

    while ((d = readdir(dir)) != NULL) {
        struct stat st;
        char *path, *entry;
        int is_dir;
        if (strcmp(d->d_name, ".") == 0 || strcmp(d->d_name, "..") == 0)
            continue;
        if (d->d_name[0] == '.' && !(flags & SHCONTF_INCLUDEHIDDEN))
            continue;
        path = join(self->path, d->d_name);
        is_dir = path && stat(path, &st) == 0 && S_ISDIR(st.st_mode);
        free(path);
        if (!(flags & (is_dir ? SHCONTF_FOLDERS : SHCONTF_NONFOLDERS)))
            continue;
        if (e->count == cap) {
            char **grown = realloc(e->entries, (cap = cap ? cap * 2 : 16) * sizeof *grown);
            if (!grown)
                break;
            e->entries = grown;
        }
        entry = malloc(strlen(d->d_name) + 2);
        if (!entry)
            break;
        entry[0] = is_dir ? 'D' : 'F';
        strcpy(entry + 1, d->d_name);
        e->entries[e->count++] = entry;
    }
    closedir(dir);
    if (e->count)
        qsort(e->entries, e->count, sizeof *e->entries, by_name);
    return hand_out(e, &IID_IEnumIDList, ppenum);
}

static HRESULT Folder_BindToObject(struct folder *self, const ITEMIDLIST *pidl, void *pbc, const GUID *riid, void **ppv)
{
    struct folder *sub;
    struct stat st;
    char kind, *path;
    HRESULT hr;

    if (!ppv)
        return E_POINTER;
    *ppv = NULL;
    path = pidl_path(self->path, pidl, &kind);
    if (!path)
        return E_INVALIDARG;
    if (kind == 'V')
        hr = E_FAIL;   /* virtual items have no folder here */
    else if (stat(path, &st) != 0)
        hr = hr_from_errno(errno);
    else if (!S_ISDIR(st.st_mode))
        hr = HR_DIRECTORY;
    else if (!(sub = folder_new(path)))
        return E_OUTOFMEMORY;
    else
        return hand_out(sub, riid, ppv);
    free(path);
    return hr;
}

static HRESULT Folder_BindToStorage(struct folder *self, const ITEMIDLIST *pidl, void *pbc, const GUID *riid, void **ppv)
{
    if (ppv)
        *ppv = NULL;
    return E_NOTIMPL;
}

static HRESULT Folder_CompareIDs(struct folder *self, intptr_t lParam, const ITEMIDLIST *pidl1, const ITEMIDLIST *pidl2)
{
    return E_NOTIMPL;
}

static HRESULT Folder_CreateViewObject(struct folder *self, void *hwndOwner, const GUID *riid, void **ppv)
{
    if (ppv)
        *ppv = NULL;
    return E_NOTIMPL;
}

static HRESULT Folder_GetAttributesOf(struct folder *self, uint32_t cidl, const ITEMIDLIST **apidl, uint32_t *rgfInOut)
{
    return E_NOTIMPL;
}

/* Only IContextMenu; a null PIDL stands for this folder itself. */
static HRESULT Folder_GetUIObjectOf(struct folder *self, void *hwndOwner, uint32_t cidl, const ITEMIDLIST **apidl,
                                    const GUID *riid, uint32_t *rgfReserved, void **ppv)
{
    struct context_menu *cm;
    uint32_t i;

    if (!ppv)
        return E_POINTER;
    *ppv = NULL;
    if (!riid || memcmp(riid, &IID_IContextMenu, sizeof *riid) != 0)
        return E_NOINTERFACE;
    if (cidl == 0 || !apidl)
        return E_INVALIDARG;
    cm = calloc(1, sizeof *cm);
    if (!cm)
        return E_OUTOFMEMORY;
    cm->u.vtbl = &context_menu_vtbl;
    cm->u.refs = 1;
    cm->u.iid = &IID_IContextMenu;
    cm->u.destroy = ContextMenu_destroy;
    cm->items = calloc(cidl, sizeof *cm->items);
    if (!cm->items) {
        Unknown_Release(cm);
        return E_OUTOFMEMORY;
    }
    for (i = 0; i < cidl; i++) {
        char kind;
        cm->items[i] = pidl_path(self->path, apidl[i], &kind);
        cm->count++;
        if (!cm->items[i]) {
            Unknown_Release(cm);
            return E_INVALIDARG;
        }
    }
    return hand_out(cm, riid, ppv);
}

/* SHGDN_FORPARSING: the full path; else the file name. Given as STRRET_WSTR. */
static HRESULT Folder_GetDisplayNameOf(struct folder *self, const ITEMIDLIST *pidl, uint32_t uFlags, STRRET *pName)
{
    char kind, *path;

    if (!pName)
        return E_POINTER;
    path = pidl_path(self->path, pidl, &kind);
    if (!path)
        return E_INVALIDARG;
    pName->pOleStr = utf8_to_utf16(uFlags & SHGDN_FORPARSING ? path : name_of(path));
    pName->uType = STRRET_WSTR;
    free(path);
    return pName->pOleStr ? S_OK : E_OUTOFMEMORY;
}

/* A Windows file name holds no control character and none of \ / : * ? " < > | */
static int valid_name(const char *name)
{
    for (; *name; name++)
        if ((unsigned char)*name < 0x20 || strchr("\\/:*?\"<>|", *name))
            return 0;
    return 1;
}

/* Renames the file on disk; the new child PIDL goes out through ppidlOut. */
static HRESULT Folder_SetNameOf(struct folder *self, void *hwnd, const ITEMIDLIST *pidl, const uint16_t *pszName,
                                uint32_t uFlags, ITEMIDLIST **ppidlOut)
{
    char kind, *path, *name, *dir = NULL, *new_path = NULL;
    struct stat st;
    HRESULT hr;

    if (ppidlOut)
        *ppidlOut = NULL;
    if (!pszName)
        return E_INVALIDARG;
    path = pidl_path(self->path, pidl, &kind);
    if (!path)
        return E_INVALIDARG;
    name = utf16_to_utf8(pszName);
    if (kind == 0 || kind == 'V') {
        hr = E_ACCESSDENIED;   /* the folder itself, or a virtual item */
    } else if (!name || !*name || !valid_name(name) || !strcmp(name, ".") || !strcmp(name, "..")) {
        hr = name ? HR_INVALID_NAME : E_OUTOFMEMORY;
    } else if (lstat(path, &st) != 0) {
        hr = hr_from_errno(errno);
    } else if (!(dir = strndup(path, name_of(path) - path)) || !(new_path = join(dir, name))) {
        hr = E_OUTOFMEMORY;
    } else {
        normalize(new_path);
        if (strcmp(new_path, path) != 0 && lstat(new_path, &st) == 0)
            hr = HR_ALREADY_EXISTS;
        else if (strcmp(new_path, path) != 0 && rename(path, new_path) != 0)
            hr = hr_from_errno(errno);
        else if (ppidlOut)
            hr = pidl_from_path(self->path, new_path, ppidlOut);
        else
            hr = S_OK;
    }
    free(path);
    free(name);
    free(dir);
    free(new_path);
    return hr;
}

static const struct {
    IUNKNOWN_METHODS
    HRESULT (*ParseDisplayName)(struct folder *, void *, void *, const uint16_t *, uint32_t *, ITEMIDLIST **, uint32_t *);
    HRESULT (*EnumObjects)(struct folder *, void *, uint32_t, void **);
    HRESULT (*BindToObject)(struct folder *, const ITEMIDLIST *, void *, const GUID *, void **);
    HRESULT (*BindToStorage)(struct folder *, const ITEMIDLIST *, void *, const GUID *, void **);
    HRESULT (*CompareIDs)(struct folder *, intptr_t, const ITEMIDLIST *, const ITEMIDLIST *);
    HRESULT (*CreateViewObject)(struct folder *, void *, const GUID *, void **);
    HRESULT (*GetAttributesOf)(struct folder *, uint32_t, const ITEMIDLIST **, uint32_t *);
    HRESULT (*GetUIObjectOf)(struct folder *, void *, uint32_t, const ITEMIDLIST **, const GUID *, uint32_t *, void **);
    HRESULT (*GetDisplayNameOf)(struct folder *, const ITEMIDLIST *, uint32_t, STRRET *);
    HRESULT (*SetNameOf)(struct folder *, void *, const ITEMIDLIST *, const uint16_t *, uint32_t, ITEMIDLIST **);
} folder_vtbl = {
    IUNKNOWN_IMPL,
    Folder_ParseDisplayName,
    Folder_EnumObjects,
    Folder_BindToObject,
    Folder_BindToStorage,
    Folder_CompareIDs,
    Folder_CreateViewObject,
    Folder_GetAttributesOf,
    Folder_GetUIObjectOf,
    Folder_GetDisplayNameOf,
    Folder_SetNameOf,
};

static void Folder_destroy(void *self)
{
    free(((struct folder *)self)->path);
}

/* A new folder object (refs 1) over path, which it takes. */
static struct folder *folder_new(char *path)
{
    struct folder *f = path ? calloc(1, sizeof *f) : NULL;

    if (!f) {
        free(path);
        return NULL;
    }
    f->u.vtbl = &folder_vtbl;
    f->u.refs = 1;
    f->u.iid = &IID_IShellFolder;
    f->u.destroy = Folder_destroy;
    f->path = path;
    return f;
}

/* ---- shell32 ---- */

HRESULT SHGetDesktopFolder(void **ppshf)
{
    struct folder *f;

    if (!ppshf)
        return E_POINTER;
    *ppshf = NULL;
    f = folder_new(desktop_path());
    return f ? hand_out(f, &IID_IShellFolder, ppshf) : E_OUTOFMEMORY;
}

HRESULT SHGetSpecialFolderLocation(void *hwndOwner, int csidl, ITEMIDLIST **ppidl)
{
    size_t size = 0, i;

    if (!ppidl)
        return E_POINTER;
    *ppidl = NULL;
    if (csidl == CSIDL_DESKTOP) {
        *ppidl = pidl_empty();
        return *ppidl ? S_OK : E_OUTOFMEMORY;
    }
    for (i = 0; i < sizeof virtual_items / sizeof *virtual_items; i++) {
        if (virtual_items[i].csidl == csidl) {
            *ppidl = pidl_add(pidl_empty(), &size, 'V', virtual_items[i].name);
            return *ppidl ? S_OK : E_OUTOFMEMORY;
        }
    }
    return E_INVALIDARG;
}

int SHGetSpecialFolderPath(void *hwndOwner, char *pszPath, int csidl, int fCreate)
{
    char *desktop;

    if (!pszPath || (csidl != CSIDL_DESKTOP && csidl != CSIDL_DESKTOPDIRECTORY))
        return 0;
    desktop = desktop_path();
    if (!desktop)
        return 0;
    copy_utf8(pszPath, MAX_PATH, desktop);
    free(desktop);
    return 1;
}

/* The "system image list": icon 0 a folder, 1 any other file, 2 a virtual item. */
static char image_list_large, image_list_small;

/* pszPath is a path, or with SHGFI_PIDL a PIDL relative to the desktop. */
uintptr_t SHGetFileInfo(const void *pszPath, uint32_t dwFileAttributes, SHFILEINFO *psfi, uint32_t cbFileInfo, uint32_t uFlags)
{
    char kind = 'F', *path;
    struct stat st;

    if (!pszPath || (psfi && cbFileInfo < sizeof *psfi))
        return 0;
    if (uFlags & SHGFI_PIDL) {
        char *desktop = desktop_path();
        path = desktop ? pidl_path(desktop, pszPath, &kind) : NULL;
        free(desktop);
    } else {
        path = strdup(pszPath);
        if (path) {
            normalize(path);
            kind = stat(path, &st) == 0 && S_ISDIR(st.st_mode) ? 'D' : 'F';
        }
    }
    if (!path)
        return 0;
    if (psfi && (uFlags & SHGFI_SYSICONINDEX))
        psfi->iIcon = kind == 'V' ? 2 : kind == 'F' ? 1 : 0;
    if (psfi && (uFlags & SHGFI_DISPLAYNAME))
        copy_utf8(psfi->szDisplayName, sizeof psfi->szDisplayName, name_of(path));
    free(path);
    if (uFlags & SHGFI_SYSICONINDEX)
        return (uintptr_t)(uFlags & SHGFI_SMALLICON ? &image_list_small : &image_list_large);
    return 1;
}

/* Change notifications are never sent here. */
uint32_t SHChangeNotifyRegister(void *hwnd, int fSources, int32_t fEvents, uint32_t wMsg, int cEntries, const void *pshcne)
{
    static uint32_t last_id;

    return ++last_id;
}

int SHChangeNotifyDeregister(uint32_t ulID)
{
    return 1;
}

/* ---- shlwapi ---- */

/* Copies the STRRET_WSTR that GetDisplayNameOf gave, as UTF-8, and frees its string. */
HRESULT StrRetToBuf(STRRET *pstr, const ITEMIDLIST *pidl, char *pszBuf, uint32_t cchBuf)
{
    char *text;

    if (!pstr || !pszBuf || cchBuf == 0)
        return E_INVALIDARG;
    pszBuf[0] = 0;
    if (pstr->uType != STRRET_WSTR || !pstr->pOleStr)
        return E_INVALIDARG;
    text = utf16_to_utf8(pstr->pOleStr);
    free(pstr->pOleStr);
    pstr->pOleStr = NULL;
    if (!text)
        return E_OUTOFMEMORY;
    copy_utf8(pszBuf, cchBuf, text);
    free(text);
    return S_OK;
}
