/* Stand-in for shlwapi.dll SHCreateStreamOnFileW: a file-backed COM IStream (C vtable) on a
   local file. '\' is '/', and a missing path part is matched case-insensitively (as MONO_IOMAP). */
#define _GNU_SOURCE
#include <dirent.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
#define S_OK 0
#define S_FALSE 1
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define STG_E_INVALIDFUNCTION ((HRESULT)0x80030001)
#define STG_E_FILENOTFOUND ((HRESULT)0x80030002)
#define STG_E_ACCESSDENIED ((HRESULT)0x80030005)
#define STG_E_MEDIUMFULL ((HRESULT)0x80030070)
#define STGM_WRITE 1
#define STGM_READWRITE 2
#define STGM_CREATE 0x1000
#define STGM_DELETEONRELEASE 0x04000000

typedef struct { uint32_t lo, hi; } FILETIME;
typedef struct
{
    WCHAR *pwcsName; uint32_t type; uint64_t cbSize; FILETIME mtime, ctime, atime;
    uint32_t grfMode, grfLocksSupported; uint8_t clsid[16]; uint32_t grfStateBits, reserved;
} STATSTG;

typedef struct Stream Stream;
typedef struct
{
    HRESULT (*QueryInterface)(Stream *, const uint8_t *, void **);
    uint32_t (*AddRef)(Stream *);
    uint32_t (*Release)(Stream *);
    HRESULT (*Read)(Stream *, void *, uint32_t, uint32_t *);
    HRESULT (*Write)(Stream *, const void *, uint32_t, uint32_t *);
    HRESULT (*Seek)(Stream *, int64_t, uint32_t, uint64_t *);
    HRESULT (*SetSize)(Stream *, uint64_t);
    HRESULT (*CopyTo)(Stream *, Stream *, uint64_t, uint64_t *, uint64_t *);
    HRESULT (*Commit)(Stream *, uint32_t);
    HRESULT (*Revert)(Stream *);
    HRESULT (*LockRegion)(Stream *, uint64_t, uint64_t, uint32_t);
    HRESULT (*UnlockRegion)(Stream *, uint64_t, uint64_t, uint32_t);
    HRESULT (*Stat)(Stream *, STATSTG *, uint32_t);
    HRESULT (*Clone)(Stream *, Stream **);
} StreamVtbl;

struct Stream { const StreamVtbl *lpVtbl; int iRef, fd; uint32_t mode; char *sPath; WCHAR *wName; };

/* IUnknown {00000000-0000-0000-C000-000000000046}, ISequentialStream {0C733A30-...}, IStream {0000000C-...} */
static const uint8_t IID_TAIL[8] = { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };

static HRESULT sQueryInterface(Stream *p, const uint8_t *iid, void **ppv)
{
    uint32_t d1;
    memcpy(&d1, iid, 4);
    if (memcmp(iid + 8, IID_TAIL, 8) == 0 && (d1 == 0 || d1 == 0x0C || d1 == 0x0C733A30) && iid[4] == 0 && iid[5] == 0 && iid[6] == 0 && iid[7] == 0)
    {
        *ppv = p;
        p->lpVtbl->AddRef(p);
        return S_OK;
    }
    *ppv = NULL;
    return E_NOINTERFACE;
}

static uint32_t sAddRef(Stream *p) { return __sync_add_and_fetch(&p->iRef, 1); }

static uint32_t sRelease(Stream *p)
{
    int i = __sync_sub_and_fetch(&p->iRef, 1);
    if (i == 0)
    {
        close(p->fd);
        if (p->mode & STGM_DELETEONRELEASE)
            unlink(p->sPath);
        free(p->sPath);
        free(p->wName);
        free(p);
    }
    return i;
}

static HRESULT sRead(Stream *p, void *pv, uint32_t cb, uint32_t *pcbRead)
{
    uint32_t n = 0;
    while (n < cb)
    {
        ssize_t r = read(p->fd, (char *)pv + n, cb - n);
        if (r < 0) return STG_E_ACCESSDENIED;
        if (r == 0) break;
        n += r;
    }
    if (pcbRead) *pcbRead = n;
    return n < cb ? S_FALSE : S_OK;
}

static HRESULT sWrite(Stream *p, const void *pv, uint32_t cb, uint32_t *pcbWritten)
{
    uint32_t n = 0;
    while (n < cb)
    {
        ssize_t r = write(p->fd, (const char *)pv + n, cb - n);
        if (r <= 0) break;
        n += r;
    }
    if (pcbWritten) *pcbWritten = n;
    return n < cb ? STG_E_MEDIUMFULL : S_OK;
}

static HRESULT sSeek(Stream *p, int64_t move, uint32_t origin, uint64_t *pNew)
{
    off_t o = lseek(p->fd, move, origin == 1 ? SEEK_CUR : origin == 2 ? SEEK_END : SEEK_SET);
    if (o < 0) return STG_E_INVALIDFUNCTION;
    if (pNew) *pNew = o;
    return S_OK;
}

static HRESULT sSetSize(Stream *p, uint64_t cb) { return ftruncate(p->fd, cb) ? STG_E_MEDIUMFULL : S_OK; }

