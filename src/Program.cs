using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode(), GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class Resources2
{
    // Fields
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    // Methods
    internal Resources2()
    {
    }

    internal static ResourceManager ResourceManager
    {
        get
        {
            // Created lazily on first use and then reused for every later lookup.
            if (object.ReferenceEquals(resourceMan, null))
            {
                ResourceManager temp = new ResourceManager(StringResolver.ResolveString(937079138), typeof(Resources2).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    /// <summary>
    /// Null means lookups use the current UI culture.
    /// </summary>
    internal static CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
        set
        {
            resourceCulture = value;
        }
    }
}
