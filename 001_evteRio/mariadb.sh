#!/bin/sh
# Starts MariaDB on this machine if it is not running, then creates the database Labor2010, the
# user of web/Web.config and, when it is missing, the table member from web/member.sql.
# Run as root (the MariaDB root account signs in through the unix socket).
set -e
cd "$(dirname "$0")"
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start </dev/null >/dev/null 2>&1 || (mysqld_safe </dev/null >/dev/null 2>&1 &)
    i=0
    until mysqladmin ping >/dev/null 2>&1; do
        i=$((i + 1)); [ $i -le 60 ] || { echo "MariaDB did not start" >&2; exit 1; }
        sleep 1
    done
fi
mysql -u root <<'SQL'
CREATE DATABASE IF NOT EXISTS Labor2010;
CREATE USER IF NOT EXISTS 'evterio'@'%' IDENTIFIED BY 'evterio2010';
GRANT ALL ON Labor2010.* TO 'evterio'@'%';
SQL
if [ -z "$(mysql -u root -N -e "SHOW TABLES LIKE 'member'" Labor2010)" ]; then
    mysql -u root Labor2010 < web/member.sql
fi
