#!/usr/bin/env bash
# Builds ValvaTro.exe, the stand-ins in stubs/ and the tests; "bash build.sh test" also runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/ValvaTro.Tests -c Release
for dir in src/bin/Release/net48 tests/ValvaTro.Tests/bin/Release/net48; do
    gcc -shared -fPIC -O2 -o "$dir/libptyioctl.so" stubs/ptyioctl.c -ldl
    gcc -shared -fPIC -O2 -o "$dir/libCDXDLL.so" stubs/cdxdll.c
done
if [ "${1:-}" = test ]; then
    LD_PRELOAD="$PWD/src/bin/Release/net48/libptyioctl.so" xvfb-run -a dotnet test tests/ValvaTro.Tests -c Release --no-build
fi
