#!/usr/bin/env bash
# Runs a command inside a network namespace of its own (only lo, up), so that nothing the program
# or the node stand-in sends (UDP broadcast, ping, TCP) leaves this machine. The namespace is
# removed when the command ends. Needs root (ip netns).
set -eu
ns="ldp-$$"
ip netns add "$ns"
trap 'ip netns del "$ns" 2>/dev/null || true' EXIT
ip netns exec "$ns" ip link set lo up
# the discovery probe goes to 255.255.255.255: let it reach the nodes on lo
ip netns exec "$ns" ip route add broadcast 255.255.255.255 dev lo scope link table local 2>/dev/null || true
ip netns exec "$ns" "$@"
