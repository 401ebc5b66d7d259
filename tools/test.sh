#!/usr/bin/env bash
# Builds everything (restoring packages while the network is there), then runs every test under
# Xvfb and Mono inside a network namespace of its own.
set -eu
cd "$(dirname "$0")/.."
dotnet build LDProgrammer.sln
tools/netns-run.sh env MONO_IOMAP=all xvfb-run -a dotnet test LDProgrammer.sln --no-build "$@"
