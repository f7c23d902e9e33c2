#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono (with a virtual display where there
# is none) from the tests' output folder, and ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build -c Release -v q -nologo || { echo "0 passed, 1 failed"; exit 1; }
out=bin/Release/net48
gcc -shared -fPIC -o "$out/ptyioctl.so" ../stubs/ptyioctl.c -ldl || exit 1
cd "$out"
display=""
[ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
LD_PRELOAD="$PWD/ptyioctl.so" $display mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe K40BQ.Tests.dll -noshadow | tee xunit.log
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' xunit.log | tail -1)
read -r total errors failed skipped <<< "$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
if [ -z "${total:-}" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
