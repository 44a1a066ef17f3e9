#!/bin/bash
# Builds the program, its stand-ins and the tests, then runs the tests with Mono under Xvfb.
# The tests get a fresh HOME (Mono keeps the CurrentUser registry under ~/.mono/registry).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/RemoteRebootX.Tests -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
home=$(mktemp -d)
log=$(mktemp)
set +e
HOME="$home" MONO_IOMAP=all xvfb-run -a mono "$runner" tests/RemoteRebootX.Tests/bin/Release/net48/RemoteRebootX.Tests.dll -parallel none -noshadow "$@" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
if [ -n "$summary" ]; then
  read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
  echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
fi
exit "$rc"
