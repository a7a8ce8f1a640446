#!/bin/sh
# Starts the admin tool (Server) under Xvfb: MariaDB, the registry values, then the program
# (on group rwstest, message MessageTest of the sample data).
. "$(dirname "$0")/env.sh"
"$ROOT/scripts/start-db.sh" || exit 1
exec xvfb-run -a mono "$ROOT/Server/bin/Server.exe"
