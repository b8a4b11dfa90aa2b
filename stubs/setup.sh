#!/bin/bash
# Builds the stand-ins (see README, "Stand-ins") and puts them beside the program and the tests.
# Idempotent: run it after each build of the program or the tests.
set -e
cd "$(dirname "$0")"
STUBS=$(pwd)
ROOT=$(cd .. && pwd)
# output folders that get the stand-ins' binaries
TARGETS=""
for d in "$ROOT"/solmeren/bin/*/net48 "$ROOT"/tests/solmeren.Tests/bin/*/net48; do
    [ -d "$d" ] && TARGETS="$TARGETS $d"
done

# --- stubs/win32 ---
[ -f win32/setup.sh ] && . win32/setup.sh

# --- stubs/jet ---
[ -f jet/setup.sh ] && . jet/setup.sh

cd "$STUBS"
