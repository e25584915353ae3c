/* Stand-in for the Windows kernel32/user32 functions the project P/Invokes; Mono's dllmap sends those calls here. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

/* INI files. A path that is not absolute lies in the "Windows directory": $WINDIR, else $HOME.
   A drive letter is dropped and backslashes become slashes, so Windows-style paths work. */
static char *ini_path(const char *file)
{
    const char *dir = getenv("WINDIR");
    char *p, *c;
    if (isalpha((unsigned char)file[0]) && file[1] == ':')
        file += 2;
    if (file[0] == '/' || file[0] == '\\')
        dir = "";
    else if (!dir)
        dir = getenv("HOME") ? getenv("HOME") : ".";
    p = malloc(strlen(dir) + strlen(file) + 2);
    sprintf(p, *dir ? "%s/%s" : "%s%s", dir, file);
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* The whole file, NUL-terminated; NULL when it cannot be read. */
static char *slurp(const char *file, size_t *len)
{
    char *path = ini_path(file), *buf = NULL;
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    *len = (size_t)ftell(f);
    rewind(f);
    buf = malloc(*len + 1);
    *len = fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* One line of an INI file: [section], key=value, or anything else (comments, blanks). */
typedef struct { const char *s, *e, *k, *ke, *v, *ve, *next; int sect, blank; } line_t;

static const char *trim(const char *s, const char *e, const char **end)
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    *end = e;
    return s;
}

static void parse(const char *s, line_t *l)
{
    const char *e = s + strcspn(s, "\n"), *q;
    l->s = s;
    l->next = *e ? e + 1 : e;
    l->e = e;
    l->k = NULL;
    s = trim(s, e, &e);
    l->blank = s == e;
    l->sect = *s == '[';
    if (l->sect && (q = memchr(s, ']', (size_t)(e - s))))
        l->k = trim(s + 1, q, &l->ke);
    else if (!l->sect && *s != ';' && (q = memchr(s, '=', (size_t)(e - s)))) {
        l->k = trim(s, q, &l->ke);
        l->v = trim(q + 1, e, &l->ve);
        if (l->ve - l->v >= 2 && (*l->v == '"' || *l->v == '\'') && l->ve[-1] == *l->v)
            l->v++, l->ve--;
    }
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, (size_t)(e - s)) == 0;
}

/* Appends a name to a double-NUL-terminated list; a list that no longer fits is cut and ends in
   two NULs. Returns 0 once it is full. */
static int add_name(char *out, int size, int *n, const char *s, const char *e)
{
    int len = (int)(e - s);
    if (*n + len + 2 > size) {
        len = size - *n - 2;
        if (len > 0)
            memcpy(out + *n, s, (size_t)len), *n += len;
        if (size >= 2)
            out[size - 2] = out[size - 1] = 0;
        *n = size > 2 ? size - 2 : 0;
        return 0;
    }
    memcpy(out + *n, s, (size_t)len);
    *n += len;
    out[(*n)++] = 0;
    out[*n] = 0;
    return 1;
}

/* Copies the value of key in section, else the default (trailing blanks removed), cut to size - 1
   characters. A NULL section lists the section names, a NULL key the section's key names.
   Returns the number of characters copied, without the terminating NUL(s). */
int GetPrivateProfileString(const char *app, const char *key, const char *def, char *out, int size, const char *file)
{
    size_t len = 0;
    char *buf;
    const char *p, *v = def ? def : "", *ve = v + strlen(v);
    line_t l;
    int n = 0, in = 0;
    if (!out || size <= 0)
        return 0;
    out[0] = 0;
    buf = file ? slurp(file, &len) : NULL;
    for (p = buf; p && *p; p = l.next) {
        parse(p, &l);
        if (l.sect)
            in = l.k && app && same(l.k, l.ke, app);
        if (!l.k)
            continue;
        if (!app ? l.sect : in && !l.sect && !key) {
            if (!add_name(out, size, &n, l.k, l.ke))
                break;
        } else if (in && !l.sect && key && same(l.k, l.ke, key)) {
            v = l.v;
            ve = l.ve;
            break;
        }
    }
    if (app && key) {
        if (v == def)
            while (ve > v && ve[-1] == ' ') ve--;
        n = (int)(ve - v) < size ? (int)(ve - v) : size - 1;
        memcpy(out, v, (size_t)n);
        out[n] = 0;
    }
    free(buf);
    return n;
}

/* Sets key=value in section, creating the file, the section or the key as needed; a new key goes
   after the section's last non-blank line. A NULL value deletes the key, a NULL key the whole
   section. Returns nonzero on success. */
