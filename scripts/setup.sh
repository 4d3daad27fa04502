#!/usr/bin/env bash
# Installs what the program needs on a Debian machine (as root), starts PostgreSQL, creates the
# role and the database from the schema script, sets up the PDF printer and builds every part.
# Settings: NORTATRA_DB (database, default nortatra), NORTATRA_DB_USER / NORTATRA_DB_PASSWORD
# (default nortatra / nortatra). The same values are in App.config.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
DB=${NORTATRA_DB:-nortatra}
DBUSER=${NORTATRA_DB_USER:-nortatra}
DBPASS=${NORTATRA_DB_PASSWORD:-nortatra}

need=()
for p in mono-complete xvfb postgresql fonts-dejavu-core fonts-urw-base35 poppler-utils; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

# PostgreSQL: start the cluster, then the role and the databases.
cluster=$(pg_lsclusters -h | awk 'NR==1{print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
until su postgres -c "psql -qtAc 'select 1'" >/dev/null 2>&1; do sleep 1; done
psql_su() { su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -v ON_ERROR_STOP=1 -qtA $*"; }
if [ "$(psql_su "-c \"select 1 from pg_roles where rolname='$DBUSER'\"")" != "1" ]; then
  psql_su "-c \"create role $DBUSER login createdb password '$DBPASS'\""
fi
# make_db NAME: a new database owned by the role, holding the schema and its seed data.
make_db() {
  psql_su "-c \"drop database if exists $1 with (force)\""
  psql_su "-c \"create database $1 owner $DBUSER\""
  PGPASSWORD=$DBPASS psql -v ON_ERROR_STOP=1 -q -h localhost -U "$DBUSER" -d "$1" -f "$root/nortatra.Data/sql/schema.sql" >/dev/null
}
# The shop's database is made once and then kept.
if [ "$(psql_su "-c \"select 1 from pg_database where datname='$DB'\"")" != "1" ]; then
  make_db "$DB"
fi

# The printer stand-in: printed invoices, labels and reports land as PDF files in ~/PDF.
bash "$root/scripts/printer.sh"

cd "$root"
dotnet build Nortatra.slnx -nologo -v q -clp:ErrorsOnly
