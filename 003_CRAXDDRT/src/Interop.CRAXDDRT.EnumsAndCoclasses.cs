/*
 * Declares the managed view of a COM type library: integer enums that name option and status
 * codes, and ComImport classes whose extern members the runtime forwards to COM objects. A caller
 * creates one of the classes with new, which activates the COM class registered under that class's
 * GUID, and then calls its members. Each argument is marshaled according to its MarshalAs hint:
 * strings become BSTRs and object values become VARIANTs. The classes keep no managed state, so
 * any state and any required call order live in the COM objects behind them.
 */
namespace CRAXDDRT {
    
    /// <summary>
    /// Every nonzero member is a distinct power of two, so a sum of members splits into exactly one
    /// set of them. For example, 1032 is 8 + 1024, which is crTDAliasChanged plus
    /// crTDParametersChanged. Test a single condition with value &amp; member. There is no
    /// FlagsAttribute, so ToString on such a sum prints the number rather than member names. crTDOK
    /// is zero and cannot be tested with &amp;, so compare it for equality instead.
    /// </summary>
    public enum CRTableDifferences {
        crTDOK = 0,
        crTDDatabaseNotFound = 1,
        crTDServerNotFound = 2,
        crTDServerNotOpened = 4,
        crTDAliasChanged = 8,
        crTDIndexesChanged = 16,
        crTDDriverChanged = 32,
        crTDDictionaryChanged = 64,
        crTDFileTypeChanged = 128,
        crTDRecordSizeChanged = 256,
        crTDAccessChanged = 512,
        crTDParametersChanged = 1024,
        crTDLocationChanged = 2048,
        crTDDatabaseOtherChanges = 4096,
        /// <summary>
        /// The lower group stops at 4096, and the group whose names all mention Field starts here
        /// at 65536, leaving bits 8192, 16384 and 32768 without a name. Masking with 65535 keeps
        /// only the lower group, and shifting right by 16 moves the Field group down to start at 1.
        /// </summary>
        crTDNumberFieldChanged = 65536,
        crTDFieldOtherChanges = 131072,
        crTDFieldNameChanged = 262144,
        crTDFieldDescChanged = 524288,
        crTDFieldTypeChanged = 1048576,
        crTDFieldSizeChanged = 2097152,
        crTDNativeFieldTypeChanged = 4194304,
        crTDNativeFieldOffsetChanged = 8388608,
        crTDNativeFieldSizeChanged = 16777216,
        /// <summary>
        /// The largest member, 33554432, is bit 25, so the sum of all members stays below 2^26 and
        /// fits in the int that backs an enum by default.
        /// </summary>
        crTDFieldDecimalPlacesChanged = 33554432,
    }
    
    /// <summary>
    /// The GuidAttribute gives the enum its identity in the type library. Members run from 0, so
    /// default(CRTextFormat) is crStandardText.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AF3767B4-6120-4E28-96DD-63FD2DC27B7A")]
    public enum CRTextFormat {
        crStandardText = 0,
        crRTFText = 1,
        crHTMLText = 2,
    }
    
    /// <summary>
    /// Only two values exist, and 0, the value of an unset field of this type, means cr12Hour.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AF376777-6120-4E28-96DD-63FD2DC27B7A")]
    public enum CRTimeBase {
        cr12Hour = 0,
        cr24Hour = 1,
    }
    
    /// <summary>
    /// Unlike most enums nearby, this one has no GuidAttribute. Its values run consecutively from
    /// 160 to 168, so the default value 0 matches no member and Enum.IsDefined returns false for
    /// it.
    /// </summary>
    public enum CRTimeFieldFormatConditionFormulaType {
        crTimeBaseConditionFormulaType = 160,
        crAMPMFormatConditionFormulaType = 161,
        crHourFormatConditionFormulaType = 162,
        crMinuteFormatConditionFormulaType = 163,
        crSecondFormatConditionFormulaType = 164,
        crPMStringConditionFormulaType = 165,
        crAMStringConditionFormulaType = 166,
        crMinuteSecondSeparatorConditionFormulaType = 167,
        crHourMinuteSeparatorConditionFormulaType = 168,
    }
    
