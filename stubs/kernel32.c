/* Stand-in for Windows' kernel32: only LCMapString's Chinese conversion, handed on to OpenCC. */
#include <iconv.h>
#include <stdlib.h>
#include <string.h>
#include <opencc.h>

static size_t recode(const char *to, const char *from, char *in, size_t n, char *out, size_t size)
{
    iconv_t cd = iconv_open(to, from);
    char *o = out;
    iconv(cd, &in, &n, &o, &size);
    iconv_close(cd);
    return o - out;
}

int LCMapString(int locale, int flags, char *src, int cchSrc, char *dest, int cchDest)
{
    opencc_t cc = opencc_open(flags & 0x02000000 ? "t2s.json" : "s2t.json");
    char *utf8 = malloc(cchSrc * 3 + 1);
    size_t n = recode("UTF-8", "UTF-16LE", src, cchSrc * 2, utf8, cchSrc * 3);
    char *mapped = opencc_convert_utf8(cc, utf8, n);
    n = recode("UTF-16LE", "UTF-8", mapped, strlen(mapped), dest, cchDest * 2);
    opencc_convert_utf8_free(mapped);
    opencc_close(cc);
    free(utf8);
    return n / 2;
}
