/*
 * Stand-in for qpro32.dll, the vendor library whose Soundex entry 001's MasterNamesUtils calls
 * ([DllImport("qpro32.dll")] string Soundex(string)), built as libqpro32.so and reached through the
 * Mono <dllmap> in QuaveVik.Zalvero.Business.Common.dll.config.
 *
 * Soundex gives the American Soundex key of a name: its first letter, then the digits of the letters
 * that follow (BFPV 1, CGJKQSXZ 2, DT 3, L 4, MN 5, R 6), a digit written once for neighbouring letters
 * of one group and for letters of one group parted only by H or W, vowels, H, W and Y unwritten, cut
 * or padded with zeros to four characters ("Robert" and "Rupert" give R163, "Ashcraft" A261). Other
 * characters are passed over; a name without letters gives "". The key is malloc'd: the marshaller
 * frees the returned string.
 */
#include <ctype.h>
#include <stdlib.h>

static char digit(int c)
{
    switch (c) {
    case 'B': case 'F': case 'P': case 'V': return '1';
    case 'C': case 'G': case 'J': case 'K': case 'Q': case 'S': case 'X': case 'Z': return '2';
    case 'D': case 'T': return '3';
    case 'L': return '4';
    case 'M': case 'N': return '5';
    case 'R': return '6';
    default: return 0;
    }
}

char *Soundex(const char *name)
{
    char *key = malloc(5);
    int n = 0;
    char last = 0;

    for (; name != NULL && *name != '\0' && n < 4; name++) {
        int c = toupper((unsigned char)*name);
        char d;
        if (c < 'A' || c > 'Z')
            continue;
        d = digit(c);
        if (n == 0)
            key[n++] = (char)c;
        else if (d != 0 && d != last)
            key[n++] = d;
        if (c != 'H' && c != 'W')
            last = d;
    }
    while (n > 0 && n < 4)
        key[n++] = '0';
    key[n] = '\0';
    return key;
}
