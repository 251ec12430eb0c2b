/*
 * Declares managed views of five COM interfaces so .NET code can call methods on native objects.
 * None of the methods has a managed body, so each call goes through the runtime's COM interop
 * layer. That layer marshals the arguments, and because no method uses PreserveSig, it turns a
 * failing HRESULT into an exception. Callers get one of these interfaces by casting a COM object
 * to it, and the cast fails if the object does not support the matching GUID. Each interface
 * derives only from IUnknown, so the order of methods in a declaration is the vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDDRT
{
	/// <summary>
	/// The Guid is the interface ID the runtime passes to QueryInterface during a cast, so it must
	/// match the native definition exactly; the five GUIDs here differ only in their first group.
	/// </summary>
	[ComImport]
	[Guid("2B78E404-E7D0-49BF-8F16-CFD6324DB307")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IDFieldObject
	{
		/// <summary>
		/// These bool results are marshaled by default as the 4-byte Win32 BOOL, and any nonzero
		/// value is read as true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canBeSummarized();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canBeSubtotalled();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canBeGrandTotalled();

		/// <summary>
		/// The marshaler converts the returned BSTR into a managed string and frees the native
		/// copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getFieldFormattedName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool isSummaryField();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void editSummaryField();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canHighlight();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void changeHighlight();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool isFieldObjectInCrossTab();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CrossTabObject getFieldObjectInCrossTabParent();
	}

	/// <summary>
	/// Because the layout is IUnknown-based, inserting, removing or reordering a method shifts
	/// every later slot, and calls then land on the wrong native function.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[Guid("2B78E409-E7D0-49BF-8F16-CFD6324DB307")]
	public interface IDGraphObject
	{
		/// <summary>
		/// Each of these methods takes its window handle as a 32-bit unsigned input-only value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void changeAmigoChartType([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void changeAmigoChartOptions([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void changeAmigoChartGrid([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void changeAmigoChartViewingAngle([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void changeAmigoChartTitle([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool is3DChart();
	}

	/// <summary>
	/// The same fixed layout applies here: these three methods take the first three slots after the
	/// three IUnknown methods.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[Guid("2B78E40C-E7D0-49BF-8F16-CFD6324DB307")]
	public interface IDFormulaFieldDefinition
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void editFormula([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void deleteFormula();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void renameFormula([In] uint hWnd);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[Guid("2B78E40D-E7D0-49BF-8F16-CFD6324DB307")]
	public interface IDParameterFieldDefinition
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void editParameterField([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void renameParameterField([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void deleteParameterField();
	}

	/// <summary>
	/// This is the largest interface in the file, and its declaration order fixes the vtable slot
	/// of every one of its methods.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("2B78E410-E7D0-49BF-8F16-CFD6324DB307")]
	public interface IDEditTextObject
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void deactivateTextObject([In] bool blSave);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void setFocus();

		/// <summary>
		/// The four ints give a client rectangle and magNum and magDen are two 16-bit shorts;
		/// startTracking takes the same seven values after a window handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void changeZoom([In] int clientLeft, [In] int clientTop, [In] int clientRight, [In] int clientBottom, [In] short magNum, [In] short magDen);

		/// <summary>
		/// The results come back in two out parameters rather than a return value: the flag in
		/// pBool and the text as a BSTR converted to a managed string. If the call throws, neither
		/// value should be read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void canUndo(out bool pBool, [MarshalAs(UnmanagedType.BStr)] out string ppCommandDescription);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void canRedo(out bool pBool, [MarshalAs(UnmanagedType.BStr)] out string ppCommandDescription);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void performUndo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void performRedo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canCopy();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void performCopy();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canCut();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void performCut();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canPaste([In] short cf);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void performPaste([In] short cf);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void performInsertFiles(uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CSFontDescription getFontDesc();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void setFontDesc([In] [MarshalAs(UnmanagedType.Interface)] CSFontDescription pFont);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void toggleSelectionBold();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void toggleSelectionUnderline();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void toggleSelectionItalics();

		[MethodImpl(MethodImplOptions.InternalCall)]
		CRAlignment getSelectionAlignment();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void setSelectionAlignment([In] CRAlignment alignment);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void setSize([In] int Width, [In] int Height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void startTracking([In] uint hWnd, [In] int clientLeft, [In] int clientTop, [In] int clientRight, [In] int clientBottom, [In] short magNum, [In] short magDen);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void tracking([In] int xScreenPos, [In] int yScreenPos);

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, so the value's managed type sets
		/// the VARIANT type the native side receives; for example, an int becomes VT_I4 and a
		/// string becomes VT_BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void dropField([In] [MarshalAs(UnmanagedType.Struct)] object Field);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void stopTracking();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void formatText([In] uint hWnd);

		/// <summary>
		/// This uses the same pattern of a flag plus a BSTR out parameter as canUndo and canRedo.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void hasEmbeddedFieldSelected(out bool pBool, [MarshalAs(UnmanagedType.BStr)] out string pFieldName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void formatEmbeddedField([In] uint hWnd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool canClear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void performClear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void dropSpecialVarField([In] CRSpecialVarType specialVarType);
	}
}
