#!/usr/bin/env bash
# Starts ValvaTro (built by build.sh) against the display stand-in: socat makes a pty linked as
# COM1 beside the program, and every byte the program writes to COM1 is appended to display.bin
# there (read it with: od -An -tx1 src/bin/Release/net48/display.bin).
set -eu
cd "$(dirname "$0")/src/bin/Release/net48"
socat -u PTY,link=COM1,raw,echo=0 OPEN:display.bin,creat,append &
trap 'kill $!' EXIT
sleep 0.5
run=""
[ -n "${DISPLAY:-}" ] || run="xvfb-run -a"
LD_PRELOAD="$PWD/libptyioctl.so" $run mono ValvaTro.exe
