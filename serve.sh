#!/usr/bin/env bash
# Starts the signup site (src/, built with `dotnet build`) at http://127.0.0.1:8080/ and the
# stand-in control panel (stubs/ControlPanel/) at http://127.0.0.1:8081/: nginx in front of one
# fastcgi-mono-server4 each, all on 127.0.0.1, with their files and logs in .run/.
# `bash serve.sh stop` stops them.
set -u
top=$(cd "$(dirname "$0")" && pwd)
run="$top/.run"

stop() {
  for f in "$run"/*.pid; do
    [ -f "$f" ] || continue
    pid=$(cat "$f")
    kill "$pid" 2>/dev/null
    for i in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
    rm -f "$f"
  done
}

stop
[ "${1:-}" = stop ] && exit 0

mkdir -p "$run/tmp"
# name, port, FastCGI port, application root
apps="site 8080 9080 $top/src
panel 8081 9081 $top/stubs/ControlPanel"
servers=""
while read -r name port fcgi root; do
  fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:"$fcgi" > "$run/$name.log" 2>&1 &
  echo $! > "$run/$name.fcgi.pid"
  servers="$servers
  server {
    listen 127.0.0.1:$port;
    root $root;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO \"\";
      fastcgi_index Default.aspx;
      fastcgi_pass 127.0.0.1:$fcgi;
    }
  }"
done <<< "$apps"

cat > "$run/nginx.conf" <<CONF
daemon on;
user $(id -un) $(id -gn);
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/tmp/body;
  fastcgi_temp_path $run/tmp/fastcgi;
  proxy_temp_path $run/tmp/proxy;
  uwsgi_temp_path $run/tmp/uwsgi;
  scgi_temp_path $run/tmp/scgi;
$servers
}
CONF
nginx -p "$run" -c "$run/nginx.conf"
