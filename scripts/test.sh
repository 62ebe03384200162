#!/bin/bash
# Builds everything, recreates the database from the schema and runs every test.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build
scripts/database.sh --recreate
dotnet test --no-build
