#!/usr/bin/env bash
# Stand-in for SQL Server: starts a local MariaDB server (installing Debian's mariadb-server when
# it is missing), makes the Bootik database and user of DataBase's connection setting afresh and
# loads src/schema.sql. Runs as root; safe to run again and again.
set -euo pipefail
cd "$(dirname "$0")/.."
export PATH="$PATH:/usr/sbin"

if ! command -v mariadbd >/dev/null; then
  echo "installing mariadb-server"
  apt-get update >/tmp/bootik-apt.log 2>&1 || { cat /tmp/bootik-apt.log; exit 1; }
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server >>/tmp/bootik-apt.log 2>&1 \
    || { cat /tmp/bootik-apt.log; exit 1; }
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  echo "starting mariadbd"
  mkdir -p /run/mysqld
  chown mysql:mysql /run/mysqld
  setsid mariadbd --user=mysql </dev/null >/tmp/bootik-mariadbd.log 2>&1 &
fi

for i in $(seq 60); do
  mariadb-admin ping --silent >/dev/null 2>&1 && break
  sleep 1
done
mariadb-admin ping --silent >/dev/null 2>&1 || { cat /tmp/bootik-mariadbd.log; exit 1; }

mariadb <<'SQL'
DROP DATABASE IF EXISTS Bootik;
CREATE DATABASE Bootik CHARACTER SET utf8mb4;
DROP USER IF EXISTS 'bootik'@'localhost';
CREATE USER 'bootik'@'localhost' IDENTIFIED BY 'bootik';
GRANT ALL PRIVILEGES ON Bootik.* TO 'bootik'@'localhost';
SQL
mariadb Bootik < src/schema.sql
echo "database Bootik ready"
