#!/usr/bin/env bash
# Starts one of the two programs on 127.0.0.1: `scripts/start.sh api` (kiosk API, port 8081) or `scripts/start.sh web`
# (employee portal, port 8082). Builds if needed, starts MariaDB (database cyvafen), fastcgi-mono-server4 and nginx.
set -euo pipefail
cd "$(dirname "$0")/.."
case "${1:-}" in
  api) root=$PWD/004_Quiosquev3; project=004_Quiosquev3/Cyvafen.Quiosque.Api.csproj; port=8081; fcgi=9081; url=http://127.0.0.1:$port/api/ ;;
  web) root=$PWD/008_CyvafenWebAppMVC; project=008_CyvafenWebAppMVC/Cyvafen.WebApp.MVC.csproj; port=8082; fcgi=9082; url=http://127.0.0.1:$port/ ;;
  *) echo "usage: scripts/start.sh api|web" >&2; exit 2 ;;
esac
[ -f "$root/bin/$(basename "$project" .csproj).dll" ] || dotnet build "$project"
bash scripts/db.sh cyvafen cyvafen cyvafen
if [ "$1" = web ]; then
  bash scripts/db.sh cyvafen_token cyvafen cyvafen   # token database of the vendor support access (Web.config)
  mkdir -p "$root/Relatorios"                       # payslip PDFs (UtilsRelatorio.SalvarRelatorio)
fi
run=/tmp/cyvafen-$1; mkdir -p "$run"
pkill -f "fastcgi-mono-server4.*socket=tcp:127.0.0.1:$fcgi" 2>/dev/null || true
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
export LD_LIBRARY_PATH="$root/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
(cd "$run" && exec setsid fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi /printlog=True) > "$run/fastcgi.log" 2>&1 < /dev/null &
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $run/nginx-access.log;
  client_body_temp_path $run/body; fastcgi_temp_path $run/fastcgi; proxy_temp_path $run/proxy; uwsgi_temp_path $run/uwsgi; scgi_temp_path $run/scgi;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$port;
    location ~* ^/bin/ { return 404; }
    location / {
      root $root;
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$run/nginx.conf" > /dev/null 2>&1 < /dev/null
for _ in $(seq 1 30); do curl -s -m 120 -o /dev/null -f "http://127.0.0.1:$port/" && break; sleep 1; done
echo "$url"
