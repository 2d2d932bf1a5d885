#!/usr/bin/env bash
# Builds every part (ORATHOR.sln), starts the local database, brings it to the program's schema, and runs
# all the tests under Mono and Xvfb. Closes with the plain line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
# Spanish regional settings, as the program's users run it. Made when the system lacks the locale: without it Mono,
# xwininfo and the MariaDB client fall back to ASCII.
export MONO_IOMAP=all LANG=es_ES.UTF-8
locale -a | grep -qix 'es_ES\.utf-\?8' || localedef -i es_ES -f UTF-8 es_ES.UTF-8 || exit 1
dotnet build ORATHOR.sln -nologo -v q -clp:ErrorsOnly || exit 1
if [ -x .ci/start-db ]; then .ci/start-db || exit 1; fi
# The program's own schema upgrade, as the README starts it (its first run stops at version 63).
(cd 005_ORATHOR/bin/Debug && for _ in 1 2; do xvfb-run -a mono ORATHOR.exe CREACIONBBDD || exit 1; done) || exit 1
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
log=$(mktemp)
for dll in tests/*/bin/Debug/*.Tests.dll; do
  # A run that ends without its summary (a test left waiting past the limit, or the runtime aborting) counts as one
  # failure; the runner itself gives 1 when tests failed.
  timeout -k 30 1200 xvfb-run -a mono "$runner" "$dll" -parallel none -noshadow 2>&1 | tee -a "$log"
  rc=${PIPESTATUS[0]}
  [ "$rc" -le 1 ] || echo "$dll ended with code $rc  Total: 1, Errors: 1, Failed: 0, Skipped: 0" | tee -a "$log"
done
awk -F'[:,]' '/Total: *[0-9]+, Errors/ { t+=$2; e+=$4; f+=$6; s+=$8 }
  END { printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s; exit (e+f > 0 || t == 0) }' "$log"
