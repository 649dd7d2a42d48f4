#!/usr/bin/env bash
# Stand-in for the tool's SQL Server database: starts this machine's PostgreSQL (installs it
# when missing) and creates the sample database of sample.sql anew, with the login that
# RenriTra.Toolkits.EntitiesGen/EntitiesGen.config uses.
set -e
cd "$(dirname "$0")"
command -v pg_ctlcluster >/dev/null || { apt-get update && apt-get install -y postgresql; }
service postgresql start
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS entitiesgen;
DROP ROLE IF EXISTS entitiesgen;
CREATE ROLE entitiesgen LOGIN PASSWORD 'entitiesgen';
CREATE DATABASE entitiesgen OWNER entitiesgen;
SQL
PGPASSWORD=entitiesgen psql -q -v ON_ERROR_STOP=1 -h localhost -U entitiesgen -f sample.sql entitiesgen
