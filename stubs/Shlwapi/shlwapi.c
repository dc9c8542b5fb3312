/*
 * Stand-in for StrFormatByteSizeW of Windows' Shlwapi.dll, which ImageManagerClient's MainForm calls
 * through [DllImport("Shlwapi.dll")]; built as libShlwapi.so beside the program, where Mono finds it.
 * It writes the size as Windows does, to three significant figures ("532 bytes", "1.45 KB",
 * "12.3 MB"), truncated, into the buffer as UTF-8, which is how Mono marshals that StringBuilder.
 */
#include <stdint.h>
#include <stdio.h>

int64_t StrFormatByteSizeW(uint64_t size, char *buffer, int bufferSize)
{
    static const char *units[] = { "KB", "MB", "GB", "TB", "PB", "EB" };
    double value = (double)size;
    int unit = -1;

    if (size < 1024) {
        snprintf(buffer, bufferSize, "%u bytes", (unsigned)size);
        return (int64_t)(intptr_t)buffer;
    }
    while (value >= 1024 && unit < 5) {
        value /= 1024;
        unit++;
    }
    /* Truncate, not round, to the digits shown. */
    if (value < 10)
        snprintf(buffer, bufferSize, "%.2f %s", (int64_t)(value * 100) / 100.0, units[unit]);
    else if (value < 100)
        snprintf(buffer, bufferSize, "%.1f %s", (int64_t)(value * 10) / 10.0, units[unit]);
    else
        snprintf(buffer, bufferSize, "%d %s", (int)value, units[unit]);
    return (int64_t)(intptr_t)buffer;
}
