#!/usr/bin/env bash
# Builds the program, the meter stand-in and its preload library (see README.md).
set -e
cd "$(dirname "$0")"
xbuild /nologo /v:minimal src/MultiLabUser.csproj
xbuild /nologo /v:minimal stubs/MeterStandIn.csproj
gcc -shared -fPIC -O2 -o stubs/bin/ptyioctl.so stubs/ptyioctl.c -ldl
