#!/bin/bash
cd "$(dirname "$0")"
dotnet build src || exit 1
[ -f src/App_Data/Database1.db ] || sqlite3 src/App_Data/Database1.db < src/App_Data/Database1.sql
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
