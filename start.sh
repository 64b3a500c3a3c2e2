#!/bin/sh
# Starts the installer here, on Mono, with the stand-ins for the Windows side (README).
set -e
cd "$(dirname "$0")"
stubs/build.sh
dotnet build src -nologo -v q
: "${MONO_REGISTRY_PATH:=$PWD/src/bin/registry}"
mkdir -p "$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/windows/currentversion/uninstall"
export MONO_REGISTRY_PATH MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
export LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
exec mono src/bin/Debug/net48/PC_TaldelioInstaller.exe
