/* Stand-in for the ini functions of Windows' kernel32 (GetPrivateProfileStringW and
 * WritePrivateProfileStringW), which Mono lacks. Built as libkernel32.so beside the program, where
 * Mono finds it for DllImport("kernel32"). Strings arrive as UTF-16 (CharSet.Unicode); a '\' in a
 * path is a folder separator. Sections and keys match without regard to case, as on Windows. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef unsigned short wchar16;

static char *to_utf8(const wchar16 *s)
{
    size_t n = 0, i = 0;
    while (s && s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (; i < n; i++) {
        unsigned c = s[i];
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | c >> 6); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xE0 | c >> 12); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    return out;
}

static int from_utf8(const char *s, wchar16 *out, int size)
{
    int n = 0;
    while (*s && n < size - 1) {
        unsigned char c = (unsigned char)*s;
        if (c < 0x80) { out[n++] = c; s += 1; }
        else if (c < 0xE0) { out[n++] = (wchar16)((c & 0x1F) << 6 | (s[1] & 0x3F)); s += 2; }
        else { out[n++] = (wchar16)((c & 0x0F) << 12 | (s[1] & 0x3F) << 6 | (s[2] & 0x3F)); s += 3; }
    }
    out[n] = 0;
    return n;
}

static char *unix_path(const wchar16 *path)
{
    char *p = to_utf8(path), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the file into lines; returns the count. */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = fopen(path, "r");
    char buf[4096];
    int n = 0;
    *lines = NULL;
    if (!f) return 0;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        *lines = realloc(*lines, sizeof(char *) * (n + 1));
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static int is_section(const char *line, const char *section)
{
    char *copy = strdup(line), *t = trim(copy);
    size_t len = strlen(t);
    int match = len >= 2 && t[0] == '[' && t[len - 1] == ']' &&
                (section == NULL || (len - 2 == strlen(section) && strncasecmp(t + 1, section, len - 2) == 0));
    free(copy);
    return match;
}

/* Returns the value part of "key=value" when line holds key, else NULL. */
static char *key_value(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq) return NULL;
    *eq = 0;
    int match = strcasecmp(trim(line), key) == 0;
    *eq = '=';
    return match ? trim(eq + 1) : NULL;
}

int GetPrivateProfileStringW(const wchar16 *section, const wchar16 *key, const wchar16 *def,
                             wchar16 *ret, int size, const wchar16 *path)
{
    char *s = to_utf8(section), *k = to_utf8(key), *p = unix_path(path), **lines;
    int n = read_lines(p, &lines), i, in = 0, len = -1;
    for (i = 0; i < n && len < 0; i++) {
        if (is_section(lines[i], NULL)) in = is_section(lines[i], s);
        else if (in) {
            char *v = key_value(lines[i], k);
            if (v) len = from_utf8(v, ret, size);
        }
    }
    if (len < 0) {
        char *d = to_utf8(def);
        len = from_utf8(d, ret, size);
        free(d);
    }
    for (i = 0; i < n; i++) free(lines[i]);
    free(lines); free(s); free(k); free(p);
    return len;
}

long WritePrivateProfileStringW(const wchar16 *section, const wchar16 *key, const wchar16 *val,
                                const wchar16 *path)
{
    char *s = to_utf8(section), *k = to_utf8(key), *v = to_utf8(val), *p = unix_path(path), **lines;
    int n = read_lines(p, &lines), i, in = 0, sect = -1, done = 0;
    FILE *f = fopen(p, "w");
    if (!f) return 0;
    for (i = 0; i < n; i++) {
        if (is_section(lines[i], NULL)) {
            if (in && !done) { fprintf(f, "%s=%s\n", k, v); done = 1; }
            in = is_section(lines[i], s);
            if (in) sect = i;
            fprintf(f, "%s\n", lines[i]);
        } else if (in && !done && key_value(lines[i], k)) {
            fprintf(f, "%s=%s\n", k, v);
            done = 1;
        } else {
            fprintf(f, "%s\n", lines[i]);
        }
        free(lines[i]);
    }
    if (!done) {
        if (sect < 0) fprintf(f, "[%s]\n", s);
        fprintf(f, "%s=%s\n", k, v);
    }
    fclose(f);
    free(lines); free(s); free(k); free(v); free(p);
    return 1;
}
