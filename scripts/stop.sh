#!/bin/sh
# Stops the web hosts and MariaDB that the start scripts started.
. "$(dirname "$0")/env.sh"
for p in "$RUN"/nginx-*/nginx.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null; done
for p in "$RUN"/fastcgi-*.pid; do [ -f "$p" ] && kill -- -"$(cat "$p")" 2>/dev/null; rm -f "$p"; done
"$ROOT/scripts/stop-db.sh" 2>/dev/null
true
