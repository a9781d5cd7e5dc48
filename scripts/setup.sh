#!/usr/bin/env bash
# Installs what this machine lacks to build, test and run Cyvafen (Debian packages). Safe to run twice.
set -euo pipefail
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
command -v nginx >/dev/null || [ -x /usr/sbin/nginx ] || need+=(nginx)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
command -v gcc >/dev/null || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update
  apt-get install -y --no-install-recommends "${need[@]}"
fi
