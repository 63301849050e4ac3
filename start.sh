#!/usr/bin/env bash
# Builds the restore wizard and the engine stand-in, then runs on 127.0.0.1:
#   the engine stand-in (mono stubs/engine/bin/engine.exe stubs/engine/catalog, port 22024),
#   fastcgi-mono-server4 serving src/restore (port 9000), and nginx (port 8080) in front of it.
# Waits; Ctrl-C (or any of the three ending) stops all three.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
web="$root/src/restore"
engine="$root/stubs/engine"

dotnet build "$web/restore.csproj" -nologo -v q
if [ -f "$engine/engine.csproj" ]; then
  dotnet build "$engine/engine.csproj" -nologo -v q
fi

run="$(mktemp -d /tmp/wizard-host.XXXXXX)"
mkdir -p "$run/logs" "$run/temp"
ln -s "$web" "$run/www"

pids=()
stop() {
  trap - EXIT INT TERM
  for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
  wait 2>/dev/null || true
  rm -rf "$run"
}
trap stop EXIT
trap 'exit 130' INT TERM

if [ -f "$engine/bin/engine.exe" ]; then
  mono "$engine/bin/engine.exe" "$engine/catalog" >"$run/logs/engine.log" 2>&1 &
  pids+=($!)
else
  echo "note: $engine/bin/engine.exe is missing; the wizard will say the engine cannot be reached" >&2
fi
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000 >"$run/logs/fastcgi.log" 2>&1 &
pids+=($!)
nginx -p "$run/" -c "$root/host/nginx.conf" -e "$run/logs/error.log" &
pids+=($!)

# wait until nginx and the ASP.NET host listen (at most 30 s)
for _ in $(seq 60); do
  if (exec 3<>/dev/tcp/127.0.0.1/9000) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null; then break; fi
  sleep 0.5
done

running=1
for p in "${pids[@]}"; do kill -0 "$p" 2>/dev/null || running=0; done
if [ "$running" = 1 ]; then
  echo "Restore wizard: http://127.0.0.1:8080/index.aspx   (admin view: http://127.0.0.1:8080/index.aspx?admin)"
  echo "Logs in $run/logs. Press Ctrl-C to stop."
fi
wait -n "${pids[@]}" || true
echo "a process ended; stopping all. Last log lines:" >&2
tail -n 5 "$run"/logs/*.log >&2 || true
