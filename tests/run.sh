#!/usr/bin/env bash
# Builds the program, the meter stand-in and the tests, then runs the tests with NUnit 2.6 under
# Xvfb; the preload library lets Mono open the stand-in's pseudo-terminal (see README.md).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/build.sh"
xbuild /nologo /v:minimal "$root/tests/MultiLabUser.Tests.csproj"
cd "$root/tests/bin/Debug"
LD_PRELOAD="$root/stubs/bin/ptyioctl.so" xvfb-run -a -s "-screen 0 1280x1024x24" \
    nunit-console -nologo -noshadow -labels MultiLabUser.Tests.dll
