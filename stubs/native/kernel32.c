/* Stand-in for KERNEL32.DLL's GetPrivateProfileString (InitINIFile, ArrangePageWindow,
   ImageHandler, Win10) under Mono on Linux. It reads the INI file for real: the value of key in
   [section] (names compared without regard to ASCII case, value trimmed of blanks and of one pair
   of enclosing quotes), else the default. The path arrives with '\' separators. The file may be
   UTF-8 (with or without a BOM) or UTF-16LE with a BOM. Strings are UTF-16 (CharSet.Unicode). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wchar16;

static size_t wlen(const wchar16 *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    return n;
}

static wchar16 lower(wchar16 c)
{
    return (c >= 'A' && c <= 'Z') ? (wchar16)(c + 32) : c;
}

static int blank(wchar16 c)
{
    return c == ' ' || c == '\t' || c == '\r';
}

/* Reads the whole file as UTF-16 code units; *count receives their number. */
static wchar16 *read_text(const wchar16 *path, size_t *count)
{
    size_t n = wlen(path), i, o = 0;
    char *utf8 = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        wchar16 c = path[i] == '\\' ? '/' : path[i];
        if (c < 0x80) utf8[o++] = (char)c;
        else if (c < 0x800) { utf8[o++] = (char)(0xC0 | (c >> 6)); utf8[o++] = (char)(0x80 | (c & 0x3F)); }
        else { utf8[o++] = (char)(0xE0 | (c >> 12)); utf8[o++] = (char)(0x80 | ((c >> 6) & 0x3F)); utf8[o++] = (char)(0x80 | (c & 0x3F)); }
    }
    utf8[o] = 0;
    FILE *f = fopen(utf8, "rb");
    free(utf8);
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    unsigned char *bytes = malloc(size + 2);
    size = (long)fread(bytes, 1, size, f);
    fclose(f);
    wchar16 *text = malloc((size + 1) * sizeof(wchar16));
    o = 0;
    if (size >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE) {
        for (i = 2; i + 1 < (size_t)size; i += 2) text[o++] = (wchar16)(bytes[i] | (bytes[i + 1] << 8));
    } else {
        i = (size >= 3 && bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF) ? 3 : 0;
        while (i < (size_t)size) {
            unsigned char b = bytes[i];
            if (b >= 0xE0 && i + 2 < (size_t)size) { text[o++] = (wchar16)(((b & 0x0F) << 12) | ((bytes[i + 1] & 0x3F) << 6) | (bytes[i + 2] & 0x3F)); i += 3; }
            else if (b >= 0xC0 && i + 1 < (size_t)size) { text[o++] = (wchar16)(((b & 0x1F) << 6) | (bytes[i + 1] & 0x3F)); i += 2; }
            else { text[o++] = b; i++; }
        }
    }
    free(bytes);
    *count = o;
    return text;
}

/* Whether text[from, to) equals name, ignoring ASCII case and surrounding blanks. */
static int same_name(const wchar16 *text, size_t from, size_t to, const wchar16 *name)
{
    size_t n = wlen(name), i;
    while (from < to && blank(text[from])) from++;
    while (to > from && blank(text[to - 1])) to--;
    if (to - from != n) return 0;
    for (i = 0; i < n; i++)
        if (lower(text[from + i]) != lower(name[i])) return 0;
    return 1;
}

static int copy_out(const wchar16 *src, size_t n, wchar16 *ret, uint32_t size)
{
    if (!ret || size == 0) return 0;
    if (n > size - 1) n = size - 1;
    memcpy(ret, src, n * sizeof(wchar16));
    ret[n] = 0;
    return (int)n;
}

int GetPrivateProfileStringW(const wchar16 *section, const wchar16 *key, const wchar16 *def,
                             wchar16 *ret, uint32_t size, const wchar16 *file)
{
    size_t count = 0, pos = 0;
    wchar16 *text = (section && key && file) ? read_text(file, &count) : NULL;
    int in_section = 0;
    while (text && pos < count) {
        size_t end = pos, start = pos;
        while (end < count && text[end] != '\n') end++;
        while (start < end && blank(text[start])) start++;
        size_t stop = end;
        while (stop > start && blank(text[stop - 1])) stop--;
        if (start < stop && text[start] == '[') {
            size_t close = start;
            while (close < stop && text[close] != ']') close++;
            in_section = same_name(text, start + 1, close, section);
        } else if (in_section && start < stop && text[start] != ';') {
            size_t eq = start;
            while (eq < stop && text[eq] != '=') eq++;
            if (eq < stop && same_name(text, start, eq, key)) {
                size_t v = eq + 1;
                while (v < stop && blank(text[v])) v++;
                if (stop - v >= 2 && (text[v] == '"' || text[v] == '\'') && text[stop - 1] == text[v]) { v++; stop--; }
                int n = copy_out(text + v, stop - v, ret, size);
                free(text);
                return n;
            }
        }
        pos = end + 1;
    }
    free(text);
    return copy_out(def, wlen(def), ret, size);
}

int GetPrivateProfileString(const wchar16 *section, const wchar16 *key, const wchar16 *def,
                            wchar16 *ret, uint32_t size, const wchar16 *file)
{
    return GetPrivateProfileStringW(section, key, def, ret, size, file);
}
