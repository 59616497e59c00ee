/*
 * Stands in for savapi.dll, the third-party native scan engine that SavapiNET wraps (it is not
 * rebuilt here). Exports the SAVAPI_* functions SavapiNET.NativeMethods declares.
 *
 * At initialize and at every reload it loads the plain definitions file definitions.vdf from the
 * definitions folder it is given (format: see that file); a scan reads the file and reports it
 * infected, with the signature's name, when it contains the bytes of a signature. Only regular
 * files of disk file systems are read, opened so that no read waits; anything else (a device,
 * FIFO or socket, a file of proc, sysfs and the like), which a Windows drive's folders never hold,
 * is reported clean. The version calls answer this library's versions and the version the
 * definitions file carries.
 * Protection cloud init succeeds and does nothing. No engine key file is read or needed. Paths
 * may come Windows-style (backslashes); they are converted.
 *
 * On-access scanning stands in for the engine's on-access driver as plainly as it can: there is
 * one on-access instance, handed to the init callback by SAVAPI_OA_create_instances (and to the
 * uninit callback at SAVAPI_OA_uninitialize). While on-access scanning is started, a thread
 * watches this machine's Downloads and Desktop folders with inotify (not their subfolders; the
 * folders as the shell32 stand-in finds them: its code is compiled in; made when missing, as
 * Windows always has them) and scans each file closed after writing there with the loaded
 * definitions; a detection is reported through the file status callback of that instance
 * (SAVAPI_set_file_status_callback). Nothing is intercepted: the file stays where it is until
 * the program deals with it.
 *
 * Built by build-native.sh as <output>/Security/MotifLib/savapi.dll; SavapiNET.dll.config maps
 * [DllImport("savapi")] to that file (Mono binds it when a caller is compiled, before
 * Savapi.Initialize preloads the same file with LoadLibrary).
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <linux/magic.h>
#include <sys/inotify.h>
#include <sys/stat.h>
#include <sys/vfs.h>
#include "../win32/shell32.c"

typedef enum {
    SAVAPI_S_OK = 0,
    SAVAPI_S_BUSY = 1,
    SAVAPI_E_NOT_INITIALIZED = 2,
    SAVAPI_E_INVALID_PARAMETER = 3,
    SAVAPI_E_FILE_NOT_FOUND = 4,
    SAVAPI_E_READ = 5,
    SAVAPI_E_WRITE = 6,
    SAVAPI_E_OPTION_NOT_AVAILABLE = 7
} SAVAPI_STATUS;

enum { SAVAPI_LOG_ERROR = 0 };
enum { SAVAPI_OPTION_EXPIRE = 1, SAVAPI_OPTION_MALWARE_NAMES_FILE = 2 };

typedef struct {
    unsigned int major, minor, build_major, build_minor;
} SAVAPI_version;

typedef struct {
    unsigned int program_type;
    unsigned int api_major_version;
    unsigned int api_minor_version;
    const char *engine_dirpath;
    const char *vdfs_path;
    const char *key_file_name;
} SAVAPI_GLOBAL_INIT;

typedef struct {
    int scm_pending_time;
    int threads_number;
} SAVAPI_OA_INIT;

typedef struct {
    int scan_mode;
    const char *library_path;
    const char *certificate_path;
    int blackout_retries;
    int blackout_timeout;
} SAVAPI_APC_INIT;

typedef void (*SAVAPI_LOG_CALLBACK)(int level, const char *message, void *user_data);
typedef int (*SAVAPI_OA_INSTANCE_CALLBACK)(void *savapi_fd);
typedef int (*SAVAPI_FILE_STATUS_CALLBACK)(const char *file_name, const char *malware_name, void *user_data);

typedef struct {
    char *name;
    unsigned char *bytes;
    size_t length;
} signature;

typedef struct {
    SAVAPI_version version;
    signature *signatures;
    size_t count;
    size_t longest;
} definitions;

typedef struct {
    SAVAPI_FILE_STATUS_CALLBACK file_status_callback;
    void *user_data;
} instance;

static const SAVAPI_version library_version = { 5, 3, 0, 0 };
static const SAVAPI_version engine_version = { 1, 0, 0, 0 };
static const SAVAPI_version engine_pack_version = { 1, 0, 0, 0 };
static const char definitions_file[] = "definitions.vdf";
static const char malware_names_file[] = "malware_names.txt";

static pthread_rwlock_t lock = PTHREAD_RWLOCK_INITIALIZER;
static int initialized;
static char *vdfs_path;
static definitions *loaded;
static char *extracted_names_file;
static SAVAPI_LOG_CALLBACK log_callback;
static int log_user_data;
static SAVAPI_OA_INSTANCE_CALLBACK oa_init_callback, oa_uninit_callback;
static instance *oa_instance;
/* The on-access watcher: running while on-access scanning is started; a byte on wake[1] ends it. */
static pthread_t watcher;
static int watching, inotify_fd, wake[2];
static char watched[2][4096];
static int watched_wd[2];

