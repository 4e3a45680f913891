#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with xunit's console runner under Mono and
# Xvfb (a display of its own when none is set). Exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build bSCRIBE.csproj -nologo -v q
dotnet build tests/bSCRIBE.Tests/bSCRIBE.Tests.csproj -nologo -v q
out=tests/bSCRIBE.Tests/bin/Debug/net48
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48"
# The runner is copied beside the tests so that the program's start-up folder is the test folder.
cp -r "$runner/." "$out/"
export MONO_IOMAP=all
# Only options whose letter the program ignores (-n...): the program reads the runner's arguments as
# its own command line.
run="cd '$out' && mono xunit.console.exe bSCRIBE.Tests.dll -noshadow -nocolor 2>&1 | tee console.log"
status=0
if [ -n "${DISPLAY:-}" ]; then bash -o pipefail -c "$run" || status=$?; else xvfb-run -a -s "-screen 0 1280x1024x24" bash -o pipefail -c "$run" || status=$?; fi
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' "$out/console.log" | tail -n 1 | { read -r total errors failed || { echo "0 passed, 1 failed"; exit 1; }; echo "$((total - errors - failed)) passed, $((errors + failed)) failed"; }
exit "$status"
