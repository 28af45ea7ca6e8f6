/*
 * Stand-in for the two Kernel32.dll timer functions that src/Utilities/QueryPerfCounter.cs
 * imports, for Mono on Linux (src/App.config maps Kernel32.dll to the library built from this
 * file): a monotonic clock counted in nanoseconds.
 */
#include <time.h>

int QueryPerformanceFrequency(long long *frequency)
{
    *frequency = 1000000000LL;
    return 1;
}

int QueryPerformanceCounter(long long *count)
{
    struct timespec now;
    if (clock_gettime(CLOCK_MONOTONIC, &now) != 0)
        return 0;
    *count = (long long)now.tv_sec * 1000000000LL + now.tv_nsec;
    return 1;
}