static void log_error(const char *message, const char *detail)
{
    char text[1024];
    if (log_callback == NULL)
        return;
    snprintf(text, sizeof text, "%s%s", message, detail ? detail : "");
    log_callback(SAVAPI_LOG_ERROR, text, (void *)(long)log_user_data);
}

/* Copies a path, turning Windows separators into '/'. */
static char *unix_path(const char *path)
{
    char *copy = strdup(path ? path : ""), *p;
    for (p = copy; copy && *p; p++)
        if (*p == '\\')
            *p = '/';
    return copy;
}

static char *path_in(const char *directory, const char *file)
{
    char *dir = unix_path(directory), *path;
    size_t n = strlen(dir);
    if (asprintf(&path, "%s%s%s", dir, n && dir[n - 1] != '/' ? "/" : "", file) < 0)
        path = NULL;
    free(dir);
    return path;
}

static void free_definitions(definitions *defs)
{
    size_t i;
    if (defs == NULL)
        return;
    for (i = 0; i < defs->count; i++) {
        free(defs->signatures[i].name);
        free(defs->signatures[i].bytes);
    }
    free(defs->signatures);
    free(defs);
}

static int parse_hex(const char *hex, unsigned char **bytes, size_t *length)
{
    size_t n = strlen(hex), i;
    if (n == 0 || n % 2)
        return 0;
    *bytes = malloc(n / 2);
    for (i = 0; i < n / 2; i++) {
        unsigned int b;
        if (sscanf(hex + 2 * i, "%2x", &b) != 1) {
            free(*bytes);
            return 0;
        }
        (*bytes)[i] = (unsigned char)b;
    }
    *length = n / 2;
    return 1;
}

static SAVAPI_STATUS load_definitions(const char *directory, definitions **result)
{
    char *path = path_in(directory, definitions_file);
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[4096], name[256], hex[4000];
    definitions *defs;

    if (f == NULL) {
        log_error("definitions not found: ", path);
        free(path);
        return SAVAPI_E_FILE_NOT_FOUND;
    }
    defs = calloc(1, sizeof *defs);
    while (fgets(line, sizeof line, f)) {
        signature sig;
        if (line[0] == '#')
            continue;
        if (sscanf(line, "version %u.%u.%u.%u", &defs->version.major, &defs->version.minor,
                   &defs->version.build_major, &defs->version.build_minor) == 4)
            continue;
        if (sscanf(line, "signature %255s %3999s", name, hex) != 2)
            continue;
        if (!parse_hex(hex, &sig.bytes, &sig.length)) {
            log_error("bad signature in definitions: ", name);
            continue;
        }
        sig.name = strdup(name);
        defs->signatures = realloc(defs->signatures, (defs->count + 1) * sizeof sig);
        defs->signatures[defs->count++] = sig;
        if (sig.length > defs->longest)
            defs->longest = sig.length;
    }
    fclose(f);
    free(path);
    *result = defs;
    return SAVAPI_S_OK;
}

