// Stand-in for the Volo.Abp.Data package, which the registry does not serve: only the types
// that the trace models use.
namespace Volo.Abp.Data
{
    /// <summary>
    /// Extra properties of an object, by name.
    /// </summary>
    public class ExtraPropertyDictionary : Dictionary<string, object>
    {
    }

    /// <summary>
    /// An object that carries extra properties.
    /// </summary>
    public interface IHasExtraProperties
    {
        ExtraPropertyDictionary ExtraProperties { get; }
    }
}

// Stand-in for the Volo.Abp.ObjectExtending package, which the registry does not serve.
namespace Volo.Abp.ObjectExtending
{
    /// <summary>
    /// Base of the extensible setting and config models.
    /// </summary>
    public class ExtensibleObject
    {
    }
}
