#!/bin/bash
# Starts the stand-ins that are not running:
#   the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:$DIRECTORYGATE_SQL_PORT (1433), with its
#   data in $DIRECTORYGATE_SQL_DATA (~/.directorygate/DirectoryGate.db), and
#   the Active Directory stand-in (stubs/ActiveDirectory) on ldap://127.0.0.1:389/ for "localhost".
# --reset starts both afresh: a new data file (the old one is removed) and the seeded directory.
set -eu
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PORT="${DIRECTORYGATE_SQL_PORT:-1433}"
DATA="${DIRECTORYGATE_SQL_DATA:-$HOME/.directorygate/DirectoryGate.db}"
SERVER="$HERE/SqlServer/bin/Debug/net10.0/SqlServer.dll"

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if [ "${1:-}" = "--reset" ]; then
    pkill -f "SqlServer.dll .* $PORT\$" 2>/dev/null || true
    sleep 0.5
    rm -f "$DATA"
    bash "$HERE/ActiveDirectory/start.sh" --reset
else
    bash "$HERE/ActiveDirectory/start.sh"
fi

if ! listening "$PORT"; then
    [ -f "$SERVER" ] || dotnet build "$HERE/SqlServer/SqlServer.csproj" -v q -nologo >/dev/null
    mkdir -p "$(dirname "$DATA")"
    nohup dotnet "$SERVER" "$DATA" "$PORT" > "$(dirname "$DATA")/SqlServer-$PORT.log" 2>&1 &
    for i in $(seq 100); do listening "$PORT" && break; sleep 0.2; done
    listening "$PORT" || { echo "the SQL Server stand-in did not start" >&2; exit 1; }
fi
