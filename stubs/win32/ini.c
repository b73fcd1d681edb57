/*
 * Stand-in for Windows: kernel32.dll's INI-file functions GetPrivateProfileString
 * and WritePrivateProfileString, which read and write the named file for real. It
 * only lets the program run under Mono on Linux; it is not part of the program.
 *
 * Strings are UTF-8 (Mono passes ANSI strings so); a '\' in the file's path is
 * read as '/'. Sections and keys match without regard to case; a value is the
 * text after the first '=', blanks trimmed. Listing names (a null section or key
 * when reading) is not done here.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The file's path (malloc'd), '\' read as '/'. */
static char *unix_path(const char *file)
{
    char *path = strdup(file), *p;

    for (p = path; p && *p; p++)
        if (*p == '\\')
            *p = '/';
    return path;
}

/* The file's text (malloc'd, NUL-terminated); "" when it is missing. */
static char *read_file(const char *file, size_t *len)
{
    char *path = unix_path(file), *text;
    FILE *f;
    long size;

    if (!path)
        return NULL;
    f = fopen(path, "rb");
    free(path);
    if (!f) {
        *len = 0;
        return calloc(1, 1);
    }
    if (fseek(f, 0, SEEK_END) != 0 || (size = ftell(f)) < 0 || fseek(f, 0, SEEK_SET) != 0
        || !(text = malloc(size + 1))) {
        fclose(f);
        return NULL;
    }
    *len = fread(text, 1, size, f);
    fclose(f);
    text[*len] = 0;
    return text;
}

static int is_blank(char c)
{
    return c == ' ' || c == '\t' || c == '\r';
}

/* Whether [b, e) is name, without regard to case. */
static int same_name(const char *b, const char *e, const char *name)
{
    while (b < e && is_blank(*b))
        b++;
    while (e > b && is_blank(e[-1]))
        e--;
    return (size_t)(e - b) == strlen(name) && strncasecmp(b, name, e - b) == 0;
}

/* Where a section and a key are in the text: offsets, -1 when missing. */
struct spot {
    long section;       /* start of the section's header line */
    long section_end;   /* just past the section's last non-blank line */
    long key;           /* start of the key's line */
    long key_end;       /* end of the key's text on that line */
    const char *value;  /* the key's value, trimmed */
    size_t value_len;
};

static void find(const char *text, const char *section, const char *key, struct spot *s)
{
    const char *p = text;
    int inside = 0;

    s->section = s->section_end = s->key = -1;
    while (*p) {
        const char *eol = strchr(p, '\n');
        const char *next = eol ? eol + 1 : p + strlen(p);
        const char *b = p, *e = eol ? eol : next;

        while (b < e && is_blank(*b))
            b++;
        while (e > b && is_blank(e[-1]))
            e--;
        if (b < e && *b == '[') {
            const char *close = memchr(b, ']', e - b);
            if (inside)
                break;
            if (close && section && same_name(b + 1, close, section)) {
                inside = 1;
                s->section = p - text;
                s->section_end = next - text;
            }
        } else if (inside && b < e) {
            const char *eq = memchr(b, '=', e - b);
            s->section_end = next - text;
            if (eq && key && s->key < 0 && same_name(b, eq, key)) {
                s->key = p - text;
                s->key_end = e - text;
                for (eq++; eq < e && is_blank(*eq); eq++)
                    ;
                s->value = eq;
                s->value_len = e - eq;
            }
        }
        p = next;
    }
}

uint32_t GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                                 char *lpReturnedString, uint32_t nSize, const char *lpFileName)
{
    const char *from = lpDefault ? lpDefault : "";
    size_t len, n;
    struct spot s;
    char *text;

    if (!lpReturnedString || nSize == 0)
        return 0;
    text = lpFileName ? read_file(lpFileName, &len) : NULL;
    n = strlen(from);
    if (text) {
        find(text, lpAppName, lpKeyName, &s);
        if (s.key >= 0) {
            from = s.value;
            n = s.value_len;
        }
    }
    /* Too long: cut (at a character boundary) to nSize - 1 bytes and a NUL. */
    if (n >= nSize) {
        n = nSize - 1;
        while (n > 0 && ((unsigned char)from[n] & 0xC0) == 0x80)
            n--;
    }
    memcpy(lpReturnedString, from, n);
    lpReturnedString[n] = 0;
    free(text);
    return n;
}

/*
 * Sets the key. The other lines stay; a missing key goes after the section's last line, a missing
 * section at the end of the file. New lines end as the file's lines do (CRLF in
 * a new file).
 */
int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString, const char *lpFileName)
{
    const char *eol, *sep;
    char *text, *insert, *path;
    size_t len, cut_from, cut_to, size;
    struct spot s;
    int ok;
    FILE *f;

    if (!lpAppName || !lpKeyName || !lpString || !lpFileName || !(text = read_file(lpFileName, &len)))
        return 0;
    size = strlen(lpAppName) + strlen(lpKeyName) + strlen(lpString) + 16;
    insert = malloc(size);
    if (!insert) {
        free(text);
        return 0;
    }
    insert[0] = 0;
    find(text, lpAppName, lpKeyName, &s);
    eol = !*text || strstr(text, "\r\n") ? "\r\n" : "\n";
    cut_from = cut_to = len;

    if (s.section < 0) {
        sep = len && text[len - 1] != '\n' ? eol : "";
        snprintf(insert, size, "%s[%s]%s%s=%s%s", sep, lpAppName, eol, lpKeyName, lpString, eol);
    } else if (s.key >= 0) {
        cut_from = s.key;
        cut_to = s.key_end;
        snprintf(insert, size, "%s=%s", lpKeyName, lpString);
    } else {
        cut_from = cut_to = s.section_end;
        sep = s.section_end == (long)len && len && text[len - 1] != '\n' ? eol : "";
        snprintf(insert, size, "%s%s=%s%s", sep, lpKeyName, lpString, eol);
    }

    path = unix_path(lpFileName);
    f = path ? fopen(path, "wb") : NULL;
    ok = f != NULL;
    if (f) {
        fwrite(text, 1, cut_from, f);
        fputs(insert, f);
        fwrite(text + cut_to, 1, len - cut_to, f);
        ok = !ferror(f);
        ok = fclose(f) == 0 && ok;
    }
    free(path);
    free(text);
    free(insert);
    return ok;
}
