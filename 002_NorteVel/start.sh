#!/usr/bin/env bash
# Builds and starts the desktop program with what it needs from stubs/: the CDCA database
# (PostgreSQL through ODBC, stubs/cdca-db.sh), the sign-in and update-server stand-ins.
set -e
here=$(cd "$(dirname "$0")" && pwd)
stubs="$here/../stubs"
. "$stubs/cdca-db.sh"
start_standin() {   # port script [args]
    (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null || { nohup python3 "$stubs/$2" "$1" "${@:3}" >/tmp/cdca-standin-$1.log 2>&1 & sleep 0.5; }
}
start_standin 18081 signin_server.py
start_standin 18082 update_server.py
dotnet build "$here/Multichannel_ECG.csproj" -v q -nologo >/dev/null
cd "$here/bin/Debug/net48"
MONO_IOMAP=all exec mono Multichannel_ECG.exe "$@"
