#!/bin/bash
# Starts the program here with its stand-ins: builds it if needed, installs the stand-ins
# (setup.sh), starts the book sites' stand-in and runs solmeren.exe with Mono.
cd "$(dirname "$0")/.."
ROOT=$(pwd)
EXE="$ROOT/solmeren/bin/Debug/net48/solmeren.exe"
[ -f "$EXE" ] || dotnet build solmeren.sln -c Debug || exit 1
bash stubs/setup.sh || exit 1
. stubs/booksites/start.sh
export MONO_IOMAP=all
cd "$(dirname "$EXE")"
mono solmeren.exe "$@"
STATUS=$?
kill $BOOKSITES_PID 2>/dev/null
exit $STATUS
