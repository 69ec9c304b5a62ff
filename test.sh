#!/usr/bin/env bash
# Installs and starts what the tests need, builds both programs and runs all tests.
source "$(dirname "$0")/setup.sh"
dotnet test tests/NarcoticDrug.Tests --logger "console;verbosity=normal"
