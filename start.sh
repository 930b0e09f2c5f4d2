#!/usr/bin/env bash
# Starts the program with the stand-ins it needs from stubs/ (builds first when bin/ is missing).
set -euo pipefail
cd "$(dirname "$0")"
[ -e bin/ZalmeDorWorkspace.exe ] || ./build.sh --install

if [ -z "${DISPLAY:-}" ]; then
    Xvfb :94 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:94
    sleep 1
fi
export MONO_IOMAP=all
export PATH="$PWD/stubs/calc:$PATH"
exec mono bin/ZalmeDorWorkspace.exe "$@"
