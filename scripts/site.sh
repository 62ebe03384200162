#!/bin/bash
# "start": starts PostgreSQL, makes the database when it is missing, and serves the site built
# into TimeTrackPortal/src (after dotnet build) with fastcgi-mono-server4 behind nginx; prints the
# page's address once it answers. "stop": stops the two servers that "start" started.
set -euo pipefail
cd "$(dirname "$0")/.."
run=/tmp/timetrack-site
address=http://127.0.0.1:8080/Configuration.aspx
case "${1:-}" in
start)
    scripts/database.sh
    mkdir -p "$run"
    fastcgi-mono-server4 /applications=/:"$PWD/TimeTrackPortal/src" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 &
    echo $! > "$run/fastcgi.pid"
    nginx -p "$PWD/TimeTrackPortal/" -c nginx.conf
    # the first request compiles the page
    for _ in $(seq 120); do
        curl -sf -o /dev/null "$address" && { echo "$address"; exit 0; }
        sleep 1
    done
    echo "the page did not answer; see $run" >&2
    exit 1;;
stop)
    for pid in "$run"/*.pid; do
        [ -e "$pid" ] || continue
        kill "$(cat "$pid")" 2>/dev/null || true   # already gone is fine
        rm -f "$pid"
    done;;
*)
    echo "usage: $0 start|stop" >&2
    exit 1;;
esac
