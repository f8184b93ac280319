#!/usr/bin/env bash
# Starts the editor under Mono with the files given, on Xvfb when there is no display.
# EXE=Editor.Extensions.exe ./start.sh starts the file-extensions tool instead.
cd "$(dirname "$0")"
exe="$PWD/WelmeLio.Editor.WinGUI/bin/Release/net48/${EXE:-Editor.exe}"
xvfb=(); [ -n "$DISPLAY" ] || xvfb=(xvfb-run -a)
exec "${xvfb[@]}" env MONO_IOMAP=all mono "$exe" "$@"
