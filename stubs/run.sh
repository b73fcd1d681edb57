#!/bin/sh
# Stands in for Windows: not part of the program. Starts the program under Mono as Windows
# would start it: the desktop is the folder $DESKTOP (else $HOME/Desktop), which the native
# stand-in (stubs/win32) serves as the shell's desktop, and the registry value `desktop` under
# HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders, which Windows keeps,
# is written to Mono's registry first. Mono runs under the program's name, a copy of the mono
# binary beside the program, since Mono names another process after its binary and the
# program finds its running copy by that name, as Windows names a process after its exe.
# Arguments are passed on (-startup).
set -e
cd "$(dirname "$0")/.."
[ -f src/bin/Debug/清爽桌面.exe ] || make all
export MONO_IOMAP=all
export DESKTOP="${DESKTOP:-$HOME/Desktop}"
mkdir -p "$DESKTOP"
DESKTOP="$(cd "$DESKTOP" && pwd)"
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders\", \"desktop\", @\"$DESKTOP\");"
host=src/bin/Debug/清爽桌面
[ -x "$host" ] || cp "$(readlink -f "$(command -v mono)")" "$host"
if [ -n "$DISPLAY" ]; then
    exec "$host" src/bin/Debug/清爽桌面.exe "$@"
else
    exec xvfb-run -a "$host" src/bin/Debug/清爽桌面.exe "$@"
fi
