#!/usr/bin/env bash
# Starts the stand-in servers of the program's outside services on this machine (see README):
# the host names the code uses resolve to 127.0.0.1 through /etc/hosts, and each server listens there.
# Idempotent: a server already listening is left as it is. Data lives in $STANDINS_DIR.
set -e
here=$(cd "$(dirname "$0")" && pwd)
export STANDINS_DIR=${STANDINS_DIR:-/tmp/renrirel-standins}
mkdir -p "$STANDINS_DIR"

hosts="ftp.vendor-updates.example update.vendor-updates.example mv.service.example api.service.example
member-api.example membership.example smsauth.example tradeserver.example finder.example analysis.example
logic.example finance-api.example docs.example"
for h in $hosts; do
  grep -qE "^127\.0\.0\.1[[:space:]].*[[:space:]]$h([[:space:]]|$)" /etc/hosts || echo "127.0.0.1 $h" >> /etc/hosts
done

# The sound card: ALSA's null device. The alerts' sounds play to nowhere and end; with no device at all
# Mono's SoundPlayer never leaves its play loop and keeps a core busy.
[ -f /etc/asound.conf ] || echo 'pcm.!default { type null }' > /etc/asound.conf

listening() { /usr/bin/python3 -c "import socket,sys; s=socket.socket(); sys.exit(0 if s.connect_ex(('127.0.0.1',$1))==0 else 1)"; }

# FTP update server of the starter (002): Debian's pyftpdlib serving $STANDINS_DIR/ftp.
if [ ! -d "$STANDINS_DIR/ftp" ]; then cp -r "$here/../ftp" "$STANDINS_DIR/ftp"; fi
if ! listening 21; then
  nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -w -d "$STANDINS_DIR/ftp" -u finder -P finder \
    > "$STANDINS_DIR/ftp.log" 2>&1 &
  for i in $(seq 50); do listening 21 && break; sleep 0.1; done
fi

# Services (stubs/services/services.py): HTTPS for the service hosts, HTTP update server, middle server.
tls="$STANDINS_DIR/tls"
if [ ! -f "$tls/server.crt" ]; then
  mkdir -p "$tls"
  san=$(for h in $hosts; do printf 'DNS:%s,' "$h"; done)
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=renrirel stand-in services" \
    -addext "subjectAltName=${san%,}" -keyout "$tls/server.key" -out "$tls/server.crt" 2>/dev/null
  cp "$tls/server.crt" /usr/local/share/ca-certificates/renrirel-standins.crt
  update-ca-certificates >/dev/null 2>&1 || true
  cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || true
fi
if [ ! -d "$STANDINS_DIR/update" ]; then
  cp -r "$here/../update" "$STANDINS_DIR/update"
  (cd "$STANDINS_DIR/update/quatebex/starter" && /usr/bin/python3 -c "import zipfile,os; z=zipfile.ZipFile('../starter.zip','w'); [z.write(f) for f in os.listdir('.')]")
fi
if ! listening 443; then
  nohup /usr/bin/python3 "$here/../services/services.py" > "$STANDINS_DIR/services.log" 2>&1 &
  for i in $(seq 50); do listening 443 && break; sleep 0.1; done
fi
