#!/bin/sh
# Starts the snmpd stand-in (snmpd.conf beside this script) on 127.0.0.1:PORT with its persistent
# state, log and pid file in DIR. Extra arguments go to snmpd (-f keeps it in the foreground).
# Usage: start.sh [PORT [DIR [snmpd options]]]   defaults: 16161, a new temporary directory
PORT=${1:-16161}
DIR=${2:-$(mktemp -d)}
[ $# -gt 0 ] && shift
[ $# -gt 0 ] && shift
mkdir -p "$DIR"
SNMPD=$(command -v snmpd || echo /usr/sbin/snmpd)
export SNMP_PERSISTENT_DIR="$DIR" MIBS= MIBDIRS="$DIR"
echo "snmpd on 127.0.0.1:$PORT, state in $DIR" >&2
exec "$SNMPD" -C -c "$(dirname "$0")/snmpd.conf" -Lf "$DIR/snmpd.log" -p "$DIR/snmpd.pid" "$@" "udp:127.0.0.1:$PORT"
