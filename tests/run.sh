#!/bin/bash
# Builds everything and runs the tests under Mono and Xvfb; ends with "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build App.sln -v q -nologo
export MONO_IOMAP=all XDG_CONFIG_HOME=$(mktemp -d) XDG_DATA_HOME=$(mktemp -d)
out=$(mktemp)
set +e
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none | tee "$out"
code=${PIPESTATUS[0]}
set -e
total=$(grep -oE 'Total: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
failed=$(( $(grep -oE 'Failed: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+') + $(grep -oE 'Errors: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+') ))
echo "$(( ${total:-0} - failed )) passed, $failed failed"
exit $code
