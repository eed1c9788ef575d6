#!/usr/bin/env bash
# Builds the program, its native stand-ins and the tests, then runs the tests under Xvfb.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build tests/EVLAVEL.Tests/EVLAVEL.Tests.csproj -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/EVLAVEL.Tests/bin/Debug/net48/EVLAVEL.Tests.dll -noappdomain -parallel none | tee test-output.txt
status=${PIPESTATUS[0]}
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' test-output.txt | tail -n 1)
rm -f test-output.txt
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ] || [ "$total" -eq 0 ]; then echo "no test ran"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit "$status"
