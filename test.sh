#!/bin/bash
# Builds CYVEZO and its tests, starts a MariaDB of their own (fresh data in .testdb/, 127.0.0.1:3317),
# runs the xunit console under Mono on an Xvfb of its own, and ends with "N passed, N failed".
cd "$(dirname "$0")"
PORT=${TEST_PORT:-3317} DB=${TEST_DB_DIR:-$PWD/.testdb}
dotnet build tests/CYVEZO.Tests/CYVEZO.Tests.csproj -v q -nologo || exit 1
BIN=${CYVEZO_OUT:-$PWD/tests/CYVEZO.Tests}/bin${CYVEZO_OUT:+/CYVEZO.Tests}/Debug/net48
RUNNER=$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
rm -rf "$DB"; mkdir -p "$DB"
stubs/devices/scanner.sh --mono-config "$DB/mono.config"
mariadb-install-db --no-defaults --user=root --datadir="$DB/data" --auth-root-authentication-method=normal > "$DB/install.log" || exit 1
mariadbd --no-defaults --user=root --datadir="$DB/data" --socket="$DB/mysqld.sock" --port=$PORT --bind-address=127.0.0.1 --lower-case-table-names=1 > "$DB/mariadb.log" 2>&1 &
DBPID=$!
# one X server for all classes: with -displayfd Xvfb takes a free display itself and prints it once it listens
# (xvfb-run -a per class could pick the display of the class before, whose Xvfb was still going down)
Xvfb -displayfd 5 -screen 0 1280x1024x24 5>"$DB/display" > "$DB/xvfb.log" 2>&1 &
XPID=$!
trap 'kill $DBPID $XPID 2>/dev/null; wait $DBPID $XPID' EXIT
for i in $(seq 60); do mariadb-admin --no-defaults --socket="$DB/mysqld.sock" -uroot ping >/dev/null 2>&1 && break; sleep 0.5; done
for i in $(seq 60); do [ -s "$DB/display" ] && break; sleep 0.5; done
export DISPLAY=:$(head -1 "$DB/display")
# with no sound card, Mono's SoundPlayer spins on a missing ALSA device: give it ALSA's null device
[ -e /proc/asound/card0 ] || { echo 'pcm.!default { type null }' > "$DB/asound.conf"; export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$DB/asound.conf; }
export FONTCONFIG_FILE=$PWD/fonts.conf  # the fonts run.sh gives the pages
export CYVEZO_TEST_DB="server=127.0.0.1;port=$PORT;uid=root;pwd=;SslMode=none;charset=utf8mb4" MONO_IOMAP=all MONO_CONFIG="$DB/mono.config" MONO_WINFORMS_XIM_STYLE=disabled
cp "${RUNNER%/*}"/xunit.* "$BIN"/  # run from the output folder, so Application.StartupPath is CYVEZO's
# Each test class runs in a Mono process of its own (or the arguments' run alone): what one class leaves behind in
# Mono (threads, sockets, a stuck UI thread) cannot fail the classes after it.
CLASSES=$(grep -ohP 'public (partial )?class \K\w+Tests\b' tests/CYVEZO.Tests/*.cs | sort -u | sed 's/^/-class CYVEZO.Tests./')
: > "$DB/xunit.log"; RC=0; TOTAL=0; BAD=0
while read -r ARGS; do
  (cd "$BIN" && timeout -k 10 900 mono xunit.console.exe CYVEZO.Tests.dll $ARGS "$@") > "$DB/run.log" 2>&1
  R=$?; cat "$DB/run.log" | tee -a "$DB/xunit.log"
  read T E F S < <(grep -oP 'Total: \K\d+|Errors: \K\d+|Failed: \K\d+|Skipped: \K\d+' "$DB/run.log" | tail -4 | tr '\n' ' ')
  [ -n "$T" ] || { T=1 E=1 F=0 S=0; }  # the run ended without its summary
  TOTAL=$((TOTAL + T - S)); BAD=$((BAD + E + F)); [ "$R" = 0 ] || RC=$R
done < <(if [ $# -gt 0 ]; then echo; else echo "$CLASSES"; fi)
echo "$((TOTAL - BAD)) passed, $BAD failed" | tee -a "$DB/xunit.log"
[ "$RC" = 0 ] && [ "$TOTAL" -gt 0 ] && [ "$BAD" = 0 ]
