/*
 * Declares managed COM interop types so .NET code can drive the CRAXDDRT COM library. The
 * ComImport classes have no managed bodies: each extern InternalCall member is routed by the
 * runtime to the matching method of the wrapped COM object, and its arguments are marshaled as
 * BSTRs, VARIANTs or interface pointers as the attributes specify. The enums give the numeric
 * codes that cross that boundary, so their values must stay equal to the library's. The two sink
 * helpers run the other way: they receive COM event calls and pass each one to a public delegate
 * field, and they drop the event when that field is null.
 */
namespace CRAXDDRT
{
	
	
	/// <summary>
	/// CoClass wrapper keyed by the GUID below. FCanCreate marks it as creatable, so constructing
	/// it activates the COM class registered under that GUID. ClassInterfaceType.None means no
	/// class interface is generated, so COM sees only the IApplication and Application interfaces
	/// it implements.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("2B78E4B8-E7D0-49BF-8F16-CFD6324DB307")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class ApplicationClass : IApplication, Application
	{
		/// <summary>
		/// Opens a report file and returns the COM Report interface as a managed Report. The file
		/// name is marshaled as a BSTR. OpenMethod is optional and travels as a VARIANT, so the COM
		/// side receives whatever runtime type the caller boxes.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(288)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern Report OpenReport([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object OpenMethod) ;
        /// <summary>
        /// Returns the COM answer as a bool; the method takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(305)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool CanClose() ;
        /// <summary>
        /// The DLL and server names are required BSTRs. Database, user ID and password are optional
        /// objects, each marshaled as a VARIANT, so callers may supply any subset of them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(228)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void LogOnServer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pDllName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pServerName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pDatabaseName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pUserID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pPassword) ;
        /// <summary>
        /// Takes exactly the same parameter list as LogOnServer, so a log-off call can reuse the
        /// arguments that were passed to the matching log-on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(229)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void LogOffServer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pDllName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pServerName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pDatabaseName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pUserID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pPassword) ;
        /// <summary>
        /// FHidden only hides the method in the type library; managed callers can still invoke it
        /// directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(344)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetMorePrintEngineErrorMessages([System.Runtime.InteropServices.InAttribute()] 
            bool bl) ;
        /// <summary>
        /// Passes a single flag to the COM object as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(345)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetMatchLogOnInfo([System.Runtime.InteropServices.InAttribute()] 
            bool bl) ;
        /// <summary>
        /// Returns a new Report interface pointer wrapped as the managed Report type, unlike
        /// OpenReport, which needs a file name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(461)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern Report NewReport() ;
        /// <summary>
        /// The result is a 16-bit short, so any version value must fit in the range -32768 to
        /// 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(470)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern short GetVersion() ;
        /// <summary>
        /// Takes the LogOnServer arguments plus two more optional VARIANTs, server type and
        /// connection string. It has its own DispId, 545, so it is a separate COM method and not an
        /// overload of LogOnServer at 228.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(545)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void LogOnServerEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pDllName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pServerName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pDatabaseName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pUserID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pServerType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object pConnectionString) ;
        /// <summary>
        /// Hidden method. Unlike the LogOnServer family, privateInfo is required, not optional, and
        /// it is sent as a single VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(725)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void LogOnServerWithPrivateInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pDllName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object privateInfo) ;
        /// <summary>
        /// Both values come back as out VARIANTs, so callers must check their runtime types before
        /// casting. The bool result is returned separately from those two out values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(733)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool GetLicenseStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            out object pMaxLicenseNumber, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            out object pLicenseUsed) ;
        /// <summary>
        /// Hidden method that passes the keycode to the COM object as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(790)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetLicenseKeycode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
            string pKeycode) ;
	}
	
	/// <summary>
	/// CoClass wrapper for a single area; calls reach the COM object through the IArea, Area and
	/// IDArea interfaces. It has no FCanCreate flag.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("2B78E493-E7D0-49BF-8F16-CFD6324DB307")]
	public class AreaClass : IArea, Area, IDArea
	{
		/// <summary>
		/// The field reference is an object marshaled as a VARIANT, so its type is fixed by what
		/// the caller boxes.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(704)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetParentIDField([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object ParentIDField) ;
        
        /// <summary>
        /// Same shape as SetParentIDField but at DispId 705.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(705)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetInstanceIDField([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object InstanceIDField) ;
        
        /// <summary>
        /// Getter half of the SpecifiedGroups property. It shares DispId 722 with the setter below,
        /// and SpecialName marks it as an accessor. The value comes back as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(722)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object get_SpecifiedGroups() ;
        /// <summary>
        /// Setter for DispId 722. The value is passed by ref as a VARIANT, so the COM side receives
        /// a reference to the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(722)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_SpecifiedGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pSpecifedGroupArray) ;
        
        /// <summary>
        /// Takes no arguments and returns nothing. As an extern InternalCall member it has no
        /// managed body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void showHideArea() ;
    }
	
	/// <summary>
	/// Collection wrapper whose IEnumerable implementation lets callers loop over areas with
	/// foreach.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("2B78E491-E7D0-49BF-8F16-CFD6324DB307")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AreasClass : IAreas, Areas, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// DispId -4 is the standard COM id for the new-enumerator member. The custom marshaler
		/// turns the returned COM IEnumVARIANT into a managed IEnumerator, so each item arrives as
		/// an object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
	
	/// <summary>
	/// Alignment codes 0 to 4. Casting an int outside that range is not rejected by C#, so any such
	/// value is passed through to the COM side.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF376766-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRAlignment
	{
		
		crDefaultAlign = 0,
		
		crLeftAlign = 1,
		
		crHorCenterAlign = 2,
		
		crRightAlign = 3,
		
		crJustified = 4,
	}
	
	/// <summary>
	/// Two codes for where the AM/PM marker goes: 0 is before and 1 is after.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF376778-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRAmPmType
	{
		
		crAmPmBefore = 0,
		
		crAmPmAfter = 1,
	}
	
	/// <summary>
	/// Area kinds are numbered from 1, and 6 has no member, so both default(CRAreaKind) and a cast
	/// from 6 give unnamed values. For example, 5 is crGroupFooter and 7 is crPageFooter.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF376760-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRAreaKind
	{
		
		crReportHeader = 1,
		
		crPageHeader = 2,
		
		crGroupHeader = 3,
		
		crDetail = 4,
		
		crGroupFooter = 5,
		
		crPageFooter = 7,
		
		crReportFooter = 8,
	}
	
	/// <summary>
	/// Bar sizes run from 0, the minimum, to 4, the maximum, in increasing order.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF37679B-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRBarSize
	{
		
		crMinimumBarSize = 0,
		
		crSmallBarSize = 1,
		
		crAverageBarSize = 2,
		
		crLargeBarSize = 3,
		
		crMaximumBarSize = 4,
	}
	
	/// <summary>
	/// Two binding match codes: 0 matches on name only, and 1 matches on name and value.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF3767AF-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRBindingMatchType
	{
		
		crBMTName = 0,
		
		crBMTNameAndValue = 1,
	}
	
	/// <summary>
	/// Condition formula type enums use separate numeric blocks: 20 here, 40 to 48 for borders, 80
	/// to 81 for common fields, 120 to 134 for dates and 140 to 141 for date-times. Because of
	/// this, a raw int identifies its enum, and a new member must stay inside its own block.
	/// </summary>
	public enum CRBooleanFieldFormatConditionFormulaType
	{
		
		crOutputFormatConditionFormulaType = 20,
	}
	
	[System.Runtime.InteropServices.GuidAttribute("AF376770-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRBooleanOutputType
	{
		
		crTrueOrFalse = 0,
		
		crTOrF = 1,
		
		crYesOrNo = 2,
		
		crYOrN = 3,
		
		crOneOrZero = 4,
	}
	
	/// <summary>
	/// Nine border codes from 40 to 48 with no gaps. 44 is the drop-shadow code, which lies between
	/// the four line-style codes 40 to 43 and the color codes 45 and 46.
	/// </summary>
	public enum CRBorderConditionFormulaType
	{
		
		crLeftLineStyleConditionFormulaType = 40,
		
		crRightLineStyleConditionFormulaType = 41,
		
		crTopLineStyleConditionFormulaType = 42,
		
		crBottomLineStyleConditionFormulaType = 43,
		
		crHasDropShadowConditionFormulaType = 44,
		
		crBackgroundColorConditionFormulaType = 45,
		
		crBorderColorConditionFormulaType = 46,
		
		crTightHorizontalConditionFormulaType = 47,
		
		crTightVerticalConditionFormulaType = 48,
	}
	
	/// <summary>
	/// Hidden in the type library. The three font styles are 0, 1 and 2, which are ordinals, not
	/// bit flags, so they cannot be combined with OR.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("2B78E3B0-E7D0-49BF-8F16-CFD6324DB307")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public enum CRChangeFontStyle
	{
		
		crFontStyleBold = 0,
		
		crFontStyleItalic = 1,
		
		crFontStyleUnderline = 2,
	}
	
	[System.Runtime.InteropServices.GuidAttribute("2B78E3B3-E7D0-49BF-8F16-CFD6324DB307")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public enum CRChangeObjectType
	{
		
		crMoveReportObject = 0,
		
		crResizeReportObject = 1,
	}
	
	/// <summary>
	/// Occupies 80 and 81 in the shared condition-formula numbering.
	/// </summary>
	public enum CRCommonFieldFormatConditionFormulaType
	{
		
		crSuppressIfDuplicatedConditionFormulaType = 80,
		
		crUseSystemDefaultConditionFormulaType = 81,
	}
	
	/// <summary>
	/// Three codes, 0 to 2, that choose whether a date-time is converted to a string, converted to
	/// a date, or kept as is.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("0BAC577F-44C9-11D1-ABEC-00A0C9274B91")]
	public enum CRConvertDateTimeType
	{
		
		crConvertDateTimeToString = 0,
		
		crConvertDateTimeToDate = 1,
		
		crKeepDateTimeType = 2,
	}
	
	/// <summary>
	/// Four codes, 0 to 3. The first two are leading positions and the last two trailing; each pair
	/// differs in whether the symbol sits inside or outside the negative sign.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF37676F-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRCurrencyPositionType
	{
		
		crLeadingCurrencyInsideNegative = 0,
		
		crLeadingCurrencyOutsideNegative = 1,
		
		crTrailingCurrencyInsideNegative = 2,
		
		crTrailingCurrencyOutsideNegative = 3,
	}
	
	/// <summary>
	/// Symbol modes 0 to 2, where 0 means no symbol is shown.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF37676E-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRCurrencySymbolType
	{
		
		crCSTNoSymbol = 0,
		
		crCSTFixedSymbol = 1,
		
		crCSTFloatingSymbol = 2,
	}
	
	/// <summary>
	/// Starts at 1, so a zero-initialized CRDatabaseType has no named value.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF376792-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRDatabaseType
	{
		
		crStandardDatabase = 1,
		
		crSQLDatabase = 2,
	}
	
	/// <summary>
	/// Twelve calendars numbered 1 to 12, so 0 is unnamed here too.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF376795-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRDateCalendarType
	{
		
		crGregorianCalendar = 1,
		
		crGregorianUSCalendar = 2,
		
		crJapaneseCalendar = 3,
		
		crTaiwaneseCalendar = 4,
		
		crKoreanCalendar = 5,
		
		crHijriCalendar = 6,
		
		crThaiCalendar = 7,
		
		crHebrewCalendar = 8,
		
		crGregorianMEFrenchCalendar = 9,
		
		crGregorianArabicCalendar = 10,
		
		crGregorianXlitEnglishCalendar = 11,
		
		crGregorianXlitFrenchCalendar = 12,
	}
	
	/// <summary>
	/// Era codes 0 to 2, where 2 means no era is shown.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF376794-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRDateEraType
	{
		
		crShortEra = 0,
		
		crLongEra = 1,
		
		crNoEra = 2,
	}
	
	/// <summary>
	/// Fifteen contiguous codes from 120 to 134. For example, crEraTypeConditionFormulaType is 120
	/// + 10 = 130.
	/// </summary>
	public enum CRDateFieldFormatConditionFormulaType
	{
		
		crYearFormatConditionFormulaType = 120,
		
		crMonthFormatConditionFormulaType = 121,
		
		crDayFormatConditionFormulaType = 122,
		
		crWindowsDefaultTypeConditionFormulaType = 123,
		
		crDateOrderConditionFormulaType = 124,
		
		crDayOfWeekTypeConditionFormulaType = 125,
		
		crDayOfWeekSeparatorConditionFormulaType = 126,
		
		crDayOfWeekPositionConditionFormulaType = 127,
		
		crDateFirstSeparatorConditionFormulaType = 128,
		
		crDateSecondSeparatorConditionFormulaType = 129,
		
		crEraTypeConditionFormulaType = 130,
		
		crCalendarTypeConditionFormulaType = 131,
		
		crDatePrefixSeparatorConditionFormulaType = 132,
		
		crDateSuffixSeparatorConditionFormulaType = 133,
		
		crDayOfWeekEnclosureConditionFormulaType = 134,
	}
	
	/// <summary>
	/// Three component orders, 0 to 2. For example, crMonthDayYear is 2.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AF376772-6120-4E28-96DD-63FD2DC27B7A")]
	public enum CRDateOrder
	{
		
		crYearMonthDay = 0,
		
		crDayMonthYear = 1,
		
		crMonthDayYear = 2,
	}
	
	/// <summary>
	/// Occupies 140 and 141 in the shared numbering, just after the date block.
	/// </summary>
	public enum CRDateTimeFieldFormatConditionFormulaType
	{
		
		crDateTimeOrderConditionFormulaType = 140,
		
		crDateTimeSeparatorConditionFormulaType = 141,
	}
	
	/// <summary>
	/// Receives IReportEvent calls and forwards each to its delegate field. ClassInterfaceType.None
	/// exposes only IReportEvent to COM. Any code in the program can set the public fields, and
	/// each handler must be set before its event fires or that event is lost.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IReportEvent_SinkHelper : IReportEvent
	{
		public IReportEvent_FieldMappingEventHandler m_FieldMappingDelegate;
		
		public IReportEvent_AfterFormatPageEventHandler m_AfterFormatPageDelegate;
		
		public IReportEvent_BeforeFormatPageEventHandler m_BeforeFormatPageDelegate;
		
		public IReportEvent_NoDataEventHandler m_NoDataDelegate;
		
		/// <summary>
		/// Set to zero by the constructor; none of the methods shown read or change it.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// reportFields and useDefault are passed by ref, so a handler's new values flow back to
		/// the event source. databaseFields is passed by value, so reassigning it inside the
		/// handler is not seen by the event source.
		/// </summary>
		public void FieldMapping(ref object reportFields, object databaseFields, ref bool useDefault)
		{
			if ((m_FieldMappingDelegate != null))
			{
				m_FieldMappingDelegate(ref reportFields, databaseFields, ref useDefault);
			}
		}
		
		/// <summary>
		/// Passes the page number through unchanged, or does nothing when no handler is set.
		/// </summary>
		public void AfterFormatPage(int pageNumber)
		{
			if ((m_AfterFormatPageDelegate != null))
			{
				m_AfterFormatPageDelegate(pageNumber);
			}
		}
		
		/// <summary>
		/// Mirrors AfterFormatPage but for the before-format event.
		/// </summary>
		public void BeforeFormatPage(int pageNumber)
		{
			if ((m_BeforeFormatPageDelegate != null))
			{
				m_BeforeFormatPageDelegate(pageNumber);
			}
		}
		
		/// <summary>
		/// A handler that sets cancel changes the caller's variable through the ref argument. With
		/// no handler, cancel is left as the caller passed it.
		/// </summary>
		public void NoData(ref bool cancel)
		{
			if ((m_NoDataDelegate != null))
			{
				m_NoDataDelegate(ref cancel);
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink. It explicitly sets every
		/// field to the value it would have by default.
		/// </summary>
		internal IReportEvent_SinkHelper()
		{
			{
				m_dwCookie = 0;
				m_FieldMappingDelegate = null;
				m_AfterFormatPageDelegate = null;
				m_BeforeFormatPageDelegate = null;
				m_NoDataDelegate = null;
			}
		}
    }
	
	/// <summary>
	/// Single-event counterpart of IReportEvent_SinkHelper for ISectionEvent, with one delegate
	/// field and the same int cookie field.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class ISectionEvent_SinkHelper : ISectionEvent
	{
		public ISectionEvent_FormatEventHandler m_FormatDelegate;
		
		public int m_dwCookie;
		
		/// <summary>
		/// formattingInfo is handed to the handler as an untyped object, so the handler must cast
		/// it to the type it expects.
		/// </summary>
		public void Format(object formattingInfo)
		{
			if ((m_FormatDelegate != null))
			{
				m_FormatDelegate(formattingInfo);
			}
		}

		/// <summary>
		/// Internal constructor that starts the sink with a zero cookie and no handler.
		/// </summary>
		internal ISectionEvent_SinkHelper()
		{
			{
				m_dwCookie = 0;
				m_FormatDelegate = null;
			}
		}
    }
}
