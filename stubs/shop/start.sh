#!/bin/bash
# Stand-in for the shop's servers: starts MariaDB (fresh database `shop` from schema.sql), PHP's
# built-in web server on 127.0.0.1:8088 and an FTP server on 127.0.0.1:2121, both rooted at
# /tmp/shop-stand-in/www, then copies Setup/config.xml into <dir>/Setup/ for each argument.
# Usage: stubs/shop/start.sh [dir ...]      Safe to run again; it returns once everything answers.
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
RUN=/tmp/shop-stand-in
WWW=$RUN/www

port_open() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }

PKGS="mariadb-server php-cli php-mysql php-gd python3-pyftpdlib"
if ! dpkg -s $PKGS >/dev/null 2>&1; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -qq </dev/null
    apt-get install -y -qq $PKGS </dev/null
fi

mkdir -p $RUN
if ! mariadb-admin ping >/dev/null 2>&1; then
    setsid -w service mariadb start </dev/null >>$RUN/mariadb.log 2>&1
fi
for i in $(seq 60); do
    mariadb-admin ping >/dev/null 2>&1 && break
    sleep 0.5
done

mariadb --default-character-set=utf8mb4 <"$HERE/schema.sql"
mariadb -e "CREATE USER IF NOT EXISTS 'shop'@'localhost' IDENTIFIED BY 'shop';
            GRANT ALL PRIVILEGES ON shop.* TO 'shop'@'localhost';"

mkdir -p $WWW
rm -rf $WWW/SKLAD_DB $WWW/img
cp -r "$HERE/www/." $WWW/
mkdir -p $WWW/img/p $WWW/img/c

if ! port_open 8088; then
    PHP_CLI_SERVER_WORKERS=4 nohup setsid php -S 127.0.0.1:8088 -t $WWW </dev/null >>$RUN/php.log 2>&1 &
fi
if ! port_open 2121; then
    nohup setsid /usr/bin/python3 "$HERE/ftp.py" $WWW </dev/null >>$RUN/ftp.log 2>&1 &
fi
for i in $(seq 60); do
    port_open 8088 && port_open 2121 && break
    sleep 0.5
done
port_open 8088 && port_open 2121 || { echo "shop stand-in did not start, see $RUN/*.log" >&2; exit 1; }

for d in "$@"; do
    mkdir -p "$d/Setup"
    cp "$HERE/Setup/config.xml" "$d/Setup/config.xml"
done
echo "shop stand-in running: http://127.0.0.1:8088 ftp://127.0.0.1:2121 (web root $WWW)"
