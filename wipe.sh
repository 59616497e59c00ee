#!/usr/bin/env bash
# Starts the wiper program (part) with the paths to wipe, building first if needed.
# Usage: bash wipe.sh <file or folder>...
set -euo pipefail
BIN="$(cd "$(dirname "$0")" && pwd)/build/bin"
[ -f "$BIN/part.exe" ] || bash "$(dirname "$0")/build.sh" --no-test
MONO_IOMAP=all exec mono "$BIN/part.exe" "$@"
