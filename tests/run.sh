#!/bin/bash
# Builds everything and runs the tests under Mono and Xvfb; ends with "N passed, N failed".
# Mono's libgdiplus (6.1, pango text) now and then corrupts its heap while drawing text, and the runtime aborts in
# the middle of the run; its crash reporter may then hang. So each run is bounded in time, and a run that ended
# without the runner's summary is started again, at most three times in all, with empty settings folders, as the
# run that stopped may have left its saved settings there. A test that fails is not run again.
set -e
cd "$(dirname "$0")/.."
dotnet build App.sln -v q -nologo
export MONO_IOMAP=all
out=$(mktemp)
set +e
for attempt in 1 2 3; do
  export XDG_CONFIG_HOME=$(mktemp -d) XDG_DATA_HOME=$(mktemp -d)
  xvfb-run -a timeout -k 10 600 mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none | tee "$out"
  code=${PIPESTATUS[0]}
  grep -q "TEST EXECUTION SUMMARY" "$out" && break
  echo "run $attempt of 3 ended without the runner's summary (exit $code)"
done
total=$(grep -oE 'Total: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
fails=$(grep -oE 'Failed: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
errors=$(grep -oE 'Errors: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
failed=$(( ${fails:-0} + ${errors:-0} ))
echo "$(( ${total:-0} - failed )) passed, $failed failed"
[ -n "$total" ] && [ "$failed" -eq 0 ]
