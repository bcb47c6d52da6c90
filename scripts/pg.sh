#!/bin/sh
# Starts TORLEZO's own PostgreSQL cluster on 127.0.0.1 (the SQL Server stand-in) when it is not
# running, and (re)creates the databases: master (sys.databases), torlezo_sablon (schema and ERP
# sample data, the tests' template) and, when asked with "torlezo" and missing, the start command's torlezo.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
PORT=${TORLEZO_PG_PORT:-55432}
PASS=${TORLEZO_PG_PASSWORD:-torlezo}
DATA=${TORLEZO_PG_DATA:-/tmp/torlezo-pg}
BIN=$(ls -d /usr/lib/postgresql/*/bin | tail -1)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if ! "$BIN/pg_isready" -q -h 127.0.0.1 -p "$PORT"; then
  rm -rf "$DATA"; mkdir -p "$DATA"
  echo "$PASS" > "$DATA.pw"
  if [ "$(id -u)" = 0 ]; then chown postgres "$DATA" "$DATA.pw"; fi
  as_pg "$BIN/initdb" -D "$DATA" -U postgres --pwfile="$DATA.pw" --auth=scram-sha-256 -E UTF8 --locale=C.UTF-8 >/dev/null
  as_pg "$BIN/pg_ctl" -D "$DATA" -l "$DATA.log" -w -o "-p $PORT -k /tmp -c listen_addresses=127.0.0.1" start >/dev/null
fi
export PGPASSWORD="$PASS" PGOPTIONS="-c client_min_messages=warning"
psql() { command psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PORT" -U postgres "$@"; }
veritabani() {
  psql -d postgres -c "DROP DATABASE IF EXISTS $1 WITH (FORCE)" -c "CREATE DATABASE $1"
  psql -d "$1" -f "$ROOT/stubs/sqlserver.sql" >/dev/null
}
veritabani master
for DB in torlezo_sablon $1; do
  # The start command's database keeps its data from one start to the next.
  if [ "$DB" != torlezo_sablon ] && [ -n "$(psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$DB'")" ]; then continue; fi
  veritabani "$DB"
  sed 's/{FIRMA}/F01/g' "$ROOT/db/schema.sql" | psql -d "$DB" >/dev/null
  psql -d "$DB" -f "$ROOT/stubs/erp_ornek.sql" >/dev/null
done
