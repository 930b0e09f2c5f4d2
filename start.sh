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
# The SQL Server stand-in, on the port the program's connection string names; it creates the
# database from bin/Database/*.sql when data/welvaLix.db is absent.
mkdir -p data
mono bin/stubs/SqlServerStandIn.exe --config bin/ZalmeDorWorkspace.exe.config --db data/welvaLix.db --sql bin/Database > data/sqlserver.log 2>&1 &
SQLSERVER=$!
trap 'kill $SQLSERVER 2>/dev/null || true' EXIT
for i in $(seq 1 100); do grep -q "^listening" data/sqlserver.log && break; sleep 0.2; done

export MONO_IOMAP=all
export PATH="$PWD/stubs/calc:$PATH"
mono bin/ZalmeDorWorkspace.exe "$@"
