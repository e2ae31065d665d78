// Joins the names that the readable copy of the program (ns4, ns5, ns8, ns10) uses for classes that
// the App copy holds under other names. Each name is joined once here for every file that uses it.
