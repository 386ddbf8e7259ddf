/* Stand-in for Windows path handling inside libgdiplus: under Mono, MONO_IOMAP=all maps the program's
 * backslash paths for managed file access only, while System.Drawing hands image paths to libgdiplus,
 * which opens them with fopen. Preloaded (LD_PRELOAD), this fopen turns backslashes into slashes. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

FILE *fopen(const char *path, const char *mode)
{
    static FILE *(*real)(const char *, const char *);
    if (!real) real = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen");
    if (path == NULL || strchr(path, '\\') == NULL) return real(path, mode);
    char *p = strdup(path), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    FILE *f = real(p, mode);
    free(p);
    return f;
}
