#!/bin/sh
# Starts the CydaRel web service: MariaDB, then nginx + fastcgi-mono-server4 serving CydaRel/.
. "$(dirname "$0")/env.sh"
"$ROOT/scripts/start-db.sh" && "$ROOT/scripts/host.sh" "$ROOT/CydaRel" 8080 || exit 1
echo "CydaRel service: http://127.0.0.1:8080/CydaRel.asmx"
