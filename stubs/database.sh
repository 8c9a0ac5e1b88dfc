#!/usr/bin/env bash
# Starts MariaDB (the database behind the SQL Server stand-in) if it is not running, and makes the
# database named by $1 anew with the PMS schema, for the user pms (password pms).
set -e
db=${1:-pms}
here=$(cd "$(dirname "$0")/.." && pwd)
if ! mysqladmin ping --silent 2>/dev/null; then
  (service mariadb start || service mysql start) >/dev/null
  for i in $(seq 30); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -u root <<SQL
DROP DATABASE IF EXISTS $db;
CREATE DATABASE $db;
CREATE USER IF NOT EXISTS 'pms'@'localhost' IDENTIFIED BY 'pms';
CREATE USER IF NOT EXISTS 'pms'@'127.0.0.1' IDENTIFIED BY 'pms';
GRANT ALL PRIVILEGES ON $db.* TO 'pms'@'localhost';
GRANT ALL PRIVILEGES ON $db.* TO 'pms'@'127.0.0.1';
SQL
mysql -u root "$db" < "$here/sql/PmsSchema.sql"
