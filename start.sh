#!/bin/bash
# Builds the program and starts it under Mono on the display in DISPLAY.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
mono src/bin/Debug/net48/DDC_cofigurator_control_software.exe
