#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono. Starts MariaDB (database cyvafen_test) for the tests that need it.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/db.sh cyvafen_test cyvafen cyvafen
bash scripts/db.sh cyvafen_token cyvafen cyvafen
dotnet build Cyvafen.sln
dotnet test tests/Cyvafen.Tests --no-build "$@"
