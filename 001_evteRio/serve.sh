#!/bin/sh
# Serves web/ at http://127.0.0.1:8088/Default.aspx: MariaDB (mariadb.sh), fastcgi-mono-server4 on
# 127.0.0.1:9088 and nginx with nginx.conf, both in the background with pid and logs in /tmp/evteRio.
# Stop with: kill $(cat /tmp/evteRio/fastcgi.pid) $(cat /tmp/evteRio/nginx.pid)
set -e
here=$(cd "$(dirname "$0")" && pwd)
"$here/mariadb.sh"
(cd "$here" && dotnet build -v q -nologo >/dev/null)
mkdir -p /tmp/evteRio
ln -sfn "$here/web" /tmp/evteRio/web
fastcgi-mono-server4 /applications=/:"$here/web/" /socket=tcp:127.0.0.1:9088 \
    </dev/null >/tmp/evteRio/fastcgi.log 2>&1 &
echo $! >/tmp/evteRio/fastcgi.pid
nginx -p /tmp/evteRio/ -e error.log -c "$here/nginx.conf"
i=0
until curl -sf -o /dev/null http://127.0.0.1:8088/Default.aspx; do
    i=$((i + 1)); [ $i -le 60 ] || { echo "the page did not answer, see /tmp/evteRio/*.log" >&2; exit 1; }
    sleep 1
done
echo "http://127.0.0.1:8088/Default.aspx"
