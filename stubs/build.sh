#!/bin/sh
# Builds the stand-ins for the Windows side (README): the product's setup into src/Software, where
# the installer's build embeds it, and the rest into stubs/bin.
set -e
cd "$(dirname "$0")"
mkdir -p bin ../src/Software
mcs -nologo -out:bin/PC-Taldelio-EO.exe InstalledProgram.cs
mcs -nologo -out:../src/Software/PC-Taldelio-EO.exe -resource:bin/PC-Taldelio-EO.exe,PC-Taldelio-EO.exe Setup.cs
mcs -nologo -out:bin/MsiExec.exe MsiExec.cs
gcc -shared -fPIC -o bin/libuser32.DLL.so user32.c