int WritePrivateProfileString(const char *app, const char *key, const char *val, const char *file)
{
    size_t len = 0, olen = 0, ins = 0, k = 0;
    char *buf, *o, *add = NULL, *path;
    const char *p;
    line_t l;
    int in = 0, done = 0, changed = 0, ok = 1;
    FILE *f;
    if (!app || !file)
        return 0;
    buf = slurp(file, &len);
    buf = buf ? realloc(buf, len + 3) : calloc(1, 3);
    if (len && buf[len - 1] != '\n')
        strcpy(buf + len, "\r\n");
    if (key && val) {
        add = malloc(strlen(app) + strlen(key) + strlen(val) + 8);
        k = (size_t)sprintf(add, "%s=%s\r\n", key, val);
    }
    o = malloc(strlen(buf) + k + strlen(app) + 5);
    for (p = buf;; p = l.next) {
        parse(p, &l);
        if (l.sect || !*p) {
            if (in && add && !done) {
                memmove(o + ins + k, o + ins, olen - ins);
                memcpy(o + ins, add, k);
                olen += k;
                done = changed = 1;
            }
            if (!*p)
                break;
            in = l.k && same(l.k, l.ke, app) && !done;
        }
        if (in && (!key || (!l.sect && l.k && same(l.k, l.ke, key)))) {
            if (!l.sect && val)
                olen += (size_t)sprintf(o + olen, "%.*s=%s\r\n", (int)(l.ke - l.s), l.s, val);
            done = key != NULL;
            changed = 1;
            continue;
        }
        memcpy(o + olen, l.s, (size_t)(l.next - l.s));
        olen += (size_t)(l.next - l.s);
        if (in && !l.blank)
            ins = olen;
    }
    if (add && !done) {
        olen += (size_t)sprintf(o + olen, "[%s]\r\n", app);
        memcpy(o + olen, add, k);
        olen += k;
        changed = 1;
    }
    if (changed) {
        path = ini_path(file);
        f = fopen(path, "wb");
        free(path);
        ok = f && fwrite(o, 1, olen, f) == olen;
        if (f && fclose(f))
            ok = 0;
    }
    free(add);
    free(o);
    free(buf);
    return ok;
}

/* The counter runs in nanoseconds (a frequency of 10^9 per second). */
int QueryPerformanceCounter(long long *count)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    *count = (long long)t.tv_sec * 1000000000LL + t.tv_nsec;
    return 1;
}

/* Mono's controls draw their scroll bars themselves and have no native scroll-bar state to reach
   through a window handle, so these fail as Windows does for a window without scroll bars: they
   return 0 and change nothing. */
int GetScrollPos(void *hwnd, int bar)
{
    return 0;
}

int SetScrollPos(void *hwnd, int bar, int pos, int redraw)
{
    return 0;
}

/* The ANSI ("A") entry points the converter names. */
int GetPrivateProfileStringA(const char *app, const char *key, const char *def, char *out, int size, const char *file)
{
    return GetPrivateProfileString(app, key, def, out, size, file);
}

int WritePrivateProfileStringA(const char *app, const char *key, const char *val, const char *file)
{
    return WritePrivateProfileString(app, key, val, file);
}

/* LOCALE_SDECIMAL (14) and LOCALE_STHOUSAND (15) of the C library's locale; an empty thousands
   separator (the "C" locale) gives ",". Returns the length with the terminating NUL, 0 on failure. */
#include <locale.h>
int GetLocaleInfoA(int locale, int type, char *out, int size)
{
    struct lconv *lc = localeconv();
    const char *s = type == 14 ? lc->decimal_point : type == 15 ? (*lc->thousands_sep ? lc->thousands_sep : ",") : NULL;
    int n;
    if (!s || !out || size <= (n = (int)strlen(s)))
        return 0;
    memcpy(out, s, (size_t)n + 1);
    return n + 1;
}

/* Every folder asked for is a writable one of the user's: $XDG_DATA_HOME, else ~/.local/share,
   created if missing. Returns 0 (S_OK), or 1 when no such folder can be had. */
#include <sys/stat.h>
int SHGetFolderPathA(void *hwnd, int folder, void *token, int flags, char *path)
{
    const char *home = getenv("HOME");
    char buf[4096];
    if (getenv("XDG_DATA_HOME"))
        snprintf(buf, sizeof buf, "%s", getenv("XDG_DATA_HOME"));
    else if (home)
        snprintf(buf, sizeof buf, "%s/.local/share", home);
    else
        return 1;
    if (strlen(buf) >= 260)
        return 1;
    mkdir(buf, 0777);
    strcpy(path, buf);
    return 0;
}

/* GetFileAttributesW as the converter calls it: with the pointer Marshal.StringToHGlobalAuto
   gives, whose characters are the platform's "Auto" ones, UTF-8 bytes under Mono off Windows.
   Backslashes become slashes. Returns FILE_ATTRIBUTE_DIRECTORY (0x10) or FILE_ATTRIBUTE_NORMAL
   (0x80), or -1 (INVALID_FILE_ATTRIBUTES) when there is no such file. */
int GetFileAttributesW(const char *name)
{
    struct stat st;
    char *path, *c;
    int result;
    if (!name)
        return -1;
    path = strdup(name);
    for (c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    result = stat(path, &st) != 0 ? -1 : S_ISDIR(st.st_mode) ? 0x10 : 0x80;
    free(path);
    return result;
}
