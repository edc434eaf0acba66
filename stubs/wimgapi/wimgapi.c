/* Stand-in for wimgapi.dll (Windows Imaging API): the calls WimApi declares, done by wimlib (libwim-dev).
 * Callbacks get wimgapi's ids with UTF-8 strings; lParam always points to an intptr_t slot (callers use ref IntPtr).
 * 38009: wParam is the capture root as the caller gave it + the path below it with '\', e.g. "C:\Windows\CSC".
 * 38014 is sent, but a zeroed flag is not honoured: wimlib has no per-file compression choice (it does store
 * raw every chunk that does not shrink, so already-compressed files end up stored). 38015: wimlib's scan errors
 * and a file that cannot be opened during the scan (read errors later, while writing, fail the capture).
 * Mount is wimlib's FUSE mount, run in a forked child because wimlib_mount_image daemonizes its process.
 * Capture and export write at once; boot index and deletions are written by WIMCloseHandle on the file.
 * WIM_FLAG_VERIFY: wimlib always checks hashes. The temporary path is only checked: wimlib stages beside the WIM. */
#include <wimlib.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

typedef intptr_t (*CB)(intptr_t, intptr_t, intptr_t *, void *);
typedef struct H { WIMStruct *wim; struct H *file; int idx, dirty, pct, w; const char *croot; char mroot[PATH_MAX]; } H;
static struct { void *w; CB f; void *u; } cb[16];

/* reads a path the way MONO_IOMAP does: '\' as '/', a missing component matched ignoring case */
static char *mp(const char *s, char *o)
{
	char t[PATH_MAX], *c, *p;
	struct stat st;
	struct dirent *e = NULL;
	size_t n;
	DIR *d;
	snprintf(t, sizeof t, "%s", s ? s : "");
	for (c = t; *c; c++)
		if (*c == '\\') *c = '/';
	if (!*t || !lstat(t, &st)) return strcpy(o, t);
	strcpy(o, *t == '/' ? "/" : "");
	for (c = strtok_r(t, "/", &p); c; c = strtok_r(NULL, "/", &p))
	{
		n = strlen(o);
		snprintf(o + n, PATH_MAX - n, "%s", c);
		if (lstat(o, &st))
		{
			o[n] = 0;
			if ((d = opendir(n ? o : ".")))
				while ((e = readdir(d)) && strcasecmp(e->d_name, c)) ;
			snprintf(o + n, PATH_MAX - n, "%s/", d && e ? e->d_name : c);
			if (d) closedir(d);
		}
		else strcat(o, "/");
	}
	if ((n = strlen(o)) > 1) o[n - 1] = 0;
	return o;
}

static intptr_t msg(H *h, int id, intptr_t w, intptr_t *l)
{
	intptr_t r = 0, x;
	for (int i = 0; i < 16; i++)
		if (cb[i].f && (!cb[i].w || cb[i].w == h) && (x = cb[i].f(id, w, l, cb[i].u))) r = x;
	return r;
}

/* the Windows form of a captured path; 0 for the capture root itself */
static int wpath(H *h, const char *p, char *o)
{
	size_t n = strlen(h->mroot), k = strlen(h->croot);
	if (strncmp(p, h->mroot, n)) return snprintf(o, PATH_MAX, "%s", p);
	while (p[n] == '/') n++;
	if (!p[n]) return 0;
	snprintf(o, 2 * PATH_MAX, "%s%s%s", h->croot, k && strchr("\\/", h->croot[k - 1]) ? "" : "\\", p + n);
	for (o += k; *o; o++)
		if (*o == '/') *o = '\\';
	return 1;
}

