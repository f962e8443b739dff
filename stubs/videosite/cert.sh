#!/usr/bin/env bash
# Makes the video site stand-in's throw-away certificate for secure.nicovideo.jp in FOLDER
# (cert.pem, key.pem, and cert.pfx for videosite.exe, in the PKCS#12 form Mono reads) and trusts it
# for Mono with cert-sync --user, under the caller's XDG_CONFIG_HOME (else HOME/.config).
#   bash stubs/videosite/cert.sh FOLDER
set -eu
dir=$1
openssl req -x509 -newkey rsa:2048 -nodes -days 7 -subj /CN=secure.nicovideo.jp \
  -addext subjectAltName=DNS:secure.nicovideo.jp -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
openssl pkcs12 -export -in "$dir/cert.pem" -inkey "$dir/key.pem" -out "$dir/cert.pfx" -passout pass: \
  -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
cert-sync --quiet --user "$dir/cert.pem"
