#!/bin/sh
# Starts the admin tool (005_Server) under Xvfb: MariaDB, the registry values, then the program
# (on group rwstest, message MessageTest of the sample data).
. "$(dirname "$0")/env.sh"
"$ROOT/scripts/start-db.sh" || exit 1
exec xvfb-run -a mono "$ROOT/005_Server/bin/Server.exe"
