#!/usr/bin/env bash
# Runs a command inside the project's own network namespaces, never in the machine's own:
#   vbot-app   10.77.0.1/24 with loopback up, where the program or the tests run;
#   vbot-unit  10.77.0.2-5/24 (or the addresses in VBOT_UNIT_ADDRS), where the unit stand-in runs;
# joined only by a veth pair. Namespaces of the same names are deleted and recreated first, and
# removed when the command ends.
#
# Usage: scripts/netns.sh [--unit "stand-in command"] command [args...]
#   --unit starts the given command in vbot-unit in the background while the command runs.
set -u
APP=vbot-app
UNIT=vbot-unit
UNIT_ADDRS=${VBOT_UNIT_ADDRS:-10.77.0.2 10.77.0.3 10.77.0.4 10.77.0.5}

unit_cmd=""
if [ "${1:-}" = "--unit" ]; then
  unit_cmd=$2
  shift 2
fi

cleanup() {
  [ -n "${unit_pid:-}" ] && kill "$unit_pid" 2>/dev/null
  ip netns pids "$UNIT" 2>/dev/null | xargs -r kill 2>/dev/null
  ip netns pids "$APP" 2>/dev/null | xargs -r kill 2>/dev/null
  ip netns del "$APP" 2>/dev/null
  ip netns del "$UNIT" 2>/dev/null
}
cleanup
trap cleanup EXIT

set -e
ip netns add "$APP"
ip netns add "$UNIT"
ip link add vbot-app0 netns "$APP" type veth peer name vbot-unit0 netns "$UNIT"
ip -n "$APP" addr add 10.77.0.1/24 dev vbot-app0
for a in $UNIT_ADDRS; do
  ip -n "$UNIT" addr add "$a/24" dev vbot-unit0
done
for ns in "$APP" "$UNIT"; do
  ip -n "$ns" link set lo up
done
ip -n "$APP" link set vbot-app0 up
# A default route over the pair, as a real network has, for broadcasts from an unbound address.
ip -n "$APP" route add default dev vbot-app0
ip -n "$UNIT" link set vbot-unit0 up
set +e

if [ -n "$unit_cmd" ]; then
  ip netns exec "$UNIT" sh -c "$unit_cmd" &
  unit_pid=$!
  sleep 1
fi
ip netns exec "$APP" "$@"
