/*
 * Stands in for the Windows shell32.dll function the programs call through DllImport:
 * SHGetKnownFolderPath (Helper.SpecialFolders) for the known folders the code asks for,
 * Desktop and Downloads. It returns this machine's folders: the XDG user directories
 * (user-dirs.dirs), else $HOME/Desktop and $HOME/Downloads, as a UTF-16 string the way
 * Windows does. Other folders give E_FAIL. Built as libshell32.so by build-native.sh.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <pwd.h>
#include <unistd.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

static const GUID FOLDERID_Desktop = { 0xB4BFCC3A, 0xDB2C, 0x424C, { 0xB0, 0x29, 0x7F, 0xE9, 0x9A, 0x87, 0xC6, 0x41 } };
static const GUID FOLDERID_Downloads = { 0x374DE290, 0x123F, 0x4565, { 0x91, 0x64, 0x39, 0xC4, 0x92, 0x5E, 0x46, 0x7B } };

#define S_OK 0
#define E_FAIL ((int)0x80004005)
#define E_OUTOFMEMORY ((int)0x8007000E)

static const char *home_dir(void)
{
    const char *home = getenv("HOME");
    struct passwd *pw;
    if (home != NULL && *home)
        return home;
    pw = getpwuid(getuid());
    return pw != NULL ? pw->pw_dir : "/";
}

/* The folder from user-dirs.dirs (e.g. XDG_DOWNLOAD_DIR="$HOME/Downloads"), else $HOME/<fallback>. */
static void user_dir(const char *xdg_name, const char *fallback, char *out, size_t size)
{
    char file[4096], line[4096];
    const char *config = getenv("XDG_CONFIG_HOME");
    size_t name_len = strlen(xdg_name);
    FILE *f;
    if (config != NULL && *config)
        snprintf(file, sizeof file, "%s/user-dirs.dirs", config);
    else
        snprintf(file, sizeof file, "%s/.config/user-dirs.dirs", home_dir());
    snprintf(out, size, "%s/%s", home_dir(), fallback);
    f = fopen(file, "r");
    if (f == NULL)
        return;
    while (fgets(line, sizeof line, f) != NULL) {
        char *value, *end;
        if (strncmp(line, xdg_name, name_len) != 0 || line[name_len] != '=')
            continue;
        value = line + name_len + 1;
        if (*value == '"')
            value++;
        end = strchr(value, '"');
        if (end == NULL)
            end = value + strcspn(value, "\r\n");
        *end = '\0';
        if (strncmp(value, "$HOME", 5) == 0)
            snprintf(out, size, "%s%s", home_dir(), value + 5);
        else if (*value == '/')
            snprintf(out, size, "%s", value);
    }
    fclose(f);
}

/* UTF-8 to a newly allocated, NUL-terminated UTF-16 string. */
static uint16_t *to_utf16(const char *s)
{
    const unsigned char *p = (const unsigned char *)s;
    uint16_t *out = malloc((strlen(s) + 1) * sizeof(uint16_t)), *q = out;
    if (out == NULL)
        return NULL;
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more)
            c &= 0x3F >> more;
        while (more-- > 0 && (*p & 0xC0) == 0x80)
            c = (c << 6) | (*p++ & 0x3F);
        if (c >= 0x10000) {
            c -= 0x10000;
            *q++ = (uint16_t)(0xD800 | (c >> 10));
            *q++ = (uint16_t)(0xDC00 | (c & 0x3FF));
        } else {
            *q++ = (uint16_t)c;
        }
    }
    *q = 0;
    return out;
}

int SHGetKnownFolderPath(const GUID *folder_id, unsigned int flags, void *token, uint16_t **path)
{
    char folder[4096];
    (void)flags;
    (void)token;
    if (path == NULL)
        return E_FAIL;
    *path = NULL;
    if (memcmp(folder_id, &FOLDERID_Desktop, sizeof(GUID)) == 0)
        user_dir("XDG_DESKTOP_DIR", "Desktop", folder, sizeof folder);
    else if (memcmp(folder_id, &FOLDERID_Downloads, sizeof(GUID)) == 0)
        user_dir("XDG_DOWNLOAD_DIR", "Downloads", folder, sizeof folder);
    else
        return E_FAIL;
    *path = to_utf16(folder);
    return *path != NULL ? S_OK : E_OUTOFMEMORY;
}
