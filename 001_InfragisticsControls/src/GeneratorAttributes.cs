// Marker attributes read by the code generator that produces the other platforms' versions of
// these classes. They carry no behaviour at run time.
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// AllowMultiple lets one target carry this attribute more than once, and Inherited = false
    /// keeps it off types and members that derive from or override the marked one; every attribute
    /// below uses the same settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontHideAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class HideAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontObfuscateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JSClientNameAttribute : Attribute
    {
        /// <summary>
        /// The name is kept in no field or property, so it can only be read back from the
        /// attribute's recorded constructor arguments, for example through CustomAttributeData.
        /// </summary>
        public JSClientNameAttribute(string name) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ClientNameAttribute : Attribute
    {
        /// <summary>
        /// This follows the same pattern as JSClientNameAttribute: the argument survives only in
        /// metadata.
        /// </summary>
        public ClientNameAttribute(string name) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class MainWidgetAttribute : Attribute
    {
        public MainWidgetAttribute(string name) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SuppressWidgetMemberAttribute : Attribute
    {
        public SuppressWidgetMemberAttribute() { }
        /// <summary>
        /// Having two constructors lets the attribute be written bare or with a platforms string;
        /// as elsewhere, the string is not stored.
        /// </summary>
        public SuppressWidgetMemberAttribute(string platforms) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JAVASuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultStringAttribute : Attribute
    {
        public WidgetDefaultStringAttribute(string value) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultNumberAttribute : Attribute
    {
        public WidgetDefaultNumberAttribute() { }
        /// <summary>
        /// The parameterless form records no number at all, which a reader of the metadata can tell
        /// apart from any given value.
        /// </summary>
        public WidgetDefaultNumberAttribute(double value) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultBooleanAttribute : Attribute
    {
        public WidgetDefaultBooleanAttribute(bool value) { }
    }
}
