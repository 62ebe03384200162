#!/bin/bash
# Starts PostgreSQL (as root) and makes the project's database, timetrack, owned by the role
# timetrack (password timetrack), from TimeTrackLogic/schema.sql when it is missing.
# With --recreate the database is dropped and made again first.
set -euo pipefail
cd "$(dirname "$0")/.."
read -r version cluster _ < <(pg_lsclusters --no-header)
pg_ctlcluster "$version" "$cluster" start > /dev/null 2>&1 || true   # already running is fine
until pg_isready -q -h 127.0.0.1; do sleep 1; done

sql() { su postgres -c "psql -v ON_ERROR_STOP=1 -qtAc \"$1\""; }
[ -n "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'timetrack'")" ] ||
    sql "CREATE ROLE timetrack LOGIN PASSWORD 'timetrack'"
if [ "${1:-}" = "--recreate" ]; then
    sql "DROP DATABASE IF EXISTS timetrack WITH (FORCE)"
fi
if [ -z "$(sql "SELECT 1 FROM pg_database WHERE datname = 'timetrack'")" ]; then
    sql "CREATE DATABASE timetrack OWNER timetrack"
    PGPASSWORD=timetrack psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U timetrack -d timetrack -f TimeTrackLogic/schema.sql
fi
