#!/bin/bash
# start.sh -- STAND-IN for Active Directory on OpenLDAP: starts Debian's slapd with
# slapd.conf / ad.schema / seed.ldif of this folder on ldap://127.0.0.1:389/
# (domain "localhost", DC=localhost).
#
#   bash stubs/ActiveDirectory/start.sh           start it unless it already answers
#   bash stubs/ActiveDirectory/start.sh --reset   stop it, wipe its database, start fresh
#   bash stubs/ActiveDirectory/start.sh --stop    stop it
#
# Every start that is not a no-op begins from an empty database loaded with
# seed.ldif. Needs root (port 389) and the Debian packages slapd and ldap-utils.
# A slapd that Debian's package started (or any other slapd on port 389) is
# stopped first. Exits 0 when the server answers on the base DC=localhost.
set -u

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
STATE=/tmp/directorygate-ldap
DB="$STATE/db"
PIDFILE="$STATE/slapd.pid"
LOG="$STATE/slapd.log"
URI="ldap://127.0.0.1:389/"
BASE="dc=localhost"
SLAPD=/usr/sbin/slapd

MODE=start
case "${1:-}" in
    "") ;;
    --reset) MODE=reset ;;
    --stop) MODE=stop ;;
    -h|--help) sed -n '2,13p' "$0"; exit 0 ;;
    *) echo "start.sh: unknown option '$1' (use --reset or --stop)" >&2; exit 2 ;;
esac

die() { echo "start.sh: $*" >&2; exit 1; }

for tool in "$SLAPD" /usr/sbin/slapadd ldapsearch; do
    command -v "$tool" >/dev/null 2>&1 || die "$tool not found (install the Debian packages slapd and ldap-utils)"
done

# ldapsearch on the base entry: 0 when the stand-in answers with its data.
base_answers() {
    ldapsearch -x -LLL -H "$URI" -o nettimeout=2 -l 2 -b "$BASE" -s base '(objectClass=*)' 1.1 >/dev/null 2>&1
}

our_pid() {
    local pid
    [ -f "$PIDFILE" ] || return 1
    pid="$(cat "$PIDFILE" 2>/dev/null)"
    [ -n "$pid" ] && kill -0 "$pid" 2>/dev/null || return 1
    echo "$pid"
}

# Stops one process by id: TERM, up to 5 s, then KILL.
stop_pid() {
    local pid="$1" i
    kill -0 "$pid" 2>/dev/null || return 0
    kill "$pid" 2>/dev/null
    for i in $(seq 50); do
        kill -0 "$pid" 2>/dev/null || return 0
        sleep 0.1
    done
    kill -9 "$pid" 2>/dev/null
    sleep 0.2
}

stop_ours() {
    local pid
    if pid="$(our_pid)"; then
        stop_pid "$pid"
    fi
    rm -f "$PIDFILE"
}

# Debian's own slapd (from the package's pid file), then any slapd still
# listening on port 389. Something else than slapd on 389 is an error.
stop_others() {
    local f pid pids comm
    for f in /run/slapd/slapd.pid /var/run/slapd/slapd.pid; do
        if [ -f "$f" ]; then
            pid="$(cat "$f" 2>/dev/null)"
            if [ -n "$pid" ] && [ "$(cat /proc/"$pid"/comm 2>/dev/null)" = slapd ]; then
                stop_pid "$pid"
            fi
        fi
    done
    if command -v ss >/dev/null 2>&1; then
        pids="$(ss -Hltnp 'sport = :389' 2>/dev/null | grep -o 'pid=[0-9]*' | cut -d= -f2 | sort -u)"
        for pid in $pids; do
            comm="$(cat /proc/"$pid"/comm 2>/dev/null)"
            if [ "$comm" = slapd ]; then
                stop_pid "$pid"
            else
                die "port 389 is used by '$comm' (pid $pid), not slapd; stop it first"
            fi
        done
    fi
}

if [ "$MODE" = stop ]; then
    stop_ours
    echo "start.sh: stand-in Active Directory stopped"
    exit 0
fi

if [ "$MODE" = start ] && our_pid >/dev/null && base_answers; then
    echo "start.sh: stand-in Active Directory already running on $URI ($BASE)"
    exit 0
fi

# Fresh start: stop ours and any other slapd, wipe the database.
stop_ours
stop_others
mkdir -p "$STATE" || die "cannot create $STATE"
rm -rf "$DB"
mkdir -p "$DB" || die "cannot create $DB"

# slapadd/slapd resolve "include ad.schema" relative to their working folder.
# slapadd (offline) keeps the seed's DN values as written (CN=...,OU=...).
if ! ( cd "$HERE" && /usr/sbin/slapadd -q -f "$HERE/slapd.conf" -l "$HERE/seed.ldif" ) >"$STATE/seed.log" 2>&1; then
    cat "$STATE/seed.log" >&2
    die "loading seed.ldif with slapadd failed"
fi

# -d 256 (stats) keeps it in the foreground, logging each operation to $LOG.
( cd "$HERE" && setsid "$SLAPD" -f "$HERE/slapd.conf" -h "$URI" -d 256 </dev/null >"$LOG" 2>&1 & )

for i in $(seq 100); do
    base_answers && break
    sleep 0.1
done
if ! base_answers; then
    tail -n 20 "$LOG" >&2
    die "slapd did not answer on $URI (log: $LOG)"
fi
echo "start.sh: stand-in Active Directory running on $URI ($BASE), pid $(cat "$PIDFILE" 2>/dev/null), log $LOG"
exit 0