    /// <summary>
    /// Values 0 to 3 are consecutive, then crUnknownGroupsSortOrder jumps to 10, leaving 4 to 9
    /// unnamed. Code that range-checks or indexes by this enum cannot treat it as contiguous.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AF376782-6120-4E28-96DD-63FD2DC27B7A")]
    public enum CRTopBottomNGroupSortOrder {
        crAllGroupsUnsorted = 0,
        crAllGroupsSorted = 1,
        crTopNGroups = 2,
        crBottomNGroups = 3,
        crUnknownGroupsSortOrder = 10,
    }
    
    /// <summary>
    /// The members are 1, 2 and 4, so they can be summed like flags, and 7 is all three together.
    /// No member is 0, so an unset value of this type has no name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AF3767B8-6120-4E28-96DD-63FD2DC27B7A")]
    public enum CRValueFormatType {
        crIncludeFieldValues = 1,
        crIncludeHiddenFields = 2,
        crAllowComplexFieldFormatting = 4,
    }
    
    /// <summary>
    /// Numbering starts at 1 and runs without gaps to 16. Zero, the default for a new field or
    /// array element of this type, is not a member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AF3767A1-6120-4E28-96DD-63FD2DC27B7A")]
    public enum CRViewingAngle {
        crStandardView = 1,
        crTallView = 2,
        crTopView = 3,
        crDistortedView = 4,
        crShortView = 5,
        crGroupEyeView = 6,
        crGroupEmphasisView = 7,
        crFewSeriesView = 8,
        crFewGroupsView = 9,
        crDistortedStdView = 10,
        crThickGroupsView = 11,
        crShorterView = 12,
        crThickSeriesView = 13,
        crThickStdView = 14,
        crBirdsEyeView = 15,
        crMaxView = 16,
    }
    
    /// <summary>
    /// TypeLibType FHidden marks the whole enum as hidden in type library browsers, but code can
    /// still use it normally.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.GuidAttribute("2B78E3B6-E7D0-49BF-8F16-CFD6324DB307")]
    public enum CRWorkingEnvironment {
        crVB = 0,
        crVS7 = 1,
    }
    
    /// <summary>
    /// Three values starting at 0, so any unset field of this type reads as crShortYear.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AF376773-6120-4E28-96DD-63FD2DC27B7A")]
    public enum CRYearType {
        crShortYear = 0,
        crLongYear = 1,
        crNoYear = 2,
    }

    /// <summary>
    /// ComImport together with the GUID makes new ConnectionPropertiesClass() activate the COM
    /// class registered under that GUID, and a COMException is thrown if none is registered.
    /// ClassInterfaceType.None means no extra class interface is generated, so the members are
    /// reached through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E4D1-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ConnectionPropertiesClass : INameValuePairs, ConnectionProperties, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM DISPID_NEWENUM. The custom marshaler wraps the
        /// IEnumVARIANT returned by the COM object as a .NET IEnumerator, which is what lets
        /// foreach walk this collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The name travels as a BSTR and the value as a VARIANT, so a boxed primitive, a string or
        /// a COM object can all be passed. A failing HRESULT from the COM side surfaces as an
        /// exception such as COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(230)]
        public virtual extern void Add(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// The index here is a VARIANT, whereas CrossTabGroupsClass.Delete takes an int. Which
        /// kinds of index are accepted is decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(377)]
        public virtual extern void Delete(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(782)]
        public virtual extern void DeleteAll();
    }

    /// <summary>
    /// Exposes Field and SpecifiedGroups as get_/set_ method pairs marked SpecialName. Each pair
    /// shares one DispId, so COM sees one property with both a get and a put.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E4C0-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CrossTabGroupClass : ICrossTabGroup, CrossTabGroup {
        
        /// <summary>
        /// The getter returns an IFieldDefinition interface pointer, while the matching setter
        /// takes a VARIANT, so the types read and written differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(572)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IFieldDefinition get_Field();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(572)]
        public virtual extern void set_Field(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ppField);
        
        /// <summary>
        /// The groups come back as a VARIANT, and the COM object decides what it holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(722)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_SpecifiedGroups();
        
