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
# The mail server stand-in (Debian's python3-aiosmtpd) for Help > Komentari: the name that EMail
# sends to points at this machine; each message lands as a file in data/mail/new/.
grep -q "mail.feedback.example" /etc/hosts || echo "127.0.0.1 mail.feedback.example" >> /etc/hosts
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox data/mail > data/mail.log 2>&1 &
MAIL=$!
trap 'kill $SQLSERVER $MAIL 2>/dev/null || true' EXIT
for i in $(seq 1 100); do grep -q "^listening" data/sqlserver.log && break; sleep 0.2; done

export MONO_IOMAP=all
export PATH="$PWD/stubs/calc:$PATH"
mono bin/ZalmeDorWorkspace.exe "$@"
