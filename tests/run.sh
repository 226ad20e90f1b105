#!/usr/bin/env bash
# Builds the solution and runs every test under Mono (in Xvfb, since some tests make controls).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build WelreTia.slnx -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -parallel none "$@" | tee /tmp/xunit.out
line=$(grep -E "Total: [0-9]+" /tmp/xunit.out | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]