/* Loads the definitions of a folder and puts them in place of the loaded ones. */
static SAVAPI_STATUS reload_from(const char *directory)
{
    definitions *defs, *old;
    SAVAPI_STATUS status = load_definitions(directory, &defs);
    if (status != SAVAPI_S_OK)
        return status;
    pthread_rwlock_wrlock(&lock);
    old = loaded;
    loaded = defs;
    pthread_rwlock_unlock(&lock);
    free_definitions(old);
    return SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_get_version(SAVAPI_version *version)
{
    if (version == NULL)
        return SAVAPI_E_INVALID_PARAMETER;
    *version = library_version;
    return SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_initialize(const SAVAPI_GLOBAL_INIT *init)
{
    SAVAPI_STATUS status;
    if (init == NULL)
        return SAVAPI_E_INVALID_PARAMETER;
    status = reload_from(init->vdfs_path);
    if (status != SAVAPI_S_OK)
        return status;
    pthread_rwlock_wrlock(&lock);
    free(vdfs_path);
    vdfs_path = strdup(init->vdfs_path ? init->vdfs_path : "");
    initialized = 1;
    pthread_rwlock_unlock(&lock);
    return SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_uninitialize(void)
{
    pthread_rwlock_wrlock(&lock);
    if (!initialized) {
        pthread_rwlock_unlock(&lock);
        return SAVAPI_E_NOT_INITIALIZED;
    }
    initialized = 0;
    free_definitions(loaded);
    loaded = NULL;
    free(vdfs_path);
    vdfs_path = NULL;
    free(extracted_names_file);
    extracted_names_file = NULL;
    pthread_rwlock_unlock(&lock);
    return SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_engine_versions_get(SAVAPI_version *engine, SAVAPI_version *ev_pack, SAVAPI_version *vdf)
{
    SAVAPI_STATUS status = SAVAPI_S_OK;
    if (engine == NULL || ev_pack == NULL || vdf == NULL)
        return SAVAPI_E_INVALID_PARAMETER;
    pthread_rwlock_rdlock(&lock);
    if (!initialized) {
        status = SAVAPI_E_NOT_INITIALIZED;
    } else {
        *engine = engine_version;
        *ev_pack = engine_pack_version;
        *vdf = loaded->version;
    }
    pthread_rwlock_unlock(&lock);
    return status;
}

/* Reloads the definitions from the folder given at initialize. */
SAVAPI_STATUS SAVAPI_reload_engine(void)
{
    char *directory;
    SAVAPI_STATUS status;
    pthread_rwlock_rdlock(&lock);
    directory = initialized ? strdup(vdfs_path) : NULL;
    pthread_rwlock_unlock(&lock);
    if (directory == NULL)
        return SAVAPI_E_NOT_INITIALIZED;
    status = reload_from(directory);
    free(directory);
    return status;
}

/* Reloads the definitions from the folder given here; a later SAVAPI_reload_engine still uses
   the folder given at initialize. */
SAVAPI_STATUS SAVAPI_reload_engine_ex(const SAVAPI_GLOBAL_INIT *init)
{
    int ready;
    if (init == NULL)
        return SAVAPI_E_INVALID_PARAMETER;
    pthread_rwlock_rdlock(&lock);
    ready = initialized;
    pthread_rwlock_unlock(&lock);
    if (!ready)
        return SAVAPI_E_NOT_INITIALIZED;
    return reload_from(init->vdfs_path);
}

SAVAPI_STATUS SAVAPI_set_log_callback(SAVAPI_LOG_CALLBACK callback, int level, int user_data)
{
    (void)level; /* errors are the only messages there are */
    log_callback = callback;
    log_user_data = user_data;
    return SAVAPI_S_OK;
}

/* Writes the names of all loaded signatures, one a line, to malware_names.txt in directory. */
SAVAPI_STATUS SAVAPI_extract_malware_names(const char *directory)
{
    SAVAPI_STATUS status = SAVAPI_S_OK;
    char *path = path_in(directory, malware_names_file);
    FILE *f;
    size_t i;

    pthread_rwlock_wrlock(&lock);
    if (!initialized) {
        status = SAVAPI_E_NOT_INITIALIZED;
    } else if (path == NULL || (f = fopen(path, "w")) == NULL) {
        status = SAVAPI_E_WRITE;
    } else {
        for (i = 0; i < loaded->count; i++)
            fprintf(f, "%s\n", loaded->signatures[i].name);
        if (fclose(f) != 0) {
            status = SAVAPI_E_WRITE;
        } else {
            free(extracted_names_file);
            extracted_names_file = path;
            path = NULL;
        }
    }
    pthread_rwlock_unlock(&lock);
    free(path);
    return status;
}

SAVAPI_STATUS SAVAPI_create_instance(void **savapi_fd)
{
    int ready;
    if (savapi_fd == NULL)
        return SAVAPI_E_INVALID_PARAMETER;
    pthread_rwlock_rdlock(&lock);
    ready = initialized;
    pthread_rwlock_unlock(&lock);
    if (!ready)
        return SAVAPI_E_NOT_INITIALIZED;
    *savapi_fd = calloc(1, sizeof(instance));
    return SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_release_instance(void *savapi_fd)
{
    if (savapi_fd == NULL)
        return SAVAPI_E_INVALID_PARAMETER;
    free(savapi_fd);
    return SAVAPI_S_OK;
}

/* The instance reports each infected file it finds on access through callback (file, malware
   name, user_data); a null callback reports nothing. */
SAVAPI_STATUS SAVAPI_set_file_status_callback(void *savapi_fd, SAVAPI_FILE_STATUS_CALLBACK callback, void *user_data)
{
    instance *fd = savapi_fd;
    if (fd == NULL)
        return SAVAPI_E_INVALID_PARAMETER;
    fd->file_status_callback = callback;
    fd->user_data = user_data;
    return SAVAPI_S_OK;
}

/* SAVAPI_OPTION_EXPIRE: there is no key file, so no expiry to tell.
   SAVAPI_OPTION_MALWARE_NAMES_FILE: the file the last SAVAPI_extract_malware_names wrote. */
SAVAPI_STATUS SAVAPI_get_string(void *savapi_fd, int option, char *value, int value_size)
{
    SAVAPI_STATUS status = SAVAPI_S_OK;
    if (savapi_fd == NULL || value == NULL || value_size <= 0)
        return SAVAPI_E_INVALID_PARAMETER;
    pthread_rwlock_rdlock(&lock);
    if (!initialized)
        status = SAVAPI_E_NOT_INITIALIZED;
    else if (option != SAVAPI_OPTION_MALWARE_NAMES_FILE || extracted_names_file == NULL)
        status = SAVAPI_E_OPTION_NOT_AVAILABLE;
    else if ((int)strlen(extracted_names_file) >= value_size)
        status = SAVAPI_E_INVALID_PARAMETER;
    else
        strcpy(value, extracted_names_file);
    pthread_rwlock_unlock(&lock);
    return status;
}

/* Finds the first signature in the file; the file is read in chunks that overlap by the length
   of the longest signature less one, so a signature across a chunk boundary is found too. */
static SAVAPI_STATUS scan_file(FILE *f, const definitions *defs, const signature **found)
{
    size_t chunk = 65536, keep = defs->longest ? defs->longest - 1 : 0, have = 0, i;
    unsigned char *buffer = malloc(chunk + keep);
    SAVAPI_STATUS status = SAVAPI_S_OK;

    *found = NULL;
    for (;;) {
        size_t n = fread(buffer + have, 1, chunk, f);
        if (n == 0) {
            if (ferror(f))
                status = SAVAPI_E_READ;
            break;
        }
        have += n;
        for (i = 0; i < defs->count && *found == NULL; i++)
            if (memmem(buffer, have, defs->signatures[i].bytes, defs->signatures[i].length))
                *found = &defs->signatures[i];
        if (*found)
            break;
        if (have > keep) {
            memmove(buffer, buffer + have - keep, keep);
            have = keep;
        }
    }
    free(buffer);
    return status;
}

/*
 * True for what an engine on Windows never meets in a drive's folders: a file that is not a
 * regular file (device, FIFO, socket) or one on a kernel pseudo file system. It is not read.
 */
static int not_a_disk_file(const struct stat *st, const struct statfs *fs)
{
    switch (fs->f_type) {
    case PROC_SUPER_MAGIC: case SYSFS_MAGIC: case DEBUGFS_MAGIC: case TRACEFS_MAGIC:
    case SECURITYFS_MAGIC: case CGROUP_SUPER_MAGIC: case CGROUP2_SUPER_MAGIC: case DEVPTS_SUPER_MAGIC:
    case BPF_FS_MAGIC: case PSTOREFS_MAGIC: case EFIVARFS_MAGIC: case SELINUX_MAGIC:
        return 1;
    }
    return !S_ISREG(st->st_mode);
}

SAVAPI_STATUS SAVAPI_scan(void *savapi_fd, const char *file_name, int *infected, char *malware_name, int malware_name_size)
{
    SAVAPI_STATUS status;
    const signature *found = NULL;
    struct stat st;
    struct statfs fs;
    char *path;
    FILE *f = NULL;
    int fd = -1, skip;

    if (savapi_fd == NULL || file_name == NULL || infected == NULL || malware_name == NULL || malware_name_size <= 0)
        return SAVAPI_E_INVALID_PARAMETER;
    path = unix_path(file_name);
    /* Looked at before it is opened, so that no device is opened; opened so that no read waits. */
    skip = stat(path, &st) == 0 && statfs(path, &fs) == 0 && not_a_disk_file(&st, &fs);
    if (!skip && (fd = open(path, O_RDONLY | O_NONBLOCK)) >= 0 && (f = fdopen(fd, "rb")) == NULL)
        close(fd);
    free(path);
    if (f == NULL && !skip)
        return SAVAPI_E_FILE_NOT_FOUND;

    pthread_rwlock_rdlock(&lock);
    if (!initialized) {
        status = SAVAPI_E_NOT_INITIALIZED;
    } else {
        status = skip ? SAVAPI_S_OK : scan_file(f, loaded, &found);
        *infected = found != NULL;
        snprintf(malware_name, malware_name_size, "%s", found ? found->name : "");
    }
    pthread_rwlock_unlock(&lock);
    if (f != NULL)
        fclose(f);
    return status;
}

SAVAPI_STATUS SAVAPI_APC_initialize(const SAVAPI_APC_INIT *init)
{
    return init == NULL ? SAVAPI_E_INVALID_PARAMETER : SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_APC_uninitialize(void)
{
    return SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_OA_initialize(const SAVAPI_OA_INIT *init)
{
    return init == NULL ? SAVAPI_E_INVALID_PARAMETER : SAVAPI_S_OK;
}

/* Creates the one on-access instance and hands it to the init callback. */
SAVAPI_STATUS SAVAPI_OA_create_instances(SAVAPI_OA_INSTANCE_CALLBACK init_callback, SAVAPI_OA_INSTANCE_CALLBACK uninit_callback)
{
    SAVAPI_STATUS status = SAVAPI_create_instance((void **)&oa_instance);
    if (status != SAVAPI_S_OK)
        return status;
    oa_init_callback = init_callback;
    oa_uninit_callback = uninit_callback;
    if (oa_init_callback != NULL)
        oa_init_callback(oa_instance);
    return SAVAPI_S_OK;
}

/* Scans the file closed after writing in a watched folder and reports a detection through the
   on-access instance. */
static void scan_on_access(const char *folder, const char *name)
{
    char *path = path_in(folder, name), malware_name[256];
    int infected = 0;
    if (path != NULL && SAVAPI_scan(oa_instance, path, &infected, malware_name, sizeof malware_name) == SAVAPI_S_OK
        && infected && oa_instance->file_status_callback != NULL)
        oa_instance->file_status_callback(path, malware_name, oa_instance->user_data);
    free(path);
}

static void *watch_folders(void *unused)
{
    char buffer[16384] __attribute__((aligned(__alignof__(struct inotify_event))));
    struct pollfd fds[2] = { { inotify_fd, POLLIN, 0 }, { wake[0], POLLIN, 0 } };
    (void)unused;
    for (;;) {
        ssize_t n;
        char *p;
        /* Interrupted (the runtime signals threads that have called into it): wait again. */
        if (poll(fds, 2, -1) < 0) {
            if (errno == EINTR)
                continue;
            break;
        }
        if (fds[1].revents & POLLIN)
            break;
        n = read(inotify_fd, buffer, sizeof buffer);
        for (p = buffer; n > 0 && p < buffer + n; p += sizeof(struct inotify_event) + ((struct inotify_event *)p)->len) {
            const struct inotify_event *event = (const struct inotify_event *)p;
            int i = event->wd == watched_wd[0] ? 0 : event->wd == watched_wd[1] ? 1 : -1;
            if (event->len && i >= 0)
                scan_on_access(watched[i], event->name);
        }
    }
    return NULL;
}

/* Starts watching the Downloads and Desktop folders; a missing one is made first (Windows always
   has them). */
SAVAPI_STATUS SAVAPI_OA_start_scan(void)
{
    int i;
    if (oa_instance == NULL)
        return SAVAPI_E_NOT_INITIALIZED;
    if (watching)
        return SAVAPI_S_OK;
    inotify_fd = inotify_init1(IN_CLOEXEC);
    if (inotify_fd < 0 || pipe(wake) != 0) {
        if (inotify_fd >= 0)
            close(inotify_fd);
        return SAVAPI_E_READ;
    }
    user_dir("XDG_DOWNLOAD_DIR", "Downloads", watched[0], sizeof watched[0]);
    user_dir("XDG_DESKTOP_DIR", "Desktop", watched[1], sizeof watched[1]);
    for (i = 0; i < 2; i++) {
        mkdir(watched[i], 0755);
        watched_wd[i] = inotify_add_watch(inotify_fd, watched[i], IN_CLOSE_WRITE);
    }
    pthread_create(&watcher, NULL, watch_folders, NULL);
    watching = 1;
    return SAVAPI_S_OK;
}

/* Stops watching; events not yet taken are dropped. */
SAVAPI_STATUS SAVAPI_OA_stop_scan(void)
{
    if (!watching)
        return SAVAPI_S_OK;
    if (write(wake[1], "", 1) != 1)
        return SAVAPI_E_WRITE;
    pthread_join(watcher, NULL);
    close(inotify_fd);
    close(wake[0]);
    close(wake[1]);
    watching = 0;
    return SAVAPI_S_OK;
}

SAVAPI_STATUS SAVAPI_OA_uninitialize(void)
{
    SAVAPI_OA_stop_scan();
    if (oa_instance != NULL) {
        if (oa_uninit_callback != NULL)
            oa_uninit_callback(oa_instance);
        SAVAPI_release_instance(oa_instance);
        oa_instance = NULL;
    }
    oa_init_callback = oa_uninit_callback = NULL;
    return SAVAPI_S_OK;
}
