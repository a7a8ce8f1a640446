#!/bin/sh
# Stops the MariaDB that scripts/start-db.sh started (if it runs).
RUN=$(cd "$(dirname "$0")/.." && pwd)/.run
mariadb-admin --no-defaults --socket="$RUN/mysqld.sock" -uroot shutdown 2>/dev/null || true
