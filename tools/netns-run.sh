#!/usr/bin/env bash
# Runs a command inside a network namespace of its own, so that nothing the program or the node
# stand-in sends (UDP broadcast, ping, TCP) leaves this machine. lo holds 127.0.0.1 and the node
# addresses of $NODES alone; the rest of 127.0.0.0/8 goes to a link where nothing answers, so an
# absent node's ping and TCP connect time out, as with a node that is off. The namespace is
# removed when the command ends. Needs root (ip netns).
set -eu
ns="ldp-$$"
ip netns add "$ns"
trap 'ip netns del "$ns" 2>/dev/null || true' EXIT
ip netns exec "$ns" ip link set lo up
ip netns exec "$ns" ip addr del 127.0.0.1/8 dev lo
for address in 127.0.0.1 ${NODES:-}; do
    ip netns exec "$ns" ip addr replace "$address/32" dev lo
done
ip netns exec "$ns" ip link add off0 type veth peer name off1
ip netns exec "$ns" ip link set off0 arp off up
ip netns exec "$ns" ip link set off1 up
ip netns exec "$ns" sh -c 'echo 1 > /proc/sys/net/ipv4/conf/all/route_localnet'
ip netns exec "$ns" ip route add 127.0.0.0/8 dev off0
# the discovery probe goes to 255.255.255.255: let it reach the nodes on lo
ip netns exec "$ns" ip route add broadcast 255.255.255.255 dev lo scope link table local 2>/dev/null || true
ip netns exec "$ns" "$@"
