#!/usr/bin/env bash
# Starts COPYTRADE here: builds it, puts the stand-ins beside it in the working folder
# (default: ./run, or the folder given) and runs it with Mono. Its own data files
# (C:\CopyTrade\...) are written in that folder.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
work=${1:-$root/run}
dotnet build "$root/src/COPYTRADE.csproj" -nologo -v q
mkdir -p "$work"
cp "$root"/src/bin/Debug/net48/* "$work"/
"$root/stubs/xingapi/build.sh" "$work"
cd "$work"
exec mono COPYTRADE.exe
