#!/usr/bin/env bash
# Starts the GUI program (AV, Security.exe) the way a user runs it, building first if needed.
# It starts the back-office and update server stand-ins first (a second one, where one already
# listens, just ends) and stops them again when the GUI program ends; the GUI program starts the
# service itself. Run as root (the administrator path); here with a display, e.g. under xvfb-run.
# Usage: bash start.sh [args]
set -euo pipefail
BIN="$(cd "$(dirname "$0")" && pwd -P)/build/bin"
[ -f "$BIN/Security.exe" ] || bash "$(dirname "$0")/build.sh" --no-test
cd "$BIN"
export MONO_IOMAP=all
# The program's temporary folder, as Windows always gives one (TEMP; Mono's GetTempPath reads TMPDIR).
export TEMP="$(dirname "$BIN")/tmp" TMPDIR="$(dirname "$BIN")/tmp/"
mkdir -p "$TEMP"
mono backoffice.exe > backoffice.log 2>&1 &
backoffice=$!
mono updates.exe > updates.log 2>&1 &
updates=$!
trap 'kill $backoffice $updates 2>/dev/null || true' EXIT
mono Security.exe "$@"
