#!/usr/bin/env bash
# Installs (with apt-get, where missing) and starts MariaDB, the database behind the SQL Server
# stand-in, and makes the database named by $1 for the user pms (password pms) with the PMS schema.
# With "fresh" as $2 the database is made anew; otherwise an existing one is kept as it is.
set -e
db=${1:-pms}
here=$(cd "$(dirname "$0")/.." && pwd)
if ! command -v mysqld >/dev/null 2>&1 && [ ! -x /usr/sbin/mariadbd ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  (service mariadb start || service mysql start) >/dev/null
  for i in $(seq 30); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
[ "$2" = fresh ] && mysql -u root -e "DROP DATABASE IF EXISTS $db"
mysql -u root <<SQL
CREATE DATABASE IF NOT EXISTS $db;
CREATE USER IF NOT EXISTS 'pms'@'localhost' IDENTIFIED BY 'pms';
CREATE USER IF NOT EXISTS 'pms'@'127.0.0.1' IDENTIFIED BY 'pms';
GRANT ALL PRIVILEGES ON $db.* TO 'pms'@'localhost';
GRANT ALL PRIVILEGES ON $db.* TO 'pms'@'127.0.0.1';
SQL
if [ -z "$(mysql -u root -N -e "SHOW TABLES FROM $db LIKE 'PMS_Sys_TaskBook'")" ]; then
  mysql -u root "$db" < "$here/sql/PmsSchema.sql"
fi
