#!/usr/bin/env bash
# Builds the module, starts the SQL Server stand-in when it isn't running, and starts the module.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build src/finMaster.csproj -c Release -v q -nologo
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
	dotnet build stubs/SqlServer -c Release -v q -nologo
	dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port 14330 --data data --schema db > data.log 2>&1 &
	for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
exec mono src/bin/Release/net48/finMaster.exe
