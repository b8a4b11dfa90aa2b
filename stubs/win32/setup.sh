# Sourced by stubs/setup.sh ($STUBS, $ROOT, $TARGETS set): builds the Windows API stand-in (win32.c) and puts it
# beside the program and the tests under the names Mono probes for DllImport("Kernel32.dll"), "Shell32.dll",
# "User32.dll" and "user32.dll". Mono's own config maps all of kernel32.dll to itself (__Internal), so the
# program's config gets dllmaps that send kernel32, shell32 and user32 to these libraries.
W32="$STUBS/win32"
mkdir -p "$W32/build"
if [ ! -f "$W32/build/libwin32.so" ] || [ "$W32/win32.c" -nt "$W32/build/libwin32.so" ]; then
    gcc -shared -fPIC -O2 -Wall -o "$W32/build/libwin32.so" "$W32/win32.c" -lgdiplus
fi
for t in $TARGETS; do
    for n in Kernel32 Shell32 User32 kernel32 shell32 user32; do
        cp -f "$W32/build/libwin32.so" "$t/lib$n.so"
    done
    # The maps name the libraries by full path: xunit runs the program's assembly from a shadow copy
    # (with its config), where probing beside the assembly finds nothing.
    cfg="$t/solmeren.exe.config"
    if [ ! -f "$cfg" ]; then
        printf '<?xml version="1.0" encoding="utf-8"?>\n<configuration>\n</configuration>\n' > "$cfg"
    fi
    sed -i '/<dllmap dll="i:\(kernel32\|shell32\|user32\).dll"/d' "$cfg"
    for n in Kernel32 Shell32 User32; do
        lower=$(echo $n | tr 'A-Z' 'a-z')
        sed -i "s|</configuration>|  <dllmap dll=\"i:$lower.dll\" target=\"$t/lib$n.so\" os=\"!windows\" />\n</configuration>|" "$cfg"
    done
done
