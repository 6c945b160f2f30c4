#!/bin/bash
# Builds the web application and starts it: fastcgi-mono-server4 serving GARTANO behind nginx,
# both on 127.0.0.1 only. PORT (default 8080) is the port; state goes to ./run (RUN_DIR).
# Ctrl-C stops both. NO_BUILD=1 skips the build.
set -e
cd "$(dirname "$0")"
ROOT="$PWD/GARTANO"
RUN="${RUN_DIR:-$PWD/run}"
PORT="${PORT:-8080}"
mkdir -p "$RUN"
[ -n "$NO_BUILD" ] || dotnet build GARTANO/GARTANO.csproj -v q -nologo

# The registry, as an administrator sets it: where the application finds the vault server.
export MONO_REGISTRY_PATH="$RUN/registry"
export CYVIREL_MAIL_DIR="${CYVIREL_MAIL_DIR:-$RUN/mail}"
# The cloud-drive stand-in keeps the files shared to it here.
export SKYDRIVE_DIR="${SKYDRIVE_DIR:-$RUN/skydrive}"
VERSION=$(sed -n 's/.*key="MFVersion" value="\([^"]*\)".*/\1/p' "$ROOT/Web.config")
KEY="$MONO_REGISTRY_PATH/LocalMachine/software/motive/cyvirel/$VERSION/server/gartano"
# Data holds the key pair that the application makes at its first use.
mkdir -p "$KEY/data"
cat > "$KEY/values.xml" <<XML
<values>
<value name="Server" type="string">localhost</value>
<value name="ProtocolSequence" type="string">ncacn_ip_tcp</value>
<value name="Endpoint" type="string">2266</value>
<value name="WebAddress" type="string">http://127.0.0.1:$PORT/</value>
<value name="ReportServerURL" type="string">http://localhost/ReportServer</value>
</values>
XML

sed -e "s#__USER__#$(id -un) $(id -gn)#g" -e "s#__RUN__#$RUN#g" -e "s#__PORT__#$PORT#g" -e "s#__ROOT__#$ROOT#g" "$ROOT/conf/nginx.conf" > "$RUN/nginx.conf"
rm -f "$RUN/fastcgi.socket"
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=unix:"$RUN/fastcgi.socket" /loglevels=Standard > "$RUN/fastcgi.log" 2>&1 &
FASTCGI=$!
echo $FASTCGI > "$RUN/fastcgi.pid"
trap 'kill $FASTCGI 2>/dev/null; nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null' EXIT INT TERM
for i in $(seq 50); do [ -S "$RUN/fastcgi.socket" ] && break; sleep 0.2; done
chmod 666 "$RUN/fastcgi.socket"
nginx -c "$RUN/nginx.conf"
echo "Listening on http://127.0.0.1:$PORT/ (REST API: /REST/...)"
wait $FASTCGI
