#!/usr/bin/env bash
# Stand-in for the photo archive program, which keeps its archives in Firebird databases: makes an empty
# archive database from schema.sql in the folder given (archive.fdb) and an archive4.asf beside it that
# names it. Starts Debian's Firebird server when it is not running, and sets SYSDBA's password to
# masterkey, the one that Model/Server.cs connects with. Needs root.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=$(realpath -m "$1")
db="$dir/archive.fdb"
pidof firebird >/dev/null || /etc/init.d/firebird3.0 start >/dev/null
mkdir -p "$dir"
chown firebird "$dir"
if [ ! -f "$db" ]; then
  pw=$(. /etc/firebird/3.0/SYSDBA.password; echo "$ISC_PASSWORD")
  sql="create database 'localhost:$db' user 'SYSDBA' password '$pw' default character set UTF8;"
  [ "$pw" = masterkey ] || sql="$sql create or alter user SYSDBA password 'masterkey'; commit;"
  echo "$sql" | isql-fb -q -b
  sed -i 's/^ISC_PASSWORD=.*/ISC_PASSWORD="masterkey"/' /etc/firebird/3.0/SYSDBA.password
  isql-fb -q -b -user SYSDBA -password masterkey -i "$here/schema.sql" "localhost:$db"
fi
echo "TArchiveList.archive0=localhost|Stand-in archive|$db" > "$dir/archive4.asf"
