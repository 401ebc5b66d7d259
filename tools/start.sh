#!/usr/bin/env bash
# Builds, then starts the IB-E node stand-in (stubs/IbeDevice) and LDProgrammer together inside a
# network namespace of their own (tools/netns-run.sh, needs root), so nothing leaves this machine.
# Arguments go to the stand-in (options and node addresses, paths from the repository root);
# without any it plays 127.0.0.1-4, each holding the logic backup stubs/IbeDevice/Conveyor1.zip.
# The program runs on $DISPLAY when set, else under xvfb-run.
#   tools/start.sh
#   tools/start.sh --set 20-02=7500 --backup stubs/IbeDevice/Conveyor1.zip 127.0.0.1 127.0.0.2
set -eu
cd "$(dirname "$0")/.."
dotnet build LDProgrammer.sln >/dev/null
[ $# -gt 0 ] || set -- --backup stubs/IbeDevice/Conveyor1.zip 127.0.0.1 127.0.0.2 127.0.0.3 127.0.0.4
mkdir -p "${XDG_DESKTOP_DIR:-$HOME/Desktop}"
NODES="$(printf '%s\n' "$@" | grep -E '^127(\.[0-9]+){3}$' | tr '\n' ' ' || true)" exec tools/netns-run.sh env MONO_IOMAP=all bash -c '
  mono stubs/IbeDevice/bin/Debug/net48/IbeDevice.exe "$@" &
  trap "kill $!" EXIT
  sleep 1
  if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/LDProgrammer.exe
  else
    xvfb-run -a mono src/bin/Debug/net48/LDProgrammer.exe
  fi' start "$@"