static enum wimlib_progress_status prog(enum wimlib_progress_msg m, union wimlib_progress_info *i, void *ctx)
{
	H *h = ctx;
	uint64_t d = 0, t = 0;
	char w[2 * PATH_MAX];
	intptr_t l = 0;
	struct stat st;
	const char *p;
	int k;
	switch (m)
	{
	case WIMLIB_PROGRESS_MSG_SCAN_BEGIN: msg(h, 38010, 0, &l); break;
	case WIMLIB_PROGRESS_MSG_TEST_FILE_EXCLUSION:
		if (!h->croot || !wpath(h, i->test_file_exclusion.path, w)) break;
		l = 1;
		msg(h, 38009, (intptr_t)w, &l);
		p = i->test_file_exclusion.path;
		if (!l) i->test_file_exclusion.will_exclude = true;
		else if (!lstat(p, &st) && !S_ISREG(st.st_mode)) ;
		else if (!lstat(p, &st) && (k = open(p, O_RDONLY)) >= 0 && !close(k)) msg(h, 38014, (intptr_t)w, &l);
		else
		{
			l = errno;
			i->test_file_exclusion.will_exclude = (uint32_t)msg(h, 38015, (intptr_t)w, &l) == 0xFFFFFFFE;
		}
		break;
	case WIMLIB_PROGRESS_MSG_HANDLE_ERROR:
		l = i->handle_error.error_code;
		if (!i->handle_error.path || !h->croot || !wpath(h, i->handle_error.path, w)) snprintf(w, sizeof w, "%s", i->handle_error.path ? i->handle_error.path : "");
		if ((uint32_t)msg(h, 38015, (intptr_t)w, &l) == 0xFFFFFFFE) i->handle_error.will_ignore = true;
		break;
	case WIMLIB_PROGRESS_MSG_WRITE_STREAMS: d = i->write_streams.completed_bytes; t = i->write_streams.total_bytes; break;
	case WIMLIB_PROGRESS_MSG_EXTRACT_STREAMS: d = i->extract.completed_bytes; t = i->extract.total_bytes; break;
	case WIMLIB_PROGRESS_MSG_SPLIT_END_PART: d = i->split.completed_bytes; t = i->split.total_bytes; break;
	default: break;
	}
	if (t && (int)(d * 100 / t) > h->pct)
	{
		h->pct = d * 100 / t;
		msg(h, 38008, h->pct, &l);
	}
	return WIMLIB_PROGRESS_STATUS_CONTINUE;
}

static int count(H *h)
{
	struct wimlib_wim_info w;
	return h && h->wim && !wimlib_get_wim_info(h->wim, &w) ? (int)w.image_count : 0;
}

static H *img(H *f, int i)
{
	H *h = calloc(1, sizeof *h);
	h->file = f;
	h->idx = i;
	return h;
}

/* access GENERIC_READ 0x80000000 / GENERIC_WRITE 0x40000000; CREATE_ALWAYS 2, OPEN_EXISTING 3, OPEN_ALWAYS 4 */
void *WIMCreateFile(const char *path, uint32_t acc, uint32_t disp, uint32_t fl, uint32_t comp, uint32_t *res)
{
	H *h = calloc(1, sizeof *h);
	char p[PATH_MAX];
	struct stat st;
	int ex = !stat(mp(path, p), &st), w = (acc & 0x40000000) != 0;
	if (res) *res = ex && disp != 2;
	if (disp == 2 || (disp == 4 && !ex))
	{
		if (!w || wimlib_create_new_wim(comp == 2 ? WIMLIB_COMPRESSION_TYPE_LZX : comp == 1 ? WIMLIB_COMPRESSION_TYPE_XPRESS : WIMLIB_COMPRESSION_TYPE_NONE, &h->wim)) goto fail;
		ex = !wimlib_write(h->wim, p, WIMLIB_ALL_IMAGES, 0, 0);
		wimlib_free(h->wim);
		h->wim = NULL;
	}
	else if (disp != 3 && disp != 4) goto fail;
	if (!ex || wimlib_open_wim(p, (h->w = w) ? WIMLIB_OPEN_FLAG_WRITE_ACCESS : 0, &h->wim)) goto fail;
	wimlib_register_progress_function(h->wim, prog, h);
	return h;
fail:
	free(h);
	return NULL;
}

int WIMSetTemporaryPath(H *h, const char *path)
{
	char p[PATH_MAX];
	struct stat st;
	return h && !stat(mp(path, p), &st) && S_ISDIR(st.st_mode);
}

void *WIMCaptureImage(H *h, const char *path, uint32_t fl)
{
	size_t n;
	int r;
	if (!h || !h->w || !path) return NULL;
	h->croot = path;
	if ((n = strlen(mp(path, h->mroot))) > 1 && h->mroot[n - 1] == '/') h->mroot[n - 1] = 0;
	h->pct = -1;
	r = wimlib_add_image(h->wim, h->mroot, NULL, NULL, WIMLIB_ADD_FLAG_TEST_FILE_EXCLUSION) || wimlib_overwrite(h->wim, 0, 0);
	h->croot = NULL;
	return r ? NULL : img(h, count(h));
}

void *WIMLoadImage(H *h, uint32_t i)
{
	return i >= 1 && (int)i <= count(h) ? img(h, i) : NULL;
}

