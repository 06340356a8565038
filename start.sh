#!/usr/bin/env bash
# Builds the module and starts it.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build src/finMaster.csproj -c Release -v q -nologo
exec mono src/bin/Release/net48/finMaster.exe
