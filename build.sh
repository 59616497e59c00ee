#!/usr/bin/env bash
# Builds everything and runs the tests. Usage: bash build.sh [--no-test]
# On a fresh machine it first installs what is missing (Mono, Xvfb, gcc) with apt-get.
set -euo pipefail
cd "$(dirname "$0")"
ROOT="$(pwd -P)"
BIN="$ROOT/build/bin"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
command -v gcc >/dev/null || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

dotnet build Security.sln -nologo -v q -clp:ErrorsOnly

# Native stand-ins: each stubs/<name>/build-native.sh builds into the output folder it is given.
for script in stubs/*/build-native.sh; do
  [ -f "$script" ] && bash "$script" "$BIN"
done

[ "${1:-}" = "--no-test" ] && exit 0

XUNIT="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
# The programs' temporary folder, as Windows always gives one (TEMP; Mono's GetTempPath reads TMPDIR).
export TEMP="$ROOT/build/tmp" TMPDIR="$ROOT/build/tmp/"
mkdir -p "$TEMP"
shopt -s nullglob
passed=0; failed=0
for dll in "$BIN"/*.Tests.dll; do
  log="$ROOT/build/$(basename "$dll" .dll).log"
  (cd "$BIN" && xvfb-run -a mono "$XUNIT" "$dll" -noshadow -parallel none) > "$log" 2>&1 || true
  cat "$log"
  line=$(grep -E "^=== TEST EXECUTION SUMMARY ===" -A 20 "$log" | grep -E "Total: [0-9]+" | tail -1 || true)
  t=$(sed -nE 's/.*Total: ([0-9]+).*/\1/p' <<<"$line"); f=$(sed -nE 's/.*Failed: ([0-9]+).*/\1/p' <<<"$line")
  if [ -z "$t" ]; then failed=$((failed+1)); echo "no result from $dll"; continue; fi
  s=$(sed -nE 's/.*Skipped: ([0-9]+).*/\1/p' <<<"$line")
  passed=$((passed + t - f - ${s:-0})); failed=$((failed + f))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
