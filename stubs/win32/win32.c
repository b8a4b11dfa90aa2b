/*
 * Stand-in for the Windows API that solmeren P/Invokes, so that it runs under Mono on Linux:
 *   Kernel32  CopyFileEx, GetVolumeInformation
 *   Shell32   ExtractIconEx, SHGetFileInfo
 *   User32    DestroyIcon
 * One library, installed by setup.sh as libKernel32.so, libShell32.so, libUser32.so (and lower-case twins).
 * Strings come in as UTF-8: Mono marshals CharSet.Auto as Ansi on Linux and probes "Name", then "NameA".
 * Icons are blank libgdiplus bitmaps: on Mono an HICON is a GpBitmap pointer, which Icon.FromHandle takes.
 * Failures set the Windows error code that Marshal.GetLastWin32Error then reads (SetLastError = true).
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <unistd.h>

/* Windows error codes */
#define ERROR_FILE_NOT_FOUND    2
#define ERROR_PATH_NOT_FOUND    3
#define ERROR_ACCESS_DENIED     5
#define ERROR_WRITE_FAULT       29
#define ERROR_FILE_EXISTS       80
#define ERROR_REQUEST_ABORTED   1235

/* CopyFileEx */
#define COPY_FILE_FAIL_IF_EXISTS    0x01
#define CALLBACK_CHUNK_FINISHED     0
#define CALLBACK_STREAM_SWITCH      1
#define PROGRESS_CONTINUE           0
#define PROGRESS_CANCEL             1
#define PROGRESS_STOP               2
#define PROGRESS_QUIET              3
#define CHUNK                       (64 * 1024)

/* SHGetFileInfo */
#define SHGFI_SMALLICON             0x1
#define SHGFI_USEFILEATTRIBUTES     0x10
#define SHGFI_ICON                  0x100

/* libgdiplus */
typedef void GpBitmap;
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, GpBitmap **bitmap);
extern int GdipDisposeImage(GpBitmap *image);
typedef struct { uint32_t version; void *debugCallback; int suppressThread; int suppressCodecs; } GdiplusStartupInput;
extern int GdiplusStartup(unsigned long *token, const GdiplusStartupInput *input, void *output);
#define PixelFormat32bppARGB 0x26200A
#define GdiplusNotInitialized 18

typedef uint32_t (*ProgressRoutine)(int64_t totalFileSize, int64_t totalBytesTransferred, int64_t streamSize,
                                    int64_t streamBytesTransferred, uint32_t streamNumber, uint32_t callbackReason,
                                    void *sourceFile, void *destinationFile, void *data);

