// Stand-in for the SYC.Flow.Kernel package, which can't be had here: the attribute that names
// and describes a model's fields.
namespace SYC.Flow.Kernel
{
    /// <summary>
    /// Display name and description of a field.
    /// </summary>
    public class DesignAttribute : Attribute
    {
        public DesignAttribute(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; }

        public string Description { get; }
    }
}
