#!/usr/bin/env bash
# Installs what building, testing and running SuperQr here need: Mono, Xvfb and a CJK font.
# Idempotent: does nothing when mono and xvfb-run are already there.
set -euo pipefail
if command -v mono >/dev/null 2>&1 && command -v xvfb-run >/dev/null 2>&1; then
    exit 0
fi
SUDO=""
if [ "$(id -u)" != "0" ]; then SUDO="sudo"; fi
$SUDO apt-get update
DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y mono-complete xvfb xauth fonts-wqy-zenhei
