#!/usr/bin/env bash
# On a clean checkout: installs what is missing, builds everything and runs all tests
# (xunit 2 through xunit.runner.console's net48 runner under mono; windows under Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
./build.sh --install

if [ -z "${DISPLAY:-}" ]; then
    # -noreset: the server stays up between test runners instead of resetting when the last one
    # disconnects (a runner that connects during a reset cannot open the display).
    Xvfb :93 -screen 0 1280x1024x24 -noreset >/dev/null 2>&1 &
    XVFB=$!
    trap 'kill $XVFB 2>/dev/null || true' EXIT
    export DISPLAY=:93
    sleep 1
fi
export MONO_IOMAP=all
# The mail test's server stand-in answers for the name that EMail sends to.
grep -q "mail.feedback.example" /etc/hosts || echo "127.0.0.1 mail.feedback.example" >> /etc/hosts

runner=$(ls ~/.nuget/packages/xunit.runner.console/*/tools/net48/xunit.console.exe | tail -1)
mkdir -p bin/tests/results
status=0
passed=0; failed=0
for dll in bin/tests/*.Tests.dll; do
    name=$(basename "$dll" .dll)
    xml="bin/tests/results/$name.xml"
    rm -f "$xml"
    # Mono may hang unloading the test domain after the results are written: such a runner is
    # stopped after 5 minutes and judged by its results.
    rc=0
    timeout 300 mono "$runner" "$dll" -parallel none -noshadow -xml "$xml" || rc=$?
    [ $rc -eq 0 ] || { [ $rc -eq 124 ] && grep -q 'failed="0"' "$xml" 2>/dev/null; } || status=1
    p=$(grep -o 'passed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
    f=$(grep -o 'failed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
    passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
done
echo "$passed passed, $failed failed"
exit $status
