namespace AssemblyCSharp.sound {
}
