/*
 * Subscribes handlers through the control's event interface, raises notifications by calling the
 * control's methods directly, and prints what arrives. It shows that a handler's cancel reaches
 * the caller, that an event with no handler leaves cancel as it was, and that a removed handler no
 * longer receives.
 */
using System;
using OfficeControl;
using OfficeControlLIB;

namespace Examples
{
	/// <summary>
	/// Part 004: handlers attached to the control's <see cref="IDOfficeCtlEvents_Event"/> receive its
	/// notifications (the control is the stand-in <see cref="OfficeControlObject"/>).
	/// </summary>
	internal static class OfficeControlLIBExample
	{
		public const string Part = "office";

		public static int Run( string[] args )
		{
			OfficeControlObject control = new OfficeControlObject( );
			// Events are attached through this interface, while the raising methods are called on
			// the class itself.
			IDOfficeCtlEvents_Event events = control;
			// Kept in a variable so the same delegate can be removed later.
			IDOfficeCtlEvents_OnSheetChangeEventHandler sheetChange = ( sheet, row, column ) => Console.WriteLine( "OnSheetChange: {0} row {1} column {2}", sheet, row, column );
			events.OnSheetChange += sheetChange;
			events.OnSheetBeforeRightClick += ( string sheet, int row, int column, ref bool cancel ) =>
			{
				Console.WriteLine( "OnSheetBeforeRightClick: {0} row {1} column {2}, cancelling", sheet, row, column );
				cancel = true;
			};
			events.OnDocumentOpened += ( file, document ) => Console.WriteLine( "OnDocumentOpened: {0} ({1})", file, document );
			events.OnStatusChange += ( status, data ) => Console.WriteLine( "OnStatusChange: {0} {1}", status, data );
			events.AfterCheckSign += ( ) => Console.WriteLine( "AfterCheckSign" );

			control.OnDocumentOpened( "report.xls", "workbook" );
			control.OnSheetChange( "Sheet1", 3, 2 );
			bool cancel = false;
			// The right-click handler sets cancel, so the next line prints True.
			control.OnSheetBeforeRightClick( "Sheet1", 3, 2, ref cancel );
			Console.WriteLine( "control got cancel = {0}", cancel );
			cancel = false;
			// No double-click handler is attached, so cancel stays false.
			control.OnSheetBeforeDoubleClick( "Sheet1", 3, 2, ref cancel );
			Console.WriteLine( "double click with no handler: control got cancel = {0}", cancel );
			control.OnStatusChange( "saving", 50 );
			control.AfterCheckSign( );

			// With its only handler gone, the Sheet2 change prints nothing.
			events.OnSheetChange -= sheetChange;
			control.OnSheetChange( "Sheet2", 1, 1 );
			Console.WriteLine( "OnSheetChange handler removed: Sheet2 change not received" );
			return 0;
		}
	}
}
