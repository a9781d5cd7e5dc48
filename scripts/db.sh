#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:3306 if it is not running, and creates a database and its user if missing.
# Usage: scripts/db.sh [database] [user] [password]   (defaults: cyvafen cyvafen cyvafen)
set -euo pipefail
db=${1:-cyvafen}; user=${2:-cyvafen}; pass=${3:-cyvafen}
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  if [ ! -d /var/lib/mysql/mysql ]; then mariadb-install-db --user=mysql >/dev/null; fi
  (mysqld_safe --bind-address=127.0.0.1 --port=3306 --lower-case-table-names=1 >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot <<SQL
CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pass';
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$pass';
GRANT ALL ON \`$db\`.* TO '$user'@'localhost';
GRANT ALL ON \`$db\`.* TO '$user'@'127.0.0.1';
SQL
