#!/bin/bash
# Builds the program and starts it under Mono on the display in DISPLAY, against the controller
# stand-in (stubs/) on a pseudo-terminal pair whose other end is /dev/ttyUSB0. The stand-in's live
# values come from the file given as the first argument (stubs/live-values.txt by default).
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
dotnet build stubs -v q -nologo
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=/tmp/ddc-controller &
socat=$!
trap 'kill $socat' EXIT
while [ ! -e /tmp/ddc-controller ]; do sleep 0.1; done
mono stubs/bin/Debug/net48/ControllerStandIn.exe /tmp/ddc-controller "${1:-stubs/live-values.txt}" 1 &
standin=$!
trap 'kill $standin $socat' EXIT
LD_PRELOAD=$PWD/stubs/ptyshim.so mono src/bin/Debug/net48/DDC_cofigurator_control_software.exe
