// Stands in for "Altaria", the obfuscator's runtime hook that the protected build called at the start
// of the Tools3D constructors (src/Istinat/K_t_phaneler/MyLibrary/Tools3D10.cs). The hook guarded the
// obfuscated assembly only; it takes no part in the geometry, so here it does nothing.
internal static class Altaria
{
	internal static void Buk()
	{
	}
}
