#!/bin/sh
# Stands in for Windows: not part of the program. Starts the program under Mono as Windows
# would start it: the desktop is the folder $DESKTOP (else $HOME/Desktop), which the native
# stand-in (stubs/win32) serves as the shell's desktop, and the registry value `desktop` under
# HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders, which Windows keeps,
# is written to Mono's registry first. Arguments are passed on (-startup).
set -e
cd "$(dirname "$0")/.."
[ -f src/bin/Debug/清爽桌面.exe ] || make all
export MONO_IOMAP=all
export DESKTOP="${DESKTOP:-$HOME/Desktop}"
mkdir -p "$DESKTOP"
DESKTOP="$(cd "$DESKTOP" && pwd)"
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders\", \"desktop\", @\"$DESKTOP\");"
if [ -n "$DISPLAY" ]; then
    exec mono src/bin/Debug/清爽桌面.exe "$@"
else
    exec xvfb-run -a mono src/bin/Debug/清爽桌面.exe "$@"
fi
