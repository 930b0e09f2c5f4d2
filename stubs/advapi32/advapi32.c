/*
 * Stand-in for Windows' advapi32.dll on this machine (Linux), loaded by Mono through the dllmap
 * in ZalmeDor.dll.config. LogonUserW signs in a user of this machine: the password is checked
 * against the shadow (or passwd) entry with crypt(3), which needs root. The token handed back is
 * the user's uid, which is what Mono's WindowsIdentity takes as a token.
 */
#include <crypt.h>
#include <errno.h>
#include <pwd.h>
#include <shadow.h>
#include <stdint.h>
#include <string.h>

#define ERROR_LOGON_FAILURE 1326

/* UTF-16 to UTF-8, for the characters of the Basic Multilingual Plane. */
static void to_utf8(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    for (; in && *in && n + 4 < size; in++) {
        uint16_t c = *in;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

int LogonUserW(const uint16_t *user, const uint16_t *domain, const uint16_t *password,
               int logonType, int logonProvider, intptr_t *token)
{
    char name[256], pass[512];
    struct passwd *pw;
    struct spwd *sp;
    const char *hash, *result;

    to_utf8(user, name, sizeof name);
    to_utf8(password, pass, sizeof pass);
    *token = 0;
    pw = getpwnam(name);
    if (pw) {
        sp = getspnam(name);
        hash = sp ? sp->sp_pwdp : pw->pw_passwd;
        result = crypt(pass, hash);
        if (result && hash[0] && strcmp(result, hash) == 0) {
            *token = (intptr_t)pw->pw_uid;
            return 1;
        }
    }
    errno = ERROR_LOGON_FAILURE;
    return 0;
}
