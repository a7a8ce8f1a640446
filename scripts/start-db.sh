#!/bin/sh
# Starts MariaDB for the project: data folder .run/mysql, 127.0.0.1:3306, user rws/rws.
# Does nothing when it already runs. When database rws is missing it creates it from
# CydaRel/sql/rws.sql, then runs CydaRel/sql/sample.sql if that file exists.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/.run
DATA=$RUN/mysql
SQL="mariadb --no-defaults --socket=$RUN/mysqld.sock -uroot"
if mariadb-admin --no-defaults --socket="$RUN/mysqld.sock" -uroot ping >/dev/null 2>&1; then exit 0; fi
mkdir -p "$RUN"
if [ ! -d "$DATA/mysql" ]; then
	mkdir -p "$DATA"
	mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$DATA" --lower-case-table-names=1 >"$RUN/install-db.log" 2>&1
	NEW=1
fi
setsid mariadbd --no-defaults --user="$(id -un)" --datadir="$DATA" --socket="$RUN/mysqld.sock" \
	--pid-file="$RUN/mysqld.pid" --log-error="$RUN/mysqld.err" --bind-address=127.0.0.1 --port=3306 \
	--skip-name-resolve --lower-case-table-names=1 --character-set-server=utf8mb4 \
	--collation-server=utf8mb4_general_ci </dev/null >/dev/null 2>&1 &
i=0
until mariadb-admin --no-defaults --socket="$RUN/mysqld.sock" -uroot ping >/dev/null 2>&1; do
	i=$((i+1)); [ $i -le 60 ] || { echo "MariaDB did not start, see $RUN/mysqld.err" >&2; exit 1; }
	sleep 1
done
if [ -n "$NEW" ]; then
	$SQL -e "CREATE USER 'rws'@'127.0.0.1' IDENTIFIED BY 'rws'; CREATE USER 'rws'@'localhost' IDENTIFIED BY 'rws';
GRANT ALL PRIVILEGES ON *.* TO 'rws'@'127.0.0.1' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'rws'@'localhost' WITH GRANT OPTION;"
fi
if [ ! -d "$DATA/rws" ] && [ -f "$ROOT/CydaRel/sql/rws.sql" ]; then
	cd "$ROOT/CydaRel/sql"
	$SQL -e "CREATE DATABASE rws"
	$SQL rws < rws.sql
	if [ -f sample.sql ]; then $SQL rws < sample.sql; fi
fi
echo "MariaDB on 127.0.0.1:3306 (data $DATA)"
