#!/bin/sh
# Starts the ZenriLin admin site: MariaDB, the registry values, then nginx + fastcgi-mono-server4 serving ZenriLin/.
. "$(dirname "$0")/env.sh"
"$ROOT/scripts/start-db.sh" && "$ROOT/scripts/host.sh" "$ROOT/ZenriLin" 8081 || exit 1
echo "ZenriLin admin site: http://127.0.0.1:8081/"
