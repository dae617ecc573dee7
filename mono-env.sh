#!/bin/bash
# Runs a command in the environment shared/MONO.md describes, in the build's output folder:
#   ./mono-env.sh mono AVIF_WebP_Image_Viewer.exe
here="$(cd "$(dirname "$0")" && pwd)"
out="$here/src/bin/Release/net48"
case "$(uname -m)" in aarch64) arch=arm64 ;; *) arch=x64 ;; esac
# Magick.NET's native library and Mono's System.Drawing in one process (MONO.md)
export LD_PRELOAD="libcairo.so.2:libfontconfig.so.1:$out/libMagick.Native-Q8-$arch.dll.so"
export MONO_IOMAP=all
# The code reads "Path" and splits it at ';'
export Path="${PATH//:/;}"
# stubs/ghostscript stands in for the Windows Ghostscript where Debian's gs is installed
if command -v gs >/dev/null; then
	Path="$here/stubs/ghostscript;$Path"
fi
# stubs/fonts/type.xml stands in for Windows' Arial
export MAGICK_CONFIGURE_PATH="$here/stubs/fonts"
cd "$out" || exit 1
if [ -z "$DISPLAY" ]; then
	exec xvfb-run -a -s "-screen 0 1600x1000x24" "$@"
fi
exec "$@"
