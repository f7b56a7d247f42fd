#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb (Windows Forms under Mono needs a display).
# A test host that hangs (see the README) is ended after 10 minutes, naming the test it ran.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
pgrep -x cupsd >/dev/null || cupsd
dotnet build FenneVex.sln -nologo -v q
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/MelreRo.FenneVex.Tests/MelreRo.FenneVex.Tests.csproj --no-build -nologo --blame-hang-timeout 10m --blame-hang-dump-type none "$@"
