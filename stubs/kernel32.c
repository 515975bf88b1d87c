/*
 * Stand-in for KERNEL32.DLL under Mono: GetPrivateProfileString and
 * WritePrivateProfileString only, the two INI calls Preference makes.
 * Built by src/MHGS.csproj into libkernel32.so and mapped by App.config.
 * Sections and keys match without regard to ASCII case, spaces around
 * names and values are ignored, and a backslash in a path stands for '/'.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* Reads the whole file, or returns NULL when it cannot be opened. */
static char *read_all(const char *path, size_t *len)
{
    char *upath = unix_path(path);
    FILE *f = fopen(upath, "rb");
    free(upath);
    if (!f)
        return NULL;
    size_t cap = 4096, n = 0, r;
    char *buf = malloc(cap + 1);
    while ((r = fread(buf + n, 1, cap - n, f)) > 0) {
        n += r;
        if (n == cap)
            buf = realloc(buf, (cap *= 2) + 1);
    }
    fclose(f);
    buf[n] = '\0';
    *len = n;
    return buf;
}

/* Cuts spaces from both ends of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/*
 * Walks the lines of text. Sets *sec_end to the end of the wanted section
 * (after its last line), *line and *line_end to the key's line, and
 * *val/*val_end to its value. Each pointer stays NULL when not found.
 */
static void find(const char *text, const char *app, const char *key,
                 const char **sec_end, const char **line, const char **line_end,
                 const char **val, const char **val_end)
{
    int in_sec = 0;
    *sec_end = *line = *line_end = *val = *val_end = NULL;
    for (const char *p = text; *p;) {
        const char *nl = strchr(p, '\n');
        const char *next = nl ? nl + 1 : p + strlen(p);
        const char *s = p, *e = nl ? nl : next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *close = memchr(s, ']', e - s);
            if (close) {
                const char *ns = s + 1, *ne = close;
                trim(&ns, &ne);
                in_sec = same(ns, ne, app);
                if (in_sec)
                    *sec_end = next;
            }
        } else if (in_sec) {
            *sec_end = next;
            const char *eq = memchr(s, '=', e - s);
            if (eq && !*line) {
                const char *ks = s, *ke = eq;
                trim(&ks, &ke);
                if (same(ks, ke, key)) {
                    *line = p;
                    *line_end = next;
                    *val = eq + 1;
                    *val_end = e;
                    trim(val, val_end);
                }
            }
        }
        p = next;
    }
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *out, unsigned int size, const char *file)
{
    size_t len;
    const char *sec_end, *line, *line_end, *val, *val_end;
    char *text = (app && key && file) ? read_all(file, &len) : NULL;
    if (text)
        find(text, app, key, &sec_end, &line, &line_end, &val, &val_end);
    if (!text || !line) {
        val = def ? def : "";
        val_end = val + strlen(val);
    }
    unsigned int n = 0;
    if (size > 0) {
        n = (unsigned int)(val_end - val);
        if (n > size - 1)
            n = size - 1;
        memcpy(out, val, n);
        out[n] = '\0';
    }
    free(text);
    return n;
}

unsigned int WritePrivateProfileString(const char *app, const char *key,
                                       const char *value, const char *file)
{
    if (!app || !key || !value || !file)
        return 0;
    size_t len = 0;
    const char *sec_end, *line, *line_end, *val, *val_end;
    char *text = read_all(file, &len);
    if (!text)
        text = calloc(1, 1);
    find(text, app, key, &sec_end, &line, &line_end, &val, &val_end);

    char *upath = unix_path(file);
    FILE *f = fopen(upath, "wb");
    free(upath);
    if (!f) {
        free(text);
        return 0;
    }
    if (line) {
        /* replace the value in place */
        fwrite(text, 1, line - text, f);
        fprintf(f, "%s=%s\r\n", key, value);
        fputs(line_end, f);
    } else if (sec_end) {
        /* add the key at the end of its section */
        fwrite(text, 1, sec_end - text, f);
        if (sec_end > text && sec_end[-1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, value);
        fputs(sec_end, f);
    } else {
        /* add the section at the end of the file */
        fputs(text, f);
        if (len > 0 && text[len - 1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", app, key, value);
    }
    int ok = fclose(f) == 0;
    free(text);
    return ok ? 1 : 0;
}
