using System;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxOfficeControlLIB;
using OfficeControl;

namespace Examples
{
	/// <summary>
	/// Part 001: an <see cref="AxOfficeControl"/> on a form raises the control's notifications as
	/// its events. Mono never creates the ActiveX control nor calls CreateSink, so this does
	/// AxHost's part: it advises the wrapper's multicaster to the stand-in control's connection point.
	/// Mono can't show an AxHost either, so the form is not shown.
	/// </summary>
	internal static class AxOfficeControlLIBExample
	{
		public const string Part = "axoffice";

		public static int Run( string[] args )
		{
			using ( Form form = new Form( ) )
			{
				AxOfficeControl axControl = new AxOfficeControl( );
				form.Controls.Add( axControl );
				OfficeControlObject control = new OfficeControlObject( );
				Guid riid = typeof( OfficeControlLIB.IDOfficeCtlEvents ).GUID;
				IConnectionPoint connectionPoint;
				control.FindConnectionPoint( ref riid, out connectionPoint );
				int cookie;
				connectionPoint.Advise( new AxOfficeControlEventMulticaster( axControl ), out cookie );

				IDOfficeCtlEvents_OnSheetChangeEventHandler sheetChange = ( sender, e ) => Console.WriteLine( "OnSheetChange from {0}: {1} row {2} column {3}", sender.GetType( ).Name, e.sheetName, e.row, e.col );
				axControl.OnSheetChange += sheetChange;
				axControl.OnFileCommand += ( sender, e ) =>
				{
					Console.WriteLine( "OnFileCommand: command {0}, cancelling", (int)e.item );
					e.isCancel = true;
				};
				axControl.OnCustomMenuCmd += ( sender, e ) => Console.WriteLine( "OnCustomMenuCmd: {0} \"{1}\" id {2}", e.menuIndex, e.menuCaption, e.myMenuID );
				axControl.OnDocumentClosed += ( sender, e ) => Console.WriteLine( "OnDocumentClosed" );

				control.OnSheetChange( "Sheet1", 5, 4 );
				control.OnCustomMenuCmd( 1, "Stamp", 101 );
				bool cancel = false;
				control.OnFileCommand( (OfficeControlLIB.dsoFileCommandType)3, ref cancel );
				Console.WriteLine( "control got cancel = {0}", cancel );
				cancel = true;
				control.OnSheetBeforeRightClick( "Sheet1", 5, 4, ref cancel );
				Console.WriteLine( "right click with no handler: control got cancel = {0}", cancel );
				control.OnDocumentClosed( );

				axControl.OnSheetChange -= sheetChange;
				control.OnSheetChange( "Sheet2", 1, 1 );
				Console.WriteLine( "OnSheetChange handler removed: Sheet2 change not received" );
				connectionPoint.Unadvise( cookie );
			}
			return 0;
		}
	}
}
