#!/usr/bin/env bash
# Builds the program, its tests and the example and runs them, on a clean checkout. It installs what is
# missing with apt, starts a MariaDB of its own on 127.0.0.1:3306 (lower_case_table_names=1), loads
# schema.sql and tests/data.sql into its HR database hrms, and stops the server at the end.
set -euo pipefail
cd "$(dirname "$0")/.."
export LANG=C.UTF-8 LC_ALL=C.UTF-8

need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v mariadbd >/dev/null || need="$need mariadb-server"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
if [ -n "$need" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi
# A server that the package started would hold the port.
service mariadb stop >/dev/null 2>&1 || true

dotnet build tests/Tests.csproj
dotnet build examples/PmsReport/PmsReport.csproj

db=$(mktemp -d)
cat > "$db/my.cnf" <<CNF
[mysqld]
datadir=$db/data
socket=$db/mysqld.sock
pid-file=$db/mysqld.pid
bind-address=127.0.0.1
port=3306
lower_case_table_names=1
user=$(id -un)
[client]
socket=$db/mysqld.sock
CNF
mariadb-install-db --defaults-file="$db/my.cnf" > "$db/install.log"
mariadbd --defaults-file="$db/my.cnf" > "$db/server.log" 2>&1 &
server=$!
trap 'kill $server; wait $server || true; rm -rf "$db"' EXIT
for _ in $(seq 60); do
    mariadb --defaults-file="$db/my.cnf" -e "SELECT 1" >/dev/null 2>&1 && break
    sleep 1
done
mariadb --defaults-file="$db/my.cnf" <<SQL
DELETE FROM mysql.global_priv WHERE User = '';
FLUSH PRIVILEGES;
CREATE USER spine@'%' IDENTIFIED BY 'spine';
GRANT ALL ON *.* TO spine@'%' WITH GRANT OPTION;
CREATE DATABASE hrms;
SQL
mariadb --defaults-file="$db/my.cnf" hrms < schema.sql
mariadb --defaults-file="$db/my.cnf" hrms < tests/data.sql

mono examples/PmsReport/bin/Debug/net48/PmsReport.exe

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
