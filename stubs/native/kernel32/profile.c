/* Native stand-in for Windows' kernel32.dll INI profile functions: only the functions the project calls
   (GetPrivateProfileString, WritePrivateProfileString). They read and write the INI file itself, with
   Windows' rules: section and key names compared case-insensitively, blanks around names and values
   dropped, a value in matching quotes loses them, ';' starts a comment line, a missing key gives the
   default value; the return value is the number of characters copied. Strings arrive as UTF-8 (the
   declarations use the default Ansi char set). Mono finds this library for DllImport("kernel32");
   "kernel32.dll" is mapped to Mono's own runtime by /etc/mono/config and does not reach it. */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef struct { char **lines; int count; int crlf; } IniText;

/* The file to use for a Windows path: as given when it exists, else with its backslashes read as
   separators when that file, or its folder, exists (Mono may map the managed side's paths so). */
static char *resolve_path(const char *path)
{
    if (access(path, F_OK) == 0 || strchr(path, '\\') == NULL) return strdup(path);
    char *mapped = strdup(path);
    for (char *c = mapped; *c; c++) if (*c == '\\') *c = '/';
    if (access(mapped, F_OK) == 0) return mapped;
    char *slash = strrchr(mapped, '/');
    if (slash && slash != mapped) {
        *slash = 0;
        int folder = access(mapped, F_OK) == 0;
        *slash = '/';
        if (folder) return mapped;
    }
    free(mapped);
    return strdup(path);
}

/* Reads the file into lines (without their end of line); a missing file gives no lines. */
static void ini_load(const char *path, IniText *t)
{
    t->lines = NULL; t->count = 0; t->crlf = 1;
    char *file = resolve_path(path);
    FILE *f = fopen(file, "rb");
    free(file);
    if (!f) return;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(n + 1);
    size_t got = fread(buf, 1, n, f);
    fclose(f);
    buf[got] = 0;
    t->crlf = got == 0 || strstr(buf, "\r\n") != NULL;
    char *p = buf;
    if ((unsigned char)p[0] == 0xEF && (unsigned char)p[1] == 0xBB && (unsigned char)p[2] == 0xBF) p += 3;
    while (*p) {
        char *e = strchr(p, '\n');
        size_t len = e ? (size_t)(e - p) : strlen(p);
        size_t keep = len;
        if (keep > 0 && p[keep - 1] == '\r') keep--;
        t->lines = realloc(t->lines, sizeof(char *) * (t->count + 1));
        t->lines[t->count] = strndup(p, keep);
        t->count++;
        p += len;
        if (*p == '\n') p++;
    }
    free(buf);
}

static void ini_free(IniText *t)
{
    for (int i = 0; i < t->count; i++) free(t->lines[i]);
    free(t->lines);
}

static int ini_save(const char *path, IniText *t)
{
    char *file = resolve_path(path);
    FILE *f = fopen(file, "wb");
    free(file);
    if (!f) return 0;
    for (int i = 0; i < t->count; i++) {
        fputs(t->lines[i], f);
        fputs(t->crlf ? "\r\n" : "\n", f);
    }
    return fclose(f) == 0;
}

/* Copies s without its leading and trailing blanks into a new string. */
static char *trimmed(const char *s, size_t len)
{
    while (len > 0 && isspace((unsigned char)*s)) { s++; len--; }
    while (len > 0 && isspace((unsigned char)s[len - 1])) len--;
    return strndup(s, len);
}

/* The section name of a "[name]" line, or NULL. */
static char *section_of(const char *line)
{
    while (isspace((unsigned char)*line)) line++;
    if (*line != '[') return NULL;
    const char *end = strchr(line, ']');
    if (!end) return NULL;
    return trimmed(line + 1, end - line - 1);
}

/* The key name of a "key=value" line, or NULL (comment, blank or other line). */
static char *key_of(const char *line)
{
    const char *eq = strchr(line, '=');
    const char *s = line;
    while (isspace((unsigned char)*s)) s++;
    if (*s == ';' || *s == 0 || *s == '[') return NULL;
    if (!eq) return trimmed(line, strlen(line));
    return trimmed(line, eq - line);
}

/* Index of the line "[section]", or -1. */
static int find_section(IniText *t, const char *section)
{
    for (int i = 0; i < t->count; i++) {
        char *name = section_of(t->lines[i]);
        int same = name && strcasecmp(name, section) == 0;
        free(name);
        if (same) return i;
    }
    return -1;
}

/* Index of the line after the section's last line. */
static int section_end(IniText *t, int header)
{
    int i = header + 1;
    while (i < t->count) {
        char *name = section_of(t->lines[i]);
        free(name);
        if (name) break;
        i++;
    }
    return i;
}

static int find_key(IniText *t, int header, const char *key)
{
    int end = section_end(t, header);
    for (int i = header + 1; i < end; i++) {
        char *name = key_of(t->lines[i]);
        int same = name && strcasecmp(name, key) == 0;
        free(name);
        if (same) return i;
    }
    return -1;
}

