/*
 * Stand-in for KERNEL32.DLL on hosts without Windows (Mono): exports the two ini-file functions
 * that fMain calls, GetPrivateProfileString and WritePrivateProfileString, and nothing more.
 * Built by src/JalraVan.csproj as libkernel32.so beside the exe; App.config's dllmap points
 * KERNEL32.DLL at it. Strings arrive as UTF-8.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>

/* Reads the whole file into a NUL-terminated buffer, or returns NULL when it can't be read. */
static char *read_file(const char *file)
{
    FILE *fp = fopen(file, "rb");
    if (fp == NULL) return NULL;
    fseek(fp, 0, SEEK_END);
    long size = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    char *text = malloc(size + 1);
    size_t read = fread(text, 1, size, fp);
    text[read] = '\0';
    fclose(fp);
    return text;
}

/* Returns the start of the line after the one that ends at end. */
static const char *next_line(const char *end)
{
    if (*end == '\r') end++;
    if (*end == '\n') end++;
    return end;
}

/* Trims the blanks around [*start, *end) in place. */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start)) (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1])) (*end)--;
}

/* Is the line [start, end) the header of the named section? */
static int is_section(const char *start, const char *end, const char *section)
{
    trim(&start, &end);
    if (end - start < 2 || *start != '[' || end[-1] != ']') return 0;
    start++; end--;
    trim(&start, &end);
    return strlen(section) == (size_t)(end - start) && strncasecmp(start, section, end - start) == 0;
}

/* Is the line [start, end) a header of any section? */
static int is_any_section(const char *start, const char *end)
{
    trim(&start, &end);
    return start < end && *start == '[';
}

/* When the line [start, end) sets the named key, points *value at its value and returns 1. */
static int is_key(const char *start, const char *end, const char *key, const char **value, const char **value_end)
{
    const char *eq = memchr(start, '=', end - start);
    if (eq == NULL) return 0;
    const char *name_end = eq;
    trim(&start, &name_end);
    if (strlen(key) != (size_t)(name_end - start) || strncasecmp(start, key, name_end - start) != 0) return 0;
    *value = eq + 1;
    *value_end = end;
    trim(value, value_end);
    return 1;
}

uint32_t GetPrivateProfileString(const char *app_name, const char *key_name, const char *def,
                                 char *returned, uint32_t size, const char *file)
{
    const char *value = def != NULL ? def : "";
    const char *value_end = value + strlen(value);
    char *text = read_file(file);
    if (text != NULL) {
        int in_section = 0;
        for (const char *line = text; *line != '\0'; ) {
            const char *end = line + strcspn(line, "\r\n");
            const char *found, *found_end;
            if (is_any_section(line, end)) {
                in_section = is_section(line, end, app_name);
            } else if (in_section && is_key(line, end, key_name, &found, &found_end)) {
                value = found;
                value_end = found_end;
                break;
            }
            line = next_line(end);
        }
    }
    uint32_t length = 0;
    if (size > 0) {
        length = (uint32_t)(value_end - value);
        if (length > size - 1) length = size - 1;
        memcpy(returned, value, length);
        returned[length] = '\0';
    }
    free(text);
    return length;
}

uint32_t WritePrivateProfileString(const char *app_name, const char *key_name, const char *string, const char *file)
{
    char *text = read_file(file);
    const char *old = text != NULL ? text : "";
    FILE *fp = fopen(file, "wb");
    if (fp == NULL) {
        free(text);
        return 0;
    }
    int in_section = 0, written = 0;
    for (const char *line = old; *line != '\0'; ) {
        const char *end = line + strcspn(line, "\r\n");
        const char *next = next_line(end);
        const char *found, *found_end;
        if (is_any_section(line, end)) {
            /* Leaving the section without meeting the key: the key goes at its end. */
            if (in_section && !written) {
                fprintf(fp, "%s=%s\r\n", key_name, string);
                written = 1;
            }
            in_section = is_section(line, end, app_name);
        } else if (in_section && !written && is_key(line, end, key_name, &found, &found_end)) {
            fprintf(fp, "%s=%s\r\n", key_name, string);
            written = 1;
            line = next;
            continue;
        }
        fwrite(line, 1, end - line, fp);
        fputs("\r\n", fp);
        line = next;
    }
    if (!written) {
        if (!in_section) fprintf(fp, "[%s]\r\n", app_name);
        fprintf(fp, "%s=%s\r\n", key_name, string);
    }
    fclose(fp);
    free(text);
    return 1;
}
