#!/bin/bash
# The test command: installs what is missing, builds, starts the stand-ins afresh (the SQL Server
# stand-in on its own port and data file) and runs all tests under Mono, on Xvfb when there is no
# display.
set -eu
cd "$(dirname "${BASH_SOURCE[0]}")"
bash install.sh
dotnet build DirectoryGate.slnx -nologo -v q
export DIRECTORYGATE_SQL_PORT=14330
export DIRECTORYGATE_SQL_DATA="$(mktemp -d)/DirectoryGate.db"
bash stubs/start.sh --reset
trap 'pkill -f "SqlServer.dll .* $DIRECTORYGATE_SQL_PORT\$" || true' EXIT
export MONO_IOMAP=all PATH="$PWD/stubs/programs:$PATH"
export DIRECTORYGATE_OPENED="$(dirname "$DIRECTORYGATE_SQL_DATA")/opened.txt"
if [ -z "${DISPLAY:-}" ]; then
    xvfb-run -a dotnet test tests/DirectoryGate.Tests.csproj --no-build "$@"
else
    dotnet test tests/DirectoryGate.Tests.csproj --no-build "$@"
fi
