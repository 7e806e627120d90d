#!/usr/bin/env bash
# Stops the servers that stubs/start.sh started.
pid=$(dirname "$0")/.run/servers.pid
[ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null
rm -f "$pid"
exit 0
