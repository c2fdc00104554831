#!/bin/bash
# Starts CYVEZO under Mono: builds if needed, runs a private MariaDB (data in .db/, 127.0.0.1:3316,
# db/schema.sql loaded into a new data folder), writes CERNAME.txt (auth DB) beside CYVEZO.exe.
set -e
cd "$(dirname "$0")"
ROOT=$PWD PORT=3316 DB=$PWD/.db
BIN=${CYVEZO_OUT:-$ROOT}/bin${CYVEZO_OUT:+/CYVEZO}/Debug/net48
if [ ! -f "$BIN/CYVEZO.exe" ] || [ -n "$(find src 展会看板 stubs App.config CYVEZO.csproj -newer "$BIN/CYVEZO.exe" -type f | head -1)" ]; then
  dotnet build CYVEZO.csproj -v q -nologo
fi
mkdir -p "$DB"
stubs/devices/scanner.sh --mono-config "$DB/mono.config"
[ -d "$DB/data" ] || mariadb-install-db --no-defaults --user=root --datadir="$DB/data" --auth-root-authentication-method=normal > "$DB/install.log"
mariadbd --no-defaults --user=root --datadir="$DB/data" --socket="$DB/mysqld.sock" --port=$PORT --bind-address=127.0.0.1 --lower-case-table-names=1 > "$DB/mariadb.log" 2>&1 &
DBPID=$!
python3 stubs/devices/nmpa.py 16030 "$DB/nmpa.json" > /dev/null & NPID=$!
trap 'kill $DBPID $NPID ${XPID:-} 2>/dev/null; wait' EXIT
for i in $(seq 60); do mariadb-admin --no-defaults --socket="$DB/mysqld.sock" -uroot ping >/dev/null 2>&1 && break; sleep 0.5; done
mariadb --no-defaults --socket="$DB/mysqld.sock" -uroot -e 'USE udi_cer' 2>/dev/null || mariadb --no-defaults --socket="$DB/mysqld.sock" -uroot < db/schema.sql
sed -i 's#key="udi_nmpa_url" value="[^"]*"#key="udi_nmpa_url" value="http://127.0.0.1:16030/api/v3"#' "$BIN/CYVEZO.exe.config"
echo "server=127.0.0.1;port=$PORT;database=udi_cer;uid=root;pwd=;SslMode=none;charset=utf8mb4" > "$BIN/CERNAME.txt"
if [ -z "$DISPLAY" ]; then
  N=90; while [ -e /tmp/.X11-unix/X$N ]; do N=$((N+1)); done
  Xvfb :$N -screen 0 1920x1080x24 >/dev/null 2>&1 & XPID=$!
  export DISPLAY=:$N; sleep 1; echo "Xvfb on DISPLAY=:$N"
fi
# with no sound card, Mono's SoundPlayer spins on a missing ALSA device: give it ALSA's null device
[ -e /proc/asound/card0 ] || { echo 'pcm.!default { type null }' > "$DB/asound.conf"; export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$DB/asound.conf; }
# the pages' font 微软雅黑 is not on Linux: fonts.conf gives it the installed CJK sans (else DejaVu Sans, wider: dates in 24 pt grids were cut)
export FONTCONFIG_FILE=$ROOT/fonts.conf
cd "$BIN"
# Mono's X input method crashed in XFilterEvent (seen on aarch64): no input method
MONO_WINFORMS_XIM_STYLE=disabled MONO_IOMAP=all MONO_CONFIG="$DB/mono.config" mono CYVEZO.exe
