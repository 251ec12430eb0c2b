/*
 * Declares the report engine's COM interfaces, coclass interfaces and enums that the assembly's
 * signatures name, nearly all of them without members. Each coclass interface derives from its
 * I-interface and carries CoClass. IFieldDefinition is the only interface here with members. The
 * enums declare no names, so their values are read as plain integers.
 */
using System.Runtime.InteropServices;

namespace CRAXDDRT
{
	#region Interfaces the coclasses list

	/// <summary>
	/// The engine's interfaces as the coclasses and signatures name them. They declare only what a
	/// line of this assembly calls through them; the coclass interfaces (Application, Area, ...)
	/// name their class with CoClass, so <c>new Application()</c> creates an ApplicationClass.
	/// </summary>
	[ComImport, Guid("0C87850F-6755-4B04-9233-A8D6D618346D")]
	public interface IApplication { }

	[ComImport, Guid("0E7C8925-C616-4759-9E81-4BB0CDA2DF1A"), CoClass(typeof(ApplicationClass))]
	public interface Application : IApplication { }

	[ComImport, Guid("41A5EABF-05A3-4787-9623-649C8365E3AF")]
	public interface IArea { }

	[ComImport, Guid("1D4063C4-0028-4C05-971B-276DA5D5399E"), CoClass(typeof(AreaClass))]
	public interface Area : IArea { }

