#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, runs the tests under Xvfb and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Tests.csproj -c Release -nologo -v q || exit 1
cd bin/Release/net48
xvfb-run -a -s "-screen 0 1024x768x24" mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow | tee /tmp/payercheck-tests.log
status=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+" /tmp/payercheck-tests.log | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<< "$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<< "$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<< "$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<< "$summary")
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $status
