#!/usr/bin/env bash
# Starts the program from its run folder (MariaDB started and the schema loaded on first use).
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
if ! mysql -e "select 1 from wj_user limit 1" raldera >/dev/null 2>&1; then
  bash "$here/tools/db.sh"
fi
dotnet build "$here/src/RaldeRa.csproj" -nologo -v q
cd "$here/src/bin/Debug/net48"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
  exec mono RaldeRa.exe
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono RaldeRa.exe
fi
