#!/bin/bash
# Builds the program and runs its tests on a Debian machine with the .NET SDK: installs Debian's
# mono-complete, xvfb and socat when they are missing, builds the serial-line shim (stubs/ptyshim.c)
# and runs the tests with it on a display of Xvfb's own.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-complete xvfb socat; do dpkg -s $p >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
LD_PRELOAD=$PWD/stubs/ptyshim.so xvfb-run -a -s "-screen 0 1280x800x24" dotnet test tests
