#!/bin/bash
# Installs and starts PostgreSQL and MariaDB with their ODBC drivers, and makes the test database "peldaria" (user peldaria/peldaria) and the DSN peldaria_mariadb.
set -eu
export DEBIAN_FRONTEND=noninteractive
apt-get install -y -qq postgresql odbc-postgresql mariadb-server odbc-mariadb mdbtools >/dev/null
service postgresql start
service mariadb start
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='peldaria'\"" | grep -q 1 || su postgres -c "psql -qc \"CREATE ROLE peldaria LOGIN PASSWORD 'peldaria'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='peldaria'\"" | grep -q 1 || su postgres -c "createdb -O peldaria peldaria"
mysql -u root -e "CREATE DATABASE IF NOT EXISTS peldaria CHARACTER SET utf8mb4; CREATE USER IF NOT EXISTS 'peldaria'@'127.0.0.1' IDENTIFIED BY 'peldaria'; GRANT ALL ON peldaria.* TO 'peldaria'@'127.0.0.1';"
grep -q '^\[peldaria_mariadb\]' /etc/odbc.ini 2>/dev/null || printf '[peldaria_mariadb]\nDriver=MariaDB Unicode\nServer=127.0.0.1\nPort=3306\nDatabase=peldaria\nCharacterSet=utf8mb4\n' >> /etc/odbc.ini
