#!/bin/sh
# Builds TORLEZO, its stand-ins and tests, starts the test PostgreSQL and runs every test under
# Mono and Xvfb.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
"$ROOT/scripts/pg.sh"
dotnet build "$ROOT/tests/TORLEZO.Tests.csproj" -nologo -v q
RUNNER=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)
cd "$ROOT/tests/bin/Debug/net48"
MONO_IOMAP=all xvfb-run -a mono "$RUNNER/xunit.console.exe" TORLEZO.Tests.dll -noshadow "$@"
