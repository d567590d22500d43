#!/usr/bin/env bash
# Builds and runs every test class in a test host of its own: the desktop program's classes share
# one process-wide main window and Mono's WinForms state, which one class's end can leave behind.
# Under Mono the test host now and then hangs in WinForms: a class whose host gives no result within
# 5 minutes is run once more (a failed test is not).
# Needs the CDCA database's environment (. stubs/cdca-db.sh), MariaDB (001_evteRio/mariadb.sh), Xvfb.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build CDCA.slnx -v q -nologo || exit 1
passed=0; failed=0
for class in $(grep -ho "^public class [A-Za-z0-9]*Tests\b" tests/*.cs | awk '{print $3}' | sort); do
    for try in 1 2; do
        out=$(timeout 300 xvfb-run -a dotnet test tests/Tests.csproj --no-build --filter "FullyQualifiedName~$class" 2>&1)
        echo "$out" | grep -qE "Passed!|Failed!" && break
        echo "$class: no result from the test host (try $try)"
    done
    echo "$out" | grep -E "Failed |Error Message|Passed!|Failed!|aborted" | grep -v "^\s*at "
    p=$(echo "$out" | grep -oE "Passed: +[0-9]+" | grep -oE "[0-9]+" | tail -1)
    f=$(echo "$out" | grep -oE "Failed: +[0-9]+" | grep -oE "[0-9]+" | tail -1)
    [ -n "$p" ] || { echo "$class: no result"; f=$(( ${f:-0} + 1 )); }
    passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
