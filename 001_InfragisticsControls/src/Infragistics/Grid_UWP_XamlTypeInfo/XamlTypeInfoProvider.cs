/*
 * Maps XAML type names and CLR types to IXamlType descriptions, and long member names to
 * IXamlMember descriptions, for a grid control and the collection, enum, settings and platform
 * types its properties use. GetXamlTypeByName and GetXamlTypeByType first check a cache. On a miss
 * they find an index in two parallel 76-entry tables that InitTypeTables fills on first use, and
 * CreateXamlType builds the description for that index, resolving its base type by name first
 * where it has one. A missing type, or a stub entry not marked local, may be replaced by a better
 * answer from the list of other metadata providers. GetMemberByLongName builds members through
 * CreateXamlMember, which wires each one to a typed get_ or set_ method of this class, and caches
 * them by key.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Infragistics.Grid_UWP_XamlTypeInfo
{
    /// <summary>
    /// DebuggerNonUserCode, two lines down, makes the debugger treat every member of this class as
    /// non-user code, so with Just My Code enabled, stepping passes over these lookups instead of
    /// entering them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlTypeInfoProvider
    {
        /// <summary>
        /// Resolves a CLR type in four steps: the type cache, a linear search of _typeTable, a
        /// fallback to other providers for a missing entry or a non-local stub, then caching under
        /// both keys. Example: typeof(double) misses the cache, is found at index 35, becomes a
        /// XamlSystemBaseType, skips the fallback because it is not a XamlUserType, and is cached
        /// as "Double" and as typeof(double). A type unknown to the table and to every other
        /// provider gives null and nothing is cached, so the same miss repeats the whole search on
        /// the next call.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            // A null type reaches Dictionary.TryGetValue, which throws ArgumentNullException for a
            // null key; this method has no path that returns null for null input.
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }
            // The index lookup builds both tables on first use, and CreateXamlType depends on
            // that, because it reads _typeNameTable and _typeTable without checking them itself.
            int typeIndex = LookupTypeIndexByType(type);
            // -1 means the type is not in the table; xamlType then stays null and only the other
            // providers can still supply a result.
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            // Next look for the type in other OtherXmlMetadataProvider instances.
            global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType userType = xamlType as global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType;
            // The fallback runs in two cases: nothing local was found, or the local entry is a
            // XamlUserType reporting a return-type stub without the local-type flag. In
            // CreateXamlType, the entries that call SetIsReturnTypeStub but not SetIsLocalType are
            // indexes 2, 7, 32, 36, 42, 47 and 73; stubs such as 20 or 48 also call
            // SetIsLocalType. A XamlSystemBaseType result makes userType null, so it never takes
            // this branch.
            if (xamlType == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                // The answer arrives already filtered: the first constructible type in provider
                // order, else the last non-null one seen, else null.
                global::Windows.UI.Xaml.Markup.IXamlType xamlType2 = CheckOtherMetadataProvidersForType(type);
                if (xamlType2 != null)
                {
                    // A constructible answer always replaces the local one; a non-constructible
                    // answer is taken only when nothing local exists. So a local stub survives
                    // whenever the other providers offer only another non-constructible type.
                    if (xamlType2.IsConstructible || xamlType == null)
                    {
                        xamlType = xamlType2;
                    }
                }
            }
            // Dictionary.Add throws ArgumentException on a key that is already present, so both
            // caches are written together at this one point, keeping their contents in step. The
            // keys come from the result's FullName and UnderlyingType, not from the argument, so a
            // type supplied by another provider is cached under that provider's names.
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            // Null only when neither the table nor any other provider knows the type; nulls are
            // never stored in the caches.
            return xamlType;
        }

        /// <summary>
        /// The same resolution as GetXamlTypeByType, but keyed by the strings in _typeNameTable;
        /// CreateXamlType resolves every base type through this method. Names must match exactly
        /// and case-sensitively: "Int32" is index 6, while "System.Int32" or "int32" find no index
        /// and go straight to the other providers. Closed generics are spelled with the backtick
        /// arity and the type argument in angle brackets, as at index 21.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            // Null and empty names return null at once, before the tables are built or any cache
            // is read.
            if (string.IsNullOrEmpty(typeName))
                return null;
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            // A hit returns the instance cached earlier, so every lookup of one name yields the
            // same IXamlType object, whichever lookup method first created it.
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }
            // Ordinal, case-sensitive match against _typeNameTable; this call also builds both
            // tables on first use.
            int typeIndex = LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                // CreateXamlType may call back into this method for the base type, so for Column
                // (23) the caches gain DependencyObject (25), then DefinitionBase (24), before
                // Column itself is added below. The chain always ends in a XamlSystemBaseType
                // entry or a null base, so the recursion stops.
                xamlType = CreateXamlType(typeIndex);
            }
            // Next look for the type in other OtherXmlMetadataProvider instances.
            global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType userType = xamlType as global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType;
            // The same fallback rule as in GetXamlTypeByType: consulted only when nothing local
            // matched or the local entry is a stub without the local-type flag.
            if (xamlType == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                // The other providers are asked with this exact name string, so the fallback
                // succeeds only if one of them recognises this spelling.
                global::Windows.UI.Xaml.Markup.IXamlType xamlType2 = CheckOtherMetadataProvidersForName(typeName);
                if (xamlType2 != null)
                {
                    // A local stub is kept unless another provider offers a constructible type;
                    // with no local entry, any non-null answer is taken.
                    if (xamlType2.IsConstructible || xamlType == null)
                    {
                        xamlType = xamlType2;
                    }
                }
            }
            if (xamlType != null)
            {
                // Both caches receive the entry here as well; because the type-cache key is the
                // result's UnderlyingType, a later GetXamlTypeByType for the same CLR type hits
                // the cache without scanning the table.
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            // Null when the name is unknown locally and to every other provider; the miss is not
            // cached and is repeated in full on the next call.
            return xamlType;
        }

        /// <summary>
        /// Keys are a declaring type's full name, a dot and the property name, the form of the case
        /// labels in CreateXamlMember. Only hits are cached: an unknown key falls through that
        /// switch to null, and the next call with the same key runs the switch again. Members are
        /// keyed under the type that declares them, so FontSize is found under DefinitionBase's
        /// full name but not under Column's, even though Column's description names DefinitionBase
        /// as its base.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            // Null and empty keys return null without reaching the cache, whose TryGetValue would
            // throw ArgumentNullException on a null key.
            if (string.IsNullOrEmpty(longMemberName))
                return null;
            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember = null;
            // TryGetValue leaves xamlMember null on a miss; since no null is ever stored, the null
            // test below separates hits from misses reliably.
            _xamlMembers.TryGetValue(longMemberName, out xamlMember);
            if (xamlMember != null)
            {
                return xamlMember;
            }
            // Building a member first looks up its declaring type by name, so this call can also
            // add entries to both type caches.
            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                 // Add cannot meet a duplicate here: the key missed the cache just above, and
                 // CreateXamlMember does not write to _xamlMembers.
                 _xamlMembers.Add(longMemberName, xamlMember);
            }
            // Null for any key that matches no case in CreateXamlMember.
            return xamlMember;
        }

        /// <summary>
        /// Type cache keyed by the FullName of each cached result; written only together with
        /// _xamlTypeCacheByType, and never holding null.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>();
        /// <summary>
        /// Type cache keyed by the UnderlyingType of each cached result, so a type found by name is
        /// later found by CLR type without a table scan.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType>();
        /// <summary>
        /// Member cache keyed by long member name; holds only non-null members built by
        /// CreateXamlMember.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>();

        /// <summary>
        /// Names indexed in step with _typeTable and with the case numbers in CreateXamlType; null
        /// until InitTypeTables runs.
        /// </summary>
        private string[] _typeNameTable;

        /// <summary>
        /// CLR types, slot i pairing with _typeNameTable[i]; lookups compare with ==, so only the
        /// exact Type object matches, never a subclass.
        /// </summary>
        private global::System.Type[] _typeTable;

        /// <summary>
        /// Providers asked for types that are missing here or are non-local stubs; created lazily
        /// by OtherProviders and read in list order.
        /// </summary>
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        /// <summary>
        /// Fills both lookup tables in one pass; either lookup calls it while its own table is
        /// null, and since both arrays are assigned here, one call serves both. Both arrays are
        /// sized 76 and every slot from 0 to 75 is set. A new entry therefore needs the size raised
        /// in both arrays, the same index in each, and a case with that number in CreateXamlType.
        /// </summary>
        private void InitTypeTables()
        {
            // Short names such as "Object", "String", "Int32", "Boolean" and "Double" are the
            // spellings used by the base-type lookups and member type names elsewhere in this
            // class; "System.String" would not match them.
            _typeNameTable = new string[76];
            // Index 0 is the grid control; its case in CreateXamlType lists the 29 member names
            // that CreateXamlMember resolves under its full name.
            _typeNameTable[0] = "Infragistics.Controls.XamDataGrid";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.Control";
            // Array names carry brackets after the element name; "String[]" is the member type of
            // PrimaryKey, ActualPrimaryKey, DataSourceDesiredProperties and PrimaryKeyValue.Key.
            _typeNameTable[2] = "String[]";
            _typeNameTable[3] = "System.Array";
            _typeNameTable[4] = "Object";
            _typeNameTable[5] = "String";
            _typeNameTable[6] = "Int32";
            // IEnumerable is the member type of ItemsSource; its case passes null as base, so no
            // further lookup follows from it.
            _typeNameTable[7] = "System.Collections.IEnumerable";
            _typeNameTable[8] = "Boolean";
            // Indexes 9 and 12 to 17 are the animation-mode enums; each takes "System.Enum" (10)
            // as base, which chains to "System.ValueType" (11) and then "Object" (4).
            _typeNameTable[9] = "Infragistics.Controls.ColumnShowingAnimationMode";
            _typeNameTable[10] = "System.Enum";
            _typeNameTable[11] = "System.ValueType";
            _typeNameTable[12] = "Infragistics.Controls.ColumnPropertyUpdatingAnimationMode";
            _typeNameTable[13] = "Infragistics.Controls.CellDataLoadedAnimationMode";
            _typeNameTable[14] = "Infragistics.Controls.RowSelectionAnimationMode";
            _typeNameTable[15] = "Infragistics.Controls.ColumnMovingAnimationMode";
            _typeNameTable[16] = "Infragistics.Controls.ColumnHidingAnimationMode";
            _typeNameTable[17] = "Infragistics.Controls.ColumnExchangingAnimationMode";
            // Platform types such as Thickness here, DependencyObject, Brush and FontFamily become
            // XamlSystemBaseType entries, which end a base chain without further lookups.
            _typeNameTable[18] = "Windows.UI.Xaml.Thickness";
            _typeNameTable[19] = "Infragistics.Controls.GridSelectionMode";
            // Each collection entry is followed by its base chain, in the order CreateXamlType
            // resolves it: 20, then 21, then 22, then Object at 4.
            _typeNameTable[20] = "Infragistics.Controls.GridColumnsCollection";
            // Closed generics are written with the backtick arity and the type argument in angle
            // brackets; case 20 looks up its base by exactly this string.
            _typeNameTable[21] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.Column>";
            _typeNameTable[22] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.Column>";
            // Column (23) takes DefinitionBase (24) as base in its case, and DefinitionBase takes
            // DependencyObject (25).
            _typeNameTable[23] = "Infragistics.Controls.Column";
            _typeNameTable[24] = "Infragistics.Controls.DefinitionBase";
            _typeNameTable[25] = "Windows.UI.Xaml.DependencyObject";
            _typeNameTable[26] = "Infragistics.Controls.Header";
            _typeNameTable[27] = "Infragistics.Controls.ColumnWidth";
            _typeNameTable[28] = "Infragistics.Controls.GridColumnAnimationSettings";
            _typeNameTable[29] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[30] = "Infragistics.Controls.CellContentHorizontalAlignment";
            _typeNameTable[31] = "Infragistics.Controls.CellContentVerticalAlignment";
            _typeNameTable[32] = "Windows.UI.Text.FontWeight";
            _typeNameTable[33] = "Windows.UI.Text.FontStyle";
            _typeNameTable[34] = "Windows.UI.Xaml.Media.FontFamily";
            _typeNameTable[35] = "Double";
            // Sort descriptions use a four-link chain: 36, then 37, then 38, then 39, then Object
            // (4).
            _typeNameTable[36] = "Infragistics.Controls.DataSource.SortDescriptionCollection";
            _typeNameTable[37] = "Infragistics.Controls.SyncableObservableCollection`1<Infragistics.Controls.DataSource.SortDescription>";
            _typeNameTable[38] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.DataSource.SortDescription>";
            _typeNameTable[39] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.DataSource.SortDescription>";
            _typeNameTable[40] = "Infragistics.Controls.DataSource.SortDescription";
            _typeNameTable[41] = "Infragistics.Controls.DataSource.ListSortDirection";
            // Filter expressions mirror the sort chain: 42, then 43, then 44, then 45, then Object
            // (4).
            _typeNameTable[42] = "Infragistics.Controls.DataSource.FilterExpressionCollection";
            _typeNameTable[43] = "Infragistics.Controls.SyncableObservableCollection`1<Infragistics.Controls.DataSource.FilterExpression>";
            _typeNameTable[44] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.DataSource.FilterExpression>";
            _typeNameTable[45] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.DataSource.FilterExpression>";
            _typeNameTable[46] = "Infragistics.Controls.DataSource.FilterExpression";
            _typeNameTable[47] = "Infragistics.Controls.DataSource.IDataSource";
            // Responsive states (48) and phases (52) each chain through an ObservableCollection
            // entry and a Collection entry to Object.
            _typeNameTable[48] = "Infragistics.Controls.ResponsiveStatesCollection";
            _typeNameTable[49] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ResponsiveState>";
            _typeNameTable[50] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ResponsiveState>";
            _typeNameTable[51] = "Infragistics.Controls.ResponsiveState";
            _typeNameTable[52] = "Infragistics.Controls.ResponsivePhasesCollection";
            _typeNameTable[53] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ResponsivePhase>";
            _typeNameTable[54] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ResponsivePhase>";
            _typeNameTable[55] = "Infragistics.Controls.ResponsivePhase";
            // Column property setters (56) and exchangers (60) use the same three-step chain as
            // the states collection.
            _typeNameTable[56] = "Infragistics.Controls.ColumnPropertySettersCollection";
            _typeNameTable[57] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ColumnPropertySetter>";
            _typeNameTable[58] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ColumnPropertySetter>";
            _typeNameTable[59] = "Infragistics.Controls.ColumnPropertySetter";
            _typeNameTable[60] = "Infragistics.Controls.ColumnExchangersCollection";
            _typeNameTable[61] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ColumnExchanger>";
            _typeNameTable[62] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ColumnExchanger>";
            _typeNameTable[63] = "Infragistics.Controls.ColumnExchanger";
            // Selected items (64) use "Object" as type argument, spelled as at index 4, and chain
            // 64, 65, 66, 67, then Object.
            _typeNameTable[64] = "Infragistics.Controls.Grid.GridSelectedItemsCollection";
            _typeNameTable[65] = "Infragistics.Controls.SyncableObservableCollection`1<Object>";
            _typeNameTable[66] = "System.Collections.ObjectModel.ObservableCollection`1<Object>";
            _typeNameTable[67] = "System.Collections.ObjectModel.Collection`1<Object>";
            // Selected keys (68) chain the same way through entries 69 to 71, with PrimaryKeyValue
            // (72) as element type.
            _typeNameTable[68] = "Infragistics.Controls.Grid.GridSelectedKeysCollection";
            _typeNameTable[69] = "Infragistics.Controls.SyncableObservableCollection`1<Infragistics.Controls.Grid.PrimaryKeyValue>";
            _typeNameTable[70] = "System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.Grid.PrimaryKeyValue>";
            _typeNameTable[71] = "System.Collections.ObjectModel.Collection`1<Infragistics.Controls.Grid.PrimaryKeyValue>";
            _typeNameTable[72] = "Infragistics.Controls.Grid.PrimaryKeyValue";
            // Object[] is the member type of PrimaryKeyValue.Value; its case takes System.Array
            // (3) as base.
            _typeNameTable[73] = "Object[]";
            _typeNameTable[74] = "Infragistics.Controls.GridAnimationSettings";
            _typeNameTable[75] = "Infragistics.Controls.RowSeparator";

            // Slot i must hold the CLR type named at _typeNameTable[i]: GetXamlTypeByType finds i
            // here and CreateXamlType then reads the name at i, so a shift in one array alone
            // would pair a type with another type's name and description.
            _typeTable = new global::System.Type[76];
            _typeTable[0] = typeof(global::Infragistics.Controls.XamDataGrid);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.Control);
            // typeof of an array yields the array Type, matched by == in LookupTypeIndexByType;
            // String[] here and Object[] at 73 are different Type objects.
            _typeTable[2] = typeof(global::System.String[]);
            _typeTable[3] = typeof(global::System.Array);
            _typeTable[4] = typeof(global::System.Object);
            _typeTable[5] = typeof(global::System.String);
            // Primitive Type objects are matched by identity; typeof(long) appears nowhere in this
            // table and gets -1.
            _typeTable[6] = typeof(global::System.Int32);
            _typeTable[7] = typeof(global::System.Collections.IEnumerable);
            _typeTable[8] = typeof(global::System.Boolean);
            _typeTable[9] = typeof(global::Infragistics.Controls.ColumnShowingAnimationMode);
            // System.Enum and System.ValueType serve as the bases of enum and struct entries.
            _typeTable[10] = typeof(global::System.Enum);
            _typeTable[11] = typeof(global::System.ValueType);
            _typeTable[12] = typeof(global::Infragistics.Controls.ColumnPropertyUpdatingAnimationMode);
            _typeTable[13] = typeof(global::Infragistics.Controls.CellDataLoadedAnimationMode);
            _typeTable[14] = typeof(global::Infragistics.Controls.RowSelectionAnimationMode);
            _typeTable[15] = typeof(global::Infragistics.Controls.ColumnMovingAnimationMode);
            _typeTable[16] = typeof(global::Infragistics.Controls.ColumnHidingAnimationMode);
            _typeTable[17] = typeof(global::Infragistics.Controls.ColumnExchangingAnimationMode);
            _typeTable[18] = typeof(global::Windows.UI.Xaml.Thickness);
            _typeTable[19] = typeof(global::Infragistics.Controls.GridSelectionMode);
            _typeTable[20] = typeof(global::Infragistics.Controls.GridColumnsCollection);
            // A closed generic Type matches only the same type argument; an ObservableCollection
            // of an element type not listed here gets -1.
            _typeTable[21] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.Column>);
            _typeTable[22] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.Column>);
            _typeTable[23] = typeof(global::Infragistics.Controls.Column);
            _typeTable[24] = typeof(global::Infragistics.Controls.DefinitionBase);
            _typeTable[25] = typeof(global::Windows.UI.Xaml.DependencyObject);
            _typeTable[26] = typeof(global::Infragistics.Controls.Header);
            _typeTable[27] = typeof(global::Infragistics.Controls.ColumnWidth);
            _typeTable[28] = typeof(global::Infragistics.Controls.GridColumnAnimationSettings);
            _typeTable[29] = typeof(global::Windows.UI.Xaml.Media.Brush);
            _typeTable[30] = typeof(global::Infragistics.Controls.CellContentHorizontalAlignment);
            _typeTable[31] = typeof(global::Infragistics.Controls.CellContentVerticalAlignment);
            _typeTable[32] = typeof(global::Windows.UI.Text.FontWeight);
            _typeTable[33] = typeof(global::Windows.UI.Text.FontStyle);
            _typeTable[34] = typeof(global::Windows.UI.Xaml.Media.FontFamily);
            _typeTable[35] = typeof(global::System.Double);
            _typeTable[36] = typeof(global::Infragistics.Controls.DataSource.SortDescriptionCollection);
            // SyncableObservableCollection appears once for each element type used:
            // SortDescription (37), FilterExpression (43), Object (65) and PrimaryKeyValue (69).
            _typeTable[37] = typeof(global::Infragistics.Controls.SyncableObservableCollection<global::Infragistics.Controls.DataSource.SortDescription>);
            _typeTable[38] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.DataSource.SortDescription>);
            _typeTable[39] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.DataSource.SortDescription>);
            _typeTable[40] = typeof(global::Infragistics.Controls.DataSource.SortDescription);
            _typeTable[41] = typeof(global::Infragistics.Controls.DataSource.ListSortDirection);
            _typeTable[42] = typeof(global::Infragistics.Controls.DataSource.FilterExpressionCollection);
            _typeTable[43] = typeof(global::Infragistics.Controls.SyncableObservableCollection<global::Infragistics.Controls.DataSource.FilterExpression>);
            _typeTable[44] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.DataSource.FilterExpression>);
            _typeTable[45] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.DataSource.FilterExpression>);
            _typeTable[46] = typeof(global::Infragistics.Controls.DataSource.FilterExpression);
            _typeTable[47] = typeof(global::Infragistics.Controls.DataSource.IDataSource);
            _typeTable[48] = typeof(global::Infragistics.Controls.ResponsiveStatesCollection);
            _typeTable[49] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ResponsiveState>);
            _typeTable[50] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ResponsiveState>);
            _typeTable[51] = typeof(global::Infragistics.Controls.ResponsiveState);
            _typeTable[52] = typeof(global::Infragistics.Controls.ResponsivePhasesCollection);
            _typeTable[53] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ResponsivePhase>);
            _typeTable[54] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ResponsivePhase>);
            _typeTable[55] = typeof(global::Infragistics.Controls.ResponsivePhase);
            _typeTable[56] = typeof(global::Infragistics.Controls.ColumnPropertySettersCollection);
            _typeTable[57] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ColumnPropertySetter>);
            _typeTable[58] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ColumnPropertySetter>);
            _typeTable[59] = typeof(global::Infragistics.Controls.ColumnPropertySetter);
            _typeTable[60] = typeof(global::Infragistics.Controls.ColumnExchangersCollection);
            _typeTable[61] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ColumnExchanger>);
            _typeTable[62] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ColumnExchanger>);
            _typeTable[63] = typeof(global::Infragistics.Controls.ColumnExchanger);
            _typeTable[64] = typeof(global::Infragistics.Controls.Grid.GridSelectedItemsCollection);
            _typeTable[65] = typeof(global::Infragistics.Controls.SyncableObservableCollection<global::System.Object>);
            _typeTable[66] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>);
            _typeTable[67] = typeof(global::System.Collections.ObjectModel.Collection<global::System.Object>);
            _typeTable[68] = typeof(global::Infragistics.Controls.Grid.GridSelectedKeysCollection);
            _typeTable[69] = typeof(global::Infragistics.Controls.SyncableObservableCollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>);
            _typeTable[70] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>);
            _typeTable[71] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.Grid.PrimaryKeyValue>);
            _typeTable[72] = typeof(global::Infragistics.Controls.Grid.PrimaryKeyValue);
            // After Object[] at 73, slots 74 and 75 hold GridAnimationSettings and RowSeparator,
            // the types of two grid members.
            _typeTable[73] = typeof(global::System.Object[]);
            _typeTable[74] = typeof(global::Infragistics.Controls.GridAnimationSettings);
            _typeTable[75] = typeof(global::Infragistics.Controls.RowSeparator);
        }

        /// <summary>
        /// Linear ordinal scan over all 76 names, returning the first matching index or -1. A null
        /// typeName compares unequal to every non-null entry and gives -1, though GetXamlTypeByName
        /// already filters null and empty names before calling.
        /// </summary>
        private int LookupTypeIndexByName(string typeName)
        {
            // The tables are built on the first lookup of either kind; later calls skip this.
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            // The scan runs in index order, so "Int32" (6) is found after 7 comparisons and
            // "Infragistics.Controls.RowSeparator" (75) only after all 76.
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                // CompareOrdinal returns 0 only for identical character sequences, so "int32" or "
                // Int32" do not match index 6.
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            // -1 means unknown here; both public lookups test for it before calling
            // CreateXamlType.
            return -1;
        }

        /// <summary>
        /// Linear scan comparing Type objects with ==, returning the first index or -1. A derived
        /// type is not mapped to its base entry: a subclass of Column not listed here gets -1 and
        /// goes to the other providers.
        /// </summary>
        private int LookupTypeIndexByType(global::System.Type type)
        {
            // Checks _typeTable rather than _typeNameTable; InitTypeTables assigns both, so one
            // check covers both tables.
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                // Reference equality of Type objects: a subclass or the open generic definition of
                // a listed type compares unequal.
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            // -1 leads the caller to the other providers with nothing local to fall back on.
            return -1;
        }

        /// <summary>
        /// Activator attached in case 0; it calls the grid's parameterless constructor and returns
        /// the new control as object.
        /// </summary>
        private object Activate_0_XamDataGrid()
        {
            return new global::Infragistics.Controls.XamDataGrid();
        }
        /// <summary>
        /// Activator attached in case 21; each call returns a new, empty ObservableCollection of
        /// Column.
        /// </summary>
        private object Activate_21_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.Column>();
        }
        /// <summary>
        /// Activator attached in case 22, the last collection link before Object in the column
        /// chain; each call returns a new, empty Collection of Column.
        /// </summary>
        private object Activate_22_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.Column>();
        }
        private object Activate_27_ColumnWidth()
        {
            return new global::Infragistics.Controls.ColumnWidth();
        }
        private object Activate_28_GridColumnAnimationSettings()
        {
            return new global::Infragistics.Controls.GridColumnAnimationSettings();
        }
        private object Activate_36_SortDescriptionCollection()
        {
            return new global::Infragistics.Controls.DataSource.SortDescriptionCollection();
        }
        /// <summary>
        /// Activator attached in case 37; the new SyncableObservableCollection of SortDescription
        /// starts empty.
        /// </summary>
        private object Activate_37_SyncableObservableCollection()
        {
            return new global::Infragistics.Controls.SyncableObservableCollection<global::Infragistics.Controls.DataSource.SortDescription>();
        }
        /// <summary>
        /// Activator attached in case 38, the middle link of the sort-description chain.
        /// </summary>
        private object Activate_38_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.DataSource.SortDescription>();
        }
        /// <summary>
        /// Activator attached in case 39, whose base is Object (4).
        /// </summary>
        private object Activate_39_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.DataSource.SortDescription>();
        }
        private object Activate_42_FilterExpressionCollection()
        {
            return new global::Infragistics.Controls.DataSource.FilterExpressionCollection();
        }
        /// <summary>
        /// Activator attached in case 43; the new SyncableObservableCollection of FilterExpression
        /// starts empty.
        /// </summary>
        private object Activate_43_SyncableObservableCollection()
        {
            return new global::Infragistics.Controls.SyncableObservableCollection<global::Infragistics.Controls.DataSource.FilterExpression>();
        }
        /// <summary>
        /// Activator attached in case 44, the middle link of the filter chain.
        /// </summary>
        private object Activate_44_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.DataSource.FilterExpression>();
        }
        /// <summary>
        /// Activator attached in case 45, the last collection link before Object.
        /// </summary>
        private object Activate_45_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.DataSource.FilterExpression>();
        }
        /// <summary>
        /// Activator attached in case 49 for the ObservableCollection of ResponsiveState.
        /// </summary>
        private object Activate_49_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ResponsiveState>();
        }
        /// <summary>
        /// Activator attached in case 50, whose base is Object (4).
        /// </summary>
        private object Activate_50_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ResponsiveState>();
        }
        /// <summary>
        /// Activator attached in case 51; a ResponsiveState is built through its parameterless
        /// constructor.
        /// </summary>
        private object Activate_51_ResponsiveState()
        {
            return new global::Infragistics.Controls.ResponsiveState();
        }
        /// <summary>
        /// Activator attached in case 53 for the ObservableCollection of ResponsivePhase.
        /// </summary>
        private object Activate_53_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ResponsivePhase>();
        }
        /// <summary>
        /// Activator attached in case 54, whose base is Object (4).
        /// </summary>
        private object Activate_54_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ResponsivePhase>();
        }
        /// <summary>
        /// Activator attached in case 55; a ResponsivePhase is built through its parameterless
        /// constructor.
        /// </summary>
        private object Activate_55_ResponsivePhase()
        {
            return new global::Infragistics.Controls.ResponsivePhase();
        }
        /// <summary>
        /// Activator attached in case 57 for the ObservableCollection of ColumnPropertySetter.
        /// </summary>
        private object Activate_57_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ColumnPropertySetter>();
        }
        /// <summary>
        /// Activator attached in case 58, whose base is Object (4).
        /// </summary>
        private object Activate_58_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ColumnPropertySetter>();
        }
        /// <summary>
        /// Activator attached in case 59; a ColumnPropertySetter is built through its parameterless
        /// constructor.
        /// </summary>
        private object Activate_59_ColumnPropertySetter()
        {
            return new global::Infragistics.Controls.ColumnPropertySetter();
        }
        /// <summary>
        /// Activator attached in case 61 for the ObservableCollection of ColumnExchanger.
        /// </summary>
        private object Activate_61_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.ColumnExchanger>();
        }
        /// <summary>
        /// Activator attached in case 62, whose base is Object (4).
        /// </summary>
        private object Activate_62_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.ColumnExchanger>();
        }
        /// <summary>
        /// Activator attached in case 63; a ColumnExchanger is built through its parameterless
        /// constructor.
        /// </summary>
        private object Activate_63_ColumnExchanger()
        {
            return new global::Infragistics.Controls.ColumnExchanger();
        }
        private object Activate_64_GridSelectedItemsCollection()
        {
            return new global::Infragistics.Controls.Grid.GridSelectedItemsCollection();
        }
        /// <summary>
        /// Activator attached in case 65; the new SyncableObservableCollection of Object starts
        /// empty.
        /// </summary>
        private object Activate_65_SyncableObservableCollection()
        {
            return new global::Infragistics.Controls.SyncableObservableCollection<global::System.Object>();
        }
        /// <summary>
        /// Activator attached in case 66 for the ObservableCollection of Object.
        /// </summary>
        private object Activate_66_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>();
        }
        /// <summary>
        /// Activator attached in case 67, the last link before Object in the selected-items chain.
        /// </summary>
        private object Activate_67_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::System.Object>();
        }
        private object Activate_68_GridSelectedKeysCollection()
        {
            return new global::Infragistics.Controls.Grid.GridSelectedKeysCollection();
        }
        /// <summary>
        /// Activator attached in case 69; the new SyncableObservableCollection of PrimaryKeyValue
        /// starts empty.
        /// </summary>
        private object Activate_69_SyncableObservableCollection()
        {
            return new global::Infragistics.Controls.SyncableObservableCollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>();
        }
        /// <summary>
        /// Activator attached in case 70 for the ObservableCollection of PrimaryKeyValue.
        /// </summary>
        private object Activate_70_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>();
        }
        /// <summary>
        /// Activator attached in case 71, whose base is Object (4).
        /// </summary>
        private object Activate_71_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Infragistics.Controls.Grid.PrimaryKeyValue>();
        }
        private object Activate_74_GridAnimationSettings()
        {
            return new global::Infragistics.Controls.GridAnimationSettings();
        }
        private object Activate_75_RowSeparator()
        {
            return new global::Infragistics.Controls.RowSeparator();
        }
        /// <summary>
        /// CollectionAdd attached in case 20. The instance is viewed through ICollection of Column,
        /// which matches a type whose recorded base chain starts at ObservableCollection of Column;
        /// an item that is not a Column throws InvalidCastException before anything is added, and a
        /// null item passes both casts and goes to Add.
        /// </summary>
        private void VectorAdd_20_GridColumnsCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Column> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Column>)instance;
            global::Infragistics.Controls.Column typedItem = (global::Infragistics.Controls.Column)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 21; the same two casts as for the column collection, so a
        /// non-Column item throws before the collection changes.
        /// </summary>
        private void VectorAdd_21_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Column> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Column>)instance;
            global::Infragistics.Controls.Column typedItem = (global::Infragistics.Controls.Column)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 22; a Collection of Column satisfies the ICollection cast
        /// directly.
        /// </summary>
        private void VectorAdd_22_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Column> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Column>)instance;
            global::Infragistics.Controls.Column typedItem = (global::Infragistics.Controls.Column)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 36 for the sort-description collection; a
        /// FilterExpression passed here fails the item cast with InvalidCastException.
        /// </summary>
        private void VectorAdd_36_SortDescriptionCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription>)instance;
            global::Infragistics.Controls.DataSource.SortDescription typedItem = (global::Infragistics.Controls.DataSource.SortDescription)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 37; the same ICollection of SortDescription view serves
        /// every link of the sort chain.
        /// </summary>
        private void VectorAdd_37_SyncableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription>)instance;
            global::Infragistics.Controls.DataSource.SortDescription typedItem = (global::Infragistics.Controls.DataSource.SortDescription)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 38; the instance cast fails with InvalidCastException
        /// when the instance holds another element type.
        /// </summary>
        private void VectorAdd_38_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription>)instance;
            global::Infragistics.Controls.DataSource.SortDescription typedItem = (global::Infragistics.Controls.DataSource.SortDescription)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 39, the last sort-chain link; the item cast runs before
        /// Add.
        /// </summary>
        private void VectorAdd_39_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.SortDescription>)instance;
            global::Infragistics.Controls.DataSource.SortDescription typedItem = (global::Infragistics.Controls.DataSource.SortDescription)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 42 for the filter collection; a SortDescription passed
        /// here fails the item cast.
        /// </summary>
        private void VectorAdd_42_FilterExpressionCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression>)instance;
            global::Infragistics.Controls.DataSource.FilterExpression typedItem = (global::Infragistics.Controls.DataSource.FilterExpression)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 43; the same ICollection of FilterExpression view covers
        /// the whole filter chain.
        /// </summary>
        private void VectorAdd_43_SyncableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression>)instance;
            global::Infragistics.Controls.DataSource.FilterExpression typedItem = (global::Infragistics.Controls.DataSource.FilterExpression)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 44; the collection is unchanged when either cast fails.
        /// </summary>
        private void VectorAdd_44_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression>)instance;
            global::Infragistics.Controls.DataSource.FilterExpression typedItem = (global::Infragistics.Controls.DataSource.FilterExpression)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 45, the last filter-chain link.
        /// </summary>
        private void VectorAdd_45_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.DataSource.FilterExpression>)instance;
            global::Infragistics.Controls.DataSource.FilterExpression typedItem = (global::Infragistics.Controls.DataSource.FilterExpression)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 48 for the responsive-states collection; items must be
        /// ResponsiveState instances.
        /// </summary>
        private void VectorAdd_48_ResponsiveStatesCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsiveState> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsiveState>)instance;
            global::Infragistics.Controls.ResponsiveState typedItem = (global::Infragistics.Controls.ResponsiveState)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 49; the same view and casts as for the states collection.
        /// </summary>
        private void VectorAdd_49_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsiveState> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsiveState>)instance;
            global::Infragistics.Controls.ResponsiveState typedItem = (global::Infragistics.Controls.ResponsiveState)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 50, the last states-chain link.
        /// </summary>
        private void VectorAdd_50_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsiveState> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsiveState>)instance;
            global::Infragistics.Controls.ResponsiveState typedItem = (global::Infragistics.Controls.ResponsiveState)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 52 for the responsive-phases collection; items must be
        /// ResponsivePhase instances.
        /// </summary>
        private void VectorAdd_52_ResponsivePhasesCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsivePhase> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsivePhase>)instance;
            global::Infragistics.Controls.ResponsivePhase typedItem = (global::Infragistics.Controls.ResponsivePhase)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 53; the same casts as for the phases collection.
        /// </summary>
        private void VectorAdd_53_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsivePhase> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsivePhase>)instance;
            global::Infragistics.Controls.ResponsivePhase typedItem = (global::Infragistics.Controls.ResponsivePhase)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 54, the last phases-chain link.
        /// </summary>
        private void VectorAdd_54_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsivePhase> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ResponsivePhase>)instance;
            global::Infragistics.Controls.ResponsivePhase typedItem = (global::Infragistics.Controls.ResponsivePhase)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 56 for the column-property-setters collection; items must
        /// be ColumnPropertySetter instances.
        /// </summary>
        private void VectorAdd_56_ColumnPropertySettersCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnPropertySetter> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnPropertySetter>)instance;
            global::Infragistics.Controls.ColumnPropertySetter typedItem = (global::Infragistics.Controls.ColumnPropertySetter)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 57; the same casts as for the setters collection.
        /// </summary>
        private void VectorAdd_57_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnPropertySetter> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnPropertySetter>)instance;
            global::Infragistics.Controls.ColumnPropertySetter typedItem = (global::Infragistics.Controls.ColumnPropertySetter)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 58, the last setters-chain link.
        /// </summary>
        private void VectorAdd_58_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnPropertySetter> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnPropertySetter>)instance;
            global::Infragistics.Controls.ColumnPropertySetter typedItem = (global::Infragistics.Controls.ColumnPropertySetter)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 60 for the column-exchangers collection; items must be
        /// ColumnExchanger instances.
        /// </summary>
        private void VectorAdd_60_ColumnExchangersCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnExchanger> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnExchanger>)instance;
            global::Infragistics.Controls.ColumnExchanger typedItem = (global::Infragistics.Controls.ColumnExchanger)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 61; the same casts as for the exchangers collection.
        /// </summary>
        private void VectorAdd_61_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnExchanger> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnExchanger>)instance;
            global::Infragistics.Controls.ColumnExchanger typedItem = (global::Infragistics.Controls.ColumnExchanger)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 62, the last exchangers-chain link.
        /// </summary>
        private void VectorAdd_62_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnExchanger> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.ColumnExchanger>)instance;
            global::Infragistics.Controls.ColumnExchanger typedItem = (global::Infragistics.Controls.ColumnExchanger)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 64 for selected items; the element type is Object, so the
        /// item cast accepts any value, and only the instance cast can fail.
        /// </summary>
        private void VectorAdd_64_GridSelectedItemsCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 65; any item, null included, passes the Object cast.
        /// </summary>
        private void VectorAdd_65_SyncableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 66; the instance must implement ICollection of Object, so
        /// an ObservableCollection of another element type throws InvalidCastException.
        /// </summary>
        private void VectorAdd_66_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 67, the last selected-items link.
        /// </summary>
        private void VectorAdd_67_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = (global::System.Object)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 68 for selected keys; items must be PrimaryKeyValue
        /// instances.
        /// </summary>
        private void VectorAdd_68_GridSelectedKeysCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>)instance;
            global::Infragistics.Controls.Grid.PrimaryKeyValue typedItem = (global::Infragistics.Controls.Grid.PrimaryKeyValue)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 69; the same casts as for the selected-keys collection.
        /// </summary>
        private void VectorAdd_69_SyncableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>)instance;
            global::Infragistics.Controls.Grid.PrimaryKeyValue typedItem = (global::Infragistics.Controls.Grid.PrimaryKeyValue)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 70, the middle link of the keys chain.
        /// </summary>
        private void VectorAdd_70_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>)instance;
            global::Infragistics.Controls.Grid.PrimaryKeyValue typedItem = (global::Infragistics.Controls.Grid.PrimaryKeyValue)item;
            collection.Add(typedItem);
        }
        /// <summary>
        /// CollectionAdd attached in case 71, the last keys-chain link.
        /// </summary>
        private void VectorAdd_71_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue> collection = (global::System.Collections.Generic.ICollection<global::Infragistics.Controls.Grid.PrimaryKeyValue>)instance;
            global::Infragistics.Controls.Grid.PrimaryKeyValue typedItem = (global::Infragistics.Controls.Grid.PrimaryKeyValue)item;
            collection.Add(typedItem);
        }

        /// <summary>
        /// Builds the description for one table index. Callers pass only indexes returned by a
        /// lookup, which also guarantees that the tables exist, since this method reads them
        /// unchecked. Each case either wraps a platform or core type in a XamlSystemBaseType, or
        /// builds a XamlUserType whose base is fetched by name through GetXamlTypeByName, so base
        /// descriptions are created and cached before the derived one. The result is not cached
        /// here; the calling lookup does that.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            // Typed as the base description class so both kinds of result fit; each XamlUserType
            // case assigns into it, which the language allows only because XamlUserType derives
            // from XamlSystemBaseType.
            global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType xamlType = null;
            // An index outside 0 to 75 throws IndexOutOfRangeException here, before the switch is
            // reached.
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];
            // Case numbers equal table indexes, and every index from 0 to 75 has a case that
            // assigns xamlType.
            switch (typeIndex)
            {
            // The grid control: base Control (1), an Activator, and 29 member names, each of which
            // has a matching XamDataGrid case in CreateXamlMember. It also calls SetIsLocalType,
            // so the fallback in the lookups does not apply to it.
            case 0:
                {
                        var userType0 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control")  );
                        userType0.Activator = Activate_0_XamDataGrid; 
                    userType0.AddMemberName("DataSourceDesiredProperties");
                    userType0.AddMemberName("RowHeight");
                    userType0.AddMemberName("HeaderHeight");
                    userType0.AddMemberName("ItemsSource");
                    userType0.AddMemberName("AutoGenerateColumns");
                    userType0.AddMemberName("RowSeparatorHeight");
                    userType0.AddMemberName("IsPlaceholderRenderingEnabled");
                    userType0.AddMemberName("ColumnAddingAnimationMode");
                    userType0.AddMemberName("ColumnPropertyUpdatingAnimationMode");
                    userType0.AddMemberName("CellDataLoadedAnimationMode");
                    userType0.AddMemberName("RowSelectionAnimationMode");
                    userType0.AddMemberName("ColumnShowingAnimationMode");
                    userType0.AddMemberName("ColumnMovingAnimationMode");
                    userType0.AddMemberName("ColumnHidingAnimationMode");
                    userType0.AddMemberName("ColumnExchangingAnimationMode");
                    userType0.AddMemberName("Inset");
                    userType0.AddMemberName("SelectionMode");
                    userType0.AddMemberName("PrimaryKey");
                    userType0.AddMemberName("ActualPrimaryKey");
                    userType0.AddMemberName("Columns");
                    userType0.AddMemberName("SortDescriptions");
                    userType0.AddMemberName("FilterExpressions");
                    userType0.AddMemberName("ActualDataSource");
                    userType0.AddMemberName("ResponsiveStates");
                    userType0.AddMemberName("SelectedItems");
                    userType0.AddMemberName("SelectedKeys");
                    userType0.AddMemberName("AnimationSettings");
                    userType0.AddMemberName("ColumnAnimationSettings");
                    userType0.AddMemberName("RowSeparator");
                    userType0.SetIsLocalType();
                    xamlType=userType0;
                }
                break;
            // Control is a platform type and ends the grid's base chain; no base lookup follows.
            case 1:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // String[] takes System.Array (3) as base and calls SetIsReturnTypeStub without
            // SetIsLocalType, which makes it eligible for the other-provider fallback.
            case 2:
                {
                        var userType2 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Array")  );
                    userType2.SetIsReturnTypeStub();
                    xamlType=userType2;
                }
                break;
            // System.Array takes Object (4) as base; the by-name lookup of "Object" builds or
            // reuses that cached entry.
            case 3:
                {
                        var userType3 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                    xamlType=userType3;
                }
                break;
            // Object is the root of every chain built from XamlUserType entries here, apart from
            // the two with null bases.
            case 4:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // String is the member type of names, keys and titles in CreateXamlMember.
            case 5:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // Int32 is the member type of RowHeight, HeaderHeight, RowSeparatorHeight,
            // DelayMilliseconds and TargetIndex.
            case 6:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // IEnumerable receives null as base, so building it triggers no further lookup; it is
            // a stub without the local-type flag.
            case 7:
                {
                        var userType7 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, null  );
                    userType7.SetIsReturnTypeStub();
                    xamlType=userType7;
                }
                break;
            // Boolean is the member type of the flag properties, such as AutoGenerateColumns and
            // IsHidden.
            case 8:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // Looking up System.Enum first builds and caches Enum (10), ValueType (11) and Object
            // (4) when they are not cached yet. Eleven name and value pairs follow, each name
            // spelled as its ColumnShowingAnimationMode member; this enum is also the type of the
            // ColumnAddingAnimationMode member.
            case 9:
                {
                        var userType9 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType9.AddEnumValue("Auto", global::Infragistics.Controls.ColumnShowingAnimationMode.Auto);
                    userType9.AddEnumValue("None", global::Infragistics.Controls.ColumnShowingAnimationMode.None);
                    userType9.AddEnumValue("SlideFromLeft", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromLeft);
                    userType9.AddEnumValue("SlideFromRight", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromRight);
                    userType9.AddEnumValue("SlideFromTop", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromTop);
                    userType9.AddEnumValue("SlideFromBottom", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromBottom);
                    userType9.AddEnumValue("FadeIn", global::Infragistics.Controls.ColumnShowingAnimationMode.FadeIn);
                    userType9.AddEnumValue("SlideFromLeftAndFadeIn", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromLeftAndFadeIn);
                    userType9.AddEnumValue("SlideFromRightAndFadeIn", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromRightAndFadeIn);
                    userType9.AddEnumValue("SlideFromTopAndFadeIn", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromTopAndFadeIn);
                    userType9.AddEnumValue("SlideFromBottomAndFadeIn", global::Infragistics.Controls.ColumnShowingAnimationMode.SlideFromBottomAndFadeIn);
                    userType9.SetIsLocalType();
                    xamlType=userType9;
                }
                break;
            // System.Enum takes ValueType (11) as base, which takes Object.
            case 10:
                {
                        var userType10 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType")  );
                    xamlType=userType10;
                }
                break;
            // System.ValueType takes Object (4) as base, ending the enum and struct chains.
            case 11:
                {
                        var userType11 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                    xamlType=userType11;
                }
                break;
            // Four values, from Auto to InterpolateDeep, registered for
            // ColumnPropertyUpdatingAnimationMode, the type of the grid member of the same name.
            case 12:
                {
                        var userType12 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType12.AddEnumValue("Auto", global::Infragistics.Controls.ColumnPropertyUpdatingAnimationMode.Auto);
                    userType12.AddEnumValue("None", global::Infragistics.Controls.ColumnPropertyUpdatingAnimationMode.None);
                    userType12.AddEnumValue("Interpolate", global::Infragistics.Controls.ColumnPropertyUpdatingAnimationMode.Interpolate);
                    userType12.AddEnumValue("InterpolateDeep", global::Infragistics.Controls.ColumnPropertyUpdatingAnimationMode.InterpolateDeep);
                    userType12.SetIsLocalType();
                    xamlType=userType12;
                }
                break;
            // Three values, Auto, None and CrossFade, for the cell-data-loaded mode.
            case 13:
                {
                        var userType13 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType13.AddEnumValue("Auto", global::Infragistics.Controls.CellDataLoadedAnimationMode.Auto);
                    userType13.AddEnumValue("None", global::Infragistics.Controls.CellDataLoadedAnimationMode.None);
                    userType13.AddEnumValue("CrossFade", global::Infragistics.Controls.CellDataLoadedAnimationMode.CrossFade);
                    userType13.SetIsLocalType();
                    xamlType=userType13;
                }
                break;
            // Three values, Auto, None and ColorBlend, for the row-selection mode.
            case 14:
                {
                        var userType14 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType14.AddEnumValue("Auto", global::Infragistics.Controls.RowSelectionAnimationMode.Auto);
                    userType14.AddEnumValue("None", global::Infragistics.Controls.RowSelectionAnimationMode.None);
                    userType14.AddEnumValue("ColorBlend", global::Infragistics.Controls.RowSelectionAnimationMode.ColorBlend);
                    userType14.SetIsLocalType();
                    xamlType=userType14;
                }
                break;
            // Three values, Auto, None and SlideOver, for the column-moving mode.
            case 15:
                {
                        var userType15 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType15.AddEnumValue("Auto", global::Infragistics.Controls.ColumnMovingAnimationMode.Auto);
                    userType15.AddEnumValue("None", global::Infragistics.Controls.ColumnMovingAnimationMode.None);
                    userType15.AddEnumValue("SlideOver", global::Infragistics.Controls.ColumnMovingAnimationMode.SlideOver);
                    userType15.SetIsLocalType();
                    xamlType=userType15;
                }
                break;
            // Eleven values for the column-hiding mode, mirroring the showing mode's eleven with
            // SlideTo and FadeOut in place of SlideFrom and FadeIn.
            case 16:
                {
                        var userType16 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType16.AddEnumValue("Auto", global::Infragistics.Controls.ColumnHidingAnimationMode.Auto);
                    userType16.AddEnumValue("None", global::Infragistics.Controls.ColumnHidingAnimationMode.None);
                    userType16.AddEnumValue("SlideToLeft", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToLeft);
                    userType16.AddEnumValue("SlideToRight", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToRight);
                    userType16.AddEnumValue("SlideToTop", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToTop);
                    userType16.AddEnumValue("SlideToBottom", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToBottom);
                    userType16.AddEnumValue("FadeOut", global::Infragistics.Controls.ColumnHidingAnimationMode.FadeOut);
                    userType16.AddEnumValue("SlideToLeftAndFadeOut", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToLeftAndFadeOut);
                    userType16.AddEnumValue("SlideToRightAndFadeOut", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToRightAndFadeOut);
                    userType16.AddEnumValue("SlideToTopAndFadeOut", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToTopAndFadeOut);
                    userType16.AddEnumValue("SlideToBottomAndFadeOut", global::Infragistics.Controls.ColumnHidingAnimationMode.SlideToBottomAndFadeOut);
                    userType16.SetIsLocalType();
                    xamlType=userType16;
                }
                break;
            // Eleven values for the column-exchanging mode, combining the four slide directions
            // with CrossFade.
            case 17:
                {
                        var userType17 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType17.AddEnumValue("Auto", global::Infragistics.Controls.ColumnExchangingAnimationMode.Auto);
                    userType17.AddEnumValue("None", global::Infragistics.Controls.ColumnExchangingAnimationMode.None);
                    userType17.AddEnumValue("SlideToLeft", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToLeft);
                    userType17.AddEnumValue("SlideToRight", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToRight);
                    userType17.AddEnumValue("SlideToTop", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToTop);
                    userType17.AddEnumValue("SlideToBottom", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToBottom);
                    userType17.AddEnumValue("CrossFade", global::Infragistics.Controls.ColumnExchangingAnimationMode.CrossFade);
                    userType17.AddEnumValue("SlideToLeftAndCrossFade", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToLeftAndCrossFade);
                    userType17.AddEnumValue("SlideToRightAndCrossFade", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToRightAndCrossFade);
                    userType17.AddEnumValue("SlideToTopAndCrossFade", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToTopAndCrossFade);
                    userType17.AddEnumValue("SlideToBottomAndCrossFade", global::Infragistics.Controls.ColumnExchangingAnimationMode.SlideToBottomAndCrossFade);
                    userType17.SetIsLocalType();
                    xamlType=userType17;
                }
                break;
            // Thickness is the member type of the grid's Inset and Column.Padding.
            case 18:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // Three values, None, SingleRow and MultipleRow, for the grid's SelectionMode member.
            case 19:
                {
                        var userType19 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType19.AddEnumValue("None", global::Infragistics.Controls.GridSelectionMode.None);
                    userType19.AddEnumValue("SingleRow", global::Infragistics.Controls.GridSelectionMode.SingleRow);
                    userType19.AddEnumValue("MultipleRow", global::Infragistics.Controls.GridSelectionMode.MultipleRow);
                    userType19.SetIsLocalType();
                    xamlType=userType19;
                }
                break;
            // The column collection gets CollectionAdd but no Activator; its base chain runs 21,
            // 22, then Object. It is a stub that also calls SetIsLocalType, so the fallback in the
            // lookups does not apply.
            case 20:
                {
                        var userType20 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.Column>")  );
                    userType20.CollectionAdd = VectorAdd_20_GridColumnsCollection;
                    userType20.SetIsReturnTypeStub();
                    userType20.SetIsLocalType();
                    xamlType=userType20;
                }
                break;
            // ObservableCollection of Column takes Collection of Column (22) as base and gets both
            // an Activator and CollectionAdd.
            case 21:
                {
                        var userType21 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.Column>")  );
                        userType21.Activator = Activate_21_ObservableCollection;
                    userType21.CollectionAdd = VectorAdd_21_ObservableCollection;
                    xamlType=userType21;
                }
                break;
            // Collection of Column takes Object directly as base, ending the column chain.
            case 22:
                {
                        var userType22 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType22.Activator = Activate_22_Collection;
                    userType22.CollectionAdd = VectorAdd_22_Collection;
                    xamlType=userType22;
                }
                break;
            // Column takes DefinitionBase (24) as base; its 13 member names match the Column cases
            // in CreateXamlMember, while the font, alignment and colour members belong to
            // DefinitionBase's own list.
            case 23:
                {
                        var userType23 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Infragistics.Controls.DefinitionBase")  );
                    userType23.AddMemberName("Header");
                    userType23.AddMemberName("Padding");
                    userType23.AddMemberName("Width");
                    userType23.AddMemberName("AnimationSettings");
                    userType23.AddMemberName("Name");
                    userType23.AddMemberName("Key");
                    userType23.AddMemberName("Title");
                    userType23.AddMemberName("ActualTitle");
                    userType23.AddMemberName("SelectedBackground");
                    userType23.AddMemberName("ActualSelectedBackground");
                    userType23.AddMemberName("IsAutoGenerated");
                    userType23.AddMemberName("IsHidden");
                    userType23.AddMemberName("ShouldRemoveWhenHidden");
                    userType23.SetIsLocalType();
                    xamlType=userType23;
                }
                break;
            // DefinitionBase takes DependencyObject (25) as base; its 11 member names match the
            // DefinitionBase cases in CreateXamlMember.
            case 24:
                {
                        var userType24 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                    userType24.AddMemberName("HorizontalAlignment");
                    userType24.AddMemberName("VerticalAlignment");
                    userType24.AddMemberName("FontWeight");
                    userType24.AddMemberName("FontStyle");
                    userType24.AddMemberName("FontFamily");
                    userType24.AddMemberName("FontSize");
                    userType24.AddMemberName("Background");
                    userType24.AddMemberName("ActualBackground");
                    userType24.AddMemberName("ContentOpacity");
                    userType24.AddMemberName("TextColor");
                    userType24.AddMemberName("ActualTextColor");
                    userType24.SetIsLocalType();
                    xamlType=userType24;
                }
                break;
            // DependencyObject is a platform base shared by DefinitionBase, the settings types and
            // the responsive types.
            case 25:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // Header takes DefinitionBase as base and is a stub that also calls SetIsLocalType; it
            // is the type of Column.Header.
            case 26:
                {
                        var userType26 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Infragistics.Controls.DefinitionBase")  );
                    userType26.SetIsReturnTypeStub();
                    userType26.SetIsLocalType();
                    xamlType=userType26;
                }
                break;
            // ColumnWidth takes DependencyObject as base and is a local stub; it is the type of
            // Column.Width.
            case 27:
                {
                        var userType27 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                    userType27.SetIsReturnTypeStub();
                    userType27.SetIsLocalType();
                    xamlType=userType27;
                }
                break;
            // GridColumnAnimationSettings is a local stub under DependencyObject; it types both
            // Column.AnimationSettings and the grid's ColumnAnimationSettings.
            case 28:
                {
                        var userType28 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                    userType28.SetIsReturnTypeStub();
                    userType28.SetIsLocalType();
                    xamlType=userType28;
                }
                break;
            // Brush types the background and text-colour members.
            case 29:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // Five values, Left, Center, Right, Stretch and Auto, for
            // DefinitionBase.HorizontalAlignment.
            case 30:
                {
                        var userType30 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType30.AddEnumValue("Left", global::Infragistics.Controls.CellContentHorizontalAlignment.Left);
                    userType30.AddEnumValue("Center", global::Infragistics.Controls.CellContentHorizontalAlignment.Center);
                    userType30.AddEnumValue("Right", global::Infragistics.Controls.CellContentHorizontalAlignment.Right);
                    userType30.AddEnumValue("Stretch", global::Infragistics.Controls.CellContentHorizontalAlignment.Stretch);
                    userType30.AddEnumValue("Auto", global::Infragistics.Controls.CellContentHorizontalAlignment.Auto);
                    userType30.SetIsLocalType();
                    xamlType=userType30;
                }
                break;
            // Five values, Top, Center, Bottom, Stretch and Auto, for
            // DefinitionBase.VerticalAlignment.
            case 31:
                {
                        var userType31 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType31.AddEnumValue("Top", global::Infragistics.Controls.CellContentVerticalAlignment.Top);
                    userType31.AddEnumValue("Center", global::Infragistics.Controls.CellContentVerticalAlignment.Center);
                    userType31.AddEnumValue("Bottom", global::Infragistics.Controls.CellContentVerticalAlignment.Bottom);
                    userType31.AddEnumValue("Stretch", global::Infragistics.Controls.CellContentVerticalAlignment.Stretch);
                    userType31.AddEnumValue("Auto", global::Infragistics.Controls.CellContentVerticalAlignment.Auto);
                    userType31.SetIsLocalType();
                    xamlType=userType31;
                }
                break;
            // FontWeight takes ValueType as base and calls SetIsReturnTypeStub without
            // SetIsLocalType, so the other providers are consulted for it.
            case 32:
                {
                        var userType32 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType")  );
                    userType32.SetIsReturnTypeStub();
                    xamlType=userType32;
                }
                break;
            // FontStyle, a platform enum, lists three values and does not call SetIsLocalType.
            case 33:
                {
                        var userType33 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType33.AddEnumValue("Normal", global::Windows.UI.Text.FontStyle.Normal);
                    userType33.AddEnumValue("Oblique", global::Windows.UI.Text.FontStyle.Oblique);
                    userType33.AddEnumValue("Italic", global::Windows.UI.Text.FontStyle.Italic);
                    xamlType=userType33;
                }
                break;
            // FontFamily is a platform class used by DefinitionBase.FontFamily.
            case 34:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // Double types FontSize, ContentOpacity and the responsive width bounds.
            case 35:
                {
                    xamlType = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlSystemBaseType( typeName, type );
                }
                break;
            // The sort-description collection gets CollectionAdd but no Activator, and is a stub
            // without the local-type flag, so another provider's constructible entry can replace
            // it.
            case 36:
                {
                        var userType36 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Infragistics.Controls.SyncableObservableCollection`1<Infragistics.Controls.DataSource.SortDescription>")  );
                    userType36.CollectionAdd = VectorAdd_36_SortDescriptionCollection;
                    userType36.SetIsReturnTypeStub();
                    xamlType=userType36;
                }
                break;
            // Takes the ObservableCollection of SortDescription (38) as base and gets an Activator
            // and CollectionAdd.
            case 37:
                {
                        var userType37 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.DataSource.SortDescription>")  );
                        userType37.Activator = Activate_37_SyncableObservableCollection;
                    userType37.CollectionAdd = VectorAdd_37_SyncableObservableCollection;
                    xamlType=userType37;
                }
                break;
            // Takes the Collection of SortDescription (39) as base.
            case 38:
                {
                        var userType38 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.DataSource.SortDescription>")  );
                        userType38.Activator = Activate_38_ObservableCollection;
                    userType38.CollectionAdd = VectorAdd_38_ObservableCollection;
                    xamlType=userType38;
                }
                break;
            // The last sort-chain link before Object.
            case 39:
                {
                        var userType39 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType39.Activator = Activate_39_Collection;
                    userType39.CollectionAdd = VectorAdd_39_Collection;
                    xamlType=userType39;
                }
                break;
            // SortDescription takes Object as base and lists two member names; it gets no
            // Activator and no local-type flag.
            case 40:
                {
                        var userType40 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                    userType40.AddMemberName("PropertyName");
                    userType40.AddMemberName("Direction");
                    xamlType=userType40;
                }
                break;
            // Two values, Ascending and Descending, for SortDescription.Direction.
            case 41:
                {
                        var userType41 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum")  );
                    userType41.AddEnumValue("Ascending", global::Infragistics.Controls.DataSource.ListSortDirection.Ascending);
                    userType41.AddEnumValue("Descending", global::Infragistics.Controls.DataSource.ListSortDirection.Descending);
                    xamlType=userType41;
                }
                break;
            // The filter collection mirrors case 36: CollectionAdd, no Activator, stub without the
            // local-type flag.
            case 42:
                {
                        var userType42 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Infragistics.Controls.SyncableObservableCollection`1<Infragistics.Controls.DataSource.FilterExpression>")  );
                    userType42.CollectionAdd = VectorAdd_42_FilterExpressionCollection;
                    userType42.SetIsReturnTypeStub();
                    xamlType=userType42;
                }
                break;
            // Takes the ObservableCollection of FilterExpression (44) as base.
            case 43:
                {
                        var userType43 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.DataSource.FilterExpression>")  );
                        userType43.Activator = Activate_43_SyncableObservableCollection;
                    userType43.CollectionAdd = VectorAdd_43_SyncableObservableCollection;
                    xamlType=userType43;
                }
                break;
            // Takes the Collection of FilterExpression (45) as base.
            case 44:
                {
                        var userType44 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.DataSource.FilterExpression>")  );
                        userType44.Activator = Activate_44_ObservableCollection;
                    userType44.CollectionAdd = VectorAdd_44_ObservableCollection;
                    xamlType=userType44;
                }
                break;
            // The last filter-chain link before Object.
            case 45:
                {
                        var userType45 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType45.Activator = Activate_45_Collection;
                    userType45.CollectionAdd = VectorAdd_45_Collection;
                    xamlType=userType45;
                }
                break;
            // FilterExpression lists five member names, all of which CreateXamlMember makes
            // read-only.
            case 46:
                {
                        var userType46 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                    userType46.AddMemberName("IsPropertyReference");
                    userType46.AddMemberName("IsOperation");
                    userType46.AddMemberName("IsFunction");
                    userType46.AddMemberName("IsLiteral");
                    userType46.AddMemberName("IsNull");
                    xamlType=userType46;
                }
                break;
            // IDataSource receives null as base, as IEnumerable does in case 7, and is a stub
            // without the local-type flag; it types the grid's ActualDataSource.
            case 47:
                {
                        var userType47 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, null  );
                    userType47.SetIsReturnTypeStub();
                    xamlType=userType47;
                }
                break;
            // The responsive-states collection: CollectionAdd, no Activator, a stub that also
            // calls SetIsLocalType.
            case 48:
                {
                        var userType48 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ResponsiveState>")  );
                    userType48.CollectionAdd = VectorAdd_48_ResponsiveStatesCollection;
                    userType48.SetIsReturnTypeStub();
                    userType48.SetIsLocalType();
                    xamlType=userType48;
                }
                break;
            // Takes the Collection of ResponsiveState (50) as base.
            case 49:
                {
                        var userType49 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ResponsiveState>")  );
                        userType49.Activator = Activate_49_ObservableCollection;
                    userType49.CollectionAdd = VectorAdd_49_ObservableCollection;
                    xamlType=userType49;
                }
                break;
            // The last states-chain link before Object.
            case 50:
                {
                        var userType50 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType50.Activator = Activate_50_Collection;
                    userType50.CollectionAdd = VectorAdd_50_Collection;
                    xamlType=userType50;
                }
                break;
            // ResponsiveState takes DependencyObject as base, gets an Activator, and lists five
            // members, the last of them the read-only phases collection.
            case 51:
                {
                        var userType51 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                        userType51.Activator = Activate_51_ResponsiveState;
                    userType51.AddMemberName("Name");
                    userType51.AddMemberName("MinimumWidth");
                    userType51.AddMemberName("MaximumWidth");
                    userType51.AddMemberName("IsManualState");
                    userType51.AddMemberName("ResponsivePhases");
                    userType51.SetIsLocalType();
                    xamlType=userType51;
                }
                break;
            // The responsive-phases collection, built like the states collection in case 48.
            case 52:
                {
                        var userType52 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ResponsivePhase>")  );
                    userType52.CollectionAdd = VectorAdd_52_ResponsivePhasesCollection;
                    userType52.SetIsReturnTypeStub();
                    userType52.SetIsLocalType();
                    xamlType=userType52;
                }
                break;
            // Takes the Collection of ResponsivePhase (54) as base.
            case 53:
                {
                        var userType53 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ResponsivePhase>")  );
                        userType53.Activator = Activate_53_ObservableCollection;
                    userType53.CollectionAdd = VectorAdd_53_ObservableCollection;
                    xamlType=userType53;
                }
                break;
            // The last phases-chain link before Object.
            case 54:
                {
                        var userType54 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType54.Activator = Activate_54_Collection;
                    userType54.CollectionAdd = VectorAdd_54_Collection;
                    xamlType=userType54;
                }
                break;
            // ResponsivePhase takes DependencyObject as base and lists four members, two of them
            // read-only collections.
            case 55:
                {
                        var userType55 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                        userType55.Activator = Activate_55_ResponsivePhase;
                    userType55.AddMemberName("Name");
                    userType55.AddMemberName("DelayMilliseconds");
                    userType55.AddMemberName("ColumnPropertySetters");
                    userType55.AddMemberName("ColumnExchangers");
                    userType55.SetIsLocalType();
                    xamlType=userType55;
                }
                break;
            // The column-property-setters collection, built like case 48.
            case 56:
                {
                        var userType56 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ColumnPropertySetter>")  );
                    userType56.CollectionAdd = VectorAdd_56_ColumnPropertySettersCollection;
                    userType56.SetIsReturnTypeStub();
                    userType56.SetIsLocalType();
                    xamlType=userType56;
                }
                break;
            // Takes the Collection of ColumnPropertySetter (58) as base.
            case 57:
                {
                        var userType57 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ColumnPropertySetter>")  );
                        userType57.Activator = Activate_57_ObservableCollection;
                    userType57.CollectionAdd = VectorAdd_57_ObservableCollection;
                    xamlType=userType57;
                }
                break;
            // The last setters-chain link before Object.
            case 58:
                {
                        var userType58 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType58.Activator = Activate_58_Collection;
                    userType58.CollectionAdd = VectorAdd_58_Collection;
                    xamlType=userType58;
                }
                break;
            // ColumnPropertySetter lists ColumnName, PropertyName and Value; Value is typed
            // "Object" in CreateXamlMember.
            case 59:
                {
                        var userType59 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                        userType59.Activator = Activate_59_ColumnPropertySetter;
                    userType59.AddMemberName("ColumnName");
                    userType59.AddMemberName("PropertyName");
                    userType59.AddMemberName("Value");
                    userType59.SetIsLocalType();
                    xamlType=userType59;
                }
                break;
            // The column-exchangers collection, built like case 48.
            case 60:
                {
                        var userType60 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.ColumnExchanger>")  );
                    userType60.CollectionAdd = VectorAdd_60_ColumnExchangersCollection;
                    userType60.SetIsReturnTypeStub();
                    userType60.SetIsLocalType();
                    xamlType=userType60;
                }
                break;
            // Takes the Collection of ColumnExchanger (62) as base.
            case 61:
                {
                        var userType61 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.ColumnExchanger>")  );
                        userType61.Activator = Activate_61_ObservableCollection;
                    userType61.CollectionAdd = VectorAdd_61_ObservableCollection;
                    xamlType=userType61;
                }
                break;
            // The last exchangers-chain link before Object.
            case 62:
                {
                        var userType62 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType62.Activator = Activate_62_Collection;
                    userType62.CollectionAdd = VectorAdd_62_Collection;
                    xamlType=userType62;
                }
                break;
            // ColumnExchanger lists two members, a Column reference and an Int32 target index.
            case 63:
                {
                        var userType63 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                        userType63.Activator = Activate_63_ColumnExchanger;
                    userType63.AddMemberName("Column");
                    userType63.AddMemberName("TargetIndex");
                    userType63.SetIsLocalType();
                    xamlType=userType63;
                }
                break;
            // The selected-items collection: CollectionAdd over Object items, no Activator, a stub
            // that also calls SetIsLocalType.
            case 64:
                {
                        var userType64 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Infragistics.Controls.SyncableObservableCollection`1<Object>")  );
                    userType64.CollectionAdd = VectorAdd_64_GridSelectedItemsCollection;
                    userType64.SetIsReturnTypeStub();
                    userType64.SetIsLocalType();
                    xamlType=userType64;
                }
                break;
            // Takes the ObservableCollection of Object (66) as base.
            case 65:
                {
                        var userType65 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Object>")  );
                        userType65.Activator = Activate_65_SyncableObservableCollection;
                    userType65.CollectionAdd = VectorAdd_65_SyncableObservableCollection;
                    xamlType=userType65;
                }
                break;
            // Takes the Collection of Object (67) as base.
            case 66:
                {
                        var userType66 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>")  );
                        userType66.Activator = Activate_66_ObservableCollection;
                    userType66.CollectionAdd = VectorAdd_66_ObservableCollection;
                    xamlType=userType66;
                }
                break;
            // The last selected-items link before Object.
            case 67:
                {
                        var userType67 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType67.Activator = Activate_67_Collection;
                    userType67.CollectionAdd = VectorAdd_67_Collection;
                    xamlType=userType67;
                }
                break;
            // The selected-keys collection, built like case 64, with PrimaryKeyValue items.
            case 68:
                {
                        var userType68 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Infragistics.Controls.SyncableObservableCollection`1<Infragistics.Controls.Grid.PrimaryKeyValue>")  );
                    userType68.CollectionAdd = VectorAdd_68_GridSelectedKeysCollection;
                    userType68.SetIsReturnTypeStub();
                    userType68.SetIsLocalType();
                    xamlType=userType68;
                }
                break;
            // Takes the ObservableCollection of PrimaryKeyValue (70) as base.
            case 69:
                {
                        var userType69 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Infragistics.Controls.Grid.PrimaryKeyValue>")  );
                        userType69.Activator = Activate_69_SyncableObservableCollection;
                    userType69.CollectionAdd = VectorAdd_69_SyncableObservableCollection;
                    xamlType=userType69;
                }
                break;
            // Takes the Collection of PrimaryKeyValue (71) as base.
            case 70:
                {
                        var userType70 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Infragistics.Controls.Grid.PrimaryKeyValue>")  );
                        userType70.Activator = Activate_70_ObservableCollection;
                    userType70.CollectionAdd = VectorAdd_70_ObservableCollection;
                    xamlType=userType70;
                }
                break;
            // The last keys-chain link before Object.
            case 71:
                {
                        var userType71 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                        userType71.Activator = Activate_71_Collection;
                    userType71.CollectionAdd = VectorAdd_71_Collection;
                    xamlType=userType71;
                }
                break;
            // PrimaryKeyValue lists Key and Value, both read-only members typed as arrays in
            // CreateXamlMember.
            case 72:
                {
                        var userType72 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object")  );
                    userType72.AddMemberName("Key");
                    userType72.AddMemberName("Value");
                    userType72.SetIsLocalType();
                    xamlType=userType72;
                }
                break;
            // Object[] takes System.Array as base and, like String[], is a stub without the
            // local-type flag.
            case 73:
                {
                        var userType73 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Array")  );
                    userType73.SetIsReturnTypeStub();
                    xamlType=userType73;
                }
                break;
            // GridAnimationSettings is a local stub under DependencyObject, typing the grid's
            // AnimationSettings.
            case 74:
                {
                        var userType74 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject")  );
                    userType74.SetIsReturnTypeStub();
                    userType74.SetIsLocalType();
                    xamlType=userType74;
                }
                break;
            // RowSeparator takes DefinitionBase as base, so the font, alignment and colour members
            // apply to it through that type.
            case 75:
                {
                        var userType75 = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Infragistics.Controls.DefinitionBase")  );
                    userType75.SetIsReturnTypeStub();
                    userType75.SetIsLocalType();
                    xamlType=userType75;
                }
                break;
            }
            // Never null for an index from 0 to 75.
            return xamlType;
        }

        /// <summary>
        /// Creates the list on first access and returns that same instance on every later access.
        /// </summary>
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                // While the list is empty, both Check methods skip their loops and return null.
                if(_otherProviders == null)
                {
                    var otherProviders = new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    _otherProviders = otherProviders;
                }
                return _otherProviders;
            }
        }

        /// <summary>
        /// Asks each provider in list order, and the first constructible answer ends the search.
        /// Otherwise foundXamlType is overwritten on every non-null answer, so the last one wins.
        /// Example with three providers answering null, non-constructible A, then non-constructible
        /// B: the result is B; had A been constructible, it would be returned without asking the
        /// third provider.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach(global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                // A provider that does not know the name answers null here and is skipped.
                xamlType = xmp.GetXamlType(typeName);
                if(xamlType != null)
                {
                    // A constructible answer is returned at once, ignoring any non-constructible
                    // answer kept from earlier providers.
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    // A later non-null answer replaces this one, so earlier non-constructible
                    // answers are lost.
                    foundXamlType = xamlType;
                }
            }
            // Null when the list is empty or no provider knew the name.
            return foundXamlType;
        }

        /// <summary>
        /// The same first-constructible, else last-non-null rule as
        /// CheckOtherMetadataProvidersForName, asking each provider by CLR type instead of by name.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach(global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                // Providers answer by Type, so a provider can match here for a type whose name
                // spelling differs from this class's tables.
                xamlType = xmp.GetXamlType(type);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    foundXamlType = xamlType;
                }
            }
            return foundXamlType;
        }

        /// <summary>
        /// Accessor numbers count members in CreateXamlMember order, not type-table indexes: member
        /// 0 is DataSourceDesiredProperties. Each getter casts the instance to the declaring type,
        /// so any other object throws InvalidCastException.
        /// </summary>
        private object get_0_XamDataGrid_DataSourceDesiredProperties(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).DataSourceDesiredProperties;
        }
        /// <summary>
        /// The cast accepts a String[] or null; an Object[] throws InvalidCastException, because an
        /// array cast does not convert elements.
        /// </summary>
        private void set_0_XamDataGrid_DataSourceDesiredProperties(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).DataSourceDesiredProperties = (global::System.String[])Value;
        }
        /// <summary>
        /// Paired with the setter below in the RowHeight case, whose member type is "Int32".
        /// </summary>
        private object get_1_XamDataGrid_RowHeight(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).RowHeight;
        }
        /// <summary>
        /// Unboxing needs an exact Int32: a boxed 40 is accepted, a boxed 40L or 40.0 throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        private void set_1_XamDataGrid_RowHeight(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).RowHeight = (global::System.Int32)Value;
        }
        /// <summary>
        /// Attached in the HeaderHeight case together with the setter below.
        /// </summary>
        private object get_2_XamDataGrid_HeaderHeight(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).HeaderHeight;
        }
        /// <summary>
        /// Same unboxing rule as RowHeight: only a boxed Int32 is accepted.
        /// </summary>
        private void set_2_XamDataGrid_HeaderHeight(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).HeaderHeight = (global::System.Int32)Value;
        }
        /// <summary>
        /// Returns the ItemsSource value, which may be null, to the caller unchanged.
        /// </summary>
        private object get_3_XamDataGrid_ItemsSource(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ItemsSource;
        }
        /// <summary>
        /// Any IEnumerable, or null, passes the cast; a value that does not implement it throws
        /// InvalidCastException.
        /// </summary>
        private void set_3_XamDataGrid_ItemsSource(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ItemsSource = (global::System.Collections.IEnumerable)Value;
        }
        /// <summary>
        /// Attached in the AutoGenerateColumns case, member type "Boolean".
        /// </summary>
        private object get_4_XamDataGrid_AutoGenerateColumns(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).AutoGenerateColumns;
        }
        /// <summary>
        /// Only a boxed Boolean unboxes here; null throws NullReferenceException.
        /// </summary>
        private void set_4_XamDataGrid_AutoGenerateColumns(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).AutoGenerateColumns = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Attached in the RowSeparatorHeight case, member type "Int32".
        /// </summary>
        private object get_5_XamDataGrid_RowSeparatorHeight(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).RowSeparatorHeight;
        }
        /// <summary>
        /// Only a boxed Int32 unboxes here, as for RowHeight.
        /// </summary>
        private void set_5_XamDataGrid_RowSeparatorHeight(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).RowSeparatorHeight = (global::System.Int32)Value;
        }
        /// <summary>
        /// Attached in the IsPlaceholderRenderingEnabled case, member type "Boolean".
        /// </summary>
        private object get_6_XamDataGrid_IsPlaceholderRenderingEnabled(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).IsPlaceholderRenderingEnabled;
        }
        /// <summary>
        /// Only a boxed Boolean unboxes here.
        /// </summary>
        private void set_6_XamDataGrid_IsPlaceholderRenderingEnabled(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).IsPlaceholderRenderingEnabled = (global::System.Boolean)Value;
        }
        /// <summary>
        /// ColumnAddingAnimationMode is typed with the ColumnShowingAnimationMode enum (index 9);
        /// no separate adding enum exists in the tables.
        /// </summary>
        private object get_7_XamDataGrid_ColumnAddingAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ColumnAddingAnimationMode;
        }
        /// <summary>
        /// The value must be a boxed ColumnShowingAnimationMode; a boxed value of another enum or
        /// an int throws InvalidCastException.
        /// </summary>
        private void set_7_XamDataGrid_ColumnAddingAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ColumnAddingAnimationMode = (global::Infragistics.Controls.ColumnShowingAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the ColumnPropertyUpdatingAnimationMode case, typed by the enum at index 12.
        /// </summary>
        private object get_8_XamDataGrid_ColumnPropertyUpdatingAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ColumnPropertyUpdatingAnimationMode;
        }
        /// <summary>
        /// Only a boxed ColumnPropertyUpdatingAnimationMode unboxes here.
        /// </summary>
        private void set_8_XamDataGrid_ColumnPropertyUpdatingAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ColumnPropertyUpdatingAnimationMode = (global::Infragistics.Controls.ColumnPropertyUpdatingAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the CellDataLoadedAnimationMode case, typed by the enum at index 13.
        /// </summary>
        private object get_9_XamDataGrid_CellDataLoadedAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).CellDataLoadedAnimationMode;
        }
        /// <summary>
        /// Only a boxed CellDataLoadedAnimationMode unboxes here.
        /// </summary>
        private void set_9_XamDataGrid_CellDataLoadedAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).CellDataLoadedAnimationMode = (global::Infragistics.Controls.CellDataLoadedAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the RowSelectionAnimationMode case, typed by the enum at index 14.
        /// </summary>
        private object get_10_XamDataGrid_RowSelectionAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).RowSelectionAnimationMode;
        }
        /// <summary>
        /// Only a boxed RowSelectionAnimationMode unboxes here.
        /// </summary>
        private void set_10_XamDataGrid_RowSelectionAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).RowSelectionAnimationMode = (global::Infragistics.Controls.RowSelectionAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the ColumnShowingAnimationMode case; the same enum also types
        /// ColumnAddingAnimationMode.
        /// </summary>
        private object get_11_XamDataGrid_ColumnShowingAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ColumnShowingAnimationMode;
        }
        /// <summary>
        /// Only a boxed ColumnShowingAnimationMode unboxes here.
        /// </summary>
        private void set_11_XamDataGrid_ColumnShowingAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ColumnShowingAnimationMode = (global::Infragistics.Controls.ColumnShowingAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the ColumnMovingAnimationMode case, typed by the enum at index 15.
        /// </summary>
        private object get_12_XamDataGrid_ColumnMovingAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ColumnMovingAnimationMode;
        }
        /// <summary>
        /// Only a boxed ColumnMovingAnimationMode unboxes here.
        /// </summary>
        private void set_12_XamDataGrid_ColumnMovingAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ColumnMovingAnimationMode = (global::Infragistics.Controls.ColumnMovingAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the ColumnHidingAnimationMode case, typed by the enum at index 16.
        /// </summary>
        private object get_13_XamDataGrid_ColumnHidingAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ColumnHidingAnimationMode;
        }
        /// <summary>
        /// Only a boxed ColumnHidingAnimationMode unboxes here.
        /// </summary>
        private void set_13_XamDataGrid_ColumnHidingAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ColumnHidingAnimationMode = (global::Infragistics.Controls.ColumnHidingAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the ColumnExchangingAnimationMode case, typed by the enum at index 17.
        /// </summary>
        private object get_14_XamDataGrid_ColumnExchangingAnimationMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ColumnExchangingAnimationMode;
        }
        /// <summary>
        /// Only a boxed ColumnExchangingAnimationMode unboxes here.
        /// </summary>
        private void set_14_XamDataGrid_ColumnExchangingAnimationMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ColumnExchangingAnimationMode = (global::Infragistics.Controls.ColumnExchangingAnimationMode)Value;
        }
        /// <summary>
        /// Attached in the Inset case, member type "Windows.UI.Xaml.Thickness".
        /// </summary>
        private object get_15_XamDataGrid_Inset(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).Inset;
        }
        /// <summary>
        /// Thickness is unboxed, so the value must be a boxed Thickness and not null.
        /// </summary>
        private void set_15_XamDataGrid_Inset(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).Inset = (global::Windows.UI.Xaml.Thickness)Value;
        }
        /// <summary>
        /// Attached in the SelectionMode case, typed by GridSelectionMode (19).
        /// </summary>
        private object get_16_XamDataGrid_SelectionMode(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).SelectionMode;
        }
        /// <summary>
        /// Only a boxed GridSelectionMode unboxes here.
        /// </summary>
        private void set_16_XamDataGrid_SelectionMode(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).SelectionMode = (global::Infragistics.Controls.GridSelectionMode)Value;
        }
        /// <summary>
        /// Attached in the PrimaryKey case, member type "String[]".
        /// </summary>
        private object get_17_XamDataGrid_PrimaryKey(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).PrimaryKey;
        }
        /// <summary>
        /// Accepts a String[] or null; other array types throw InvalidCastException.
        /// </summary>
        private void set_17_XamDataGrid_PrimaryKey(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).PrimaryKey = (global::System.String[])Value;
        }
        /// <summary>
        /// Getter only: the ActualPrimaryKey case marks the member read-only and attaches no
        /// setter.
        /// </summary>
        private object get_18_XamDataGrid_ActualPrimaryKey(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ActualPrimaryKey;
        }
        /// <summary>
        /// Getter only: Columns is read-only, so markup adds to the returned collection rather than
        /// replacing it.
        /// </summary>
        private object get_19_XamDataGrid_Columns(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).Columns;
        }
        /// <summary>
        /// Attached in the Column.Header case; the instance must be a Column.
        /// </summary>
        private object get_20_Column_Header(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).Header;
        }
        /// <summary>
        /// Accepts a Header or null; other objects throw InvalidCastException.
        /// </summary>
        private void set_20_Column_Header(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).Header = (global::Infragistics.Controls.Header)Value;
        }
        /// <summary>
        /// Attached in the Column.Padding case, member type Thickness.
        /// </summary>
        private object get_21_Column_Padding(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).Padding;
        }
        /// <summary>
        /// Thickness is unboxed here, so null throws NullReferenceException.
        /// </summary>
        private void set_21_Column_Padding(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).Padding = (global::Windows.UI.Xaml.Thickness)Value;
        }
        /// <summary>
        /// Attached in the Column.Width case, typed "Infragistics.Controls.ColumnWidth".
        /// </summary>
        private object get_22_Column_Width(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).Width;
        }
        /// <summary>
        /// Accepts a ColumnWidth instance or null.
        /// </summary>
        private void set_22_Column_Width(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).Width = (global::Infragistics.Controls.ColumnWidth)Value;
        }
        /// <summary>
        /// Attached in the Column.AnimationSettings case, typed GridColumnAnimationSettings.
        /// </summary>
        private object get_23_Column_AnimationSettings(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).AnimationSettings;
        }
        /// <summary>
        /// Accepts a GridColumnAnimationSettings or null.
        /// </summary>
        private void set_23_Column_AnimationSettings(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).AnimationSettings = (global::Infragistics.Controls.GridColumnAnimationSettings)Value;
        }
        /// <summary>
        /// Attached in the Column.Name case, member type "String".
        /// </summary>
        private object get_24_Column_Name(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).Name;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_24_Column_Name(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).Name = (global::System.String)Value;
        }
        /// <summary>
        /// Attached in the Column.Key case, member type "String".
        /// </summary>
        private object get_25_Column_Key(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).Key;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_25_Column_Key(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).Key = (global::System.String)Value;
        }
        /// <summary>
        /// Attached in the Column.Title case, member type "String".
        /// </summary>
        private object get_26_Column_Title(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).Title;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_26_Column_Title(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).Title = (global::System.String)Value;
        }
        /// <summary>
        /// Getter only: the ActualTitle case marks the member read-only.
        /// </summary>
        private object get_27_Column_ActualTitle(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).ActualTitle;
        }
        /// <summary>
        /// Attached in the SelectedBackground case, member type Brush.
        /// </summary>
        private object get_28_Column_SelectedBackground(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).SelectedBackground;
        }
        /// <summary>
        /// Any Brush subclass, or null, passes the cast.
        /// </summary>
        private void set_28_Column_SelectedBackground(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).SelectedBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        /// <summary>
        /// Getter only: ActualSelectedBackground is read-only.
        /// </summary>
        private object get_29_Column_ActualSelectedBackground(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).ActualSelectedBackground;
        }
        /// <summary>
        /// Getter only: IsAutoGenerated is read-only.
        /// </summary>
        private object get_30_Column_IsAutoGenerated(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).IsAutoGenerated;
        }
        /// <summary>
        /// Attached in the IsHidden case, member type "Boolean".
        /// </summary>
        private object get_31_Column_IsHidden(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).IsHidden;
        }
        /// <summary>
        /// Only a boxed Boolean unboxes here.
        /// </summary>
        private void set_31_Column_IsHidden(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).IsHidden = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Attached in the ShouldRemoveWhenHidden case, member type "Boolean".
        /// </summary>
        private object get_32_Column_ShouldRemoveWhenHidden(object instance)
        {
            return ((global::Infragistics.Controls.Column)instance).ShouldRemoveWhenHidden;
        }
        /// <summary>
        /// Only a boxed Boolean unboxes here.
        /// </summary>
        private void set_32_Column_ShouldRemoveWhenHidden(object instance, object Value)
        {
            ((global::Infragistics.Controls.Column)instance).ShouldRemoveWhenHidden = (global::System.Boolean)Value;
        }
        /// <summary>
        /// DefinitionBase accessors cast to DefinitionBase, so they work on Column, Header and
        /// RowSeparator instances, which take it as base.
        /// </summary>
        private object get_33_DefinitionBase_HorizontalAlignment(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).HorizontalAlignment;
        }
        /// <summary>
        /// Only a boxed CellContentHorizontalAlignment unboxes here.
        /// </summary>
        private void set_33_DefinitionBase_HorizontalAlignment(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).HorizontalAlignment = (global::Infragistics.Controls.CellContentHorizontalAlignment)Value;
        }
        /// <summary>
        /// Attached in the VerticalAlignment case, typed by the enum at index 31.
        /// </summary>
        private object get_34_DefinitionBase_VerticalAlignment(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).VerticalAlignment;
        }
        /// <summary>
        /// Only a boxed CellContentVerticalAlignment unboxes here.
        /// </summary>
        private void set_34_DefinitionBase_VerticalAlignment(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).VerticalAlignment = (global::Infragistics.Controls.CellContentVerticalAlignment)Value;
        }
        /// <summary>
        /// Attached in the FontWeight case, typed by the struct at index 32.
        /// </summary>
        private object get_35_DefinitionBase_FontWeight(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).FontWeight;
        }
        /// <summary>
        /// FontWeight is unboxed, so the value must be a boxed FontWeight and not null.
        /// </summary>
        private void set_35_DefinitionBase_FontWeight(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).FontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }
        /// <summary>
        /// Attached in the FontStyle case, typed by the enum at index 33.
        /// </summary>
        private object get_36_DefinitionBase_FontStyle(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).FontStyle;
        }
        /// <summary>
        /// Only a boxed FontStyle unboxes here.
        /// </summary>
        private void set_36_DefinitionBase_FontStyle(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).FontStyle = (global::Windows.UI.Text.FontStyle)Value;
        }
        /// <summary>
        /// Attached in the FontFamily case, member type FontFamily.
        /// </summary>
        private object get_37_DefinitionBase_FontFamily(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).FontFamily;
        }
        /// <summary>
        /// A FontFamily or null passes the cast.
        /// </summary>
        private void set_37_DefinitionBase_FontFamily(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).FontFamily = (global::Windows.UI.Xaml.Media.FontFamily)Value;
        }
        /// <summary>
        /// Attached in the FontSize case, member type "Double".
        /// </summary>
        private object get_38_DefinitionBase_FontSize(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).FontSize;
        }
        /// <summary>
        /// Only a boxed Double unboxes here: a boxed 14 as Int32 throws InvalidCastException, while
        /// 14.0 works.
        /// </summary>
        private void set_38_DefinitionBase_FontSize(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).FontSize = (global::System.Double)Value;
        }
        /// <summary>
        /// Attached in the Background case, member type Brush.
        /// </summary>
        private object get_39_DefinitionBase_Background(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).Background;
        }
        /// <summary>
        /// Any Brush, or null, passes the cast.
        /// </summary>
        private void set_39_DefinitionBase_Background(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).Background = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        /// <summary>
        /// Getter only: ActualBackground is read-only.
        /// </summary>
        private object get_40_DefinitionBase_ActualBackground(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).ActualBackground;
        }
        /// <summary>
        /// Attached in the ContentOpacity case, member type "Double".
        /// </summary>
        private object get_41_DefinitionBase_ContentOpacity(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).ContentOpacity;
        }
        /// <summary>
        /// Only a boxed Double unboxes here, as for FontSize.
        /// </summary>
        private void set_41_DefinitionBase_ContentOpacity(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).ContentOpacity = (global::System.Double)Value;
        }
        /// <summary>
        /// Attached in the TextColor case, member type Brush.
        /// </summary>
        private object get_42_DefinitionBase_TextColor(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).TextColor;
        }
        /// <summary>
        /// Any Brush, or null, passes the cast.
        /// </summary>
        private void set_42_DefinitionBase_TextColor(object instance, object Value)
        {
            ((global::Infragistics.Controls.DefinitionBase)instance).TextColor = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        /// <summary>
        /// Getter only: ActualTextColor is read-only.
        /// </summary>
        private object get_43_DefinitionBase_ActualTextColor(object instance)
        {
            return ((global::Infragistics.Controls.DefinitionBase)instance).ActualTextColor;
        }
        /// <summary>
        /// Getter only: SortDescriptions is read-only; items reach it through the collection's
        /// CollectionAdd.
        /// </summary>
        private object get_44_XamDataGrid_SortDescriptions(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).SortDescriptions;
        }
        /// <summary>
        /// Attached in the SortDescription.PropertyName case, which does not flag a dependency
        /// property.
        /// </summary>
        private object get_45_SortDescription_PropertyName(object instance)
        {
            return ((global::Infragistics.Controls.DataSource.SortDescription)instance).PropertyName;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_45_SortDescription_PropertyName(object instance, object Value)
        {
            ((global::Infragistics.Controls.DataSource.SortDescription)instance).PropertyName = (global::System.String)Value;
        }
        /// <summary>
        /// Attached in the Direction case, typed by ListSortDirection (41).
        /// </summary>
        private object get_46_SortDescription_Direction(object instance)
        {
            return ((global::Infragistics.Controls.DataSource.SortDescription)instance).Direction;
        }
        /// <summary>
        /// Only a boxed ListSortDirection unboxes here.
        /// </summary>
        private void set_46_SortDescription_Direction(object instance, object Value)
        {
            ((global::Infragistics.Controls.DataSource.SortDescription)instance).Direction = (global::Infragistics.Controls.DataSource.ListSortDirection)Value;
        }
        /// <summary>
        /// Getter only: FilterExpressions is read-only.
        /// </summary>
        private object get_47_XamDataGrid_FilterExpressions(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).FilterExpressions;
        }
        /// <summary>
        /// Getter only, like the other four FilterExpression flags below; none of them has a
        /// setter.
        /// </summary>
        private object get_48_FilterExpression_IsPropertyReference(object instance)
        {
            return ((global::Infragistics.Controls.DataSource.FilterExpression)instance).IsPropertyReference;
        }
        /// <summary>
        /// Read-only flag, member type "Boolean".
        /// </summary>
        private object get_49_FilterExpression_IsOperation(object instance)
        {
            return ((global::Infragistics.Controls.DataSource.FilterExpression)instance).IsOperation;
        }
        /// <summary>
        /// Read-only flag, member type "Boolean".
        /// </summary>
        private object get_50_FilterExpression_IsFunction(object instance)
        {
            return ((global::Infragistics.Controls.DataSource.FilterExpression)instance).IsFunction;
        }
        /// <summary>
        /// Read-only flag, member type "Boolean".
        /// </summary>
        private object get_51_FilterExpression_IsLiteral(object instance)
        {
            return ((global::Infragistics.Controls.DataSource.FilterExpression)instance).IsLiteral;
        }
        /// <summary>
        /// Read-only flag, member type "Boolean".
        /// </summary>
        private object get_52_FilterExpression_IsNull(object instance)
        {
            return ((global::Infragistics.Controls.DataSource.FilterExpression)instance).IsNull;
        }
        /// <summary>
        /// Getter only: ActualDataSource is read-only and typed by IDataSource (47).
        /// </summary>
        private object get_53_XamDataGrid_ActualDataSource(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ActualDataSource;
        }
        /// <summary>
        /// Getter only: ResponsiveStates is read-only.
        /// </summary>
        private object get_54_XamDataGrid_ResponsiveStates(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ResponsiveStates;
        }
        /// <summary>
        /// Attached in the ResponsiveState.Name case; the instance must be a ResponsiveState.
        /// </summary>
        private object get_55_ResponsiveState_Name(object instance)
        {
            return ((global::Infragistics.Controls.ResponsiveState)instance).Name;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_55_ResponsiveState_Name(object instance, object Value)
        {
            ((global::Infragistics.Controls.ResponsiveState)instance).Name = (global::System.String)Value;
        }
        /// <summary>
        /// Attached in the MinimumWidth case, member type "Double".
        /// </summary>
        private object get_56_ResponsiveState_MinimumWidth(object instance)
        {
            return ((global::Infragistics.Controls.ResponsiveState)instance).MinimumWidth;
        }
        /// <summary>
        /// Only a boxed Double unboxes here.
        /// </summary>
        private void set_56_ResponsiveState_MinimumWidth(object instance, object Value)
        {
            ((global::Infragistics.Controls.ResponsiveState)instance).MinimumWidth = (global::System.Double)Value;
        }
        /// <summary>
        /// Attached in the MaximumWidth case, member type "Double".
        /// </summary>
        private object get_57_ResponsiveState_MaximumWidth(object instance)
        {
            return ((global::Infragistics.Controls.ResponsiveState)instance).MaximumWidth;
        }
        /// <summary>
        /// Only a boxed Double unboxes here.
        /// </summary>
        private void set_57_ResponsiveState_MaximumWidth(object instance, object Value)
        {
            ((global::Infragistics.Controls.ResponsiveState)instance).MaximumWidth = (global::System.Double)Value;
        }
        /// <summary>
        /// Attached in the IsManualState case, member type "Boolean".
        /// </summary>
        private object get_58_ResponsiveState_IsManualState(object instance)
        {
            return ((global::Infragistics.Controls.ResponsiveState)instance).IsManualState;
        }
        /// <summary>
        /// Only a boxed Boolean unboxes here.
        /// </summary>
        private void set_58_ResponsiveState_IsManualState(object instance, object Value)
        {
            ((global::Infragistics.Controls.ResponsiveState)instance).IsManualState = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Getter only: ResponsivePhases is read-only.
        /// </summary>
        private object get_59_ResponsiveState_ResponsivePhases(object instance)
        {
            return ((global::Infragistics.Controls.ResponsiveState)instance).ResponsivePhases;
        }
        /// <summary>
        /// Attached in the ResponsivePhase.Name case; the instance must be a ResponsivePhase.
        /// </summary>
        private object get_60_ResponsivePhase_Name(object instance)
        {
            return ((global::Infragistics.Controls.ResponsivePhase)instance).Name;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_60_ResponsivePhase_Name(object instance, object Value)
        {
            ((global::Infragistics.Controls.ResponsivePhase)instance).Name = (global::System.String)Value;
        }
        /// <summary>
        /// Attached in the DelayMilliseconds case, member type "Int32".
        /// </summary>
        private object get_61_ResponsivePhase_DelayMilliseconds(object instance)
        {
            return ((global::Infragistics.Controls.ResponsivePhase)instance).DelayMilliseconds;
        }
        /// <summary>
        /// Only a boxed Int32 unboxes here.
        /// </summary>
        private void set_61_ResponsivePhase_DelayMilliseconds(object instance, object Value)
        {
            ((global::Infragistics.Controls.ResponsivePhase)instance).DelayMilliseconds = (global::System.Int32)Value;
        }
        /// <summary>
        /// Getter only: ColumnPropertySetters is read-only.
        /// </summary>
        private object get_62_ResponsivePhase_ColumnPropertySetters(object instance)
        {
            return ((global::Infragistics.Controls.ResponsivePhase)instance).ColumnPropertySetters;
        }
        /// <summary>
        /// Attached in the ColumnName case; the instance must be a ColumnPropertySetter.
        /// </summary>
        private object get_63_ColumnPropertySetter_ColumnName(object instance)
        {
            return ((global::Infragistics.Controls.ColumnPropertySetter)instance).ColumnName;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_63_ColumnPropertySetter_ColumnName(object instance, object Value)
        {
            ((global::Infragistics.Controls.ColumnPropertySetter)instance).ColumnName = (global::System.String)Value;
        }
        /// <summary>
        /// Attached in the ColumnPropertySetter.PropertyName case.
        /// </summary>
        private object get_64_ColumnPropertySetter_PropertyName(object instance)
        {
            return ((global::Infragistics.Controls.ColumnPropertySetter)instance).PropertyName;
        }
        /// <summary>
        /// A string or null passes the cast.
        /// </summary>
        private void set_64_ColumnPropertySetter_PropertyName(object instance, object Value)
        {
            ((global::Infragistics.Controls.ColumnPropertySetter)instance).PropertyName = (global::System.String)Value;
        }
        /// <summary>
        /// Member type "Object", so the value comes back exactly as stored.
        /// </summary>
        private object get_65_ColumnPropertySetter_Value(object instance)
        {
            return ((global::Infragistics.Controls.ColumnPropertySetter)instance).Value;
        }
        /// <summary>
        /// No cast on the value: any object, or null, is stored.
        /// </summary>
        private void set_65_ColumnPropertySetter_Value(object instance, object Value)
        {
            ((global::Infragistics.Controls.ColumnPropertySetter)instance).Value = Value;
        }
        /// <summary>
        /// Getter only: ColumnExchangers is read-only.
        /// </summary>
        private object get_66_ResponsivePhase_ColumnExchangers(object instance)
        {
            return ((global::Infragistics.Controls.ResponsivePhase)instance).ColumnExchangers;
        }
        /// <summary>
        /// Attached in the ColumnExchanger.Column case; the instance must be a ColumnExchanger.
        /// </summary>
        private object get_67_ColumnExchanger_Column(object instance)
        {
            return ((global::Infragistics.Controls.ColumnExchanger)instance).Column;
        }
        /// <summary>
        /// A Column or null passes the cast.
        /// </summary>
        private void set_67_ColumnExchanger_Column(object instance, object Value)
        {
            ((global::Infragistics.Controls.ColumnExchanger)instance).Column = (global::Infragistics.Controls.Column)Value;
        }
        /// <summary>
        /// Attached in the TargetIndex case, member type "Int32".
        /// </summary>
        private object get_68_ColumnExchanger_TargetIndex(object instance)
        {
            return ((global::Infragistics.Controls.ColumnExchanger)instance).TargetIndex;
        }
        /// <summary>
        /// Only a boxed Int32 unboxes here.
        /// </summary>
        private void set_68_ColumnExchanger_TargetIndex(object instance, object Value)
        {
            ((global::Infragistics.Controls.ColumnExchanger)instance).TargetIndex = (global::System.Int32)Value;
        }
        /// <summary>
        /// Getter only: SelectedItems is read-only.
        /// </summary>
        private object get_69_XamDataGrid_SelectedItems(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).SelectedItems;
        }
        /// <summary>
        /// Getter only: SelectedKeys is read-only.
        /// </summary>
        private object get_70_XamDataGrid_SelectedKeys(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).SelectedKeys;
        }
        /// <summary>
        /// Getter only: PrimaryKeyValue.Key is read-only, typed "String[]".
        /// </summary>
        private object get_71_PrimaryKeyValue_Key(object instance)
        {
            return ((global::Infragistics.Controls.Grid.PrimaryKeyValue)instance).Key;
        }
        /// <summary>
        /// Getter only: PrimaryKeyValue.Value is read-only, typed "Object[]".
        /// </summary>
        private object get_72_PrimaryKeyValue_Value(object instance)
        {
            return ((global::Infragistics.Controls.Grid.PrimaryKeyValue)instance).Value;
        }
        /// <summary>
        /// Attached in the grid's AnimationSettings case, typed GridAnimationSettings (74).
        /// </summary>
        private object get_73_XamDataGrid_AnimationSettings(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).AnimationSettings;
        }
        /// <summary>
        /// A GridAnimationSettings or null passes the cast.
        /// </summary>
        private void set_73_XamDataGrid_AnimationSettings(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).AnimationSettings = (global::Infragistics.Controls.GridAnimationSettings)Value;
        }
        /// <summary>
        /// Attached in the grid's ColumnAnimationSettings case, typed GridColumnAnimationSettings
        /// (28).
        /// </summary>
        private object get_74_XamDataGrid_ColumnAnimationSettings(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).ColumnAnimationSettings;
        }
        /// <summary>
        /// A GridColumnAnimationSettings or null passes the cast.
        /// </summary>
        private void set_74_XamDataGrid_ColumnAnimationSettings(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).ColumnAnimationSettings = (global::Infragistics.Controls.GridColumnAnimationSettings)Value;
        }
        /// <summary>
        /// Attached in the grid's RowSeparator case, typed RowSeparator (75).
        /// </summary>
        private object get_75_XamDataGrid_RowSeparator(object instance)
        {
            return ((global::Infragistics.Controls.XamDataGrid)instance).RowSeparator;
        }
        /// <summary>
        /// A RowSeparator or null passes the cast.
        /// </summary>
        private void set_75_XamDataGrid_RowSeparator(object instance, object Value)
        {
            ((global::Infragistics.Controls.XamDataGrid)instance).RowSeparator = (global::Infragistics.Controls.RowSeparator)Value;
        }
        /// <summary>
        /// Builds one member description for a long name, or returns null when no case matches,
        /// since the switch has no default. Each case looks up its declaring type by name, which
        /// builds and caches it if needed, then creates a XamlMember from the short member name and
        /// its property type's name, spelled as in _typeNameTable, and attaches the accessors.
        /// Writable members get Getter and Setter; read-only ones get only a Getter plus
        /// SetIsReadOnly. SetIsDependencyProperty is skipped for the SortDescription,
        /// FilterExpression and PrimaryKeyValue members and the two ResponsivePhase collections.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember xamlMember = null;
            // Labels compare as exact, case-sensitive strings, so a key with another prefix or
            // casing returns null.
            switch (longMemberName)
            {
            // The first of 29 grid members, typed "String[]" and writable.
            case "Infragistics.Controls.XamDataGrid.DataSourceDesiredProperties":
                {
                    // The lookup builds and caches the grid's description if needed; the cast
                    // holds because case 0 of CreateXamlType builds it as a XamlUserType.
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "DataSourceDesiredProperties", "String[]");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_0_XamDataGrid_DataSourceDesiredProperties;
                    xamlMember.Setter = set_0_XamDataGrid_DataSourceDesiredProperties;
                }
                break;
            // Writable Int32 member; its setter accepts only a boxed Int32.
            case "Infragistics.Controls.XamDataGrid.RowHeight":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "RowHeight", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_1_XamDataGrid_RowHeight;
                    xamlMember.Setter = set_1_XamDataGrid_RowHeight;
                }
                break;
            // Writable Int32 member, built like RowHeight.
            case "Infragistics.Controls.XamDataGrid.HeaderHeight":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "HeaderHeight", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_2_XamDataGrid_HeaderHeight;
                    xamlMember.Setter = set_2_XamDataGrid_HeaderHeight;
                }
                break;
            // Typed "System.Collections.IEnumerable", the name at index 7.
            case "Infragistics.Controls.XamDataGrid.ItemsSource":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ItemsSource", "System.Collections.IEnumerable");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_3_XamDataGrid_ItemsSource;
                    xamlMember.Setter = set_3_XamDataGrid_ItemsSource;
                }
                break;
            // Writable Boolean member.
            case "Infragistics.Controls.XamDataGrid.AutoGenerateColumns":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "AutoGenerateColumns", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_4_XamDataGrid_AutoGenerateColumns;
                    xamlMember.Setter = set_4_XamDataGrid_AutoGenerateColumns;
                }
                break;
            // Writable Int32 member.
            case "Infragistics.Controls.XamDataGrid.RowSeparatorHeight":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "RowSeparatorHeight", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_5_XamDataGrid_RowSeparatorHeight;
                    xamlMember.Setter = set_5_XamDataGrid_RowSeparatorHeight;
                }
                break;
            // Writable Boolean member.
            case "Infragistics.Controls.XamDataGrid.IsPlaceholderRenderingEnabled":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsPlaceholderRenderingEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_6_XamDataGrid_IsPlaceholderRenderingEnabled;
                    xamlMember.Setter = set_6_XamDataGrid_IsPlaceholderRenderingEnabled;
                }
                break;
            // The member name differs from its type name: it is typed by
            // ColumnShowingAnimationMode.
            case "Infragistics.Controls.XamDataGrid.ColumnAddingAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnAddingAnimationMode", "Infragistics.Controls.ColumnShowingAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_7_XamDataGrid_ColumnAddingAnimationMode;
                    xamlMember.Setter = set_7_XamDataGrid_ColumnAddingAnimationMode;
                }
                break;
            // Typed by the enum at index 12, which has the member's own name.
            case "Infragistics.Controls.XamDataGrid.ColumnPropertyUpdatingAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnPropertyUpdatingAnimationMode", "Infragistics.Controls.ColumnPropertyUpdatingAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_8_XamDataGrid_ColumnPropertyUpdatingAnimationMode;
                    xamlMember.Setter = set_8_XamDataGrid_ColumnPropertyUpdatingAnimationMode;
                }
                break;
            // Typed by the enum at index 13.
            case "Infragistics.Controls.XamDataGrid.CellDataLoadedAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "CellDataLoadedAnimationMode", "Infragistics.Controls.CellDataLoadedAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_9_XamDataGrid_CellDataLoadedAnimationMode;
                    xamlMember.Setter = set_9_XamDataGrid_CellDataLoadedAnimationMode;
                }
                break;
            // Typed by the enum at index 14.
            case "Infragistics.Controls.XamDataGrid.RowSelectionAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "RowSelectionAnimationMode", "Infragistics.Controls.RowSelectionAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_10_XamDataGrid_RowSelectionAnimationMode;
                    xamlMember.Setter = set_10_XamDataGrid_RowSelectionAnimationMode;
                }
                break;
            // Shares its enum type with ColumnAddingAnimationMode above.
            case "Infragistics.Controls.XamDataGrid.ColumnShowingAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnShowingAnimationMode", "Infragistics.Controls.ColumnShowingAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_11_XamDataGrid_ColumnShowingAnimationMode;
                    xamlMember.Setter = set_11_XamDataGrid_ColumnShowingAnimationMode;
                }
                break;
            // Typed by the enum at index 15.
            case "Infragistics.Controls.XamDataGrid.ColumnMovingAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnMovingAnimationMode", "Infragistics.Controls.ColumnMovingAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_12_XamDataGrid_ColumnMovingAnimationMode;
                    xamlMember.Setter = set_12_XamDataGrid_ColumnMovingAnimationMode;
                }
                break;
            // Typed by the enum at index 16.
            case "Infragistics.Controls.XamDataGrid.ColumnHidingAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnHidingAnimationMode", "Infragistics.Controls.ColumnHidingAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_13_XamDataGrid_ColumnHidingAnimationMode;
                    xamlMember.Setter = set_13_XamDataGrid_ColumnHidingAnimationMode;
                }
                break;
            // Typed by the enum at index 17.
            case "Infragistics.Controls.XamDataGrid.ColumnExchangingAnimationMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnExchangingAnimationMode", "Infragistics.Controls.ColumnExchangingAnimationMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_14_XamDataGrid_ColumnExchangingAnimationMode;
                    xamlMember.Setter = set_14_XamDataGrid_ColumnExchangingAnimationMode;
                }
                break;
            // Typed by the platform Thickness at index 18.
            case "Infragistics.Controls.XamDataGrid.Inset":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Inset", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_15_XamDataGrid_Inset;
                    xamlMember.Setter = set_15_XamDataGrid_Inset;
                }
                break;
            // Typed by GridSelectionMode at index 19.
            case "Infragistics.Controls.XamDataGrid.SelectionMode":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "SelectionMode", "Infragistics.Controls.GridSelectionMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_16_XamDataGrid_SelectionMode;
                    xamlMember.Setter = set_16_XamDataGrid_SelectionMode;
                }
                break;
            // Writable "String[]" member, paired with the read-only ActualPrimaryKey below.
            case "Infragistics.Controls.XamDataGrid.PrimaryKey":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "PrimaryKey", "String[]");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_17_XamDataGrid_PrimaryKey;
                    xamlMember.Setter = set_17_XamDataGrid_PrimaryKey;
                }
                break;
            // Read-only: only a Getter is attached.
            case "Infragistics.Controls.XamDataGrid.ActualPrimaryKey":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ActualPrimaryKey", "String[]");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_18_XamDataGrid_ActualPrimaryKey;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only collection member typed by GridColumnsCollection (20).
            case "Infragistics.Controls.XamDataGrid.Columns":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Columns", "Infragistics.Controls.GridColumnsCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_19_XamDataGrid_Columns;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // First Column member; the declaring type is looked up by Column's full name and built
            // through case 23.
            case "Infragistics.Controls.Column.Header":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Header", "Infragistics.Controls.Header");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_20_Column_Header;
                    xamlMember.Setter = set_20_Column_Header;
                }
                break;
            // Writable Thickness member.
            case "Infragistics.Controls.Column.Padding":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Padding", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_21_Column_Padding;
                    xamlMember.Setter = set_21_Column_Padding;
                }
                break;
            // Typed by ColumnWidth (27).
            case "Infragistics.Controls.Column.Width":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Width", "Infragistics.Controls.ColumnWidth");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_22_Column_Width;
                    xamlMember.Setter = set_22_Column_Width;
                }
                break;
            // Typed by GridColumnAnimationSettings (28), the same type as the grid's
            // ColumnAnimationSettings.
            case "Infragistics.Controls.Column.AnimationSettings":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "AnimationSettings", "Infragistics.Controls.GridColumnAnimationSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_23_Column_AnimationSettings;
                    xamlMember.Setter = set_23_Column_AnimationSettings;
                }
                break;
            // Writable String member.
            case "Infragistics.Controls.Column.Name":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_24_Column_Name;
                    xamlMember.Setter = set_24_Column_Name;
                }
                break;
            // Writable String member.
            case "Infragistics.Controls.Column.Key":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Key", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_25_Column_Key;
                    xamlMember.Setter = set_25_Column_Key;
                }
                break;
            // Writable String member, paired with the read-only ActualTitle below.
            case "Infragistics.Controls.Column.Title":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_26_Column_Title;
                    xamlMember.Setter = set_26_Column_Title;
                }
                break;
            // Read-only String member.
            case "Infragistics.Controls.Column.ActualTitle":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ActualTitle", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_27_Column_ActualTitle;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Writable Brush member, paired with the read-only ActualSelectedBackground below.
            case "Infragistics.Controls.Column.SelectedBackground":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "SelectedBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_28_Column_SelectedBackground;
                    xamlMember.Setter = set_28_Column_SelectedBackground;
                }
                break;
            // Read-only Brush member.
            case "Infragistics.Controls.Column.ActualSelectedBackground":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ActualSelectedBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_29_Column_ActualSelectedBackground;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only Boolean member.
            case "Infragistics.Controls.Column.IsAutoGenerated":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsAutoGenerated", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_30_Column_IsAutoGenerated;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Writable Boolean member.
            case "Infragistics.Controls.Column.IsHidden":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsHidden", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_31_Column_IsHidden;
                    xamlMember.Setter = set_31_Column_IsHidden;
                }
                break;
            // Writable Boolean member.
            case "Infragistics.Controls.Column.ShouldRemoveWhenHidden":
                {
                    var _typeColumn = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Column");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ShouldRemoveWhenHidden", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_32_Column_ShouldRemoveWhenHidden;
                    xamlMember.Setter = set_32_Column_ShouldRemoveWhenHidden;
                }
                break;
            // First DefinitionBase member; keys use DefinitionBase's full name even when the
            // instance is a Column.
            case "Infragistics.Controls.DefinitionBase.HorizontalAlignment":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "HorizontalAlignment", "Infragistics.Controls.CellContentHorizontalAlignment");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_33_DefinitionBase_HorizontalAlignment;
                    xamlMember.Setter = set_33_DefinitionBase_HorizontalAlignment;
                }
                break;
            // Typed by the enum at index 31.
            case "Infragistics.Controls.DefinitionBase.VerticalAlignment":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "VerticalAlignment", "Infragistics.Controls.CellContentVerticalAlignment");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_34_DefinitionBase_VerticalAlignment;
                    xamlMember.Setter = set_34_DefinitionBase_VerticalAlignment;
                }
                break;
            // Typed by the FontWeight struct at index 32.
            case "Infragistics.Controls.DefinitionBase.FontWeight":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_35_DefinitionBase_FontWeight;
                    xamlMember.Setter = set_35_DefinitionBase_FontWeight;
                }
                break;
            // Typed by the FontStyle enum at index 33.
            case "Infragistics.Controls.DefinitionBase.FontStyle":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "FontStyle", "Windows.UI.Text.FontStyle");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_36_DefinitionBase_FontStyle;
                    xamlMember.Setter = set_36_DefinitionBase_FontStyle;
                }
                break;
            // Typed by FontFamily at index 34.
            case "Infragistics.Controls.DefinitionBase.FontFamily":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "FontFamily", "Windows.UI.Xaml.Media.FontFamily");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_37_DefinitionBase_FontFamily;
                    xamlMember.Setter = set_37_DefinitionBase_FontFamily;
                }
                break;
            // Writable Double member.
            case "Infragistics.Controls.DefinitionBase.FontSize":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "FontSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_38_DefinitionBase_FontSize;
                    xamlMember.Setter = set_38_DefinitionBase_FontSize;
                }
                break;
            // Writable Brush member, paired with the read-only ActualBackground below.
            case "Infragistics.Controls.DefinitionBase.Background":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Background", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_39_DefinitionBase_Background;
                    xamlMember.Setter = set_39_DefinitionBase_Background;
                }
                break;
            // Read-only Brush member.
            case "Infragistics.Controls.DefinitionBase.ActualBackground":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ActualBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_40_DefinitionBase_ActualBackground;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Writable Double member.
            case "Infragistics.Controls.DefinitionBase.ContentOpacity":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ContentOpacity", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_41_DefinitionBase_ContentOpacity;
                    xamlMember.Setter = set_41_DefinitionBase_ContentOpacity;
                }
                break;
            // Writable Brush member, paired with the read-only ActualTextColor below.
            case "Infragistics.Controls.DefinitionBase.TextColor":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "TextColor", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_42_DefinitionBase_TextColor;
                    xamlMember.Setter = set_42_DefinitionBase_TextColor;
                }
                break;
            // Read-only Brush member.
            case "Infragistics.Controls.DefinitionBase.ActualTextColor":
                {
                    var _typeDefinitionBase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DefinitionBase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ActualTextColor", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_43_DefinitionBase_ActualTextColor;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only collection member typed by SortDescriptionCollection (36).
            case "Infragistics.Controls.XamDataGrid.SortDescriptions":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "SortDescriptions", "Infragistics.Controls.DataSource.SortDescriptionCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_44_XamDataGrid_SortDescriptions;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Writable, but not flagged as a dependency property.
            case "Infragistics.Controls.DataSource.SortDescription.PropertyName":
                {
                    var _typeSortDescription = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DataSource.SortDescription");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "PropertyName", "String");
                    xamlMember.Getter = get_45_SortDescription_PropertyName;
                    xamlMember.Setter = set_45_SortDescription_PropertyName;
                }
                break;
            // Typed by ListSortDirection (41), writable, not flagged as a dependency property.
            case "Infragistics.Controls.DataSource.SortDescription.Direction":
                {
                    var _typeSortDescription = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DataSource.SortDescription");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Direction", "Infragistics.Controls.DataSource.ListSortDirection");
                    xamlMember.Getter = get_46_SortDescription_Direction;
                    xamlMember.Setter = set_46_SortDescription_Direction;
                }
                break;
            // Read-only collection member typed by FilterExpressionCollection (42).
            case "Infragistics.Controls.XamDataGrid.FilterExpressions":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "FilterExpressions", "Infragistics.Controls.DataSource.FilterExpressionCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_47_XamDataGrid_FilterExpressions;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // The first of five FilterExpression flags, each read-only and not flagged as a
            // dependency property.
            case "Infragistics.Controls.DataSource.FilterExpression.IsPropertyReference":
                {
                    var _typeFilterExpression = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DataSource.FilterExpression");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsPropertyReference", "Boolean");
                    xamlMember.Getter = get_48_FilterExpression_IsPropertyReference;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only Boolean flag.
            case "Infragistics.Controls.DataSource.FilterExpression.IsOperation":
                {
                    var _typeFilterExpression = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DataSource.FilterExpression");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsOperation", "Boolean");
                    xamlMember.Getter = get_49_FilterExpression_IsOperation;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only Boolean flag.
            case "Infragistics.Controls.DataSource.FilterExpression.IsFunction":
                {
                    var _typeFilterExpression = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DataSource.FilterExpression");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsFunction", "Boolean");
                    xamlMember.Getter = get_50_FilterExpression_IsFunction;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only Boolean flag.
            case "Infragistics.Controls.DataSource.FilterExpression.IsLiteral":
                {
                    var _typeFilterExpression = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DataSource.FilterExpression");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsLiteral", "Boolean");
                    xamlMember.Getter = get_51_FilterExpression_IsLiteral;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only Boolean flag.
            case "Infragistics.Controls.DataSource.FilterExpression.IsNull":
                {
                    var _typeFilterExpression = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.DataSource.FilterExpression");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsNull", "Boolean");
                    xamlMember.Getter = get_52_FilterExpression_IsNull;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only member typed by IDataSource (47).
            case "Infragistics.Controls.XamDataGrid.ActualDataSource":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ActualDataSource", "Infragistics.Controls.DataSource.IDataSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_53_XamDataGrid_ActualDataSource;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only collection member typed by ResponsiveStatesCollection (48).
            case "Infragistics.Controls.XamDataGrid.ResponsiveStates":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ResponsiveStates", "Infragistics.Controls.ResponsiveStatesCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_54_XamDataGrid_ResponsiveStates;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // First ResponsiveState member; the declaring type is built through case 51.
            case "Infragistics.Controls.ResponsiveState.Name":
                {
                    var _typeResponsiveState = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsiveState");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_55_ResponsiveState_Name;
                    xamlMember.Setter = set_55_ResponsiveState_Name;
                }
                break;
            // Writable Double member.
            case "Infragistics.Controls.ResponsiveState.MinimumWidth":
                {
                    var _typeResponsiveState = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsiveState");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "MinimumWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_56_ResponsiveState_MinimumWidth;
                    xamlMember.Setter = set_56_ResponsiveState_MinimumWidth;
                }
                break;
            // Writable Double member.
            case "Infragistics.Controls.ResponsiveState.MaximumWidth":
                {
                    var _typeResponsiveState = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsiveState");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "MaximumWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_57_ResponsiveState_MaximumWidth;
                    xamlMember.Setter = set_57_ResponsiveState_MaximumWidth;
                }
                break;
            // Writable Boolean member.
            case "Infragistics.Controls.ResponsiveState.IsManualState":
                {
                    var _typeResponsiveState = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsiveState");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "IsManualState", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_58_ResponsiveState_IsManualState;
                    xamlMember.Setter = set_58_ResponsiveState_IsManualState;
                }
                break;
            // Read-only collection member typed by ResponsivePhasesCollection (52).
            case "Infragistics.Controls.ResponsiveState.ResponsivePhases":
                {
                    var _typeResponsiveState = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsiveState");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ResponsivePhases", "Infragistics.Controls.ResponsivePhasesCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_59_ResponsiveState_ResponsivePhases;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // First ResponsivePhase member; the declaring type is built through case 55.
            case "Infragistics.Controls.ResponsivePhase.Name":
                {
                    var _typeResponsivePhase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsivePhase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_60_ResponsivePhase_Name;
                    xamlMember.Setter = set_60_ResponsivePhase_Name;
                }
                break;
            // Writable Int32 member.
            case "Infragistics.Controls.ResponsivePhase.DelayMilliseconds":
                {
                    var _typeResponsivePhase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsivePhase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "DelayMilliseconds", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_61_ResponsivePhase_DelayMilliseconds;
                    xamlMember.Setter = set_61_ResponsivePhase_DelayMilliseconds;
                }
                break;
            // Read-only and, unlike Name and DelayMilliseconds, not flagged as a dependency
            // property.
            case "Infragistics.Controls.ResponsivePhase.ColumnPropertySetters":
                {
                    var _typeResponsivePhase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsivePhase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnPropertySetters", "Infragistics.Controls.ColumnPropertySettersCollection");
                    xamlMember.Getter = get_62_ResponsivePhase_ColumnPropertySetters;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // First ColumnPropertySetter member; the declaring type is built through case 59.
            case "Infragistics.Controls.ColumnPropertySetter.ColumnName":
                {
                    var _typeColumnPropertySetter = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ColumnPropertySetter");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_63_ColumnPropertySetter_ColumnName;
                    xamlMember.Setter = set_63_ColumnPropertySetter_ColumnName;
                }
                break;
            // Writable String member.
            case "Infragistics.Controls.ColumnPropertySetter.PropertyName":
                {
                    var _typeColumnPropertySetter = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ColumnPropertySetter");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "PropertyName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_64_ColumnPropertySetter_PropertyName;
                    xamlMember.Setter = set_64_ColumnPropertySetter_PropertyName;
                }
                break;
            // Typed "Object", so its setter stores any value without a cast.
            case "Infragistics.Controls.ColumnPropertySetter.Value":
                {
                    var _typeColumnPropertySetter = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ColumnPropertySetter");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Value", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_65_ColumnPropertySetter_Value;
                    xamlMember.Setter = set_65_ColumnPropertySetter_Value;
                }
                break;
            // Read-only and not flagged as a dependency property, like ColumnPropertySetters.
            case "Infragistics.Controls.ResponsivePhase.ColumnExchangers":
                {
                    var _typeResponsivePhase = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ResponsivePhase");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnExchangers", "Infragistics.Controls.ColumnExchangersCollection");
                    xamlMember.Getter = get_66_ResponsivePhase_ColumnExchangers;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Typed by Column (23); the setter accepts a Column or null.
            case "Infragistics.Controls.ColumnExchanger.Column":
                {
                    var _typeColumnExchanger = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ColumnExchanger");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Column", "Infragistics.Controls.Column");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_67_ColumnExchanger_Column;
                    xamlMember.Setter = set_67_ColumnExchanger_Column;
                }
                break;
            // Writable Int32 member.
            case "Infragistics.Controls.ColumnExchanger.TargetIndex":
                {
                    var _typeColumnExchanger = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.ColumnExchanger");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "TargetIndex", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_ColumnExchanger_TargetIndex;
                    xamlMember.Setter = set_68_ColumnExchanger_TargetIndex;
                }
                break;
            // Read-only collection member typed by GridSelectedItemsCollection (64).
            case "Infragistics.Controls.XamDataGrid.SelectedItems":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "SelectedItems", "Infragistics.Controls.Grid.GridSelectedItemsCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_XamDataGrid_SelectedItems;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only collection member typed by GridSelectedKeysCollection (68).
            case "Infragistics.Controls.XamDataGrid.SelectedKeys":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "SelectedKeys", "Infragistics.Controls.Grid.GridSelectedKeysCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_70_XamDataGrid_SelectedKeys;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only "String[]" member, not flagged as a dependency property.
            case "Infragistics.Controls.Grid.PrimaryKeyValue.Key":
                {
                    var _typePrimaryKeyValue = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Grid.PrimaryKeyValue");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Key", "String[]");
                    xamlMember.Getter = get_71_PrimaryKeyValue_Key;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Read-only "Object[]" member, not flagged as a dependency property.
            case "Infragistics.Controls.Grid.PrimaryKeyValue.Value":
                {
                    var _typePrimaryKeyValue = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.Grid.PrimaryKeyValue");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "Value", "Object[]");
                    xamlMember.Getter = get_72_PrimaryKeyValue_Value;
                    xamlMember.SetIsReadOnly();
                }
                break;
            // Writable member typed by GridAnimationSettings (74).
            case "Infragistics.Controls.XamDataGrid.AnimationSettings":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "AnimationSettings", "Infragistics.Controls.GridAnimationSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_XamDataGrid_AnimationSettings;
                    xamlMember.Setter = set_73_XamDataGrid_AnimationSettings;
                }
                break;
            // Writable member typed by GridColumnAnimationSettings (28).
            case "Infragistics.Controls.XamDataGrid.ColumnAnimationSettings":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "ColumnAnimationSettings", "Infragistics.Controls.GridColumnAnimationSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_XamDataGrid_ColumnAnimationSettings;
                    xamlMember.Setter = set_74_XamDataGrid_ColumnAnimationSettings;
                }
                break;
            // Writable member typed by RowSeparator (75), the last grid member.
            case "Infragistics.Controls.XamDataGrid.RowSeparator":
                {
                    var _typeXamDataGrid = (global::Infragistics.Grid_UWP_XamlTypeInfo.XamlUserType) GetXamlTypeByName("Infragistics.Controls.XamDataGrid");
                    xamlMember = new global::Infragistics.Grid_UWP_XamlTypeInfo.XamlMember(this, "RowSeparator", "Infragistics.Controls.RowSeparator");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_XamDataGrid_RowSeparator;
                    xamlMember.Setter = set_75_XamDataGrid_RowSeparator;
                }
                break;
            }
            // Null when the switch matched no case; GetMemberByLongName does not cache that
            // result.
            return xamlMember;
        }
    }
}
