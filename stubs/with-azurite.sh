#!/usr/bin/env bash
# Runs a command with Azurite, the storage server the stand-in storage client talks to, listening
# on 127.0.0.1 only (blob 10000, queue 10001, table 10002), and stops it afterwards.
# Usage: bash stubs/with-azurite.sh COMMAND [ARGS...]
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
if [ ! -x "$here/node_modules/.bin/azurite" ]; then
  (cd "$here" && npm ci --no-audit --no-fund --loglevel=error)
fi
data="$(mktemp -d)"
"$here/node_modules/.bin/azurite" --silent --skipApiVersionCheck --location "$data" \
  --blobHost 127.0.0.1 --queueHost 127.0.0.1 --tableHost 127.0.0.1 >"$data/azurite.log" 2>&1 &
azurite=$!
trap 'kill $azurite 2>/dev/null; wait $azurite 2>/dev/null; rm -rf "$data"' EXIT
for port in 10000 10001; do
  for _ in $(seq 1 100); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then break; fi
    kill -0 $azurite 2>/dev/null || { cat "$data/azurite.log"; exit 1; }
    sleep 0.2
  done
done
"$@"