int WIMApplyImage(H *i, const char *path, uint32_t fl)
{
	char p[PATH_MAX];
	if (!i || !i->file) return 0;
	i->file->pct = -1;
	return !wimlib_extract_image(i->file->wim, i->idx, mp(path, p), 0);
}

/* flags 1 (WIM_EXPORT_ALLOW_DUPLICATES): a name already in the target leaves the export unnamed */
int WIMExportImage(H *i, H *d, uint32_t fl)
{
	const char *n;
	if (!i || !i->file || !d || !d->w) return 0;
	n = wimlib_get_image_name(i->file->wim, i->idx);
	d->pct = -1;
	return !wimlib_export_image(i->file->wim, i->idx, d->wim, (fl & 1) && wimlib_image_name_in_use(d->wim, n) ? "" : NULL, NULL, 0)
		&& !wimlib_overwrite(d->wim, 0, 0);
}

/* parts dest, then dest with 2, 3 ... before the extension (Backup.swm, Backup2.swm), each at most *size bytes */
int WIMSplitFile(H *h, const char *dest, int64_t *size, uint32_t fl)
{
	char p[PATH_MAX];
	if (!h || !h->wim || !size || *size <= 0) return 0;
	h->pct = -1;
	return !wimlib_split(h->wim, mp(dest, p), *size, 0);
}

int WIMSetBootImage(H *h, uint32_t i)
{
	struct wimlib_wim_info w = { .boot_index = i };
	return h && h->w && (h->dirty = !wimlib_set_wim_info(h->wim, &w, WIMLIB_CHANGE_BOOT_INDEX));
}

uint32_t WIMGetImageCount(H *h)
{
	return count(h);
}

int WIMDeleteImage(H *h, uint32_t i)
{
	return i >= 1 && (int)i <= count(h) && h->w && (h->dirty = !wimlib_delete_image(h->wim, i));
}

int WIMCloseHandle(H *h)
{
	int r = 1;
	if (!h) return 0;
	if (h->wim)
	{
		if (h->dirty) r = !wimlib_overwrite(h->wim, 0, 0);
		wimlib_free(h->wim);
	}
	free(h);
	return r;
}

uint32_t WIMRegisterMessageCallback(void *w, CB f, void *u)
{
	for (int i = 0; i < 16; i++)
		if (!cb[i].f)
		{
			cb[i].w = w;
			cb[i].u = u;
			cb[i].f = f;
			return i;
		}
	return 0xFFFFFFFF;
}

int WIMUnregisterMessageCallback(void *w, CB f)
{
	int r = 0;
	for (int i = 0; i < 16; i++)
		if (cb[i].f && cb[i].w == w && (!f || cb[i].f == f))
		{
			cb[i].f = NULL;
			r = 1;
		}
	return r;
}

int WIMMountImage(const char *dir, const char *file, uint32_t i, const char *tmp)
{
	char d[PATH_MAX], r[PATH_MAX], f[PATH_MAX], t[PATH_MAX];
	struct stat st;
	WIMStruct *w;
	int s = 1;
	pid_t p;
	if (!realpath(mp(dir, d), r)) return 0;
	mp(file, f);
	mp(tmp, t);
	if (!(p = fork()))
	{
		for (int k = 3; k < 1024; k++) close(k);
		for (int k = 1; k < NSIG; k++) signal(k, SIG_DFL);
		_exit(wimlib_open_wim(f, WIMLIB_OPEN_FLAG_WRITE_ACCESS, &w)
			|| wimlib_mount_image(w, i, r, WIMLIB_MOUNT_FLAG_READWRITE | WIMLIB_MOUNT_FLAG_UNIX_DATA, !stat(t, &st) && S_ISDIR(st.st_mode) ? t : NULL));
	}
	return p > 0 && waitpid(p, &s, 0) == p && WIFEXITED(s) && !WEXITSTATUS(s);
}

/* the FUSE daemon unmounts after it answers, so this waits until dir is back on its parent's device */
int WIMUnmountImage(const char *dir, const char *file, uint32_t i, int commit)
{
	char d[PATH_MAX + 4], r[PATH_MAX];
	struct stat a, b;
	if (!realpath(mp(dir, d), r) || wimlib_unmount_image(r, commit ? WIMLIB_UNMOUNT_FLAG_COMMIT : 0)) return 0;
	snprintf(d, sizeof d, "%s/..", r);
	for (int k = 0; k < 200 && (stat(r, &a) || stat(d, &b) || a.st_dev != b.st_dev); k++) usleep(50000);
	return 1;
}