        /// <summary>
        /// The new value is passed by ref, so the caller must supply a variable, not a literal or
        /// an expression. This differs from set_Field, which takes its VARIANT by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(722)]
        public virtual extern void set_SpecifiedGroups(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pSpecifedGroupArray);
    }

    /// <summary>
    /// A collection of CrossTabGroup objects that is enumerated the same way as
    /// ConnectionPropertiesClass, through DispId -4 and the enumerator marshaler.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E4BF-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CrossTabGroupsClass : ICrossTabGroups, CrossTabGroups, System.Collections.IEnumerable {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes the field as a VARIANT and returns the newly created CrossTabGroup interface,
        /// so the caller gets the added group directly without looking it up again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(230)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CrossTabGroup Add(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Field);
        
        /// <summary>
        /// The index is a plain int passed by value, unlike the VARIANT index in
        /// ConnectionPropertiesClass.Delete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(377)]
        public virtual extern void Delete(
            [System.Runtime.InteropServices.In()] int index);
    }

    /// <summary>
    /// Implements three interfaces. Unlike the members of the other classes here, its two methods
    /// carry no DispId attribute.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E4B2-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CrossTabObjectClass : ICrossTabObject, CrossTabObject, IDCrossTabObject {
        
        /// <summary>
        /// Performs a hit test at the point given by xOffset and yOffset. Both results come back
        /// through out parameters: the report object under the point as an interface, and the kind
        /// of hit as a CRGridObjectCursorHitType. The caller must therefore supply two variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void getCursorHitInfo([System.Runtime.InteropServices.In()] int xOffset, [System.Runtime.InteropServices.In()] int yOffset, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IReportObject ppReportObject, [System.Runtime.InteropServices.Out()] out CRGridObjectCursorHitType hit);
        
        /// <summary>
        /// Returns the answer as a bool. A failing HRESULT surfaces as an exception rather than as
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool canDoTopN();
    }

    /// <summary>
    /// A database wrapper whose members log on to and off servers, point the report at data, and
    /// verify it, all forwarded to the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E4A1-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DatabaseClass : IDatabase, Database {
        
        /// <summary>
        /// The DLL and server names are required BSTRs. Database name, user ID and password are
        /// optional VARIANTs, and System.Type.Missing can be passed for any of them that is left
        /// out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(228)]
        public virtual extern void LogOnServer([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pDllName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pServerName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pDatabaseName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pUserID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pPassword);
        
        /// <summary>
        /// Takes exactly the same parameters as LogOnServer, so a log-off call can reuse the values
        /// given at log-on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(229)]
        public virtual extern void LogOffServer([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pDllName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pServerName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pDatabaseName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pUserID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pPassword);
        
        /// <summary>
        /// data and the optional dataTag and tableNumber are all VARIANTs.
        /// DatabaseTableClass.SetDataSource shares DispId 234 but has no tableNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(234)]
        public virtual extern void SetDataSource(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object data, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object dataTag, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object tableNumber);
        
        /// <summary>
        /// Takes nothing and returns nothing, so any problem it finds can only reach the caller as
        /// an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(322)]
        public virtual extern void Verify();
        
        /// <summary>
        /// Neither parameter has an In attribute, but by-value parameters marshal inward by
        /// default, so this behaves like the In-marked methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(539)]
        public virtual extern void AddOLEDBSource([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pConnectionString, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTableName);
        
        /// <summary>
        /// The connection and the command both go as VARIANTs, so existing COM objects can be
        /// passed in directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(540)]
        public virtual extern void AddADOCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pConnection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pCommand);
        
        /// <summary>
        /// The first five parameters match LogOnServer, followed by optional pServerType and
        /// pConnectionString. Arguments already written for LogOnServer carry over unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(545)]
        public virtual extern void LogOnServerEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pDllName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pServerName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pDatabaseName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pUserID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pPassword, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pServerType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pConnectionString);
        
        /// <summary>
        /// TypeLibFunc FHidden hides the method from type library browsers without blocking calls
        /// to it. privateInfo is passed as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(725)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void LogOnServerWithPrivateInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pDllName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object privateInfo);
        
        /// <summary>
        /// Also hidden. In COM interop a bool parameter marshals by default as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(721)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void ConvertDatabaseDriver([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pDllName, [System.Runtime.InteropServices.In()] bool blDoImmediateConvert);
    }

    /// <summary>
    /// The IFieldDefinition properties are explicit interface implementations, so they are
    /// reachable only through an IFieldDefinition reference, not through a variable typed as this
    /// class. Every one of them is get-only.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E499-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DatabaseFieldDefinitionClass : IDatabaseFieldDefinition, DatabaseFieldDefinition, IFieldDefinition, IDDatabaseFieldDefinition {
        
        extern CRFieldKind CRAXDDRT.IFieldDefinition.Kind {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ComAliasName keeps the type library alias, so metadata readers see
        /// CRAXDDRT.CRFieldValueType. The same attribute on the getter's return value repeats the
        /// alias for the value itself.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasName("CRAXDDRT.CRFieldValueType")]
        extern CRFieldValueType CRAXDDRT.IFieldDefinition.ValueType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasName("CRAXDDRT.CRFieldValueType")]
            get;
        }
        
        /// <summary>
        /// Returned as a short, a 16-bit signed value.
        /// </summary>
        extern short CRAXDDRT.IFieldDefinition.NumberOfBytes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern string CRAXDDRT.IFieldDefinition.Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Value, PreviousValue and NextValue all return VARIANTs. The .NET type of the boxed
        /// result depends on what the COM object puts in the VARIANT.
        /// </summary>
        extern object CRAXDDRT.IFieldDefinition.Value {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        extern Report CRAXDDRT.IFieldDefinition.Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        extern object CRAXDDRT.IFieldDefinition.PreviousValue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        extern object CRAXDDRT.IFieldDefinition.NextValue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        /// <summary>
        /// browseData is the only member on this class that is public rather than an explicit
        /// implementation. hWnd is passed as a 32-bit unsigned number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void browseData([System.Runtime.InteropServices.In()] uint hWnd);
    }

    /// <summary>
    /// A collection of field definitions that is enumerable like the other collections and can also
    /// be searched by name.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E4A4-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DatabaseFieldDefinitionsClass : IDatabaseFieldDefinitions, DatabaseFieldDefinitions, System.Collections.IEnumerable {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The name is passed as a BSTR, and the result comes back as the DatabaseFieldDefinition
        /// interface rather than the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(750)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DatabaseFieldDefinition GetItemByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// A table wrapper covering the data source, a connectivity test, log-on and session values, a
    /// difference check and the table location.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [
        System.Runtime.InteropServices.GuidAttribute("2B78E4A3-E7D0-49BF-8F16-CFD6324DB307")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DatabaseTableClass : IDatabaseTable, DatabaseTable {
        
        /// <summary>
        /// Hidden. dataTag is an int here, while DatabaseClass.SetDataSource takes its dataTag as a
        /// VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(233)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetPrivateData([System.Runtime.InteropServices.In()] int dataTag, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object data);
        
        /// <summary>
        /// Takes two arguments, whereas DatabaseClass.SetDataSource, which shares DispId 234, adds
        /// a third, tableNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(234)]
        public virtual extern void SetDataSource([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object data, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object dataTag);
        
        /// <summary>
        /// Returns a bool from the COM object, and a failing HRESULT surfaces as an exception
        /// rather than as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(318)]
        public virtual extern bool TestConnectivity();
        
        /// <summary>
        /// Hidden. The server name is a required BSTR and the rest are optional VARIANTs, matching
        /// the tail of DatabaseClass.LogOnServer without the DLL name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(319)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetLogOnInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pServerName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pDatabaseName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pUserID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pPassword);
        
        /// <summary>
        /// Hidden. Both session values are required BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(320)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetSessionInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pSessionUserID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pSessionPassword);
        
        /// <summary>
        /// Results come back through an out int and an out VARIANT. Because these are out
        /// parameters, C# needs a variable for both even though reserved is marked Optional. The
        /// int is declared as int, not as CRTableDifferences, so comparing it with that enum's
        /// members needs a cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(651)]
        public virtual extern void CheckDifferences([System.Runtime.InteropServices.Out()] out int pDifferences, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object reserved);
        
        /// <summary>
        /// All three location strings are required BSTRs, and none of them is optional.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(654)]
        public virtual extern void SetTableLocation([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLocation, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pSubLocation, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pConnectBufferSting);
    }
}
