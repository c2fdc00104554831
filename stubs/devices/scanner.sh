#!/bin/bash
# Stand-in for the serial barcode scanner (AppSettings ScannerPortName, ScannerBaudRate).
# scanner.sh PORT: makes a pseudo-terminal at PORT (the program opens it as its scanner port) and sends each line
#   of stdin as one scan ended by CR, as a scanner does; printf escapes are sent as bytes (\x1d for GS).
# scanner.sh --mono-config FILE: writes Mono's config with set_signal mapped to isatty, for MONO_CONFIG=FILE:
#   Mono 6.8's SerialPort.Open sets DTR through set_signal, which fails on a pseudo-terminal since Linux 5.13
#   (ENOTTY; Mono skips only EINVAL), and DTR/RTS are lines a pseudo-terminal does not have.
#   It also maps kernel32 GetVolumeInformationA (AttributeModule.getDiskId) to a libc call that returns 0, so the
#   call fails as the code expects where no C: volume exists.
if [ "$1" = --mono-config ]; then
  sed 's#</configuration>#<dllmap dll="MonoPosixHelper"><dllentry dll="libc.so.6" name="set_signal" target="isatty"/></dllmap>\n<dllmap dll="MonoPosixHelper" target="$mono_libdir/libMonoPosixHelper.so" os="!windows"/>\n<dllmap dll="i:kernel32.dll"><dllentry dll="libc.so.6" name="GetVolumeInformationA" target="getuid"/></dllmap>\n&#' /etc/mono/config > "$2"
  exit
fi
while IFS= read -r code; do printf '%b\r' "$code"; done | exec socat -u STDIN "pty,raw,echo=0,link=$1"
