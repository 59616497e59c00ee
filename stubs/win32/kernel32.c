/*
 * Stands in for the Windows kernel32.dll functions the programs call through DllImport:
 * LoadLibrary/FreeLibrary (SavapiNET preloads the engine) really load and free the library,
 * taking Windows-style paths; Wow64DisableWow64FsRedirection succeeds (there is no WOW64
 * file-system redirection here). Built as libkernel32.so by build-native.sh.
 */
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

void *LoadLibrary(const char *file_name)
{
    char *path, *p;
    void *module;
    if (file_name == NULL)
        return NULL;
    path = strdup(file_name);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    module = dlopen(path, RTLD_NOW);
    free(path);
    return module;
}

int FreeLibrary(void *module)
{
    return module != NULL && dlclose(module) == 0;
}

int Wow64DisableWow64FsRedirection(void **old_value)
{
    if (old_value != NULL)
        *old_value = NULL;
    return 1;
}
