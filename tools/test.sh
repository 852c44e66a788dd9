#!/usr/bin/env bash
# Builds the program and its tests and runs them (MariaDB started and the schema loaded first).
# Arguments: names of tests to run; none runs all.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
bash "$here/tools/db.sh"
dotnet build "$here/tests/RaldeRa.Tests.csproj" -nologo -v q
cd "$here/tests/bin/Debug/net48"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
  mono RaldeRa.Tests.exe "$@"
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono RaldeRa.Tests.exe "$@"
fi