	/// <summary>
	/// Unlike most interfaces here, IDArea is declared IUnknown-based, like IDCrossTabObject and
	/// IDDatabaseFieldDefinition, so calls through it use the vtable alone, with no IDispatch.
	/// </summary>
	[ComImport, Guid("8BA5D2C1-44F9-49FB-B80A-18171F236970"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDArea { }

	[ComImport, Guid("090F499E-2EFC-4F22-90CC-40F0E8BADC9C")]
	public interface IAreas { }

	[ComImport, Guid("CDF51155-5838-4F89-85EB-34E637ECF44B"), CoClass(typeof(AreasClass))]
	public interface Areas : IAreas { }

	[ComImport, Guid("B5C62BA7-F292-45E5-AA79-A803A4A31B62")]
	public interface INameValuePairs { }

	/// <summary>
	/// Here the coclass interface derives from INameValuePairs rather than from an I-interface of
	/// its own name.
	/// </summary>
	[ComImport, Guid("45E83669-BF41-4C8C-84EE-05D119C630AC"), CoClass(typeof(ConnectionPropertiesClass))]
	public interface ConnectionProperties : INameValuePairs { }

	[ComImport, Guid("051B1FA5-225B-4856-AEE7-00E0214366DE")]
	public interface ICrossTabGroup { }

	[ComImport, Guid("86023CB6-8D76-48E3-881F-00584AF1A930"), CoClass(typeof(CrossTabGroupClass))]
	public interface CrossTabGroup : ICrossTabGroup { }

	[ComImport, Guid("351F8297-477D-4595-AE7C-2211FF60F197")]
	public interface ICrossTabGroups { }

	[ComImport, Guid("0E19CA84-6FDB-44C3-93CA-DC4E9F9EACCD"), CoClass(typeof(CrossTabGroupsClass))]
	public interface CrossTabGroups : ICrossTabGroups { }

	[ComImport, Guid("2AAD7C50-0822-4C6F-8AA6-00FC910AFF9A")]
	public interface ICrossTabObject { }

	[ComImport, Guid("3F5892FC-4AA4-46DC-824C-07212CCE78AA"), CoClass(typeof(CrossTabObjectClass))]
	public interface CrossTabObject : ICrossTabObject { }

	[ComImport, Guid("A8221027-C45F-44A3-B9D4-79DF177AF2D1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDCrossTabObject { }

	[ComImport, Guid("BC011659-F967-4C9F-BB39-86D5D491FB7D")]
	public interface IDatabase { }

	[ComImport, Guid("411D0F93-D89D-429B-BC29-16D5B1ABDDB5"), CoClass(typeof(DatabaseClass))]
	public interface Database : IDatabase { }

	[ComImport, Guid("43B19CD4-9E88-410C-BE26-FFA61537667C")]
	public interface IDatabaseFieldDefinition { }

	[ComImport, Guid("BA37017F-087C-4E8F-8AA6-3110B8C98FB6"), CoClass(typeof(DatabaseFieldDefinitionClass))]
	public interface DatabaseFieldDefinition : IDatabaseFieldDefinition { }

	[ComImport, Guid("EAFBF68E-3246-4258-94B5-7AAB509FFDF1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDDatabaseFieldDefinition { }

	[ComImport, Guid("CBF277A5-BADE-48B3-9AA6-32C01B0BD2FA")]
	public interface IDatabaseFieldDefinitions { }

	[ComImport, Guid("01BFB1D1-63A8-4C65-94B3-ABA75AE295A4"), CoClass(typeof(DatabaseFieldDefinitionsClass))]
	public interface DatabaseFieldDefinitions : IDatabaseFieldDefinitions { }

	[ComImport, Guid("72784BFC-C591-4465-8298-8745E2E63DBF")]
	public interface IDatabaseTable { }

	[ComImport, Guid("1BF207BE-CE79-454C-9A2A-E09212EC120C"), CoClass(typeof(DatabaseTableClass))]
	public interface DatabaseTable : IDatabaseTable { }

	/// <summary>
	/// The field properties DatabaseFieldDefinitionClass implements explicitly.
	/// </summary>
	[ComImport, Guid("9DE91A7B-F93B-4678-BF24-38DB793BAEEC")]
	public interface IFieldDefinition
	{
		/// <summary>
		/// With no InterfaceType given, IFieldDefinition is dual and is called through its vtable,
		/// so its members must keep this order; reordering them would call the wrong slots.
		/// </summary>
		CRFieldKind Kind { get; }

		/// <summary>
		/// ComAliasName records the enum's type-library name on both the property and its getter's
		/// return.
		/// </summary>
		[ComAliasName("CRAXDDRT.CRFieldValueType")]
		CRFieldValueType ValueType { [return: ComAliasName("CRAXDDRT.CRFieldValueType")] get; }

		short NumberOfBytes { get; }

		/// <summary>
		/// The name comes back as a BSTR, which the marshaler turns into a string and frees.
		/// </summary>
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// UnmanagedType.Struct on an object return marshals a VARIANT into the matching boxed
		/// managed value; PreviousValue and NextValue below come back the same way.
		/// </summary>
		object Value { [return: MarshalAs(UnmanagedType.Struct)] get; }

		/// <summary>
		/// The report comes back as a COM interface pointer, wrapped as Report, and a caller can
		/// cast it to IReportEvent_Event.
		/// </summary>
		Report Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

		object PreviousValue { [return: MarshalAs(UnmanagedType.Struct)] get; }

		object NextValue { [return: MarshalAs(UnmanagedType.Struct)] get; }
	}

	#endregion

	#region Types used in signatures

	/// <summary>
	/// A report, as OpenReport and NewReport hand it out. A caller reaches its events by casting it
	/// to IReportEvent_Event, as for every COM object that sources IReportEvent.
	/// </summary>
	[ComImport, Guid("2C498DAF-06F1-432C-8A1E-147CCF5828A6")]
	public interface Report { }

	[ComImport, Guid("7354E103-4B26-42C1-82DB-068D964A8041")]
	public interface IReportObject { }

	[ComImport, Guid("DB2B0F5C-6592-4C2F-892E-5886BF81D5C5")]
	public interface CSFontDescription { }

	/// <summary>
	/// These enums have no members, so any value the engine passes travels as the underlying int,
	/// and callers compare it against numbers.
	/// </summary>
	public enum CRFieldKind { }

	public enum CRFieldValueType { }

	public enum CRGridObjectCursorHitType { }

	public enum CRSpecialVarType { }

	#endregion
}
