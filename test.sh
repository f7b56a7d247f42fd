#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb (Windows Forms under Mono needs a display).
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
pgrep -x cupsd >/dev/null || cupsd
dotnet build FenneVex.sln -nologo -v q
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/MelreRo.FenneVex.Tests/MelreRo.FenneVex.Tests.csproj --no-build -nologo "$@"
