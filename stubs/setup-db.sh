#!/bin/sh
# Stand-in for the Access database: sets up PostgreSQL on localhost with the databases payroll (the program's)
# and payroll_test (the tests'), both from Payroll1/Payroll1.sql. Run as root from the project's root.
set -e
dpkg -s postgresql >/dev/null 2>&1 || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql; }
pg_ctlcluster 15 main start 2>/dev/null || true
su postgres -c "psql -qc \"ALTER ROLE postgres PASSWORD 'postgres'\""
for db in payroll payroll_test; do
  if ! su postgres -c "psql -lqt" | cut -d'|' -f1 | grep -qw "$db"; then
    su postgres -c "createdb $db"
    su postgres -c "psql -q -v ON_ERROR_STOP=1 -d $db" < Payroll1/Payroll1.sql
  fi
done
