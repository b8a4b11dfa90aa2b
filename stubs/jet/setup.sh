# Stand-in for the Microsoft Access (Jet) database engine: builds stubs/jet/build/solmeren.Jet.dll (mcs, Mono),
# copies it beside the program and the tests, and points the "solmeren.Catalogue" provider entry of their configs
# (solmeren.exe.config, solmeren.Tests.dll.config) at its factory. Sourced by stubs/setup.sh ($STUBS, $TARGETS).
JET_DLL="$STUBS/jet/build/solmeren.Jet.dll"
JET_TYPE="solmeren.Jet.JetFactory, solmeren.Jet"
if [ ! -f "$JET_DLL" ] || [ -n "$(find "$STUBS/jet" -maxdepth 1 -name '*.cs' -newer "$JET_DLL")" ]; then
    mkdir -p "$STUBS/jet/build"
    mcs -nologo -t:library -out:"$JET_DLL" -r:System.Data -r:System.Core -r:Mono.Data.Sqlite "$STUBS"/jet/*.cs
fi
for d in $TARGETS; do
    cp "$JET_DLL" "$d/"
    for cfg in "$d/solmeren.exe.config" "$d/solmeren.Tests.dll.config"; do
        if [ -f "$cfg" ]; then
            JET_TYPE="$JET_TYPE" perl -0pi -e \
                's{<add\b[^>]*?invariant="solmeren\.Catalogue"[^>]*>}{ my $e = $&; $e =~ s/\btype="[^"]*"/type="$ENV{JET_TYPE}"/; $e }ge' "$cfg"
        fi
    done
done
