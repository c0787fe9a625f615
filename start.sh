#!/usr/bin/env bash
# Starts the server stand-in (stubs/Api) and the phone stand-in (stubs/Device) together.
# Type the device's commands on standard input; the server's mail is shown as it is sent.
# The server keeps running after the device quits, so its data outlasts a restart of the app,
# as the company's server does; `./start.sh stop` stops it.
set -euo pipefail
cd "$(dirname "$0")"
port="${VELVATRO_PORT:-5080}"
if [ "${1:-}" = stop ]; then
  kill "$(cat "server-$port.pid")" && rm "server-$port.pid"
  exit
fi
dotnet build VelvaTro.sln -nologo -v q >/dev/null
touch "server-$port.log"
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  nohup dotnet stubs/Api/bin/Debug/net10.0/Api.dll --urls "http://127.0.0.1:$port" >>"server-$port.log" 2>&1 &
  echo $! >"server-$port.pid"
  until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
fi
tail -n 0 -f "server-$port.log" &
tail=$!
trap 'kill $tail 2>/dev/null' EXIT
export VELVATRO_API_URL="http://127.0.0.1:$port/api" VELVATRO_WEB_URL="http://127.0.0.1:$port"
dotnet run --project stubs/Device --no-build
