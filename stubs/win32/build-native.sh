#!/usr/bin/env bash
# Builds every stubs/win32/<name>.c into lib<name>.so in the output folder given (Mono finds
# lib<name>.so for [DllImport("<name>.dll")]). Usage: build-native.sh <output folder>
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$1"
for src in "$here"/*.c; do
  name="$(basename "$src" .c)"
  gcc -shared -fPIC -O2 -Wall -o "$1/lib$name.so" "$src" -ldl
done
