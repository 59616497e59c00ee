#!/usr/bin/env bash
# Builds the savapi stand-in into the engine folder the program uses when no install path is
# registered: <output>/<LabelName>/MotifLib (relative to the working directory, which is the
# output folder), as savapi.dll beside its definitions file. Usage: build-native.sh <output folder>
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
engine="$1/Security/MotifLib"
mkdir -p "$engine"
gcc -shared -fPIC -O2 -Wall -o "$engine/savapi.dll" "$here/savapi.c" -lpthread
cp "$here/definitions.vdf" "$engine/"
