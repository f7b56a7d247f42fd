#!/usr/bin/env bash
# bash run.sh [plug-in]   starts the back-end stand-in, then the example host FenneVex
#                         (with the named plug-in's form open, e.g. WangOrder, Cash, Member).
# bash run.sh --cash      starts 009's own program (the cash register on its own).
# bash run.sh --updater   starts the auto-updater (007) beside the host.
# Uses the current display; without one, run it under xvfb-run.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
pgrep -x cupsd >/dev/null 2>&1 || cupsd 2>/dev/null || true
[ -f examples/FenneVex/bin/Debug/FenneVex.exe ] || dotnet build FenneVex.sln -nologo -v q
mono stubs/FenneVexServer/bin/Debug/FenneVexServer.exe 18080 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
case "$1" in
  --cash) mono 009_MelreRoFenneVexPluginCash/bin/Debug/MelreRo.FenneVex.Plugin.Cash.exe ;;
  --updater) cd examples/FenneVex/bin/Debug && mono AutoUpdater.exe ;;
  *) mono examples/FenneVex/bin/Debug/FenneVex.exe "$@" ;;
esac
