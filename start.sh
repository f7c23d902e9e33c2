#!/usr/bin/env bash
# Builds K40BQ and starts it from its output folder under Mono (on a virtual display where there
# is none).
set -eu
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src" -c Release -v q -nologo
cd "$root/src/bin/Release/net48"
display=""
[ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
$display mono K40BQ.exe
