#!/usr/bin/env bash
# Buduje program, uruchamia bazę z zastępczym SQL Serverem (stubs/up.sh) i program pod Mono.
# Argument: formatka raportu (F_ListaSprzedanychTowarow, F_ListaWydanychTowarow, F_StanWartMag).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/VeltaZo/VeltaZo.csproj -nologo -v q
stubs/up.sh
exec mono src/VeltaZo/bin/Debug/net48/VeltaZo.exe "$@"
