#!/usr/bin/env bash
# Builds the program, its tests and the stand-ins in stubs/ into bin/.
# With --install it first installs, as root, what a new machine lacks.
set -euo pipefail
cd "$(dirname "$0")"

if [ "${1:-}" = "--install" ]; then
    need=""
    command -v mono >/dev/null || need="$need mono-complete"
    command -v Xvfb >/dev/null || need="$need xvfb"
    command -v gcc >/dev/null || need="$need gcc"
    command -v xcalc >/dev/null || need="$need x11-apps"
    [ -e /usr/include/X11/Xlib.h ] || need="$need libx11-dev"
    /usr/bin/python3 -c "import aiosmtpd" 2>/dev/null || need="$need python3-aiosmtpd"
    if [ -n "$need" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
    fi
fi

dotnet build welvaLix.slnx -nologo -v quiet -clp:ErrorsOnly
# Windows' user32 and advapi32 stand-ins, for the program and for the tests.
mkdir -p bin/tests
gcc -shared -fPIC -O2 -o bin/libuser32.so stubs/user32/user32.c -lX11
gcc -shared -fPIC -O2 -o bin/libadvapi32.so stubs/advapi32/advapi32.c -lcrypt
cp bin/libuser32.so bin/libadvapi32.so bin/tests/
