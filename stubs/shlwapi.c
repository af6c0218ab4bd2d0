/*
 * Stand-in for the Windows shlwapi function that MyClipBoard calls (libshlwapi.so, loaded by Mono
 * for DllImport("shlwapi.dll")): StrCmpLogicalW, the natural order of file names. Runs of digits
 * compare by value ("file2" before "file10"), other characters without regard to case.
 * Strings arrive as UTF-16, as Mono marshals CharSet.Unicode.
 */
#include <stdint.h>

static int is_digit(uint16_t c) { return c >= '0' && c <= '9'; }
static uint16_t fold(uint16_t c) { return c >= 'A' && c <= 'Z' ? c + ('a' - 'A') : c; }

int StrCmpLogicalW(const uint16_t *psz1, const uint16_t *psz2)
{
    while (*psz1 && *psz2) {
        if (is_digit(*psz1) && is_digit(*psz2)) {
            while (*psz1 == '0') psz1++;
            while (*psz2 == '0') psz2++;
            int len1 = 0, len2 = 0;
            while (is_digit(psz1[len1])) len1++;
            while (is_digit(psz2[len2])) len2++;
            if (len1 != len2)
                return len1 < len2 ? -1 : 1;
            for (int i = 0; i < len1; i++)
                if (psz1[i] != psz2[i])
                    return psz1[i] < psz2[i] ? -1 : 1;
            psz1 += len1;
            psz2 += len2;
            continue;
        }
        uint16_t c1 = fold(*psz1++), c2 = fold(*psz2++);
        if (c1 != c2)
            return c1 < c2 ? -1 : 1;
    }
    return *psz1 ? 1 : *psz2 ? -1 : 0;
}
