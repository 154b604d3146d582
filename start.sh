#!/usr/bin/env bash
# Starts the program as a user starts it, with what it needs on this machine: Debian's Firebird server,
# the stand-in archive (stubs/archive) with its archive4.asf, the Flickr host names mapped to this
# machine, and the stand-in browser engine (stubs/mono-webkit). Its arguments go to the program: each is
# an upload request (an UploadParam as XML). Needs root.
set -e
here=$(cd "$(dirname "$0")" && pwd)
archive=${ARCHIVE_DIR:-/var/tmp/flickr-archive}
pidof firebird >/dev/null || /etc/init.d/firebird3.0 start >/dev/null
[ -f "$archive/archive4.asf" ] || "$here/stubs/archive/create-archive.sh" "$archive"
grep -q 'api\.flickr\.com' /etc/hosts || echo "127.0.0.1 api.flickr.com up.flickr.com" >> /etc/hosts
exe=$here/src/bin/Debug/net48/FlickrUpload.exe
webkit=$here/stubs/mono-webkit/bin/Debug/net48
[ -f "$exe" ] || dotnet build -v q "$here/src" >/dev/null
[ -f "$webkit/mono-webkit.dll" ] || dotnet build -v q "$here/stubs/mono-webkit" >/dev/null
export MONO_BROWSER_ENGINE=webkit MONO_PATH=$webkit MONO_EVENTLOG_TYPE=local:${EVENTLOG_DIR:-/var/tmp/flickr-eventlog}
cd "$archive"
if [ -n "$DISPLAY" ]; then exec mono "$exe" "$@"; else exec xvfb-run -a mono "$exe" "$@"; fi
