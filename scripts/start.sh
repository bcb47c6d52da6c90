#!/bin/sh
# Starts TORLEZO here: its PostgreSQL with the database torlezo, then the program under Mono in its
# own folder (under Xvfb when there is no display).
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
"$ROOT/scripts/pg.sh" torlezo
dotnet build "$ROOT/src/TORLEZO.csproj" -nologo -v q
cd "$ROOT/src/bin/Debug/net48"
if [ -n "$DISPLAY" ]; then MONO_IOMAP=all mono TORLEZO.exe; else MONO_IOMAP=all xvfb-run -a mono TORLEZO.exe; fi
