#!/usr/bin/env bash
# Builds and starts the web service: nginx on 127.0.0.1:8080 -> fastcgi-mono-server4 on 127.0.0.1:9000,
# site laid out in run/site, with the MapLink stand-in on 127.0.0.1:8091. Ctrl-C (or SIGTERM) stops them.
set -eo pipefail
cd "$(dirname "$0")"
run=$PWD/run site=$PWD/run/site ws=Target.RotaIn.WebService
export MONO_IOMAP=all LANG=pt_BR.UTF-8

need=""
for p in mono-complete mono-fastcgi-server4; do dpkg -s $p >/dev/null 2>&1 || need="$need $p"; done
command -v nginx >/dev/null || need="$need nginx-light"
if [ -n "$need" ]; then apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need; fi

for p in $ws/Target.RotaIn.WebService.csproj stubs/SqlServer/SqlServerStandIn.csproj stubs/MapLink/MapLinkStandIn.csproj; do
  if [ -f $p ]; then dotnet build $p -nologo -v q -clp:ErrorsOnly; fi
done

# The site: markup files, bin/ (the web service's build, the SQL Server stand-in, the data-center settings) and App_Data/,
# where the stand-in creates a missing database from bin/schema/ (TARGET.db and each distributor's).
rm -rf "$site/bin"; mkdir -p "$site/bin" "$site/App_Data" "$run/tmp"
cp $ws/Web.config $ws/Global.asax $ws/*.svc "$site/"
cp -r $ws/bin/Debug/. "$site/bin/"
if [ -d stubs/SqlServer/bin/Debug ]; then cp -r stubs/SqlServer/bin/Debug/. "$site/bin/"; fi
cp Target.RotaIn.Configuracao.DataCenter/Target.RotaIn.Configuracao.DataCenter.dll.config "$site/bin/"

cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log $run/nginx-access.log;
  client_body_temp_path $run/tmp/body;
  fastcgi_temp_path $run/tmp/fastcgi;
  proxy_temp_path $run/tmp/proxy;
  scgi_temp_path $run/tmp/scgi;
  uwsgi_temp_path $run/tmp/uwsgi;
  server {
    listen 127.0.0.1:8080;
    root $site;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
EOF

pids=""
trap 'kill $pids 2>/dev/null' EXIT
trap 'exit 130' INT TERM
if [ -f stubs/MapLink/bin/Debug/MapLinkStandIn.exe ]; then
  mono stubs/MapLink/bin/Debug/MapLinkStandIn.exe > "$run/maplink.log" 2>&1 & pids="$pids $!"
fi
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 & pids="$pids $!"
nginx -c "$run/nginx.conf" -p "$run" -e "$run/nginx-error.log" & pids="$pids $!"

for s in "$site"/*.svc; do echo "http://127.0.0.1:8080/$(basename "$s")"; done
echo "Logs in $run. Ctrl-C stops."
wait -n
