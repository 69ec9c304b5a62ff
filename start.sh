#!/usr/bin/env bash
# Starts NarcoticDrug, or with "update" the updater, under Mono: bash start.sh [update]
source "$(dirname "$0")/setup.sh"
if [ "$1" = "update" ]; then
  exec mono bin/Update.exe
fi
exec mono bin/NarcoticDrug.exe
