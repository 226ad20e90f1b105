#!/usr/bin/env bash
# Builds the solution and runs every test under Mono (in Xvfb, since tests make controls). The runner is copied
# beside the tests, so that the program's data folder and Language.xlsx land in the test output folder.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build WelreTia.slnx -c Release -nologo -v q
out=tests/bin/Release/net48
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/*.{exe,dll,config} "$out"/
cd "$out"
export MONO_IOMAP=all
# -noappdomain: unloading the tests' AppDomain at the end sometimes aborts Mono's timer thread and the runner hangs.
xvfb-run -a mono xunit.console.exe Tests.dll -parallel none -noappdomain "$@" | tee xunit.out
line=$(grep -E "Total: [0-9]+" xunit.out | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]
