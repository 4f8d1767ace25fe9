/*
 * Stand-in for kernel32's INI functions, which this machine lacks: GetPrivateProfileStringW and
 * WritePrivateProfileStringW for the calls INILibrary.NET's INIMain makes. Strings come and go
 * as UTF-16, as on Windows; the file is kept as UTF-8 text. A Mono dllmap next to
 * INILibrary.NET.dll maps KERNEL32.DLL to this library on every system but Windows.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef uint16_t wchar16;

/* UTF-16 to a new UTF-8 string. */
static char *to_utf8(const wchar16 *s)
{
    size_t n = 0, o = 0;
    while (s[n]) n++;
    char *r = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) r[o++] = c;
        else if (c < 0x800) { r[o++] = 0xC0 | c >> 6; r[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { r[o++] = 0xE0 | c >> 12; r[o++] = 0x80 | (c >> 6 & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
        else { r[o++] = 0xF0 | c >> 18; r[o++] = 0x80 | (c >> 12 & 0x3F); r[o++] = 0x80 | (c >> 6 & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
    }
    r[o] = 0;
    return r;
}

/* UTF-8 into a UTF-16 buffer of size units, cut at size - 1 and NUL-terminated; its length. */
static int from_utf8(const char *s, wchar16 *out, int size)
{
    int o = 0;
    const unsigned char *p = (const unsigned char *)s;
    if (size <= 0) return 0;
    while (*p) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 0x07) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xE0) { c = (c & 0x0F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xC0) { c = (c & 0x1F) << 6; c |= *p++ & 0x3F; }
        if (c >= 0x10000) {
            if (o + 2 > size - 1) break;
            out[o++] = 0xD800 + ((c - 0x10000) >> 10);
            out[o++] = 0xDC00 + ((c - 0x10000) & 0x3FF);
        } else {
            if (o + 1 > size - 1) break;
            out[o++] = c;
        }
    }
    out[o] = 0;
    return o;
}

/* The file's lines, each without its line break; NULL when the file can't be read. */
static char **read_lines(const char *path, int *count)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    char **lines = NULL, *line = NULL;
    size_t cap = 0;
    ssize_t len;
    *count = 0;
    while ((len = getline(&line, &cap, f)) >= 0) {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r')) line[--len] = 0;
        lines = realloc(lines, sizeof(char *) * (*count + 1));
        lines[(*count)++] = strdup(line);
    }
    free(line);
    fclose(f);
    return lines;
}

static void free_lines(char **lines, int count)
{
    for (int i = 0; i < count; i++) free(lines[i]);
    free(lines);
}

/* Copies s without its leading and trailing blanks into a new string. */
static char *trimmed(const char *s, size_t n)
{
    while (n && (*s == ' ' || *s == '\t')) { s++; n--; }
    while (n && (s[n - 1] == ' ' || s[n - 1] == '\t')) n--;
    char *r = malloc(n + 1);
    memcpy(r, s, n);
    r[n] = 0;
    return r;
}

/* 1 when line is the header of section, 2 when it heads another section, 0 otherwise. */
static int section_header(const char *line, const char *section)
{
    char *t = trimmed(line, strlen(line));
    int r = 0;
    size_t n = strlen(t);
    if (n >= 2 && t[0] == '[' && t[n - 1] == ']') {
        char *name = trimmed(t + 1, n - 2);
        r = strcasecmp(name, section) == 0 ? 1 : 2;
        free(name);
    }
    free(t);
    return r;
}

/* When line sets key, the new string of its value; NULL otherwise. */
static char *key_value(const char *line, const char *key)
{
    const char *eq = strchr(line, '=');
    if (!eq) return NULL;
    char *name = trimmed(line, eq - line);
    int match = strcasecmp(name, key) == 0;
    free(name);
    return match ? trimmed(eq + 1, strlen(eq + 1)) : NULL;
}

/* Where key stands in section: sets *sec to the header's line (-1: no such section) and
 * *end to the line after the section's last line; returns the key's line, or -1. */
static int find_key(char **lines, int count, const char *section, const char *key, int *sec, int *end)
{
    int found = -1;
    *sec = -1;
    *end = count;
    for (int i = 0; i < count; i++) {
        int h = section_header(lines[i], section);
        if (*sec < 0) { if (h == 1) *sec = i; continue; }
        if (h) { *end = i; break; }
        char *v = key_value(lines[i], key);
        if (v && found < 0) found = i;
        free(v);
    }
    return found;
}

int GetPrivateProfileStringW(const wchar16 *app, const wchar16 *key, const wchar16 *def,
                             wchar16 *ret, int size, const wchar16 *file)
{
    char *path = to_utf8(file), *section = to_utf8(app), *name = to_utf8(key);
    char *value = NULL;
    int count = 0, sec, end;
    char **lines = read_lines(path, &count);
    if (lines) {
        int i = find_key(lines, count, section, name, &sec, &end);
        if (i >= 0) value = key_value(lines[i], name);
        free_lines(lines, count);
    }
    if (!value) value = to_utf8(def ? def : (const wchar16 *)u"");
    int n = from_utf8(value, ret, size);
    free(value); free(path); free(section); free(name);
    return n;
}

int WritePrivateProfileStringW(const wchar16 *app, const wchar16 *key, const wchar16 *str,
                               const wchar16 *file)
{
    char *path = to_utf8(file), *section = to_utf8(app), *name = to_utf8(key);
    char *text = str ? to_utf8(str) : NULL;
    int count = 0, sec, end, ok = 0;
    char **lines = read_lines(path, &count);
    if (!lines) lines = calloc(1, sizeof(char *));
    int i = find_key(lines, count, section, name, &sec, &end);
    FILE *f = fopen(path, "wb");
    if (f) {
        /* The section's new key goes after its last line that isn't blank. */
        int at = end;
        while (sec >= 0 && at > sec + 1 && lines[at - 1][strspn(lines[at - 1], " \t")] == 0) at--;
        for (int l = 0; l <= count; l++) {
            if (text && i < 0 && sec >= 0 && l == at) fprintf(f, "%s=%s\r\n", name, text);
            if (l == count) break;
            if (l == i) { if (text) fprintf(f, "%s=%s\r\n", name, text); continue; }
            fprintf(f, "%s\r\n", lines[l]);
        }
        if (text && sec < 0) fprintf(f, "[%s]\r\n%s=%s\r\n", section, name, text);
        ok = fclose(f) == 0;
    }
    free_lines(lines, count);
    free(text); free(path); free(section); free(name);
    return ok;
}
