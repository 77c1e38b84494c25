#!/usr/bin/env bash
# Builds the screen, creates its SQLite database when missing, and serves it at
# http://127.0.0.1:8080/UID02201B.aspx through nginx and the Mono FastCGI server (both on loopback).
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
FASTCGI_PORT=${FASTCGI_PORT:-9001}
cd "$ROOT"
dotnet build UserPanel.csproj -nologo -v q
mkdir -p App_Data .run
[ -f App_Data/ixlelin.db ] || sqlite3 App_Data/ixlelin.db < db/UID02201B.sql
sed -e "s#@ROOT@#$ROOT#g" -e "s#@FASTCGI_PORT@#$FASTCGI_PORT#g" nginx.conf > .run/nginx.conf
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" > .run/fastcgi.log 2>&1 &
FASTCGI_PID=$!
trap 'kill $FASTCGI_PID 2>/dev/null; nginx -p "$ROOT/.run" -c "$ROOT/.run/nginx.conf" -s stop 2>/dev/null || true' EXIT INT TERM
nginx -p "$ROOT/.run" -c "$ROOT/.run/nginx.conf"
echo "UID02201B is served at http://127.0.0.1:8080/UID02201B.aspx?ZZLiveBlock=DEMO (Ctrl-C stops it)"
wait $FASTCGI_PID
