#!/bin/bash
# Builds everything, recreates the database from the schema, serves the site and runs every test;
# then stops what it started: the site, and PostgreSQL when it was not running before.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build
read -r version cluster _ < <(pg_lsclusters --no-header)
pg_isready -q -h localhost && postgres_was_running=1
stop() {
    scripts/site.sh stop
    [ -n "${postgres_was_running:-}" ] || pg_ctlcluster "$version" "$cluster" stop
}
trap stop EXIT
scripts/database.sh --recreate
scripts/site.sh start
dotnet test --no-build
