#!/usr/bin/env bash
# Starts the server stand-in (stubs/Api) and the phone stand-in (stubs/Device) together.
# Type the device's commands on standard input; the server prints the mail it sends.
set -euo pipefail
cd "$(dirname "$0")"
port="${VELVATRO_PORT:-5080}"
dotnet build VelvaTro.sln -nologo -v q >/dev/null
dotnet run --project stubs/Api --no-build -- --urls "http://127.0.0.1:$port" &
api=$!
trap 'kill $api 2>/dev/null' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
export VELVATRO_API_URL="http://127.0.0.1:$port/api" VELVATRO_WEB_URL="http://127.0.0.1:$port"
dotnet run --project stubs/Device --no-build
