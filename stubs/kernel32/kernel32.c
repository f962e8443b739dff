/* Stand-in for the Windows profile API of kernel32.dll (GetPrivateProfileString and
 * WritePrivateProfileString), which Mono does not have. A small native library that the
 * program's config maps KERNEL32.DLL to. Strings come as the program's ANSI (here UTF-8)
 * strings; a '\' in a file name counts as a path separator. Sections and keys are matched
 * without regard to case, as on Windows. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef unsigned int UINT;

static char *unix_path(const char *name)
{
    char *path = strdup(name), *p;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    return path;
}

static char *read_all(const char *name)
{
    char *path = unix_path(name), *text = NULL;
    FILE *f = fopen(path, "rb");
    free(path);
    if (f) {
        long n;
        fseek(f, 0, SEEK_END);
        n = ftell(f);
        fseek(f, 0, SEEK_SET);
        text = malloc(n + 1);
        n = (long)fread(text, 1, n, f);
        text[n] = '\0';
        fclose(f);
    }
    return text;
}

/* Trims the span [*s, *e) of blanks at both ends. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *word)
{
    size_t n = strlen(word);
    return (size_t)(e - s) == n && strncasecmp(s, word, n) == 0;
}

/* Finds KEY in SECTION of TEXT. Returns the start of the key's line (or NULL), sets the value
 * span and, for a section that exists, *section_end to where its lines end. */
static const char *find_key(const char *text, const char *section, const char *key,
                            const char **value, const char **value_end, const char **section_end)
{
    const char *line = text, *found = NULL;
    int inside = 0;
    *section_end = NULL;
    while (line && *line) {
        const char *next = strchr(line, '\n');
        const char *end = next ? next : line + strlen(line);
        const char *s = line, *e = end;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *close = memchr(s, ']', e - s);
            const char *ns = s + 1, *ne = close ? close : e;
            trim(&ns, &ne);
            inside = same(ns, ne, section);
            if (inside)
                *section_end = next ? next + 1 : end;
        } else if (inside) {
            const char *eq = memchr(s, '=', e - s);
            *section_end = next ? next + 1 : end;
            if (eq && !found) {
                const char *ks = s, *ke = eq, *vs = eq + 1, *ve = e;
                trim(&ks, &ke);
                trim(&vs, &ve);
                if (same(ks, ke, key)) {
                    found = line;
                    *value = vs;
                    *value_end = ve;
                }
            }
        }
        line = next ? next + 1 : NULL;
    }
    return found;
}

UINT GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                             char *lpReturnedString, UINT nSize, const char *lpFileName)
{
    char *text;
    const char *value, *value_end, *section_end;
    size_t n;
    if (nSize == 0 || lpReturnedString == NULL)
        return 0;
    value = lpDefault ? lpDefault : "";
    value_end = value + strlen(value);
    text = read_all(lpFileName);
    if (text && lpAppName && lpKeyName) {
        const char *v, *ve;
        if (find_key(text, lpAppName, lpKeyName, &v, &ve, &section_end)) {
            value = v;
            value_end = ve;
        }
    }
    n = (size_t)(value_end - value);
    if (n > nSize - 1)
        n = nSize - 1;
    memcpy(lpReturnedString, value, n);
    lpReturnedString[n] = '\0';
    free(text);
    return (UINT)n;
}

UINT WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
                               const char *lpFileName)
{
    char *text, *path;
    const char *value, *value_end, *section_end, *line;
    FILE *f;
    if (lpAppName == NULL || lpKeyName == NULL)
        return 0;
    text = read_all(lpFileName);
    if (text == NULL)
        text = strdup("");
    path = unix_path(lpFileName);
    f = fopen(path, "wb");
    free(path);
    if (f == NULL) {
        free(text);
        return 0;
    }
    line = find_key(text, lpAppName, lpKeyName, &value, &value_end, &section_end);
    if (line) {
        /* replace the key's line, or drop it when the new value is NULL */
        const char *after = strchr(line, '\n');
        fwrite(text, 1, line - text, f);
        if (lpString)
            fprintf(f, "%s=%s\r\n", lpKeyName, lpString);
        if (after)
            fputs(after + 1, f);
    } else if (section_end) {
        fwrite(text, 1, section_end - text, f);
        if (section_end > text && section_end[-1] != '\n')
            fputs("\r\n", f);
        if (lpString)
            fprintf(f, "%s=%s\r\n", lpKeyName, lpString);
        fputs(section_end, f);
    } else {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "[%s]\r\n", lpAppName);
        if (lpString)
            fprintf(f, "%s=%s\r\n", lpKeyName, lpString);
    }
    fclose(f);
    free(text);
    return 1;
}
