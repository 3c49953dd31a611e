#!/bin/bash
# The start command: builds DirectoryGate when it is not built, starts the stand-ins that are not
# running and then the program (on the X display in $DISPLAY).
set -eu
cd "$(dirname "${BASH_SOURCE[0]}")"
EXE=DirectoryGate/bin/Debug/net48/DirectoryGate.exe
[ -f "$EXE" ] || dotnet build DirectoryGate.slnx -nologo -v q
bash stubs/start.sh
export MONO_IOMAP=all PATH="$PWD/stubs/programs:$PATH"
exec mono "$EXE"
