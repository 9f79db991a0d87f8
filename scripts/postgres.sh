#!/usr/bin/env bash
# Makes sure a throwaway PostgreSQL cluster answers on 127.0.0.1:5433 (trust auth, user postgres)
# for the API and its tests: installs Debian's server where it is missing, creates the cluster in
# a folder that the postgres user owns, and starts it. Does nothing when the server answers already.
set -euo pipefail

PORT=5433
DATA=/tmp/myapi-postgres

bindir() { ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1; }

BIN=$(bindir)
if [ -z "$BIN" ] || [ ! -x "$BIN/postgres" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
    BIN=$(bindir)
fi

if "$BIN/pg_isready" -q -h 127.0.0.1 -p "$PORT"; then
    exit 0
fi

if [ ! -f "$DATA/PG_VERSION" ]; then
    rm -rf "$DATA"
    mkdir -p "$DATA"
    chown postgres:postgres "$DATA"
    runuser -u postgres -- "$BIN/initdb" -D "$DATA" -U postgres --auth=trust -E UTF8 --no-locale >/dev/null
fi

runuser -u postgres -- "$BIN/pg_ctl" -D "$DATA" -l "$DATA/server.log" -w \
    -o "-p $PORT -c listen_addresses=127.0.0.1 -k $DATA" start
