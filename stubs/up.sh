#!/usr/bin/env bash
# Uruchamia to, czego program potrzebuje w miejsce SQL Servera: klaster PostgreSQL (jako użytkownik
# postgres, bo PostgreSQL nie działa jako root), bazy veltazo (zostaje) i veltazo_test (zawsze od
# nowa) z db/schema.sql oraz zastępczy SQL Server z stubs/SqlServer. Powtórne wywołanie niczego
# nie psuje: działające usługi zostają.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
var=${VELTAZO_VAR:-/tmp/veltazo}
pgport=54330
tdsport=14330
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
as_postgres() { runuser -u postgres -w PGOPTIONS -- "$@"; }
psql_() { PGOPTIONS=--client-min-messages=warning as_postgres "$pgbin/psql" -h 127.0.0.1 -p $pgport -U postgres -v ON_ERROR_STOP=1 -q "$@"; }
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

mkdir -p "$var"
chmod 755 "$var"
if ! listening $pgport; then
  if [ ! -f "$var/pgdata/PG_VERSION" ]; then
    install -d -o postgres -g postgres "$var/pgdata"
    as_postgres "$pgbin/initdb" -D "$var/pgdata" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null
  fi
  as_postgres "$pgbin/pg_ctl" -D "$var/pgdata" -l "$var/pgdata/postgres.log" -w \
    -o "-p $pgport -c listen_addresses=127.0.0.1 -k $var/pgdata" start >/dev/null
fi

if [ -z "$(psql_ -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'veltazo'")" ]; then
  psql_ -d postgres -c "CREATE DATABASE veltazo"
  psql_ -d veltazo -f - < "$root/db/schema.sql"
fi
psql_ -d postgres -c "DROP DATABASE IF EXISTS veltazo_test WITH (FORCE)" -c "CREATE DATABASE veltazo_test"
psql_ -d veltazo_test -f - < "$root/db/schema.sql"

if ! listening $tdsport; then
  dotnet build "$root/stubs/SqlServer/SqlServer.csproj" -nologo -v q -o "$var/SqlServer" >/dev/null
  nohup dotnet "$var/SqlServer/SqlServer.dll" > "$var/SqlServer.log" 2>&1 &
  for _ in $(seq 50); do listening $tdsport && break; sleep 0.2; done
  listening $tdsport || { cat "$var/SqlServer.log"; exit 1; }
fi
