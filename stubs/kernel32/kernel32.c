/* Stand-in for kernel32.dll: the profile (ini) API and SetThreadExecutionState, with Windows' rules.
   Strings are UTF-8 (Mono's ANSI); ini paths are read the way MONO_IOMAP=all reads them. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <dirent.h>
#include <sys/stat.h>

typedef struct { char **l; int n; } ini;

/* '\' is '/', and a component that is not there as given is matched case-insensitively */
static char *fixpath(const char *p)
{
    char *s = strdup(p), *r = calloc(strlen(p) + 2, 1), *t, *c;
    struct stat st;
    int ok = 1;
    for (c = s; *c; c++) if (*c == '\\') *c = '/';
    if (*s == '/') strcpy(r, "/");
    for (t = strtok(s, "/"); t; t = strtok(NULL, "/"))
    {
        size_t n = strlen(r);
        if (n && r[n - 1] != '/') { strcat(r, "/"); n++; }
        strcat(r, t);
        if (ok && stat(r, &st))
        {
            DIR *d;
            struct dirent *e;
            r[n] = 0;
            d = opendir(n ? r : ".");
            ok = 0;
            while (d && !ok && (e = readdir(d))) if (!strcasecmp(e->d_name, t)) { strcat(r, e->d_name); ok = 1; }
            if (d) closedir(d);
            if (!ok) strcat(r, t);
        }
    }
    free(s);
    return r;
}

static void ins(ini *p, int at, const char *s)
{
    p->l = realloc(p->l, (p->n + 1) * sizeof(char *));
    memmove(p->l + at + 1, p->l + at, (p->n - at) * sizeof(char *));
    p->l[at] = strdup(s);
    p->n++;
}

static void del(ini *p, int at, int cnt)
{
    int i;
    if (!cnt) return;
    for (i = at; i < at + cnt; i++) free(p->l[i]);
    memmove(p->l + at, p->l + at + cnt, (p->n - at - cnt) * sizeof(char *));
    p->n -= cnt;
}

static void unload(ini *p)
{
    del(p, 0, p->n);
    free(p->l);
}

/* reads the lines (\n or \r\n ends); 0 when the file is not there */
static int load(const char *file, ini *p)
{
    char *f = fixpath(file), *b, *s, *e;
    FILE *h = fopen(f, "rb");
    long n;
    p->l = NULL;
    p->n = 0;
    free(f);
    if (!h) return 0;
    fseek(h, 0, SEEK_END);
    n = ftell(h);
    rewind(h);
    b = malloc(n + 1);
    n = fread(b, 1, n, h);
    b[n] = 0;
    fclose(h);
    for (s = b; s < b + n; s = e + 1)
    {
        if (!(e = strchr(s, '\n'))) e = b + n;
        if (e > s && e[-1] == '\r') e[-1] = 0;
        *e = 0;
        ins(p, p->n, s);
    }
    free(b);
    return 1;
}

static int save(const char *file, ini *p)
{
    char *f = fixpath(file);
    FILE *h = fopen(f, "wb");
    int i;
    free(f);
    if (!h) return 0;
    for (i = 0; i < p->n; i++) fprintf(h, "%s\r\n", p->l[i]);
    return !fclose(h);
}

/* s..*len trimmed of white space */
static const char *trim(const char *s, size_t *len)
{
    while (*len && isspace((unsigned char)*s)) { s++; (*len)--; }
    while (*len && isspace((unsigned char)s[*len - 1])) (*len)--;
    return s;
}

/* name of a [section] line, or NULL */
static const char *head(const char *l, size_t *len)
{
    const char *e;
    while (isspace((unsigned char)*l)) l++;
    if (*l != '[' || !(e = strchr(l, ']'))) return NULL;
    *len = e - l - 1;
    return trim(l + 1, len);
}

/* key of a key line (the whole line when it has no '='), or NULL for blanks, comments and headers */
static const char *keyof(const char *l, size_t *len)
{
    const char *q = strchr(l, '=');
    size_t k;
    *len = q ? (size_t)(q - l) : strlen(l);
    l = trim(l, len);
    if (!*len || *l == ';' || head(l, &k)) return NULL;
    return l;
}

static const char *valof(const char *l, size_t *len)
{
    const char *q = strchr(l, '=');
    if (!q) { *len = 0; return ""; }
    *len = strlen(q + 1);
    return trim(q + 1, len);
}

static int eq(const char *s, size_t len, const char *name)
{
    return strlen(name) == len && !strncasecmp(s, name, len);
}

/* index of the section's header, -1 when missing; *end is the line after its body */
static int find(ini *p, const char *app, int *end)
{
    int i, at = -1;
    size_t len;
    const char *s;
    for (i = 0; i < p->n; i++)
    {
        if (!(s = head(p->l[i], &len))) continue;
        if (at >= 0) break;
        if (eq(s, len, app)) at = i;
    }
    *end = i;
    return at;
}

