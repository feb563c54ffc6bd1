#!/usr/bin/env bash
# Installs and starts what the program and its tests need on a Debian machine: mono with
# Windows Forms, Xvfb, PostgreSQL with the databases made from db/, CUPS with a PDF printer.
# Database "turnierdb" is made once with the example; the test database ("turnierdb_test", or
# $TTTURNIER_TEST_DB) is made new each time.
set -euo pipefail
cd "$(dirname "$0")/.."
pkgs="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth postgresql cups printer-driver-cups-pdf"
missing=$(for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -q $*"; }
psql_pg "-tc \"SELECT 1 FROM pg_roles WHERE rolname='tturnier'\"" | grep -q 1 ||
    psql_pg "-c \"CREATE ROLE tturnier LOGIN PASSWORD 'tturnier'\""
make_db() {
    psql_pg "-c \"CREATE DATABASE $1 OWNER tturnier\""
    PGPASSWORD=tturnier psql -h localhost -U tturnier -d "$1" -v ON_ERROR_STOP=1 -q -f db/schema.sql -f db/example.sql >/dev/null
}
psql_pg "-tc \"SELECT 1 FROM pg_database WHERE datname='turnierdb'\"" | grep -q 1 || make_db turnierdb
test_db=${TTTURNIER_TEST_DB:-turnierdb_test}
psql_pg "-c \"DROP DATABASE IF EXISTS $test_db\""
make_db "$test_db"

pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF 2>/dev/null
