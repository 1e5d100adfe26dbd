#!/usr/bin/env bash
# Installs what the site needs, builds it, starts it with start.sh and runs the tests against it.
set -e
cd "$(dirname "$0")"
dpkg -s curl mono-devel mono-fastcgi-server4 nginx > /dev/null 2>&1 ||
  { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq curl mono-devel mono-fastcgi-server4 nginx; }
bash start.sh > /tmp/TelRchgSys-site.log 2>&1 &
trap "kill $!; nginx -c /tmp/TelRchgSys-nginx.conf -s stop" EXIT
until curl -sf -o /dev/null http://127.0.0.1:8080/TelFlowPrn.aspx; do
  kill -0 $! 2> /dev/null || { cat /tmp/TelRchgSys-site.log; exit 1; }; sleep 1
done
dotnet test tests -nologo
