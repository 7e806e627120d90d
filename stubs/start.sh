#!/usr/bin/env bash
# Sets this machine up for the stand-ins in stubs/ and starts them (as root; idempotent):
# the servers' host names on 127.0.0.1, a local CA that Mono trusts with a certificate for them,
# the servers (Servers/), and the host programs: the VC++ runtime installer (VcRedist/) beside
# the installer, and the installed program (InstalledProgram/) inside the download archives.
# Usage: bash stubs/start.sh [installer folder]   (default: the installer's build output)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=$here/.run
installer=${1:-$here/../Installer/src/bin/Debug/net48}
mkdir -p "$run" "$installer"

grep -q "hub-eu.example" /etc/hosts ||
  echo "127.0.0.1 hub-eu.example hub-cn.example timeserver.example www.registration-server.example" >> /etc/hosts

if [ ! -f "$run/server.crt" ]; then
  # A CA of its own name, so that Mono never takes an older one of the same name.
  openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=Installer stand-ins CA $(date +%s)" \
    -keyout "$run/ca.key" -out "$run/ca.crt" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=hub-eu.example" \
    -keyout "$run/server.key" -out "$run/server.csr" 2>/dev/null
  echo "subjectAltName=DNS:hub-eu.example,DNS:hub-cn.example,DNS:www.registration-server.example,DNS:timeserver.example" > "$run/san.ext"
  openssl x509 -req -in "$run/server.csr" -CA "$run/ca.crt" -CAkey "$run/ca.key" -CAcreateserial \
    -days 365 -extfile "$run/san.ext" -out "$run/server.crt" 2>/dev/null
fi
if ! cmp -s "$run/ca.crt" /usr/local/share/ca-certificates/installer-stand-ins.crt; then
  cp "$run/ca.crt" /usr/local/share/ca-certificates/installer-stand-ins.crt
  update-ca-certificates >/dev/null   # its Mono hook copies the CA into Mono's store
fi

dotnet build "$here/Servers" -o "$run/servers" -nologo -v q -clp:NoSummary
dotnet build "$here/VcRedist" -o "$run/vcredist" -nologo -v q -clp:NoSummary
dotnet build "$here/InstalledProgram" -o "$run/program" -nologo -v q -clp:NoSummary

rm -rf "$run/data"
cp -r "$here/Servers/data" "$run/data"
cp "$run/program/Dialogo AAC.exe" "$run/data/exeFull64/"
cp "$run/program/Dialogo AAC.exe" "$run/data/exeFull/"
head -c 200000 /dev/urandom > "$run/data/data1/voices.dat"

install -m 755 "$run/vcredist/vc_redist.x64.exe" "$installer/"
# With MONO_IOMAP=all the code's C:\Windows\... paths are relative to the installer's folder.
# Mono's File.Exists does not map a relative path's backslashes: the files that the code looks
# for there stay under their Windows names, and the writes reach them through links.
for folder in System32 system Microsoft.NET; do
  file="$installer/C:\\Windows\\$folder\\DialogoInformation.dll"
  [ ! -L "$file" ] || rm "$file"   # an earlier layout's link
  mkdir -p "$installer/C:/Windows/$folder"
  ln -sfn "../../../C:\\Windows\\$folder\\DialogoInformation.dll" "$installer/C:/Windows/$folder/DialogoInformation.dll"
done

bash "$here/stop.sh"
nohup dotnet "$run/servers/Servers.dll" --data "$run/data" --certs "$run" > "$run/servers.log" 2>&1 &
echo $! > "$run/servers.pid"
for i in $(seq 60); do
  (echo > /dev/tcp/127.0.0.1/443) 2>/dev/null && exit 0
  sleep 1
done
cat "$run/servers.log"
exit 1
