/* Stand-in for the Windows kernel32 profile functions GetPrivateProfileStringA/WritePrivateProfileStringA
 * used by src/IniFile.cs (DllImport "kernel32"), which do not exist under Mono on Linux.
 * Build: gcc -shared -fPIC -O2 -o libkernel32.so kernel32.c
 * Mono finds it through <dllmap dll="kernel32" target="libkernel32.so"/> in the exe's .config (dllmap.config).
 *
 * Windows semantics kept: section and key names match case-insensitively (ASCII), names and values are
 * trimmed, a value wrapped in matching quotes is unquoted, lines starting with ';' are comments, the
 * first matching section/key wins, the default (trailing blanks removed) is returned when the file,
 * section or key is missing. Writing creates the file/section/key as needed; a NULL value deletes the
 * key and a NULL key deletes the section. Strings are the UTF-8 bytes Mono marshals; the file's line
 * ending style is kept (new files use "\r\n" like Windows).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *data = NULL;
    size_t cap = 0;
    size_t n;
    *len = 0;
    if (f == NULL)
        return NULL;
    for (;;) {
        if (*len + 4096 + 1 > cap) {
            char *grown;
            cap = (cap == 0) ? 8192 : cap * 2;
            grown = realloc(data, cap);
            if (grown == NULL) {
                free(data);
                fclose(f);
                return NULL;
            }
            data = grown;
        }
        n = fread(data + *len, 1, 4096, f);
        *len += n;
        if (n < 4096)
            break;
    }
    fclose(f);
    data[*len] = '\0';
    return data;
}

static int is_blank(char c)
{
    return c == ' ' || c == '\t' || c == '\r' || c == '\n';
}

/* Trims [*start, *end) in place. */
static void trim(const char **start, const char **end)
{
    while (*start < *end && is_blank(**start))
        (*start)++;
    while (*end > *start && is_blank((*end)[-1]))
        (*end)--;
}

static int name_equals(const char *start, const char *end, const char *name)
{
    size_t len = (size_t)(end - start);
    return strlen(name) == len && strncasecmp(start, name, len) == 0;
}

/* Layout of the first section named `section` and of its first key named `key` (offsets into the text). */
struct ini_place {
    int section_found;
    size_t section_start;  /* start of the [section] line */
    size_t section_end;    /* start of the next section line, or the end of the text */
    size_t content_end;    /* end (after newline) of the last non-blank line of the section */
    int key_found;
    size_t key_start;      /* start of the key line */
    size_t key_end;        /* end of the key line, after its newline */
    const char *value;     /* trimmed value of the key */
    const char *value_end;
};

static void find_place(const char *text, size_t len, const char *section, const char *key, struct ini_place *place)
{
    size_t pos = 0;
    int in_section = 0;
    memset(place, 0, sizeof(*place));
    if (len >= 3 && memcmp(text, "\xEF\xBB\xBF", 3) == 0)
        pos = 3;
    while (pos < len) {
        const char *line = text + pos;
        const char *newline = memchr(line, '\n', len - pos);
        size_t next = newline ? (size_t)(newline - text) + 1 : len;
        const char *start = line;
        const char *end = text + next;
        trim(&start, &end);
        if (start < end && *start == '[') {
            const char *close = memchr(start, ']', (size_t)(end - start));
            const char *name = start + 1;
            const char *name_end = close ? close : end;
            if (in_section) {
                place->section_end = pos;
                return;
            }
            trim(&name, &name_end);
            if (!place->section_found && name_equals(name, name_end, section)) {
                in_section = 1;
                place->section_found = 1;
                place->section_start = pos;
                place->content_end = next;
            }
        } else if (in_section && start < end) {
            place->content_end = next;
            if (*start != ';' && key != NULL && !place->key_found) {
                const char *equals = memchr(start, '=', (size_t)(end - start));
                if (equals != NULL) {
                    const char *name = start;
                    const char *name_end = equals;
                    trim(&name, &name_end);
                    if (name_equals(name, name_end, key)) {
                        place->key_found = 1;
                        place->key_start = pos;
                        place->key_end = next;
                        place->value = equals + 1;
                        place->value_end = end;
                        trim(&place->value, &place->value_end);
                    }
                }
            }
        }
        pos = next;
    }
    if (in_section)
        place->section_end = len;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *file_name)
{
    const char *value = def ? def : "";
    const char *value_end = value + strlen(value);
    char *text = NULL;
    size_t len = 0;
    size_t count;
    struct ini_place place;
    int result;

    if (buffer == NULL || size <= 0)
        return 0;
    while (value_end > value && (value_end[-1] == ' ' || value_end[-1] == '\t'))
        value_end--;
    if (section != NULL && key != NULL && file_name != NULL)
        text = read_file(file_name, &len);
    if (text != NULL) {
        find_place(text, len, section, key, &place);
        if (place.key_found) {
            value = place.value;
            value_end = place.value_end;
            if (value_end - value >= 2 && (*value == '"' || *value == '\'') && value_end[-1] == *value) {
                value++;
                value_end--;
            }
        }
    }
    count = (size_t)(value_end - value);
    if (count > (size_t)size - 1) {
        count = (size_t)size - 1;
        while (count > 0 && ((unsigned char)value[count] & 0xC0) == 0x80)
            count--;
    }
    memmove(buffer, value, count);
    buffer[count] = '\0';
    result = (int)count;
    free(text);
    return result;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file_name)
{
    char *text;
    size_t len = 0;
    const char *newline;
    struct ini_place place;
    size_t cut_start;
    size_t cut_end;
    int add_line_break = 0;
    FILE *f;
    int ok;

    if (section == NULL || file_name == NULL)
        return 0;
    text = read_file(file_name, &len);
    if (text == NULL) {
        text = calloc(1, 1);
        if (text == NULL)
            return 0;
    }
    newline = (strstr(text, "\r\n") != NULL || strchr(text, '\n') == NULL) ? "\r\n" : "\n";
    find_place(text, len, section, key, &place);

    if (key == NULL) {
        if (!place.section_found) {
            free(text);
            return 1;
        }
        cut_start = place.section_start;
        cut_end = place.section_end;
    } else if (value == NULL) {
        if (!place.key_found) {
            free(text);
            return 1;
        }
        cut_start = place.key_start;
        cut_end = place.key_end;
    } else if (place.key_found) {
        cut_start = place.key_start;
        cut_end = place.key_end;
    } else if (place.section_found) {
        cut_start = cut_end = place.content_end;
        add_line_break = cut_start > 0 && text[cut_start - 1] != '\n';
    } else {
        cut_start = cut_end = len;
        add_line_break = len > 0 && text[len - 1] != '\n';
    }

    f = fopen(file_name, "wb");
    if (f == NULL) {
        free(text);
        return 0;
    }
    ok = fwrite(text, 1, cut_start, f) == cut_start;
    if (add_line_break)
        ok = ok && fputs(newline, f) >= 0;
    if (key != NULL && value != NULL) {
        if (!place.section_found)
            ok = ok && fprintf(f, "[%s]%s", section, newline) >= 0;
        ok = ok && fprintf(f, "%s=%s%s", key, value, newline) >= 0;
    }
    ok = ok && fwrite(text + cut_end, 1, len - cut_end, f) == len - cut_end;
    ok = (fclose(f) == 0) && ok;
    free(text);
    return ok ? 1 : 0;
}
