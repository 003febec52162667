/*
 * Stand-in for the Windows kernel32 calls that the application imports, on Linux (Mono loads it
 * as libkernel32.so):
 * - GetPrivateProfileString / WritePrivateProfileString (ProtocolTesterForm.IniFile): INI files for
 *   real, one value by section and key, as Windows documents it: case-insensitive names, blanks
 *   around names and values dropped, a value in matching quotes returned without them, the default
 *   (its trailing blanks dropped) when the file, section or key is missing, truncation to the buffer
 *   size. Writing replaces the key's line, or adds it at the end of its section, or adds the section
 *   at the end of the file, creating the file; the file keeps its line ends (CRLF for a new file).
 *   A path is used as given (relative to the working directory), with '\' read as '/'.
 *   Listing sections or keys (a NULL section or key) and deleting are not offered: no caller uses them.
 * - GetProcessHeap: a handle that stands for the process heap; memory that the iphlpapi stand-in
 *   hands out "from" it comes from malloc, so Marshal.FreeHGlobal (free under Mono) releases it.
 * - FormatMessage with FORMAT_MESSAGE_FROM_SYSTEM: the Windows text, ending in CRLF, of the error
 *   codes that these stand-ins return; 0 for any other code.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define FORMAT_MESSAGE_FROM_SYSTEM 0x1000

typedef struct {
    char **line;
    int count;
    const char *eol;
} Ini;

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

static void unix_path(const char *file, char *path, size_t size)
{
    snprintf(path, size, "%s", file);
    for (char *p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
}

/* Reads the file into lines without their line ends; a missing file gives no lines. */
static void ini_read(const char *file, Ini *ini)
{
    char path[4096], *text = NULL;
    long size = 0;
    FILE *f;
    unix_path(file, path, sizeof path);
    ini->line = NULL;
    ini->count = 0;
    ini->eol = "\r\n";
    if (!(f = fopen(path, "rb")))
        return;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    text = malloc(size + 1);
    size = (long)fread(text, 1, size, f);
    text[size] = 0;
    fclose(f);
    if (strchr(text, '\n') && !strstr(text, "\r\n"))
        ini->eol = "\n";
    ini->line = malloc(sizeof(char *) * (size + 2));
    for (char *p = text; *p;) {
        char *nl = strchr(p, '\n');
        if (nl)
            *nl = 0;
        if (*p && p[strlen(p) - 1] == '\r')
            p[strlen(p) - 1] = 0;
        ini->line[ini->count++] = strdup(p);
        p = nl ? nl + 1 : p + strlen(p);
    }
    free(text);
}

static void ini_free(Ini *ini)
{
    for (int i = 0; i < ini->count; i++)
        free(ini->line[i]);
    free(ini->line);
}

/* Index of the line "[section]", or -1; *end gets the index of the next section's line. */
static int find_section(const Ini *ini, const char *section, int *end)
{
    int found = -1;
    for (int i = 0; i < ini->count; i++) {
        char buf[1024], *t;
        snprintf(buf, sizeof buf, "%s", ini->line[i]);
        t = trim(buf);
        if (*t != '[')
            continue;
        if (found >= 0) {
            *end = i;
            return found;
        }
        char *close = strchr(t, ']');
        if (close) {
            *close = 0;
            if (!strcasecmp(trim(t + 1), section))
                found = i;
        }
    }
    *end = ini->count;
    return found;
}

/* Index of the line "key=..." between the section line and end, or -1. */
static int find_key(const Ini *ini, int section, int end, const char *key)
{
    for (int i = section + 1; i < end; i++) {
        char buf[1024], *eq;
        snprintf(buf, sizeof buf, "%s", ini->line[i]);
        if ((eq = strchr(buf, '=')) != NULL) {
            *eq = 0;
            if (!strcasecmp(trim(buf), key))
                return i;
        }
    }
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size,
                            const char *file)
{
    Ini ini = { 0 };
    char value[4096];
    int end, s, k, n;
    if (!buffer || size <= 0)
        return 0;
    snprintf(value, sizeof value, "%s", def ? def : "");
    n = (int)strlen(value);
    while (n > 0 && value[n - 1] == ' ')
        value[--n] = 0;
    if (section && key && file) {
        ini_read(file, &ini);
        if ((s = find_section(&ini, section, &end)) >= 0 && (k = find_key(&ini, s, end, key)) >= 0) {
            char *v = trim(strchr(ini.line[k], '=') + 1);
            n = (int)strlen(v);
            if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) {
                v[n - 1] = 0;
                v++;
            }
            snprintf(value, sizeof value, "%s", v);
        }
        ini_free(&ini);
    } else {
        value[0] = 0;
    }
    n = (int)strlen(value);
    if (n > size - 1)
        n = size - 1;
    memcpy(buffer, value, n);
    buffer[n] = 0;
    return n;
}

/* Returns nonzero on success (the C# declaration reads a long). */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    Ini ini;
    char path[4096], *entry;
    int end, s, k, at;
    FILE *f;
    if (!section || !key || !value || !file)
        return 0;
    ini_read(file, &ini);
    ini.line = realloc(ini.line, sizeof(char *) * (ini.count + 2));
    entry = malloc(strlen(key) + strlen(value) + 2);
    sprintf(entry, "%s=%s", key, value);
    if ((s = find_section(&ini, section, &end)) < 0) {
        ini.line[ini.count] = malloc(strlen(section) + 3);
        sprintf(ini.line[ini.count++], "[%s]", section);
        ini.line[ini.count++] = entry;
    } else if ((k = find_key(&ini, s, end, key)) >= 0) {
        free(ini.line[k]);
        ini.line[k] = entry;
    } else {
        for (at = end; at > s + 1 && ini.line[at - 1][strspn(ini.line[at - 1], " \t")] == 0;)
            at--;
        memmove(ini.line + at + 1, ini.line + at, sizeof(char *) * (ini.count - at));
        ini.line[at] = entry;
        ini.count++;
    }
    unix_path(file, path, sizeof path);
    if ((f = fopen(path, "wb")) != NULL) {
        for (int i = 0; i < ini.count; i++)
            fprintf(f, "%s%s", ini.line[i], ini.eol);
        if (fclose(f) != 0)
            f = NULL;
    }
    ini_free(&ini);
    return f != NULL;
}

void *GetProcessHeap(void)
{
    static int heap;
    return &heap;
}

int FormatMessage(int flags, const void *source, int id, int language, char *buffer, int size, void *arguments)
{
    static const struct { int id; const char *text; } messages[] = {
        { 0, "The operation completed successfully." },
        { 87, "The parameter is incorrect." },
        { 122, "The data area passed to a system call is too small." },
        { 997, "Overlapped I/O operation is in progress." },
        { 1168, "Element not found." },
    };
    if (!(flags & FORMAT_MESSAGE_FROM_SYSTEM) || !buffer)
        return 0;
    for (size_t i = 0; i < sizeof messages / sizeof messages[0]; i++) {
        int n = (int)strlen(messages[i].text) + 2;
        if (messages[i].id == id && n < size) {
            sprintf(buffer, "%s\r\n", messages[i].text);
            return n;
        }
    }
    return 0;
}
