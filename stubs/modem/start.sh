#!/bin/bash
# Stand-in for a GSM modem: builds the ioctl shim and the AT responder, then serves the responder on
# a pty linked as DIR/COM<N> until killed (SIGTERM/SIGINT); the link is removed on exit.
# Usage: start.sh DIR N [--inbox DIR] [--sent DIR] [--balance X] [--fail FLAGFILE]
#                       [--slow FLAGFILE] [--mute FLAGFILE]
#                       [--imei X] [--imsi X] [--maker X] [--model X] [--number X]
# Prints the LD_PRELOAD=... setting the program's mono must run with.
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe=$here/bin/Debug/ModemStub.exe
if [ "$1" = --serve ]; then
    args=()
    [ -z "$MODEM_ARGS" ] || mapfile -t args <<< "$MODEM_ARGS"
    exec mono "$exe" "${args[@]}"
fi
[ $# -ge 2 ] || { echo "usage: $0 DIR N [options]" >&2; exit 2; }
shim=$here/bin/ptyshim.so
mkdir -p "$here/bin"
[ "$shim" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -O2 -o "$shim" "$here/ptyshim.c" -ldl
if [ ! -f "$exe" ] || [ "$here/Program.cs" -nt "$exe" ] || [ "$here/ModemStub.csproj" -nt "$exe" ]; then
    dotnet build "$here/ModemStub.csproj" -nologo -v q >&2
fi
mkdir -p "$1"
link=$(cd "$1" && pwd)/COM$2
shift 2
export MODEM_ARGS
MODEM_ARGS=$(printf '%s\n' "$@")
socat pty,raw,echo=0,link="$link" EXEC:"$here/start.sh --serve" &
pid=$!
trap 'kill $pid 2>/dev/null; rm -f "$link"' EXIT
trap 'exit 0' TERM INT HUP
for i in $(seq 100); do [ -e "$link" ] && break; sleep 0.1; done
[ -e "$link" ]
echo "LD_PRELOAD=$shim"
wait $pid
