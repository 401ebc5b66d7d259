#!/usr/bin/env bash
# Builds everything (restoring packages while the network is there), then runs every test under
# Xvfb and Mono inside a network namespace of its own.
set -eu
cd "$(dirname "$0")/.."
dotnet build LDProgrammer.sln
mkdir -p "${XDG_DESKTOP_DIR:-$HOME/Desktop}"
# the addresses that the tests' stand-in nodes play; the tests' absent nodes are on others
NODES="$(echo 127.0.0.{11..13} 127.0.0.{31,32,34,35,36} 127.0.0.{41..44} 127.0.0.{46..51})" \
    tools/netns-run.sh env MONO_IOMAP=all xvfb-run -a dotnet test LDProgrammer.sln --no-build "$@"
