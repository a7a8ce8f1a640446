#!/bin/sh
# Sourced by the start scripts: the paths of this checkout and the registry values that the admin code reads
# (HKLM\Software\RWS, kept by Mono in files under /etc/mono/registry).
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/.run
export MONO_IOMAP=all
mkdir -p "$RUN" /etc/mono/registry/LocalMachine/software/rws
cat > /etc/mono/registry/LocalMachine/software/rws/values.xml <<XML
<values>
<value name="ServicePath" type="string">$ROOT/CydaRel</value>
<value name="AdminRwsSQLConnString" type="string">Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=rws;Password=rws</value>
<value name="TempServicePath" type="string">$ROOT/CydaRel</value>
</values>
XML
