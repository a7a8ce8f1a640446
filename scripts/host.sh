#!/bin/sh
# Serves an ASP.NET folder (pages, Web.config, bin/) on http://127.0.0.1:PORT with nginx in front of fastcgi-mono-server4.
# usage: scripts/host.sh FOLDER PORT
. "$(dirname "$0")/env.sh"
DIR=$(cd "$1" && pwd); PORT=$2; FCGI=$((PORT + 1000))
if ! { [ -f "$RUN/fastcgi-$PORT.pid" ] && kill -0 "$(cat "$RUN/fastcgi-$PORT.pid")" 2>/dev/null; }; then
  # fastcgi-mono-server4 ends when the application's Web.config changes (the admin writes it): start it again,
  # in a process group of its own that stop.sh ends by the recorded PID
  nohup setsid sh -c "while :; do fastcgi-mono-server4 /applications=/:'$DIR' /socket=tcp:127.0.0.1:$FCGI /printlog=true; sleep 1; done" >"$RUN/fastcgi-$PORT.log" 2>&1 &
  echo $! >"$RUN/fastcgi-$PORT.pid"
fi
mkdir -p "$RUN/nginx-$PORT"
cat > "$RUN/nginx-$PORT/nginx.conf" <<CONF
pid $RUN/nginx-$PORT/nginx.pid;
error_log $RUN/nginx-$PORT/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/nginx-$PORT;
  fastcgi_temp_path $RUN/nginx-$PORT;
  server {
    listen 127.0.0.1:$PORT;
    root $DIR;
    index default.aspx Default.aspx;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI;
    }
  }
}
CONF
[ -f "$RUN/nginx-$PORT/nginx.pid" ] && kill -0 "$(cat "$RUN/nginx-$PORT/nginx.pid")" 2>/dev/null || nginx -c "$RUN/nginx-$PORT/nginx.conf"
# wait until fastcgi-mono-server4 answers behind nginx (502 until then)
for i in $(seq 60); do [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/")" != 502 ] && break; sleep 0.5; done
