#!/usr/bin/env bash
# On a clean checkout: installs what is missing, builds everything and runs all tests
# (xunit 2 through xunit.runner.console's net48 runner under mono; windows under Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
./build.sh --install

if [ -z "${DISPLAY:-}" ]; then
    Xvfb :93 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    XVFB=$!
    trap 'kill $XVFB 2>/dev/null || true' EXIT
    export DISPLAY=:93
    sleep 1
fi
export MONO_IOMAP=all

runner=$(ls ~/.nuget/packages/xunit.runner.console/*/tools/net48/xunit.console.exe | tail -1)
mkdir -p bin/tests/results
status=0
passed=0; failed=0
for dll in bin/tests/*.Tests.dll; do
    name=$(basename "$dll" .dll)
    mono "$runner" "$dll" -parallel none -noshadow -xml "bin/tests/results/$name.xml" || status=1
    p=$(grep -o 'passed="[0-9]*"' "bin/tests/results/$name.xml" | head -1 | tr -dc 0-9)
    f=$(grep -o 'failed="[0-9]*"' "bin/tests/results/$name.xml" | head -1 | tr -dc 0-9)
    passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
done
echo "$passed passed, $failed failed"
exit $status
