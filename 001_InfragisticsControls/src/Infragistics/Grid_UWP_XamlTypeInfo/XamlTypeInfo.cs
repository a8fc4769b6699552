using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Markup;

namespace Infragistics.Grid_UWP_XamlTypeInfo
{
    /// <summary>
    /// The library's XAML metadata: the XAML host finds it among the referenced assemblies' public
    /// providers and asks it for the grid's types by name and by type.
    /// </summary>
    public sealed partial class XamlMetaDataProvider : IXamlMetadataProvider
    {
        private XamlTypeInfoProvider _provider;

        private XamlTypeInfoProvider Provider
        {
            get
            {
                if (_provider == null)
                {
                    _provider = new XamlTypeInfoProvider();
                }
                return _provider;
            }
        }

        public IXamlType GetXamlType(Type type)
        {
            return Provider.GetXamlTypeByType(type);
        }

        public IXamlType GetXamlType(string fullName)
        {
            return Provider.GetXamlTypeByName(fullName);
        }

        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new XmlnsDefinition[0];
        }
    }

    internal delegate object Activator();
    internal delegate void AddToCollection(object instance, object item);

    /// <summary>
    /// A type the XAML host knows itself (primitives, Windows.UI.Xaml types): only its name and type.
    /// </summary>
    internal partial class XamlSystemBaseType : IXamlType
    {
        private readonly string _fullName;
        private readonly Type _underlyingType;

        public XamlSystemBaseType(string fullName, Type underlyingType)
        {
            _fullName = fullName;
            _underlyingType = underlyingType;
        }

        public string FullName { get { return _fullName; } }

        public Type UnderlyingType { get { return _underlyingType; } }

        public virtual IXamlType BaseType { get { return null; } }

        public virtual IXamlMember ContentProperty { get { return null; } }

        public virtual bool IsArray { get { return false; } }

        public virtual bool IsCollection { get { return false; } }

        public virtual bool IsConstructible { get { return false; } }

        public virtual bool IsDictionary { get { return false; } }

        public virtual bool IsMarkupExtension { get { return false; } }

        public virtual bool IsBindable { get { return false; } }

        public virtual IXamlType ItemType { get { return null; } }

        public virtual IXamlType KeyType { get { return null; } }

        public virtual IXamlMember GetMember(string name) { return null; }

        public virtual object ActivateInstance() { throw new NotSupportedException(_fullName); }

        public virtual void AddToMap(object instance, object key, object item) { throw new NotSupportedException(_fullName); }

        public virtual void AddToVector(object instance, object item) { throw new NotSupportedException(_fullName); }

        public virtual void RunInitializer() { }

        public virtual object CreateFromString(string input) { throw new NotSupportedException(_fullName); }
    }

    /// <summary>
    /// A type of this library (or one it uses) as the provider describes it: base type, members by
    /// short name, activation, collection add and enum values.
    /// </summary>
    internal partial class XamlUserType : XamlSystemBaseType
    {
        private readonly XamlTypeInfoProvider _provider;
        private readonly IXamlType _baseType;
        private Dictionary<string, string> _memberNames;
        private Dictionary<string, object> _enumValues;

        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type fullType, IXamlType baseType)
            : base(fullName, fullType)
        {
            _provider = provider;
            _baseType = baseType;
        }

        public Activator Activator { get; set; }

        public AddToCollection CollectionAdd { get; set; }

        public bool IsReturnTypeStub { get; private set; }

        public bool IsLocalType { get; private set; }

        public override IXamlType BaseType { get { return _baseType; } }

        public override bool IsCollection { get { return CollectionAdd != null; } }

        public override bool IsConstructible { get { return Activator != null; } }

        public void SetIsReturnTypeStub() { IsReturnTypeStub = true; }

        public void SetIsLocalType() { IsLocalType = true; }

        public void AddMemberName(string shortName)
        {
            if (_memberNames == null)
            {
                _memberNames = new Dictionary<string, string>();
            }
            _memberNames.Add(shortName, FullName + "." + shortName);
        }

        public void AddEnumValue(string name, object value)
        {
            if (_enumValues == null)
            {
                _enumValues = new Dictionary<string, object>();
            }
            _enumValues.Add(name, value);
        }

        public override IXamlMember GetMember(string name)
        {
            string longName;
            if (_memberNames != null && _memberNames.TryGetValue(name, out longName))
            {
                return _provider.GetMemberByLongName(longName);
            }
            return null;
        }

        public override object ActivateInstance() { return Activator(); }

        public override void AddToVector(object instance, object item) { CollectionAdd(instance, item); }

        public override void RunInitializer()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(UnderlyingType.TypeHandle);
        }

        // Markup gives an enum value by its name.
        public override object CreateFromString(string input)
        {
            object value;
            if (_enumValues != null && input != null && _enumValues.TryGetValue(input.Trim(), out value))
            {
                return value;
            }
            throw new ArgumentException(input, FullName);
        }
    }

    /// <summary>
    /// A property of a user type, read and written through the provider's getter and setter.
    /// </summary>
    internal partial class XamlMember : IXamlMember
    {
        private readonly XamlTypeInfoProvider _provider;
        private readonly string _name;
        private readonly string _typeName;

        public XamlMember(XamlTypeInfoProvider provider, string name, string typeName)
        {
            _provider = provider;
            _name = name;
            _typeName = typeName;
        }

        public string Name { get { return _name; } }

        public IXamlType Type { get { return _provider.GetXamlTypeByName(_typeName); } }

        public IXamlType TargetType { get { return null; } }

        public bool IsAttachable { get { return false; } }

        public bool IsDependencyProperty { get; private set; }

        public bool IsReadOnly { get; private set; }

        public Func<object, object> Getter { get; set; }

        public Action<object, object> Setter { get; set; }

        public void SetIsDependencyProperty() { IsDependencyProperty = true; }

        public void SetIsReadOnly() { IsReadOnly = true; }

        public object GetValue(object instance) { return Getter(instance); }

        public void SetValue(object instance, object value) { Setter(instance, value); }
    }
}
