#!/usr/bin/env bash
# Starts MariaDB if it isn't running, and creates SSTDB2 (from SSTDB2.sql) and the user that
# offlinedvd.ini's ConString names if they aren't there. Run as root (or a MariaDB admin).
set -euo pipefail
cd "$(dirname "$0")"
if ! mysqladmin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
    for _ in $(seq 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS SSTDB2;
    CREATE USER IF NOT EXISTS '<DB_USER>'@'localhost' IDENTIFIED BY '<DB_PASSWORD>';
    GRANT ALL ON SSTDB2.* TO '<DB_USER>'@'localhost';"
if [ -z "$(mysql -N SSTDB2 -e "SHOW TABLES LIKE 'Studies'")" ]; then
    mysql SSTDB2 < SSTDB2.sql
fi
