#!/bin/sh
# Stops the web hosts and MariaDB that the start scripts started.
. "$(dirname "$0")/env.sh"
for p in "$RUN"/nginx-*/nginx.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null; done
pkill -f fastcgi-mono-server4
"$ROOT/scripts/stop-db.sh" 2>/dev/null
true
