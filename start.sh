#!/usr/bin/env bash
# Starts the program against the meter stand-in (see README.md): builds what is needed, links
# the stand-in to a pseudo-terminal /dev/ttyUSB<n> with socat, starts the program from its
# output folder with the preload library, and stops the stand-in when the program ends.
# Options are handed to the stand-in and start a new meter from them (stubs/MeterStandIn.cs);
# with none, the meter of the last run goes on.
set -e
root=$(cd "$(dirname "$0")" && pwd)
bash "$root/build.sh" >/dev/null
cd "$root/stubs/bin"
if [ $# -gt 0 ]; then printf '%s\n' "$@" > meter.state; fi
n=0
while [ -e /dev/ttyUSB$n ]; do n=$((n + 1)); done
socat PTY,link=/dev/ttyUSB$n,raw,echo=0 EXEC:"mono MeterStandIn.exe --state meter.state" 2>meter.log &
meter=$!
trap 'kill $meter 2>/dev/null' EXIT
while [ ! -e /dev/ttyUSB$n ]; do sleep 0.1; done
echo "meter stand-in on /dev/ttyUSB$n (log: stubs/bin/meter.log)"
cd "$root/src/bin/Debug"
LD_PRELOAD="$root/stubs/bin/ptyioctl.so" MONO_IOMAP=all mono MultiLabUser.exe
