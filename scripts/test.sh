#!/bin/sh
# Builds everything and runs the tests on a clean checkout: installs what a fresh Debian machine lacks,
# starts MariaDB and the web hosts the tests call, runs the xunit console runner under Mono and Xvfb.
cd "$(dirname "$0")/.." || exit 1
need=""
for p in mono-complete mariadb-server nginx-light mono-fastcgi-server4 xvfb; do dpkg -s $p >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need </dev/null || exit 1
  service mariadb stop >/dev/null 2>&1   # Debian's own server would hold port 3306
fi
dotnet build Backend.sln || exit 1
for s in scripts/start-*.sh; do "$s" || exit 1; done
RUNNER=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
xvfb-run -a env MONO_IOMAP=all mono "$RUNNER" tests/bin/Tests.dll -parallel none "$@"
