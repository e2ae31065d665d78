// Stands in for the obfuscator's marker attribute (namespace Beldelix.Mt4.Launcher), which only
// tells the obfuscator to keep a name and does nothing at run time.
namespace Beldelix.Mt4.Launcher
{
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class DoNotObfuscateAttribute : System.Attribute
    {
    }
}