static int findkey(ini *p, int at, int end, const char *key)
{
    size_t len;
    const char *s;
    for (at++; at < end; at++) if ((s = keyof(p->l[at], &len)) && eq(s, len, key)) return at;
    return -1;
}

/* a NUL-separated list into buf, cut like Windows (size-2) when too long */
static unsigned block(char *buf, unsigned size, const char *s, unsigned t)
{
    if (size < 2) { if (size) *buf = 0; return 0; }
    if (t + 1 <= size)
    {
        memcpy(buf, s, t);
        buf[t] = 0;
        if (!t) buf[1] = 0;
        return t;
    }
    memcpy(buf, s, size - 2);
    buf[size - 2] = buf[size - 1] = 0;
    return size - 2;
}

static void add(char **b, unsigned *t, const char *s, size_t len, int nul)
{
    *b = realloc(*b, *t + len + 1);
    memcpy(*b + *t, s, len);
    *t += len;
    if (nul) (*b)[(*t)++] = 0;
}

unsigned GetPrivateProfileString(const char *app, const char *key, const char *def, char *buf, unsigned size, const char *file)
{
    ini p;
    int at, end, i;
    size_t len = 0;
    const char *s = NULL;
    if (!size) return 0;
    load(file, &p);
    if ((at = find(&p, app, &end)) >= 0 && (i = findkey(&p, at, end, key)) >= 0) s = valof(p.l[i], &len);
    else len = strlen(s = def ? def : "");
    if (len > size - 1) len = size - 1;
    memmove(buf, s, len);
    buf[len] = 0;
    unload(&p);
    return len;
}

int GetPrivateProfileSection(const char *app, char *buf, int size, const char *file)
{
    ini p;
    int at, end;
    size_t len, vlen;
    const char *s, *v;
    char *b = NULL;
    unsigned t = 0;
    load(file, &p);
    if ((at = find(&p, app, &end)) >= 0)
        for (at++; at < end; at++)
        {
            if (!(s = keyof(p.l[at], &len))) continue;
            add(&b, &t, s, len, 0);
            if (strchr(p.l[at], '='))
            {
                v = valof(p.l[at], &vlen);
                add(&b, &t, "=", 1, 0);
                add(&b, &t, v, vlen, 0);
            }
            add(&b, &t, "", 0, 1);
        }
    unload(&p);
    t = block(buf, size < 0 ? 0 : size, b, t);
    free(b);
    return t;
}

/* appends a [app] header at the end when the section is missing */
static void addhead(ini *p, const char *app, int *at, int *end)
{
    char *l;
    if (*at >= 0) return;
    l = malloc(strlen(app) + 3);
    sprintf(l, "[%s]", app);
    ins(p, p->n, l);
    free(l);
    *at = p->n - 1;
    *end = p->n;
}

/* one write: a key (sec 0) or a section body (sec 1); a NULL key, value or body deletes */
static long put(const char *app, const char *key, const char *val, int sec, const char *file)
{
    ini p;
    int at, end, i = -1, ch = 1;
    const char *s;
    char *l;
    if (!app || !file) return 0;
    load(file, &p);
    at = find(&p, app, &end);
    if (sec ? !val : !key)
    {
        if ((ch = at >= 0)) del(&p, at, end - at);
    }
    else if (sec)
    {
        addhead(&p, app, &at, &end);
        del(&p, at + 1, end - at - 1);
        for (s = val, i = at + 1; *s; s += strlen(s) + 1) ins(&p, i++, s);
    }
    else if ((i = at < 0 ? -1 : findkey(&p, at, end, key)) >= 0 || val)
    {
        if (i >= 0) del(&p, i, 1);
        if (val)
        {
            addhead(&p, app, &at, &end);
            /* a new key goes after the section's last line that is not blank */
            if (i < 0) for (i = end; i > at + 1 && !p.l[i - 1][strspn(p.l[i - 1], " \t")]; i--);
            l = malloc(strlen(key) + strlen(val) + 2);
            sprintf(l, "%s=%s", key, val);
            ins(&p, i, l);
            free(l);
        }
    }
    else ch = 0;
    i = ch ? save(file, &p) : 1;
    unload(&p);
    return i;
}

long WritePrivateProfileString(const char *app, const char *key, const char *val, const char *file)
{
    return put(app, key, val, 0, file);
}

int WritePrivateProfileSection(const char *app, const char *body, const char *file)
{
    return put(app, "", body, 1, file);
}

static unsigned uExecState = 0x80000000;

/* keeps the state (ES_CONTINUOUS calls) and gives back the previous one */
unsigned SetThreadExecutionState(unsigned esFlags)
{
    unsigned u = uExecState;
    if (esFlags & 0x80000000) uExecState = esFlags;
    return u;
}
