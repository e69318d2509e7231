#!/bin/bash
# Serves the Export service at http://127.0.0.1:8080/Export.svc, standing in for IIS:
# fastcgi-mono-server4 (Mono's ASP.NET host) on this folder, behind nginx. Ctrl-C stops both.
cd "$(dirname "$0")" || exit 1
dotnet build || exit 1
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 &
mono=$!
trap 'kill $mono' EXIT
nginx -p "$PWD/" -c nginx.conf -e stderr
