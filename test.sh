#!/usr/bin/env bash
# Buduje program, przykład norneVia i testy, uruchamia bazę z zastępczym SQL Serverem
# (stubs/up.sh) i wykonuje testy pod Mono na Xvfb. Kończy się linią "N passed, N failed".
# Testy biegną z HOME w folderze tymczasowym, więc rejestr Mono (~/.mono/registry) użytkownika
# zostaje nietknięty.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build examples/norneVia/norneViaPrzyklad.csproj -nologo -v q
dotnet build tests/VeltaZo.Tests/VeltaZo.Tests.csproj -nologo -v q
stubs/up.sh
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
log=$(mktemp)
home=$(mktemp -d)
set +e
HOME="$home" xvfb-run -a mono "$packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" --inprocess --noresult \
  tests/VeltaZo.Tests/bin/Debug/net48/VeltaZo.Tests.dll | tee "$log"
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Test Count: [0-9]*, Passed: \([0-9]*\), Failed: \([0-9]*\),.*/\1 passed, \2 failed/p' "$log"
rm -rf "$log" "$home"
exit "$rc"
