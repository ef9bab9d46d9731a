#!/usr/bin/env bash
# Builds the site and starts the SQL Server stand-in (port 1433), fastcgi-mono-server4 (port 9000) and nginx:
# http://127.0.0.1:8080/Default.aspx. "./start.sh stop" stops them; "./start.sh test" runs the tests on a fresh database.
cd "$(dirname "$0")"
mkdir -p run
for pid in run/*.pid; do [ -f "$pid" ] && kill $(cat "$pid") 2>/dev/null; rm -f "$pid"; done
[ "$1" = stop ] && exit 0
[ "$1" = test ] && rm -f run/Taxi.db
dotnet build LINQ -nologo -v q || exit 1
python3 stubs/sqlserver.py 1433 run/Taxi.db LinqDAL/Taxi.sql > run/sqlserver.log 2>&1 & echo $! > run/sqlserver.pid
fastcgi-mono-server4 /applications=/:"$PWD/LINQ" /socket=tcp:127.0.0.1:9000 > run/fastcgi.log 2>&1 & echo $! > run/fastcgi.pid
nginx -c "$PWD/nginx.conf" -p "$PWD/run" || exit 1
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 2; done
[ "$1" = test ] || exit 0
dotnet test tests; status=$?
"$0" stop
exit $status
