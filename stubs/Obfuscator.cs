// Stand-in for the obfuscator's runtime (Beebyte.Obfuscator), which cannot be had here. The
// strings it hides stay hidden: it decodes nothing and returns an empty string.
namespace Beebyte.Obfuscator
{
    public static class UsingObfuscated
    {
        public static string XsomxX2607(long id, int index) => "";
    }
}
