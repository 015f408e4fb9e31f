#!/usr/bin/env bash
# bash run.sh start|stop|test
#   start: builds src/ and serves it with fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT
#   stop:  stops both
#   test:  builds, starts the site, runs the tests against it, stops the site
# Settings: PORT (nginx, default 8080), FASTCGI_PORT (default PORT + 1000).
set -eu
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1000))}
RUN_DIR=/tmp/electrum-$PORT
URL=http://127.0.0.1:$PORT/

stop() {
  [ -f "$RUN_DIR/nginx.pid" ] && kill "$(cat "$RUN_DIR/nginx.pid")" 2>/dev/null || true
  [ -f "$RUN_DIR/fastcgi.pid" ] && kill "$(cat "$RUN_DIR/fastcgi.pid")" 2>/dev/null || true
  rm -f "$RUN_DIR"/*.pid
}

start() {
  dotnet build src/ElectrumApplication.csproj -nologo -v q
  stop
  mkdir -p "$RUN_DIR"
  cat >"$RUN_DIR/nginx.conf" <<CONF
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN_DIR/body;
  fastcgi_temp_path $RUN_DIR/fastcgi;
  proxy_temp_path $RUN_DIR/proxy;
  uwsgi_temp_path $RUN_DIR/uwsgi;
  scgi_temp_path $RUN_DIR/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $PWD/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
CONF
  nohup fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$FASTCGI_PORT \
    >"$RUN_DIR/fastcgi.log" 2>&1 &
  echo $! >"$RUN_DIR/fastcgi.pid"
  nginx -c "$RUN_DIR/nginx.conf"
  for _ in $(seq 120); do
    curl -fs -o /dev/null "$URL" && { echo "ElectrumApplication is at $URL"; return 0; }
    sleep 1
  done
  echo "the site did not answer at $URL; see $RUN_DIR/fastcgi.log" >&2
  return 1
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  test)
    start
    trap stop EXIT
    ELECTRUM_URL=$URL dotnet test tests/ElectrumApplication.Tests -nologo
    ;;
  *) echo "usage: bash run.sh start|stop|test" >&2; exit 2 ;;
esac
