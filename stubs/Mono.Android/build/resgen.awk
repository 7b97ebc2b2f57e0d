# Stand-in for the Resource.designer.cs writer of the Xamarin.Android build: turns aapt's symbols (R.txt lines
# "int <type> <name> <id>") into the C# class Resource, one nested class per resource type. names.txt maps a file
# resource's lower-cased name back to its file name ("<folder>/ <lower> <Name>").
FNR == NR {
    split($1, folder, /[-\/\\]/)
    original[folder[1] " " $2] = $3
    next
}
$1 == "int" {
    name = ($2 " " $3) in original ? original[$2 " " $3] : $3
    fields[$2] = fields[$2] sprintf("            public const int %s = %s;\n", name, $4)
}
END {
    split("anim:Animation attr:Attribute bool:Boolean dimen:Dimension", pairs, " ")
    for (i in pairs) {
        split(pairs[i], pair, ":")
        special[pair[1]] = pair[2]
    }
    print "// Generated at build time from the app's Android resources (stubs/Mono.Android/build/resgen.awk)."
    print "namespace " ns
    print "{"
    print "    public partial class Resource"
    print "    {"
    first = 1
    for (type in fields) {
        types[++count] = type
    }
    for (i = 1; i <= count; i++) {
        for (j = i + 1; j <= count; j++) {
            if (types[j] < types[i]) {
                t = types[i]; types[i] = types[j]; types[j] = t
            }
        }
    }
    for (i = 1; i <= count; i++) {
        type = types[i]
        class = type in special ? special[type] : toupper(substr(type, 1, 1)) substr(type, 2)
        if (!first) {
            print ""
        }
        first = 0
        print "        public partial class " class
        print "        {"
        printf "%s", fields[type]
        print "        }"
    }
    print "    }"
    print "}"
}
