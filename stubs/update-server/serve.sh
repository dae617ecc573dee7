#!/bin/bash
# Stand-in for the update server https://updates.example, which can't be had here: serves
# AVIF_WebP_Image_Viewer/Version.txt holding "[Version=VERSION]" over HTTPS on 127.0.0.1:443
# with openssl s_server, for a certificate of updates.example made here and trusted (shared/MONO.md).
#   serve.sh VERSION    starts it and prints its process id
#   serve.sh stop PID   ends it
# Needs root, openssl and ca-certificates-mono (cert-sync).
set -e
if [ "$1" = stop ]; then
	kill "$2" 2>/dev/null || true
	exit 0
fi
dir=/tmp/avif-webp-update-server
mkdir -p "$dir/AVIF_WebP_Image_Viewer"
cd "$dir"
if [ ! -f key.pem ] || [ ! -f /usr/local/share/ca-certificates/updates-example.crt ]; then
	openssl req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 30 \
		-subj /CN=updates.example -addext subjectAltName=DNS:updates.example 2>/dev/null
	cp cert.pem /usr/local/share/ca-certificates/updates-example.crt
	update-ca-certificates >/dev/null 2>&1
	cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1
fi
grep -q ' updates.example$' /etc/hosts || echo '127.0.0.1 updates.example' >> /etc/hosts
echo "[Version=$1]" > AVIF_WebP_Image_Viewer/Version.txt
openssl s_server -accept 127.0.0.1:443 -cert cert.pem -key key.pem -WWW -quiet >/dev/null 2>&1 &
pid=$!
for i in $(seq 50); do
	(exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null && break
	sleep 0.1
done
echo $pid
