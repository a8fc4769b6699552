// Marker attributes read by the code generator that produces the other platforms' versions of
// these classes. They carry no behaviour at run time.
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontHideAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class HideAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontObfuscateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JSClientNameAttribute : Attribute
    {
        public JSClientNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ClientNameAttribute : Attribute
    {
        public ClientNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class MainWidgetAttribute : Attribute
    {
        public MainWidgetAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SuppressWidgetMemberAttribute : Attribute
    {
        public SuppressWidgetMemberAttribute() { }
        public SuppressWidgetMemberAttribute(string platforms) { Platforms = platforms; }
        public string Platforms { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JAVASuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultStringAttribute : Attribute
    {
        public WidgetDefaultStringAttribute(string value) { Value = value; }
        public string Value { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultNumberAttribute : Attribute
    {
        public WidgetDefaultNumberAttribute() { }
        public WidgetDefaultNumberAttribute(double value) { Value = value; }
        public double Value { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultBooleanAttribute : Attribute
    {
        public WidgetDefaultBooleanAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }
}
