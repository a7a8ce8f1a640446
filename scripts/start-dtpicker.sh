#!/bin/sh
# Serves the DTPicker example page (DTPicker/example, built by dotnet build) and prints its URL.
. "$(dirname "$0")/env.sh"
"$ROOT/scripts/host.sh" "$ROOT/DTPicker/example" 8082 || exit 1
echo "DTPicker example: http://127.0.0.1:8082/"
