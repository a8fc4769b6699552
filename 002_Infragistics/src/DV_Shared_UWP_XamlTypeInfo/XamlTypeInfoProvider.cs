namespace Infragistics.DV_Shared_UWP_XamlTypeInfo
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Windows.Foundation.Metadata;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Navigation;
    using Windows.UI.Text;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 14.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlTypeInfoProvider
    {
        public Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(System.Type type)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue (type, out xamlType)) {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);
            if (typeIndex != -1) {
                xamlType = CreateXamlType (typeIndex);
            }
            var stubType = xamlType as XamlUserType;           
            if (xamlType == null || (stubType != null && stubType.IsReturnTypeStub && !stubType.IsLocalType)) {
                var otherType = CheckOtherMetadataProvidersForType (type);
                if (otherType != null)
                {
                    if (otherType.IsConstructible || xamlType == null)
                    {
                        xamlType = otherType;
                    }
                }
            }
            if (xamlType != null) {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }


        public Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty (typeName)) {
                return null;
            }

            Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue (typeName, out xamlType)) {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName (typeName);
            if (typeIndex != -1) {
                xamlType = CreateXamlType(typeIndex);
            }
            var stubType = xamlType as XamlUserType;
            if (xamlType == null || (stubType != null && stubType.IsReturnTypeStub && !stubType.IsLocalType)) {
                var otherType = CheckOtherMetadataProvidersForName (typeName);
                if (otherType != null) {
                    if (otherType.IsConstructible || xamlType == null) {
                        xamlType = otherType;
                    }
                }
            }
            if (xamlType != null) {
                _xamlTypeCacheByName.Add (xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add (xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty (longMemberName)) {
               return null;
            }

            Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue (longMemberName, out xamlMember)) {
               return xamlMember;
            }

            xamlMember = CreateXamlMember (longMemberName);
            if (xamlMember != null) {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[32];
            _typeNameTable [0] = "Windows.UI.Color";
            _typeNameTable [1] = "System.ValueType";
            _typeNameTable [2] = "Object";
            _typeNameTable [3] = "Byte";
            _typeNameTable [4] = "Infragistics.Controls.XamOverviewPlusDetailPane";
            _typeNameTable [5] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable [6] = "Windows.UI.Xaml.Visibility";
            _typeNameTable [7] = "Windows.UI.Xaml.Style";
            _typeNameTable [8] = "Boolean";
            _typeNameTable [9] = "Windows.Foundation.Rect";
            _typeNameTable [10] = "Infragistics.Controls.OverviewPlusDetailPaneMode";
            _typeNameTable [11] = "System.Enum";
            _typeNameTable [12] = "Infragistics.Controls.IOverviewPlusDetailControl";
            _typeNameTable [13] = "Windows.UI.Xaml.Controls.Canvas";
            _typeNameTable [14] = "Double";
            _typeNameTable [15] = "Infragistics.Controls.XamZoombar";
            _typeNameTable [16] = "Infragistics.InteractiveControl";
            _typeNameTable [17] = "Windows.Foundation.Size";
            _typeNameTable [18] = "Infragistics.Controls.Range";
            _typeNameTable [19] = "Windows.UI.Xaml.DependencyObject";
            _typeNameTable [20] = "Windows.UI.Xaml.Controls.Orientation";
            _typeNameTable [21] = "Infragistics.InputContext";
            _typeNameTable [22] = "Infragistics.ITool";
            _typeNameTable [23] = "System.Collections.ObjectModel.Collection`1<Infragistics.ITool>";
            _typeNameTable [24] = "Infragistics.Controls.Maps.XamMultiScaleImage";
            _typeNameTable [25] = "Windows.UI.Xaml.Controls.ContentPresenter";
            _typeNameTable [26] = "Infragistics.Controls.Maps.IMapRenderDeferralHandler";
            _typeNameTable [27] = "Infragistics.Controls.Maps.XamMultiScaleTileSource";
            _typeNameTable [28] = "Windows.Foundation.Point";
            _typeNameTable [29] = "Windows.UI.Xaml.Media.Animation.EasingFunctionBase";
            _typeNameTable [30] = "Infragistics.DoubleAnimator";
            _typeNameTable [31] = "Int32";



            _typeTable = new Type[32];
            _typeTable[0] = typeof(global::Windows.UI.Color);
            _typeTable[1] = typeof(global::System.ValueType);
            _typeTable[2] = typeof(global::System.Object);
            _typeTable[3] = typeof(global::System.Byte);
            _typeTable[4] = typeof(global::Infragistics.Controls.XamOverviewPlusDetailPane);
            _typeTable[5] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[6] = typeof(global::Windows.UI.Xaml.Visibility);
            _typeTable[7] = typeof(global::Windows.UI.Xaml.Style);
            _typeTable[8] = typeof(global::System.Boolean);
            _typeTable[9] = typeof(global::Windows.Foundation.Rect);
            _typeTable[10] = typeof(global::Infragistics.Controls.OverviewPlusDetailPaneMode);
            _typeTable[11] = typeof(global::System.Enum);
            _typeTable[12] = typeof(global::Infragistics.Controls.IOverviewPlusDetailControl);
            _typeTable[13] = typeof(global::Windows.UI.Xaml.Controls.Canvas);
            _typeTable[14] = typeof(global::System.Double);
            _typeTable[15] = typeof(global::Infragistics.Controls.XamZoombar);
            _typeTable[16] = typeof(global::Infragistics.InteractiveControl);
            _typeTable[17] = typeof(global::Windows.Foundation.Size);
            _typeTable[18] = typeof(global::Infragistics.Controls.Range);
            _typeTable[19] = typeof(global::Windows.UI.Xaml.DependencyObject);
            _typeTable[20] = typeof(global::Windows.UI.Xaml.Controls.Orientation);
            _typeTable[21] = typeof(global::Infragistics.InputContext);
            _typeTable[22] = typeof(global::Infragistics.ITool);
            _typeTable[23] = typeof(global::System.Collections.ObjectModel.Collection<global::Infragistics.ITool>);
            _typeTable[24] = typeof(global::Infragistics.Controls.Maps.XamMultiScaleImage);
            _typeTable[25] = typeof(global::Windows.UI.Xaml.Controls.ContentPresenter);
            _typeTable[26] = typeof(global::Infragistics.Controls.Maps.IMapRenderDeferralHandler);
            _typeTable[27] = typeof(global::Infragistics.Controls.Maps.XamMultiScaleTileSource);
            _typeTable[28] = typeof(global::Windows.Foundation.Point);
            _typeTable[29] = typeof(global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase);
            _typeTable[30] = typeof(global::Infragistics.DoubleAnimator);
            _typeTable[31] = typeof(global::System.Int32);
        }

        int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null) {
                InitTypeTables();
            }

            for (int i=0; i<_typeNameTable.Length; i++) {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        int LookupTypeIndexByType(System.Type type)
        {
            if (_typeTable == null) {
                InitTypeTables();
            }

            for (int i=0; i<_typeTable.Length; i++) {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }
        
        
        object Activate_4_XamOverviewPlusDetailPane() { return new global::Infragistics.Controls.XamOverviewPlusDetailPane(); }
        object Activate_15_XamZoombar() { return new global::Infragistics.Controls.XamZoombar(); }
        object Activate_18_Range() { return new global::Infragistics.Controls.Range(); }
        object Activate_21_InputContext() { return new global::Infragistics.InputContext(); }
        object Activate_23_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Infragistics.ITool>(); }
        object Activate_24_XamMultiScaleImage() { return new global::Infragistics.Controls.Maps.XamMultiScaleImage(); }


        void VectorAdd_23_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Infragistics.ITool>)instance;
            var vectorItem = (global::Infragistics.ITool)item;
            collection.Add(vectorItem);
        }
        

        Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            string typeName = _typeNameTable[typeIndex];
            Type realType = _typeTable[typeIndex];

            switch (typeIndex) {

            case 0: // Windows.UI.Color
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("System.ValueType"));
                    t.AddMemberName("A");
                    t.AddMemberName("B");
                    t.AddMemberName("G");
                    t.AddMemberName("R");
                    xamlType = t;
                }
                break;

            case 1: // System.ValueType
                xamlType = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Object"));
                break;

            case 2: // Object
                xamlType = new XamlSystemBaseType(typeName, realType);
                break;

            case 3: // Byte
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("System.ValueType"));
                    t.SetIsReturnTypeStub ();
                    xamlType = t;
                }
                break;

            case 4: // Infragistics.Controls.XamOverviewPlusDetailPane
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    t.Activator = new Activator(Activate_4_XamOverviewPlusDetailPane);
                    t.AddMemberName ("InteractionStatesToolVisibility");
                    t.AddMemberName ("WorldStyle");
                    t.AddMemberName ("WindowStyle");
                    t.AddMemberName ("PreviewStyle");
                    t.AddMemberName ("Immediate");
                    t.AddMemberName ("World");
                    t.AddMemberName ("Window");
                    t.AddMemberName ("Preview");
                    t.AddMemberName ("ShrinkToThumbnail");
                    t.AddMemberName ("Mode");
                    t.AddMemberName ("SurfaceViewer");
                    t.AddMemberName ("PreviewCanvas");
                    t.AddMemberName ("PreviewViewportdRect");
                    t.AddMemberName ("ZoomTo100ButtonVisibility");
                    t.AddMemberName ("ScaleToFitButtonVisibility");
                    t.AddMemberName ("DragPanButtonToolTip");
                    t.AddMemberName ("DragZoomButtonToolTip");
                    t.AddMemberName ("ZoomInButtonToolTip");
                    t.AddMemberName ("ZoomOutButtonToolTip");
                    t.AddMemberName ("ZoomTo100ButtonToolTip");
                    t.AddMemberName ("ScaleToFitButtonToolTip");
                    t.AddMemberName ("DefaultInteractionButtonToolTip");
                    t.AddMemberName ("ZoomLevelLargeChange");
                    t.AddMemberName ("IsZoomable");
                    t.AddMemberName ("Viewport");
                    t.AddMemberName ("UpdatingSliderRanges");
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 5: // Windows.UI.Xaml.Controls.Control
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 6: // Windows.UI.Xaml.Visibility
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 7: // Windows.UI.Xaml.Style
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 8: // Boolean
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 9: // Windows.Foundation.Rect
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 10: // Infragistics.Controls.OverviewPlusDetailPaneMode
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("System.Enum"));
                    t.AddEnumValue ("Minimal", global::Infragistics.Controls.OverviewPlusDetailPaneMode.Minimal);
                    t.AddEnumValue ("Full", global::Infragistics.Controls.OverviewPlusDetailPaneMode.Full);
                    t.AddEnumValue ("Compact", global::Infragistics.Controls.OverviewPlusDetailPaneMode.Compact);
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 11: // System.Enum
                xamlType = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("System.ValueType"));
                break;

            case 12: // Infragistics.Controls.IOverviewPlusDetailControl
                {
                    var t = new XamlUserType(this, typeName, realType, null);
                    t.SetIsReturnTypeStub ();
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 13: // Windows.UI.Xaml.Controls.Canvas
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 14: // Double
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 15: // Infragistics.Controls.XamZoombar
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Infragistics.InteractiveControl"));
                    t.Activator = new Activator(Activate_15_XamZoombar);
                    t.AddMemberName ("PreviewContentSize");
                    t.AddMemberName ("HorizontalPreviewContent");
                    t.AddMemberName ("VerticalPreviewContent");
                    t.AddMemberName ("HorizontalScaleLeftStyle");
                    t.AddMemberName ("HorizontalScaleRightStyle");
                    t.AddMemberName ("HorizontalThumbStyle");
                    t.AddMemberName ("HorizontalScrollLeftStyle");
                    t.AddMemberName ("HorizontalScrollRightStyle");
                    t.AddMemberName ("VerticalScaleTopStyle");
                    t.AddMemberName ("VerticalScaleBottomStyle");
                    t.AddMemberName ("VerticalThumbStyle");
                    t.AddMemberName ("VerticalScrollTopStyle");
                    t.AddMemberName ("VerticalScrollBottomStyle");
                    t.AddMemberName ("ActualMinimum");
                    t.AddMemberName ("Minimum");
                    t.AddMemberName ("ActualMaximum");
                    t.AddMemberName ("Maximum");
                    t.AddMemberName ("Range");
                    t.AddMemberName ("SmallChange");
                    t.AddMemberName ("LargeChange");
                    t.AddMemberName ("Orientation");
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 16: // Infragistics.InteractiveControl
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    t.AddMemberName ("LastInput");
                    t.AddMemberName ("Canvas");
                    t.AddMemberName ("CurrentTool");
                    t.AddMemberName ("PointerPressedTools");
                    t.AddMemberName ("PointerMovedTools");
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 17: // Windows.Foundation.Size
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 18: // Infragistics.Controls.Range
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    t.SetIsReturnTypeStub ();
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 19: // Windows.UI.Xaml.DependencyObject
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 20: // Windows.UI.Xaml.Controls.Orientation
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 21: // Infragistics.InputContext
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Object"));
                    t.SetIsReturnTypeStub ();
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 22: // Infragistics.ITool
                {
                    var t = new XamlUserType(this, typeName, realType, null);
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 23: // System.Collections.ObjectModel.Collection`1<Infragistics.ITool>
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Object"));
                    t.CollectionAdd = new AddToCollection (VectorAdd_23_Collection);
                    t.SetIsReturnTypeStub ();
                    xamlType = t;
                }
                break;

            case 24: // Infragistics.Controls.Maps.XamMultiScaleImage
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    t.Activator = new Activator(Activate_24_XamMultiScaleImage);
                    t.AddMemberName ("ContentPresenter");
                    t.AddMemberName ("DeferralHandler");
                    t.AddMemberName ("Source");
                    t.AddMemberName ("ViewportOrigin");
                    t.AddMemberName ("ViewportWidth");
                    t.AddMemberName ("UseSprings");
                    t.AddMemberName ("SpringsEasingFunction");
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 25: // Windows.UI.Xaml.Controls.ContentPresenter
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 26: // Infragistics.Controls.Maps.IMapRenderDeferralHandler
                {
                    var t = new XamlUserType(this, typeName, realType, null);
                    t.SetIsReturnTypeStub ();
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 27: // Infragistics.Controls.Maps.XamMultiScaleTileSource
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    t.SetIsReturnTypeStub ();
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 28: // Windows.Foundation.Point
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 29: // Windows.UI.Xaml.Media.Animation.EasingFunctionBase
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;

            case 30: // Infragistics.DoubleAnimator
                {
                    var t = new XamlUserType(this, typeName, realType, this.GetXamlTypeByName("Object"));
                    t.AddMemberName ("NeedsFlush");
                    t.AddMemberName ("TransitionProgress");
                    t.AddMemberName ("IntervalMilliseconds");
                    t.AddMemberName ("EasingFunction");
                    t.SetIsLocalType ();
                    xamlType = t;
                }
                break;

            case 31: // Int32
                xamlType = new XamlSystemBaseType(typeName, realType); // represents framework type
                break;
            }

            return xamlType;
        }
        #region OtherMetadataProviders 

        List<Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    var providers = new List<Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    var p = new global::Infragistics.EvroTro_XamlTypeInfo.XamlMetaDataProvider();
                    providers.Add(p);
                    _otherProviders = providers;
                }
                return _otherProviders;
            }
        }

        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            Windows.UI.Xaml.Markup.IXamlType xt = null;
            Windows.UI.Xaml.Markup.IXamlType stub = null;
            foreach (Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in this.OtherProviders)
            {
                xt = xmp.GetXamlType(typeName);
                if (xt != null)
                {
                  if (xt.IsConstructible)
                  {
                        return xt;
                  }
                  stub = xt;
                }
            }
            return stub;

        }

        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(Type type)
        {
            Windows.UI.Xaml.Markup.IXamlType xt = null;
            Windows.UI.Xaml.Markup.IXamlType stub = null;
            foreach (Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in this.OtherProviders)
            {
                xt = xmp.GetXamlType(type);
                if (xt != null)
                {
                    if (xt.IsConstructible)
                    {
                        return xt;
                    }
                    stub = xt;
                }
            }
            return stub;
        }
        #endregion

        object get_0_Color_A(object instance)
        {
            return ((global::Windows.UI.Color)instance).A;
        }
        void set_0_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color typedInstance = (global::Windows.UI.Color)instance;
            typedInstance.A = (System.Byte)Value;
        }
        object get_1_Color_B(object instance)
        {
            return ((global::Windows.UI.Color)instance).B;
        }
        void set_1_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color typedInstance = (global::Windows.UI.Color)instance;
            typedInstance.B = (System.Byte)Value;
        }
        object get_2_Color_G(object instance)
        {
            return ((global::Windows.UI.Color)instance).G;
        }
        void set_2_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color typedInstance = (global::Windows.UI.Color)instance;
            typedInstance.G = (System.Byte)Value;
        }
        object get_3_Color_R(object instance)
        {
            return ((global::Windows.UI.Color)instance).R;
        }
        void set_3_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color typedInstance = (global::Windows.UI.Color)instance;
            typedInstance.R = (System.Byte)Value;
        }

        object get_4_XamOverviewPlusDetailPane_InteractionStatesToolVisibility(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).InteractionStatesToolVisibility;
        }
        void set_4_XamOverviewPlusDetailPane_InteractionStatesToolVisibility(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.InteractionStatesToolVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        object get_5_XamOverviewPlusDetailPane_WorldStyle(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).WorldStyle;
        }
        void set_5_XamOverviewPlusDetailPane_WorldStyle(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.WorldStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_6_XamOverviewPlusDetailPane_WindowStyle(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).WindowStyle;
        }
        void set_6_XamOverviewPlusDetailPane_WindowStyle(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.WindowStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_7_XamOverviewPlusDetailPane_PreviewStyle(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).PreviewStyle;
        }
        void set_7_XamOverviewPlusDetailPane_PreviewStyle(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.PreviewStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_8_XamOverviewPlusDetailPane_Immediate(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).Immediate;
        }
        void set_8_XamOverviewPlusDetailPane_Immediate(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.Immediate = (System.Boolean)Value;
        }

        object get_9_XamOverviewPlusDetailPane_World(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).World;
        }
        void set_9_XamOverviewPlusDetailPane_World(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.World = (global::Windows.Foundation.Rect)Value;
        }

        object get_10_XamOverviewPlusDetailPane_Window(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).Window;
        }
        void set_10_XamOverviewPlusDetailPane_Window(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.Window = (global::Windows.Foundation.Rect)Value;
        }

        object get_11_XamOverviewPlusDetailPane_Preview(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).Preview;
        }
        void set_11_XamOverviewPlusDetailPane_Preview(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.Preview = (global::Windows.Foundation.Rect)Value;
        }

        object get_12_XamOverviewPlusDetailPane_ShrinkToThumbnail(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ShrinkToThumbnail;
        }
        void set_12_XamOverviewPlusDetailPane_ShrinkToThumbnail(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ShrinkToThumbnail = (System.Boolean)Value;
        }

        object get_13_XamOverviewPlusDetailPane_Mode(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).Mode;
        }
        void set_13_XamOverviewPlusDetailPane_Mode(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.Mode = (global::Infragistics.Controls.OverviewPlusDetailPaneMode)Value;
        }

        object get_14_XamOverviewPlusDetailPane_SurfaceViewer(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).SurfaceViewer;
        }
        

        object get_15_XamOverviewPlusDetailPane_PreviewCanvas(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).PreviewCanvas;
        }
        

        object get_16_XamOverviewPlusDetailPane_PreviewViewportdRect(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).PreviewViewportdRect;
        }
        

        object get_17_XamOverviewPlusDetailPane_ZoomTo100ButtonVisibility(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ZoomTo100ButtonVisibility;
        }
        void set_17_XamOverviewPlusDetailPane_ZoomTo100ButtonVisibility(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ZoomTo100ButtonVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        object get_18_XamOverviewPlusDetailPane_ScaleToFitButtonVisibility(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ScaleToFitButtonVisibility;
        }
        void set_18_XamOverviewPlusDetailPane_ScaleToFitButtonVisibility(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ScaleToFitButtonVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        object get_19_XamOverviewPlusDetailPane_DragPanButtonToolTip(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).DragPanButtonToolTip;
        }
        void set_19_XamOverviewPlusDetailPane_DragPanButtonToolTip(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.DragPanButtonToolTip = (global::System.Object)Value;
        }

        object get_20_XamOverviewPlusDetailPane_DragZoomButtonToolTip(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).DragZoomButtonToolTip;
        }
        void set_20_XamOverviewPlusDetailPane_DragZoomButtonToolTip(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.DragZoomButtonToolTip = (global::System.Object)Value;
        }

        object get_21_XamOverviewPlusDetailPane_ZoomInButtonToolTip(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ZoomInButtonToolTip;
        }
        void set_21_XamOverviewPlusDetailPane_ZoomInButtonToolTip(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ZoomInButtonToolTip = (global::System.Object)Value;
        }

        object get_22_XamOverviewPlusDetailPane_ZoomOutButtonToolTip(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ZoomOutButtonToolTip;
        }
        void set_22_XamOverviewPlusDetailPane_ZoomOutButtonToolTip(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ZoomOutButtonToolTip = (global::System.Object)Value;
        }

        object get_23_XamOverviewPlusDetailPane_ZoomTo100ButtonToolTip(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ZoomTo100ButtonToolTip;
        }
        void set_23_XamOverviewPlusDetailPane_ZoomTo100ButtonToolTip(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ZoomTo100ButtonToolTip = (global::System.Object)Value;
        }

        object get_24_XamOverviewPlusDetailPane_ScaleToFitButtonToolTip(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ScaleToFitButtonToolTip;
        }
        void set_24_XamOverviewPlusDetailPane_ScaleToFitButtonToolTip(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ScaleToFitButtonToolTip = (global::System.Object)Value;
        }

        object get_25_XamOverviewPlusDetailPane_DefaultInteractionButtonToolTip(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).DefaultInteractionButtonToolTip;
        }
        void set_25_XamOverviewPlusDetailPane_DefaultInteractionButtonToolTip(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.DefaultInteractionButtonToolTip = (global::System.Object)Value;
        }

        object get_26_XamOverviewPlusDetailPane_ZoomLevelLargeChange(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).ZoomLevelLargeChange;
        }
        void set_26_XamOverviewPlusDetailPane_ZoomLevelLargeChange(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.ZoomLevelLargeChange = (System.Double)Value;
        }

        object get_27_XamOverviewPlusDetailPane_IsZoomable(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).IsZoomable;
        }
        void set_27_XamOverviewPlusDetailPane_IsZoomable(object instance, object Value) {
            global::Infragistics.Controls.XamOverviewPlusDetailPane typedInstance = (global::Infragistics.Controls.XamOverviewPlusDetailPane)instance;
            typedInstance.IsZoomable = (System.Boolean)Value;
        }

        object get_28_XamOverviewPlusDetailPane_Viewport(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).Viewport;
        }
        

        object get_29_XamOverviewPlusDetailPane_UpdatingSliderRanges(object instance) {
            return ((global::Infragistics.Controls.XamOverviewPlusDetailPane)instance).UpdatingSliderRanges;
        }
        

        object get_30_XamZoombar_PreviewContentSize(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).PreviewContentSize;
        }
        

        object get_31_XamZoombar_HorizontalPreviewContent(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).HorizontalPreviewContent;
        }
        void set_31_XamZoombar_HorizontalPreviewContent(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.HorizontalPreviewContent = (global::System.Object)Value;
        }

        object get_32_XamZoombar_VerticalPreviewContent(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).VerticalPreviewContent;
        }
        void set_32_XamZoombar_VerticalPreviewContent(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.VerticalPreviewContent = (global::System.Object)Value;
        }

        object get_33_XamZoombar_HorizontalScaleLeftStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).HorizontalScaleLeftStyle;
        }
        void set_33_XamZoombar_HorizontalScaleLeftStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.HorizontalScaleLeftStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_34_XamZoombar_HorizontalScaleRightStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).HorizontalScaleRightStyle;
        }
        void set_34_XamZoombar_HorizontalScaleRightStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.HorizontalScaleRightStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_35_XamZoombar_HorizontalThumbStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).HorizontalThumbStyle;
        }
        void set_35_XamZoombar_HorizontalThumbStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.HorizontalThumbStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_36_XamZoombar_HorizontalScrollLeftStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).HorizontalScrollLeftStyle;
        }
        void set_36_XamZoombar_HorizontalScrollLeftStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.HorizontalScrollLeftStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_37_XamZoombar_HorizontalScrollRightStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).HorizontalScrollRightStyle;
        }
        void set_37_XamZoombar_HorizontalScrollRightStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.HorizontalScrollRightStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_38_XamZoombar_VerticalScaleTopStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).VerticalScaleTopStyle;
        }
        void set_38_XamZoombar_VerticalScaleTopStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.VerticalScaleTopStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_39_XamZoombar_VerticalScaleBottomStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).VerticalScaleBottomStyle;
        }
        void set_39_XamZoombar_VerticalScaleBottomStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.VerticalScaleBottomStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_40_XamZoombar_VerticalThumbStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).VerticalThumbStyle;
        }
        void set_40_XamZoombar_VerticalThumbStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.VerticalThumbStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_41_XamZoombar_VerticalScrollTopStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).VerticalScrollTopStyle;
        }
        void set_41_XamZoombar_VerticalScrollTopStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.VerticalScrollTopStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_42_XamZoombar_VerticalScrollBottomStyle(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).VerticalScrollBottomStyle;
        }
        void set_42_XamZoombar_VerticalScrollBottomStyle(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.VerticalScrollBottomStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        object get_43_XamZoombar_ActualMinimum(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).ActualMinimum;
        }
        

        object get_44_XamZoombar_Minimum(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).Minimum;
        }
        void set_44_XamZoombar_Minimum(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.Minimum = (System.Double)Value;
        }

        object get_45_XamZoombar_ActualMaximum(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).ActualMaximum;
        }
        

        object get_46_XamZoombar_Maximum(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).Maximum;
        }
        void set_46_XamZoombar_Maximum(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.Maximum = (System.Double)Value;
        }

        object get_47_XamZoombar_Range(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).Range;
        }
        void set_47_XamZoombar_Range(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.Range = (global::Infragistics.Controls.Range)Value;
        }

        object get_48_XamZoombar_SmallChange(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).SmallChange;
        }
        void set_48_XamZoombar_SmallChange(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.SmallChange = (System.Double)Value;
        }

        object get_49_XamZoombar_LargeChange(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).LargeChange;
        }
        void set_49_XamZoombar_LargeChange(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.LargeChange = (System.Double)Value;
        }

        object get_50_XamZoombar_Orientation(object instance) {
            return ((global::Infragistics.Controls.XamZoombar)instance).Orientation;
        }
        void set_50_XamZoombar_Orientation(object instance, object Value) {
            global::Infragistics.Controls.XamZoombar typedInstance = (global::Infragistics.Controls.XamZoombar)instance;
            typedInstance.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)Value;
        }

        object get_51_InteractiveControl_LastInput(object instance) {
            return ((global::Infragistics.InteractiveControl)instance).LastInput;
        }
        void set_51_InteractiveControl_LastInput(object instance, object Value) {
            global::Infragistics.InteractiveControl typedInstance = (global::Infragistics.InteractiveControl)instance;
            typedInstance.LastInput = (global::Infragistics.InputContext)Value;
        }

        object get_52_InteractiveControl_Canvas(object instance) {
            return ((global::Infragistics.InteractiveControl)instance).Canvas;
        }
        

        object get_53_InteractiveControl_CurrentTool(object instance) {
            return ((global::Infragistics.InteractiveControl)instance).CurrentTool;
        }
        void set_53_InteractiveControl_CurrentTool(object instance, object Value) {
            global::Infragistics.InteractiveControl typedInstance = (global::Infragistics.InteractiveControl)instance;
            typedInstance.CurrentTool = (global::Infragistics.ITool)Value;
        }

        object get_54_InteractiveControl_PointerPressedTools(object instance) {
            return ((global::Infragistics.InteractiveControl)instance).PointerPressedTools;
        }
        

        object get_55_InteractiveControl_PointerMovedTools(object instance) {
            return ((global::Infragistics.InteractiveControl)instance).PointerMovedTools;
        }
        

        object get_56_XamMultiScaleImage_ContentPresenter(object instance) {
            return ((global::Infragistics.Controls.Maps.XamMultiScaleImage)instance).ContentPresenter;
        }
        

        object get_57_XamMultiScaleImage_DeferralHandler(object instance) {
            return ((global::Infragistics.Controls.Maps.XamMultiScaleImage)instance).DeferralHandler;
        }
        void set_57_XamMultiScaleImage_DeferralHandler(object instance, object Value) {
            global::Infragistics.Controls.Maps.XamMultiScaleImage typedInstance = (global::Infragistics.Controls.Maps.XamMultiScaleImage)instance;
            typedInstance.DeferralHandler = (global::Infragistics.Controls.Maps.IMapRenderDeferralHandler)Value;
        }

        object get_58_XamMultiScaleImage_Source(object instance) {
            return ((global::Infragistics.Controls.Maps.XamMultiScaleImage)instance).Source;
        }
        void set_58_XamMultiScaleImage_Source(object instance, object Value) {
            global::Infragistics.Controls.Maps.XamMultiScaleImage typedInstance = (global::Infragistics.Controls.Maps.XamMultiScaleImage)instance;
            typedInstance.Source = (global::Infragistics.Controls.Maps.XamMultiScaleTileSource)Value;
        }

        object get_59_XamMultiScaleImage_ViewportOrigin(object instance) {
            return ((global::Infragistics.Controls.Maps.XamMultiScaleImage)instance).ViewportOrigin;
        }
        void set_59_XamMultiScaleImage_ViewportOrigin(object instance, object Value) {
            global::Infragistics.Controls.Maps.XamMultiScaleImage typedInstance = (global::Infragistics.Controls.Maps.XamMultiScaleImage)instance;
            typedInstance.ViewportOrigin = (global::Windows.Foundation.Point)Value;
        }

        object get_60_XamMultiScaleImage_ViewportWidth(object instance) {
            return ((global::Infragistics.Controls.Maps.XamMultiScaleImage)instance).ViewportWidth;
        }
        void set_60_XamMultiScaleImage_ViewportWidth(object instance, object Value) {
            global::Infragistics.Controls.Maps.XamMultiScaleImage typedInstance = (global::Infragistics.Controls.Maps.XamMultiScaleImage)instance;
            typedInstance.ViewportWidth = (System.Double)Value;
        }

        object get_61_XamMultiScaleImage_UseSprings(object instance) {
            return ((global::Infragistics.Controls.Maps.XamMultiScaleImage)instance).UseSprings;
        }
        void set_61_XamMultiScaleImage_UseSprings(object instance, object Value) {
            global::Infragistics.Controls.Maps.XamMultiScaleImage typedInstance = (global::Infragistics.Controls.Maps.XamMultiScaleImage)instance;
            typedInstance.UseSprings = (System.Boolean)Value;
        }

        object get_62_XamMultiScaleImage_SpringsEasingFunction(object instance) {
            return ((global::Infragistics.Controls.Maps.XamMultiScaleImage)instance).SpringsEasingFunction;
        }
        void set_62_XamMultiScaleImage_SpringsEasingFunction(object instance, object Value) {
            global::Infragistics.Controls.Maps.XamMultiScaleImage typedInstance = (global::Infragistics.Controls.Maps.XamMultiScaleImage)instance;
            typedInstance.SpringsEasingFunction = (global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase)Value;
        }

        object get_63_DoubleAnimator_NeedsFlush(object instance) {
            return ((global::Infragistics.DoubleAnimator)instance).NeedsFlush;
        }
        

        object get_64_DoubleAnimator_TransitionProgress(object instance) {
            return ((global::Infragistics.DoubleAnimator)instance).TransitionProgress;
        }
        void set_64_DoubleAnimator_TransitionProgress(object instance, object Value) {
            global::Infragistics.DoubleAnimator typedInstance = (global::Infragistics.DoubleAnimator)instance;
            typedInstance.TransitionProgress = (System.Double)Value;
        }

        object get_65_DoubleAnimator_IntervalMilliseconds(object instance) {
            return ((global::Infragistics.DoubleAnimator)instance).IntervalMilliseconds;
        }
        void set_65_DoubleAnimator_IntervalMilliseconds(object instance, object Value) {
            global::Infragistics.DoubleAnimator typedInstance = (global::Infragistics.DoubleAnimator)instance;
            typedInstance.IntervalMilliseconds = (System.Int32)Value;
        }

        object get_66_DoubleAnimator_EasingFunction(object instance) {
            return ((global::Infragistics.DoubleAnimator)instance).EasingFunction;
        }
        void set_66_DoubleAnimator_EasingFunction(object instance, object Value) {
            global::Infragistics.DoubleAnimator typedInstance = (global::Infragistics.DoubleAnimator)instance;
            typedInstance.EasingFunction = (global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase)Value;
        }


        Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember (string longMemberName) {
            XamlMember xamlMember = null;

            switch (longMemberName) {
            case "Windows.UI.Color.A":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Windows.UI.Color");
                xamlMember = new XamlMember (this, "A", "Byte");
                xamlMember.Getter = get_0_Color_A;
                xamlMember.Setter = set_0_Color_A;
            }
            break;
            case "Windows.UI.Color.B":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Windows.UI.Color");
                xamlMember = new XamlMember (this, "B", "Byte");
                xamlMember.Getter = get_1_Color_B;
                xamlMember.Setter = set_1_Color_B;
            }
            break;
            case "Windows.UI.Color.G":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Windows.UI.Color");
                xamlMember = new XamlMember (this, "G", "Byte");
                xamlMember.Getter = get_2_Color_G;
                xamlMember.Setter = set_2_Color_G;
            }
            break;
            case "Windows.UI.Color.R":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Windows.UI.Color");
                xamlMember = new XamlMember (this, "R", "Byte");
                xamlMember.Getter = get_3_Color_R;
                xamlMember.Setter = set_3_Color_R;
            }
            break;

            case "Infragistics.Controls.XamOverviewPlusDetailPane.InteractionStatesToolVisibility":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "InteractionStatesToolVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_4_XamOverviewPlusDetailPane_InteractionStatesToolVisibility;
                xamlMember.Setter = set_4_XamOverviewPlusDetailPane_InteractionStatesToolVisibility;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.WorldStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "WorldStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_5_XamOverviewPlusDetailPane_WorldStyle;
                xamlMember.Setter = set_5_XamOverviewPlusDetailPane_WorldStyle;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.WindowStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "WindowStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_6_XamOverviewPlusDetailPane_WindowStyle;
                xamlMember.Setter = set_6_XamOverviewPlusDetailPane_WindowStyle;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.PreviewStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "PreviewStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_7_XamOverviewPlusDetailPane_PreviewStyle;
                xamlMember.Setter = set_7_XamOverviewPlusDetailPane_PreviewStyle;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.Immediate":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "Immediate", "Boolean");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_8_XamOverviewPlusDetailPane_Immediate;
                xamlMember.Setter = set_8_XamOverviewPlusDetailPane_Immediate;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.World":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "World", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_9_XamOverviewPlusDetailPane_World;
                xamlMember.Setter = set_9_XamOverviewPlusDetailPane_World;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.Window":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "Window", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_10_XamOverviewPlusDetailPane_Window;
                xamlMember.Setter = set_10_XamOverviewPlusDetailPane_Window;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.Preview":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "Preview", "Windows.Foundation.Rect");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_11_XamOverviewPlusDetailPane_Preview;
                xamlMember.Setter = set_11_XamOverviewPlusDetailPane_Preview;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ShrinkToThumbnail":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ShrinkToThumbnail", "Boolean");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_12_XamOverviewPlusDetailPane_ShrinkToThumbnail;
                xamlMember.Setter = set_12_XamOverviewPlusDetailPane_ShrinkToThumbnail;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.Mode":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "Mode", "Infragistics.Controls.OverviewPlusDetailPaneMode");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_13_XamOverviewPlusDetailPane_Mode;
                xamlMember.Setter = set_13_XamOverviewPlusDetailPane_Mode;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.SurfaceViewer":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "SurfaceViewer", "Infragistics.Controls.IOverviewPlusDetailControl");
                xamlMember.Getter = get_14_XamOverviewPlusDetailPane_SurfaceViewer;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.PreviewCanvas":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "PreviewCanvas", "Windows.UI.Xaml.Controls.Canvas");
                xamlMember.Getter = get_15_XamOverviewPlusDetailPane_PreviewCanvas;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.PreviewViewportdRect":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "PreviewViewportdRect", "Windows.Foundation.Rect");
                xamlMember.Getter = get_16_XamOverviewPlusDetailPane_PreviewViewportdRect;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ZoomTo100ButtonVisibility":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ZoomTo100ButtonVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_17_XamOverviewPlusDetailPane_ZoomTo100ButtonVisibility;
                xamlMember.Setter = set_17_XamOverviewPlusDetailPane_ZoomTo100ButtonVisibility;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ScaleToFitButtonVisibility":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ScaleToFitButtonVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_18_XamOverviewPlusDetailPane_ScaleToFitButtonVisibility;
                xamlMember.Setter = set_18_XamOverviewPlusDetailPane_ScaleToFitButtonVisibility;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.DragPanButtonToolTip":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "DragPanButtonToolTip", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_19_XamOverviewPlusDetailPane_DragPanButtonToolTip;
                xamlMember.Setter = set_19_XamOverviewPlusDetailPane_DragPanButtonToolTip;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.DragZoomButtonToolTip":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "DragZoomButtonToolTip", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_20_XamOverviewPlusDetailPane_DragZoomButtonToolTip;
                xamlMember.Setter = set_20_XamOverviewPlusDetailPane_DragZoomButtonToolTip;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ZoomInButtonToolTip":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ZoomInButtonToolTip", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_21_XamOverviewPlusDetailPane_ZoomInButtonToolTip;
                xamlMember.Setter = set_21_XamOverviewPlusDetailPane_ZoomInButtonToolTip;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ZoomOutButtonToolTip":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ZoomOutButtonToolTip", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_22_XamOverviewPlusDetailPane_ZoomOutButtonToolTip;
                xamlMember.Setter = set_22_XamOverviewPlusDetailPane_ZoomOutButtonToolTip;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ZoomTo100ButtonToolTip":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ZoomTo100ButtonToolTip", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_23_XamOverviewPlusDetailPane_ZoomTo100ButtonToolTip;
                xamlMember.Setter = set_23_XamOverviewPlusDetailPane_ZoomTo100ButtonToolTip;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ScaleToFitButtonToolTip":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ScaleToFitButtonToolTip", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_24_XamOverviewPlusDetailPane_ScaleToFitButtonToolTip;
                xamlMember.Setter = set_24_XamOverviewPlusDetailPane_ScaleToFitButtonToolTip;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.DefaultInteractionButtonToolTip":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "DefaultInteractionButtonToolTip", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_25_XamOverviewPlusDetailPane_DefaultInteractionButtonToolTip;
                xamlMember.Setter = set_25_XamOverviewPlusDetailPane_DefaultInteractionButtonToolTip;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.ZoomLevelLargeChange":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "ZoomLevelLargeChange", "Double");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_26_XamOverviewPlusDetailPane_ZoomLevelLargeChange;
                xamlMember.Setter = set_26_XamOverviewPlusDetailPane_ZoomLevelLargeChange;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.IsZoomable":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "IsZoomable", "Boolean");
                xamlMember.Getter = get_27_XamOverviewPlusDetailPane_IsZoomable;
                xamlMember.Setter = set_27_XamOverviewPlusDetailPane_IsZoomable;
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.Viewport":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "Viewport", "Windows.Foundation.Rect");
                xamlMember.Getter = get_28_XamOverviewPlusDetailPane_Viewport;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamOverviewPlusDetailPane.UpdatingSliderRanges":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamOverviewPlusDetailPane");
                xamlMember = new XamlMember (this, "UpdatingSliderRanges", "Boolean");
                xamlMember.Getter = get_29_XamOverviewPlusDetailPane_UpdatingSliderRanges;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamZoombar.PreviewContentSize":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "PreviewContentSize", "Windows.Foundation.Size");
                xamlMember.Getter = get_30_XamZoombar_PreviewContentSize;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamZoombar.HorizontalPreviewContent":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "HorizontalPreviewContent", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_31_XamZoombar_HorizontalPreviewContent;
                xamlMember.Setter = set_31_XamZoombar_HorizontalPreviewContent;
            }
            break;
            case "Infragistics.Controls.XamZoombar.VerticalPreviewContent":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "VerticalPreviewContent", "Object");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_32_XamZoombar_VerticalPreviewContent;
                xamlMember.Setter = set_32_XamZoombar_VerticalPreviewContent;
            }
            break;
            case "Infragistics.Controls.XamZoombar.HorizontalScaleLeftStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "HorizontalScaleLeftStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_33_XamZoombar_HorizontalScaleLeftStyle;
                xamlMember.Setter = set_33_XamZoombar_HorizontalScaleLeftStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.HorizontalScaleRightStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "HorizontalScaleRightStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_34_XamZoombar_HorizontalScaleRightStyle;
                xamlMember.Setter = set_34_XamZoombar_HorizontalScaleRightStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.HorizontalThumbStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "HorizontalThumbStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_35_XamZoombar_HorizontalThumbStyle;
                xamlMember.Setter = set_35_XamZoombar_HorizontalThumbStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.HorizontalScrollLeftStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "HorizontalScrollLeftStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_36_XamZoombar_HorizontalScrollLeftStyle;
                xamlMember.Setter = set_36_XamZoombar_HorizontalScrollLeftStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.HorizontalScrollRightStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "HorizontalScrollRightStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_37_XamZoombar_HorizontalScrollRightStyle;
                xamlMember.Setter = set_37_XamZoombar_HorizontalScrollRightStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.VerticalScaleTopStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "VerticalScaleTopStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_38_XamZoombar_VerticalScaleTopStyle;
                xamlMember.Setter = set_38_XamZoombar_VerticalScaleTopStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.VerticalScaleBottomStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "VerticalScaleBottomStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_39_XamZoombar_VerticalScaleBottomStyle;
                xamlMember.Setter = set_39_XamZoombar_VerticalScaleBottomStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.VerticalThumbStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "VerticalThumbStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_40_XamZoombar_VerticalThumbStyle;
                xamlMember.Setter = set_40_XamZoombar_VerticalThumbStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.VerticalScrollTopStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "VerticalScrollTopStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_41_XamZoombar_VerticalScrollTopStyle;
                xamlMember.Setter = set_41_XamZoombar_VerticalScrollTopStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.VerticalScrollBottomStyle":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "VerticalScrollBottomStyle", "Windows.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_42_XamZoombar_VerticalScrollBottomStyle;
                xamlMember.Setter = set_42_XamZoombar_VerticalScrollBottomStyle;
            }
            break;
            case "Infragistics.Controls.XamZoombar.ActualMinimum":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "ActualMinimum", "Double");
                xamlMember.Getter = get_43_XamZoombar_ActualMinimum;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamZoombar.Minimum":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "Minimum", "Double");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_44_XamZoombar_Minimum;
                xamlMember.Setter = set_44_XamZoombar_Minimum;
            }
            break;
            case "Infragistics.Controls.XamZoombar.ActualMaximum":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "ActualMaximum", "Double");
                xamlMember.Getter = get_45_XamZoombar_ActualMaximum;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.XamZoombar.Maximum":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "Maximum", "Double");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_46_XamZoombar_Maximum;
                xamlMember.Setter = set_46_XamZoombar_Maximum;
            }
            break;
            case "Infragistics.Controls.XamZoombar.Range":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "Range", "Infragistics.Controls.Range");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_47_XamZoombar_Range;
                xamlMember.Setter = set_47_XamZoombar_Range;
            }
            break;
            case "Infragistics.Controls.XamZoombar.SmallChange":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "SmallChange", "Double");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_48_XamZoombar_SmallChange;
                xamlMember.Setter = set_48_XamZoombar_SmallChange;
            }
            break;
            case "Infragistics.Controls.XamZoombar.LargeChange":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "LargeChange", "Double");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_49_XamZoombar_LargeChange;
                xamlMember.Setter = set_49_XamZoombar_LargeChange;
            }
            break;
            case "Infragistics.Controls.XamZoombar.Orientation":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.XamZoombar");
                xamlMember = new XamlMember (this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_50_XamZoombar_Orientation;
                xamlMember.Setter = set_50_XamZoombar_Orientation;
            }
            break;
            case "Infragistics.InteractiveControl.LastInput":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.InteractiveControl");
                xamlMember = new XamlMember (this, "LastInput", "Infragistics.InputContext");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_51_InteractiveControl_LastInput;
                xamlMember.Setter = set_51_InteractiveControl_LastInput;
            }
            break;
            case "Infragistics.InteractiveControl.Canvas":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.InteractiveControl");
                xamlMember = new XamlMember (this, "Canvas", "Windows.UI.Xaml.Controls.Canvas");
                xamlMember.Getter = get_52_InteractiveControl_Canvas;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.InteractiveControl.CurrentTool":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.InteractiveControl");
                xamlMember = new XamlMember (this, "CurrentTool", "Infragistics.ITool");
                xamlMember.Getter = get_53_InteractiveControl_CurrentTool;
                xamlMember.Setter = set_53_InteractiveControl_CurrentTool;
            }
            break;
            case "Infragistics.InteractiveControl.PointerPressedTools":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.InteractiveControl");
                xamlMember = new XamlMember (this, "PointerPressedTools", "System.Collections.ObjectModel.Collection`1<Infragistics.ITool>");
                xamlMember.Getter = get_54_InteractiveControl_PointerPressedTools;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.InteractiveControl.PointerMovedTools":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.InteractiveControl");
                xamlMember = new XamlMember (this, "PointerMovedTools", "System.Collections.ObjectModel.Collection`1<Infragistics.ITool>");
                xamlMember.Getter = get_55_InteractiveControl_PointerMovedTools;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.Maps.XamMultiScaleImage.ContentPresenter":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.Maps.XamMultiScaleImage");
                xamlMember = new XamlMember (this, "ContentPresenter", "Windows.UI.Xaml.Controls.ContentPresenter");
                xamlMember.Getter = get_56_XamMultiScaleImage_ContentPresenter;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.Controls.Maps.XamMultiScaleImage.DeferralHandler":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.Maps.XamMultiScaleImage");
                xamlMember = new XamlMember (this, "DeferralHandler", "Infragistics.Controls.Maps.IMapRenderDeferralHandler");
                xamlMember.Getter = get_57_XamMultiScaleImage_DeferralHandler;
                xamlMember.Setter = set_57_XamMultiScaleImage_DeferralHandler;
            }
            break;
            case "Infragistics.Controls.Maps.XamMultiScaleImage.Source":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.Maps.XamMultiScaleImage");
                xamlMember = new XamlMember (this, "Source", "Infragistics.Controls.Maps.XamMultiScaleTileSource");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_58_XamMultiScaleImage_Source;
                xamlMember.Setter = set_58_XamMultiScaleImage_Source;
            }
            break;
            case "Infragistics.Controls.Maps.XamMultiScaleImage.ViewportOrigin":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.Maps.XamMultiScaleImage");
                xamlMember = new XamlMember (this, "ViewportOrigin", "Windows.Foundation.Point");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_59_XamMultiScaleImage_ViewportOrigin;
                xamlMember.Setter = set_59_XamMultiScaleImage_ViewportOrigin;
            }
            break;
            case "Infragistics.Controls.Maps.XamMultiScaleImage.ViewportWidth":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.Maps.XamMultiScaleImage");
                xamlMember = new XamlMember (this, "ViewportWidth", "Double");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_60_XamMultiScaleImage_ViewportWidth;
                xamlMember.Setter = set_60_XamMultiScaleImage_ViewportWidth;
            }
            break;
            case "Infragistics.Controls.Maps.XamMultiScaleImage.UseSprings":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.Maps.XamMultiScaleImage");
                xamlMember = new XamlMember (this, "UseSprings", "Boolean");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_61_XamMultiScaleImage_UseSprings;
                xamlMember.Setter = set_61_XamMultiScaleImage_UseSprings;
            }
            break;
            case "Infragistics.Controls.Maps.XamMultiScaleImage.SpringsEasingFunction":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.Controls.Maps.XamMultiScaleImage");
                xamlMember = new XamlMember (this, "SpringsEasingFunction", "Windows.UI.Xaml.Media.Animation.EasingFunctionBase");
                xamlMember.SetIsDependencyProperty ();
                xamlMember.Getter = get_62_XamMultiScaleImage_SpringsEasingFunction;
                xamlMember.Setter = set_62_XamMultiScaleImage_SpringsEasingFunction;
            }
            break;
            case "Infragistics.DoubleAnimator.NeedsFlush":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.DoubleAnimator");
                xamlMember = new XamlMember (this, "NeedsFlush", "Boolean");
                xamlMember.Getter = get_63_DoubleAnimator_NeedsFlush;
                xamlMember.SetIsReadOnly ();
            }
            break;
            case "Infragistics.DoubleAnimator.TransitionProgress":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.DoubleAnimator");
                xamlMember = new XamlMember (this, "TransitionProgress", "Double");
                xamlMember.Getter = get_64_DoubleAnimator_TransitionProgress;
                xamlMember.Setter = set_64_DoubleAnimator_TransitionProgress;
            }
            break;
            case "Infragistics.DoubleAnimator.IntervalMilliseconds":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.DoubleAnimator");
                xamlMember = new XamlMember (this, "IntervalMilliseconds", "Int32");
                xamlMember.Getter = get_65_DoubleAnimator_IntervalMilliseconds;
                xamlMember.Setter = set_65_DoubleAnimator_IntervalMilliseconds;
            }
            break;
            case "Infragistics.DoubleAnimator.EasingFunction":
            {
                var xamlUserType = (XamlUserType)this.GetXamlTypeByName ("Infragistics.DoubleAnimator");
                xamlMember = new XamlMember (this, "EasingFunction", "Windows.UI.Xaml.Media.Animation.EasingFunctionBase");
                xamlMember.Getter = get_66_DoubleAnimator_EasingFunction;
                xamlMember.Setter = set_66_DoubleAnimator_EasingFunction;
            }
            break;
            }
            return xamlMember;
        }


        private System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlType>   _xamlTypeCacheByName = new System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlType>();
        private System.Collections.Generic.Dictionary<System.Type, Windows.UI.Xaml.Markup.IXamlType>          _xamlTypeCacheByType = new System.Collections.Generic.Dictionary<System.Type, Windows.UI.Xaml.Markup.IXamlType>();
        private System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlMember> _xamlMembers = new System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlMember>();
        private string[]                      _typeNameTable;
        private System.Type[]                       _typeTable;
        List<Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
    }
}