/* Copies a string into the caller's buffer, cut to size - 1; returns the characters copied. */
static uint32_t copy_out(char *buffer, uint32_t size, const char *value)
{
    if (size == 0) return 0;
    size_t len = strlen(value);
    if (len > size - 1) len = size - 1;
    memcpy(buffer, value, len);
    buffer[len] = 0;
    return (uint32_t)len;
}

/* Copies a list of names, each ending with a null, the list ending with a second null; a list cut
   to the buffer returns size - 2, as Windows does. */
static uint32_t copy_list(char *buffer, uint32_t size, char **names, int count)
{
    if (size < 2) { if (size) buffer[0] = 0; return 0; }
    uint32_t pos = 0;
    for (int i = 0; i < count; i++) {
        size_t len = strlen(names[i]);
        if (pos + len + 2 > size) {
            size_t room = size - 2 - pos;
            memcpy(buffer + pos, names[i], room);
            buffer[size - 2] = 0;
            buffer[size - 1] = 0;
            return size - 2;
        }
        memcpy(buffer + pos, names[i], len + 1);
        pos += (uint32_t)len + 1;
    }
    buffer[pos] = 0;
    if (pos == 0 && size > 1) buffer[1] = 0;
    return pos;
}

uint32_t GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, uint32_t size, const char *path)
{
    IniText t;
    uint32_t result;
    ini_load(path, &t);
    char **names = NULL;
    int count = 0;
    if (section == NULL) {
        for (int i = 0; i < t.count; i++) {
            char *name = section_of(t.lines[i]);
            if (name) { names = realloc(names, sizeof(char *) * (count + 1)); names[count++] = name; }
        }
        result = copy_list(buffer, size, names, count);
    } else if (key == NULL) {
        int header = find_section(&t, section);
        if (header >= 0) {
            int end = section_end(&t, header);
            for (int i = header + 1; i < end; i++) {
                char *name = key_of(t.lines[i]);
                if (name) { names = realloc(names, sizeof(char *) * (count + 1)); names[count++] = name; }
            }
        }
        result = copy_list(buffer, size, names, count);
    } else {
        int header = find_section(&t, section);
        int line = header >= 0 ? find_key(&t, header, key) : -1;
        char *value;
        if (line >= 0) {
            const char *eq = strchr(t.lines[line], '=');
            value = eq ? trimmed(eq + 1, strlen(eq + 1)) : strdup("");
            size_t len = strlen(value);
            if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
                memmove(value, value + 1, len - 2);
                value[len - 2] = 0;
            }
        } else {
            /* The default value loses its trailing blanks. */
            value = def ? strdup(def) : strdup("");
            size_t len = strlen(value);
            while (len > 0 && value[len - 1] == ' ') value[--len] = 0;
        }
        result = copy_out(buffer, size, value);
        free(value);
    }
    for (int i = 0; i < count; i++) free(names[i]);
    free(names);
    ini_free(&t);
    return result;
}

/* Sets key=value in the section (the file and section are created when missing); a null value
   deletes the key, a null key deletes the whole section. Returns nonzero on success. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    if (section == NULL) return 1;
    IniText t;
    ini_load(path, &t);
    int header = find_section(&t, section);
    int changed = 1;
    if (key == NULL) {
        changed = header >= 0;
        if (header >= 0) {
            int end = section_end(&t, header);
            for (int i = header; i < end; i++) free(t.lines[i]);
            memmove(t.lines + header, t.lines + end, sizeof(char *) * (t.count - end));
            t.count -= end - header;
        }
    } else {
        char *line = NULL;
        if (value) {
            line = malloc(strlen(key) + strlen(value) + 2);
            sprintf(line, "%s=%s", key, value);
        }
        if (header < 0) {
            changed = value != NULL;
            if (value) {
                t.lines = realloc(t.lines, sizeof(char *) * (t.count + 2));
                char *head = malloc(strlen(section) + 3);
                sprintf(head, "[%s]", section);
                t.lines[t.count++] = head;
                t.lines[t.count++] = line;
            }
        } else {
            int found = find_key(&t, header, key);
            if (found >= 0) {
                free(t.lines[found]);
                if (value) {
                    t.lines[found] = line;
                } else {
                    memmove(t.lines + found, t.lines + found + 1, sizeof(char *) * (t.count - found - 1));
                    t.count--;
                }
            } else if (!value) {
                changed = 0;
            } else {
                /* A new key goes after the section's last non-blank line. */
                int at = section_end(&t, header);
                while (at > header + 1 && t.lines[at - 1][strspn(t.lines[at - 1], " \t")] == 0) at--;
                t.lines = realloc(t.lines, sizeof(char *) * (t.count + 1));
                memmove(t.lines + at + 1, t.lines + at, sizeof(char *) * (t.count - at));
                t.lines[at] = line;
                t.count++;
            }
        }
    }
    /* Deleting what is not there leaves the file as it is (and does not create it). */
    int ok = changed ? ini_save(path, &t) : 1;
    ini_free(&t);
    return ok;
}