typedef struct {
    void *hIcon;
    int iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

static int win32_error(int err)
{
    switch (err) {
    case ENOENT:  return ERROR_PATH_NOT_FOUND;
    case EEXIST:  return ERROR_FILE_EXISTS;
    case EACCES:
    case EPERM:
    case EROFS:   return ERROR_ACCESS_DENIED;
    default:      return ERROR_WRITE_FAULT;
    }
}

int CopyFileEx(const char *existing, const char *newfile, ProgressRoutine progress, void *data, int *cancel, uint32_t flags)
{
    struct stat st;
    int in = open(existing, O_RDONLY);
    if (in < 0 || fstat(in, &st) < 0) {
        if (in >= 0) close(in);
        errno = ERROR_FILE_NOT_FOUND;
        return 0;
    }
    int out = open(newfile, O_WRONLY | O_CREAT | ((flags & COPY_FILE_FAIL_IF_EXISTS) ? O_EXCL : O_TRUNC), st.st_mode & 0777);
    if (out < 0) {
        int err = win32_error(errno);
        close(in);
        errno = err;
        return 0;
    }

    int64_t total = st.st_size, done = 0;
    uint32_t answer = PROGRESS_CONTINUE;
    if (progress)
        answer = progress(total, 0, total, 0, 1, CALLBACK_STREAM_SWITCH, NULL, NULL, data);

    char *buf = malloc(CHUNK);
    int err = 0;
    while (answer == PROGRESS_CONTINUE || answer == PROGRESS_QUIET) {
        if (cancel && *cancel) {
            answer = PROGRESS_CANCEL;
            break;
        }
        ssize_t n = read(in, buf, CHUNK);
        if (n == 0)
            break;
        if (n < 0 || write(out, buf, n) != n) {
            err = win32_error(errno);
            break;
        }
        done += n;
        if (progress && answer != PROGRESS_QUIET)
            answer = progress(total, done, total, done, 1, CALLBACK_CHUNK_FINISHED, NULL, NULL, data);
    }
    free(buf);

    if (!err && (answer == PROGRESS_CONTINUE || answer == PROGRESS_QUIET)) {
        struct timespec times[2] = { st.st_atim, st.st_mtim };
        futimens(out, times);
    }
    close(in);
    close(out);
    if (answer == PROGRESS_CANCEL || err)
        unlink(newfile);
    if (err) {
        errno = err;
        return 0;
    }
    if (answer == PROGRESS_CANCEL || answer == PROGRESS_STOP) {
        errno = ERROR_REQUEST_ABORTED;
        return 0;
    }
    return 1;
}

static void *blank_icon(int size)
{
    GpBitmap *bitmap = NULL;
    /* Mono starts libgdiplus when System.Drawing is first used; an icon asked for before that starts it here. */
    if (GdipCreateBitmapFromScan0(size, size, 0, PixelFormat32bppARGB, NULL, &bitmap) == GdiplusNotInitialized) {
        unsigned long token;
        GdiplusStartupInput input = { 1, NULL, 0, 0 };
        GdiplusStartup(&token, &input, NULL);
        GdipCreateBitmapFromScan0(size, size, 0, PixelFormat32bppARGB, NULL, &bitmap);
    }
    return bitmap;
}

uint32_t ExtractIconEx(const char *file, int index, void **large, void **small, uint32_t count)
{
    for (uint32_t i = 0; i < count; i++) {
        if (large) large[i] = blank_icon(32);
        if (small) small[i] = blank_icon(16);
    }
    return count;
}

int DestroyIcon(void *icon)
{
    return icon != NULL && GdipDisposeImage(icon) == 0;
}

uintptr_t SHGetFileInfo(const char *path, uint32_t attributes, SHFILEINFO *info, uint32_t size, uint32_t flags)
{
    if (!(flags & SHGFI_USEFILEATTRIBUTES) && access(path, F_OK) != 0)
        return 0;
    if (info && (flags & SHGFI_ICON)) {
        info->hIcon = blank_icon((flags & SHGFI_SMALLICON) ? 16 : 32);
        info->iIcon = 0;
    }
    return 1;
}

/* The label of the device that holds root: the name under /dev/disk/by-label that points at it ("\x20" undone). */
static void volume_label(dev_t dev, char *label, size_t size)
{
    DIR *dir = opendir("/dev/disk/by-label");
    struct dirent *e;
    label[0] = 0;
    if (!dir)
        return;
    while ((e = readdir(dir)) != NULL) {
        char path[PATH_MAX];
        struct stat st;
        snprintf(path, sizeof path, "/dev/disk/by-label/%s", e->d_name);
        if (e->d_name[0] == '.' || stat(path, &st) != 0 || !S_ISBLK(st.st_mode) || st.st_rdev != dev)
            continue;
        size_t j = 0;
        for (const char *s = e->d_name; *s && j + 1 < size; j++) {
            unsigned int c;
            if (s[0] == '\\' && s[1] == 'x' && sscanf(s + 2, "%2x", &c) == 1) {
                label[j] = (char)c;
                s += 4;
            } else {
                label[j] = *s++;
            }
        }
        label[j] = 0;
        break;
    }
    closedir(dir);
}

int GetVolumeInformation(const char *root, char *name, uint32_t nameSize, uint32_t *serial, uint32_t *maxComponent,
                         uint32_t *fsFlags, char *fsName, uint32_t fsNameSize)
{
    struct statvfs vfs;
    struct stat st;
    if (statvfs(root, &vfs) != 0 || stat(root, &st) != 0) {
        errno = ERROR_PATH_NOT_FOUND;
        return 0;
    }
    if (name && nameSize > 0)
        volume_label(st.st_dev, name, nameSize);
    if (serial) {
        uint64_t id = vfs.f_fsid;
        *serial = (uint32_t)(id ^ (id >> 32));
        if (*serial == 0)
            *serial = (uint32_t)st.st_dev;
    }
    if (maxComponent) *maxComponent = (uint32_t)vfs.f_namemax;
    if (fsFlags) *fsFlags = 0x3;  /* FILE_CASE_SENSITIVE_SEARCH | FILE_CASE_PRESERVED_NAMES */
    if (fsName && fsNameSize > 0) fsName[0] = 0;
    return 1;
}
