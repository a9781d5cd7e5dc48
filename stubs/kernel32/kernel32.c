/*
 * Stand-in for the Windows kernel32 calls that Cyvafen makes through DllImport("kernel32"),
 * built to libkernel32.so beside the assemblies, where Mono finds it.
 * GetPrivateProfileString / WritePrivateProfileString work on real INI files with the Windows
 * behaviour the callers rely on (sections and keys without case, default value, count of
 * characters copied, file and section made on write, a NULL value deletes the key).
 * SetDllDirectory records the folder; GetVolumeInformation answers the name and serial of the
 * file system that holds the path.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/statvfs.h>

static char dll_directory[4096];

static char *trim(char *s)
{
    char *e;
    while (*s && isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *buf;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    if (buf && fread(buf, 1, n, f) != (size_t)n) n = 0;
    if (buf) buf[n] = '\0';
    fclose(f);
    return buf;
}

/* Is this line "[section]" for the given section? */
static int is_section(const char *line, const char *section)
{
    char tmp[1024];
    char *t, *end;
    strncpy(tmp, line, sizeof tmp - 1);
    tmp[sizeof tmp - 1] = '\0';
    t = trim(tmp);
    if (*t != '[') return 0;
    end = strchr(t, ']');
    if (!end) return 0;
    *end = '\0';
    t = trim(t + 1);
    return section == NULL || strcasecmp(t, section) == 0;
}

/* Does this line hold "key=value" for the given key? If so, points *value at the value. */
static int is_key(char *line, const char *key, char **value)
{
    char *eq = strchr(line, '=');
    char *k;
    if (!eq || line[strspn(line, " \t")] == ';') return 0;
    *eq = '\0';
    k = trim(line);
    if (strcasecmp(k, key) != 0) { *eq = '='; return 0; }
    *value = trim(eq + 1);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char *buf = file ? read_file(file) : NULL;
    const char *found = def ? def : "";
    char *value = NULL;
    int in_section = 0, n;
    if (buf && section && key) {
        char *line = strtok(buf, "\r\n");
        for (; line; line = strtok(NULL, "\r\n")) {
            if (is_section(line, NULL)) { in_section = is_section(line, section); continue; }
            if (in_section && is_key(line, key, &value)) {
                size_t l = strlen(value);
                if (l >= 2 && (value[0] == '"' || value[0] == '\'') && value[l - 1] == value[0]) {
                    value[l - 1] = '\0';
                    value++;
                }
                found = value;
                break;
            }
        }
    }
    if (size <= 0) { free(buf); return 0; }
    n = (int)strlen(found);
    if (n > size - 1) n = size - 1;
    memcpy(ret, found, n);
    ret[n] = '\0';
    free(buf);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char *buf, *line, *next;
    FILE *out;
    int in_section = 0, section_seen = 0, written = 0;
    char *tmpfile;
    if (!section || !file) return 0;
    buf = read_file(file);
    tmpfile = malloc(strlen(file) + 5);
    sprintf(tmpfile, "%s.tmp", file);
    out = fopen(tmpfile, "wb");
    if (!out) { free(buf); free(tmpfile); return 0; }
    for (line = buf; line && *line; line = next) {
        char copy[4096];
        char *value;
        size_t len = strcspn(line, "\n");
        next = line[len] ? line + len + 1 : line + len;
        if (len && line[len - 1] == '\r') len--;
        if (len >= sizeof copy) len = sizeof copy - 1;
        memcpy(copy, line, len);
        copy[len] = '\0';
        if (is_section(copy, NULL)) {
            if (in_section && !written && key && val) { fprintf(out, "%s=%s\r\n", key, val); written = 1; }
            in_section = is_section(copy, section);
            section_seen |= in_section;
            if (in_section && !key) continue;          /* NULL key deletes the section */
            fprintf(out, "%s\r\n", copy);
            continue;
        }
        if (in_section && !key) continue;
        {
            char probe[4096];
            strcpy(probe, copy);
            if (in_section && is_key(probe, key, &value)) {
                if (val && !written) { fprintf(out, "%s=%s\r\n", key, val); written = 1; }
                continue;                               /* NULL value deletes the key */
            }
        }
        fprintf(out, "%s\r\n", copy);
    }
    if (!written && key && val) {
        if (!section_seen) fprintf(out, "[%s]\r\n", section);
        fprintf(out, "%s=%s\r\n", key, val);
    }
    fclose(out);
    free(buf);
    written = rename(tmpfile, file) == 0;
    free(tmpfile);
    return written;
}

int SetDllDirectory(const char *path)
{
    strncpy(dll_directory, path ? path : "", sizeof dll_directory - 1);
    return 1;
}

int GetVolumeInformation(const char *root, char *name, unsigned int name_size, unsigned int *serial,
                         unsigned int *max_component, unsigned int *flags, char *fs, unsigned int fs_size)
{
    struct statvfs st;
    const char *path = (root && *root && root[1] != ':') ? root : "/";
    if (statvfs(path, &st) != 0) return 0;
    if (name && name_size) { strncpy(name, path, name_size - 1); name[name_size - 1] = '\0'; }
    if (serial) *serial = (unsigned int)st.f_fsid;
    if (max_component) *max_component = (unsigned int)st.f_namemax;
    if (flags) *flags = (unsigned int)st.f_flag;
    if (fs && fs_size) { strncpy(fs, "linux", fs_size - 1); fs[fs_size - 1] = '\0'; }
    return 1;
}
