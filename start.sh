#!/usr/bin/env bash
# Builds K40BQ and starts it from its output folder under Mono (on a virtual display where there
# is none), with the Geiger counter's stand-in stubs/geiger_device.py serving the port that
# COM_PORT names; the stand-in stops when the program ends. Arguments go to the stand-in
# (--cpm N, --temp T, --measuring, --silent).
set -eu
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src" -c Release -v q -nologo
cd "$root/src/bin/Release/net48"
gcc -shared -fPIC -o ptyioctl.so "$root/stubs/ptyioctl.c" -ldl
port=$(sed -n 's/.*key="COM_PORT" value="\([^"]*\)".*/\1/p' K40BQ.exe.config)
python3 "$root/stubs/geiger_device.py" "$port" "$@" &
device=$!
trap 'kill $device' EXIT
display=""
[ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
LD_PRELOAD="$PWD/ptyioctl.so" $display mono K40BQ.exe
