#!/bin/bash
# Builds the site and serves it on http://127.0.0.1:${PORT:-8080}/ through nginx and
# fastcgi-mono-server4; Ctrl-C stops both.
set -e
SITE="$(cd "$(dirname "$0")" && pwd)"
PORT="${PORT:-8080}"
FASTCGI_PORT="${FASTCGI_PORT:-9000}"
dotnet build "$SITE/Web.csproj"
mkdir -p "$SITE/App_Data/eventlog" "$SITE/obj/nginx"
export MONO_EVENTLOG_TYPE="local:$SITE/App_Data/eventlog"
cat > "$SITE/obj/nginx/nginx.conf" <<CONF
pid $SITE/obj/nginx/nginx.pid;
error_log $SITE/obj/nginx/error.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location / {
      index Default.aspx;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
FASTCGI=$!
nginx -c "$SITE/obj/nginx/nginx.conf" -g "daemon off;" &
NGINX=$!
trap 'kill $NGINX $FASTCGI 2>/dev/null' EXIT INT TERM
echo "Serving http://127.0.0.1:$PORT/"
wait
