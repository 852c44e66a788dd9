#!/usr/bin/env bash
# Starts MariaDB if it is not running, creates the database and its account, loads the schema.
# DB_NAME picks another database (default raldera).
set -e
db=${DB_NAME:-raldera}
here=$(cd "$(dirname "$0")/.." && pwd)
if ! mysqladmin ping >/dev/null 2>&1; then
  (service mariadb start || service mysql start) >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS \`$db\` DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'raldera'@'localhost' IDENTIFIED BY 'raldera';
CREATE USER IF NOT EXISTS 'raldera'@'127.0.0.1' IDENTIFIED BY 'raldera';
GRANT ALL ON \`$db\`.* TO 'raldera'@'localhost';
GRANT ALL ON \`$db\`.* TO 'raldera'@'127.0.0.1';"
mysql "$db" < "$here/src/Database/schema.sql"
