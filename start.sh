#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:8080/ (nginx + fastcgi-mono-server4), the provider stand-in at /FowRchgApi.
set -e
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src" -nologo -v q
cat > /tmp/TelRchgSys-nginx.conf <<CONF
pid /tmp/TelRchgSys-nginx.pid;
error_log /tmp/TelRchgSys-nginx.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $root/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
nginx -c /tmp/TelRchgSys-nginx.conf -s stop 2>/dev/null || true
pkill -f fastcgi-mono-server4 || true; sleep 1
nginx -c /tmp/TelRchgSys-nginx.conf
exec fastcgi-mono-server4 /applications=/:$root/src,/FowRchgApi:$root/stubs/FowRchgApi /socket=tcp:127.0.0.1:9000