static HRESULT sCopyTo(Stream *p, Stream *pDest, uint64_t cb, uint64_t *pcbRead, uint64_t *pcbWritten)
{
    static __thread char buf[1 << 16];
    uint64_t nRead = 0, nWritten = 0;
    HRESULT hr = S_OK;
    while (nRead < cb)
    {
        uint32_t r = 0, w = 0, want = cb - nRead < sizeof(buf) ? cb - nRead : sizeof(buf);
        if (sRead(p, buf, want, &r) < 0 || r == 0) break;
        nRead += r;
        hr = pDest->lpVtbl->Write(pDest, buf, r, &w);
        nWritten += w;
        if (hr < 0 || r < want) break;
    }
    if (pcbRead) *pcbRead = nRead;
    if (pcbWritten) *pcbWritten = nWritten;
    return hr < 0 ? hr : S_OK;
}

static HRESULT sCommit(Stream *p, uint32_t flags) { fsync(p->fd); return S_OK; }
static HRESULT sRevert(Stream *p) { return S_OK; }
static HRESULT sLockRegion(Stream *p, uint64_t off, uint64_t cb, uint32_t type) { return STG_E_INVALIDFUNCTION; }

static void vFileTime(FILETIME *ft, struct timespec ts)
{
    uint64_t t = ((uint64_t)ts.tv_sec + 11644473600ULL) * 10000000ULL + ts.tv_nsec / 100;
    ft->lo = (uint32_t)t;
    ft->hi = (uint32_t)(t >> 32);
}

static HRESULT sStat(Stream *p, STATSTG *pstat, uint32_t flag)
{
    struct stat st;
    if (fstat(p->fd, &st)) return STG_E_ACCESSDENIED;
    memset(pstat, 0, sizeof(*pstat));
    if (flag != 1)
    {
        size_t n = 0;
        while (p->wName[n]) n++;
        pstat->pwcsName = malloc((n + 1) * 2);
        memcpy(pstat->pwcsName, p->wName, (n + 1) * 2);
    }
    pstat->type = 2; /* STGTY_STREAM */
    pstat->cbSize = st.st_size;
    vFileTime(&pstat->mtime, st.st_mtim);
    vFileTime(&pstat->ctime, st.st_ctim);
    vFileTime(&pstat->atime, st.st_atim);
    pstat->grfMode = p->mode;
    return S_OK;
}

static HRESULT sClone(Stream *p, Stream **ppstm) { return STG_E_INVALIDFUNCTION; }

static const StreamVtbl vtbl = { sQueryInterface, sAddRef, sRelease, sRead, sWrite, sSeek, sSetSize, sCopyTo,
                                 sCommit, sRevert, sLockRegion, sLockRegion, sStat, sClone };

static HRESULT hrOpen(char *sPath, WCHAR *wName, uint32_t mode, Stream **ppstm)
{
    int flags = (mode & 3) == STGM_WRITE ? O_WRONLY : (mode & 3) == STGM_READWRITE ? O_RDWR : O_RDONLY;
    int fd = open(sPath, flags | ((mode & STGM_CREATE) ? O_CREAT | O_TRUNC : 0), 0666);
    Stream *p;
    if (fd < 0)
    {
        free(sPath);
        free(wName);
        return STG_E_FILENOTFOUND;
    }
    p = calloc(1, sizeof(Stream));
    p->lpVtbl = &vtbl;
    p->iRef = 1;
    p->fd = fd;
    p->mode = mode;
    p->sPath = sPath;
    p->wName = wName;
    *ppstm = p;
    return S_OK;
}

/* Turns a UTF-16 Windows path into a UTF-8 path of this machine. */
static char *sLocalPath(const WCHAR *w)
{
    size_t n = 0, i, o = 0;
    char *s, *q;
    while (w[n]) n++;
    s = malloc(n * 3 + 1);
    for (i = 0; i < n; i++)
    {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) s[o++] = c;
        else if (c < 0x800) { s[o++] = 0xC0 | c >> 6; s[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[o++] = 0xE0 | c >> 12; s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
        else { s[o++] = 0xF0 | c >> 18; s[o++] = 0x80 | ((c >> 12) & 0x3F); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
    }
    s[o] = 0;
    /* each part that does not exist as given takes the name of a case-insensitive match */
    for (q = s; *q; )
    {
        char *e = strchr(q + 1, '/'), c0;
        struct stat st;
        if (!e) e = q + strlen(q);
        c0 = *e;
        *e = 0;
        if (*q && stat(s, &st) != 0)
        {
            char *sName = strrchr(s, '/') ? strrchr(s, '/') + 1 : s;
            DIR *d;
            struct dirent *de;
            if (sName > s) sName[-1] = 0;
            d = opendir(sName > s ? (*s ? s : "/") : ".");
            if (sName > s) sName[-1] = '/';
            while (d && (de = readdir(d)))
                if (strcasecmp(de->d_name, sName) == 0)
                {
                    memcpy(sName, de->d_name, strlen(sName));
                    break;
                }
            if (d) closedir(d);
        }
        *e = c0;
        q = e;
    }
    return s;
}

HRESULT SHCreateStreamOnFileW(const WCHAR *pszFile, uint32_t grfMode, Stream **ppstm)
{
    size_t n = 0;
    WCHAR *w;
    if (!pszFile || !ppstm) return E_POINTER;
    *ppstm = NULL;
    while (pszFile[n]) n++;
    w = malloc((n + 1) * 2);
    memcpy(w, pszFile, (n + 1) * 2);
    return hrOpen(sLocalPath(pszFile), w, grfMode, ppstm);
}
