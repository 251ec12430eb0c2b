using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Examples
{
	/// <summary>
	/// Builds an UltraDataSource with typed columns and a child band, adds rows, shows the root rows
	/// in a DataGridView (closed after a few seconds), edits a cell through the grid, prints what the
	/// grid shows and the child rows, then saves the rows with a BinaryFormatter and loads them into
	/// a second data source.
	/// </summary>
	internal static class DataSourceExample
	{
		public const string Part = "datasource";

		public static int Run( string[ ] args )
		{
			UltraDataSource dataSource = CreateDataSource( );

			// The greeting is not stored: it is made when a bound control first reads the cell.
			dataSource.CellDataRequested += ( s, e ) =>
			{
				if ( e.Column.Key == "Greeting" )
					e.Data = "Hello, " + e.Row[ "Name" ];
			};
			dataSource.CellDataUpdated += ( s, e ) => Console.WriteLine( "grid set {0} of row {1} to {2}", e.Column.Key, e.Row.Index, e.NewValue );

			string[ ] names = { "Ada", "Grace", "Linus" };
			string[ ] ages = { "36", "45", null };
			for ( int i = 0; i < names.Length; i++ )
			{
				UltraDataRow row = dataSource.Rows.Add( );
				row[ "Name" ] = names[ i ];
				row[ "Age" ] = ages[ i ];		// converted to int; null leaves the DefaultValue
				UltraDataRow order = row.GetChildRows( "Orders" ).Add( );
				order[ "Item" ] = "Book " + ( i + 1 );
				order[ "Quantity" ] = i + 1;
			}

			using ( Form form = new Form( ) )
			{
				DataGridView grid = new DataGridView( );
				grid.Dock = DockStyle.Fill;
				grid.AllowUserToAddRows = false;
				grid.DataSource = dataSource.Rows;
				form.Text = "UltraDataSource in a DataGridView";
				form.Size = new System.Drawing.Size( 520, 200 );
				form.Controls.Add( grid );

				Timer timer = new Timer( );
				timer.Interval = 3000;
				timer.Tick += ( s, e ) => form.Close( );
				form.Shown += ( s, e ) =>
				{
					grid.Rows[ 2 ].Cells[ "Age" ].Value = 29;
					foreach ( DataGridViewRow gridRow in grid.Rows )
					{
						string line = "grid row " + gridRow.Index + ":";
						foreach ( DataGridViewCell cell in gridRow.Cells )
							line += " " + grid.Columns[ cell.ColumnIndex ].Name + "=" + cell.FormattedValue;
						Console.WriteLine( line );
					}
					timer.Start( );
				};
				Application.Run( form );
			}

			foreach ( UltraDataRow row in dataSource.Rows )
			{
				foreach ( UltraDataRow order in row.GetChildRows( "Orders" ) )
					Console.WriteLine( "{0} ordered {1} x {2}", row[ "Name" ], order[ "Quantity" ], order[ "Item" ] );
			}

			// Saved and loaded: the rows come back into a data source with the same bands.
			MemoryStream stream = new MemoryStream( );
			new BinaryFormatter( ).Serialize( stream, dataSource.Rows );
			stream.Position = 0;
			UltraDataRowsCollection saved = (UltraDataRowsCollection)new BinaryFormatter( ).Deserialize( stream );
			UltraDataSource loaded = CreateDataSource( );
			foreach ( UltraDataRow row in saved )
				( (System.Collections.IList)loaded.Rows ).Add( row );
			Console.WriteLine( "{0} bytes saved; loaded {1} rows:", stream.Length, loaded.Rows.Count );
			foreach ( UltraDataRow row in loaded.Rows )
				Console.WriteLine( "  {0}, {1}, {2} order(s), first {3}", row[ "Name" ], row[ "Age" ], row.GetChildRows( "Orders" ).Count, row.GetChildRows( "Orders" )[ 0 ][ "Item" ] );
			return 0;
		}

		private static UltraDataSource CreateDataSource( )
		{
			UltraDataSource dataSource = new UltraDataSource( );
			dataSource.Band.Key = "Customers";
			dataSource.Band.Columns.Add( "Name", typeof( string ) );
			dataSource.Band.Columns.Add( "Age", typeof( int ) ).DefaultValue = 0;
			dataSource.Band.Columns.Add( "Greeting", typeof( string ) );
			UltraDataBand orders = dataSource.Band.ChildBands.Add( "Orders" );
			orders.Columns.Add( "Item", typeof( string ) );
			orders.Columns.Add( "Quantity", typeof( int ) );
			return dataSource;
		}
	}
}
