/*
 * Exercises an unbound data source as data-binding code sees it, using the two-band schema from
 * CreateDataSource. It covers cell values, the events that supply and update cells and add or
 * remove rows, edits through IEditableObject, and per-row child collections. It also covers round
 * trips through binary serialization, the designer's InstanceDescriptor and a DataGridView.
 * Property reads through the rows' ITypedList descriptors, as a bound control does, while other
 * checks use the row indexer. Several tests log event names to a list and compare their order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Xunit;

namespace Tests
{
	public class UltraWinDataSourceTests
	{
		/// <summary>Root band Customers (Name string, Age int with default -1) with child band Orders (Item string).</summary>
		private static UltraDataSource CreateDataSource( )
		{
			UltraDataSource ds = new UltraDataSource( );
			ds.Band.Key = "Customers";
			ds.Band.Columns.Add( "Name", typeof( string ) );
			ds.Band.Columns.Add( "Age", typeof( int ) ).DefaultValue = -1;
			ds.Band.ChildBands.Add( "Orders" ).Columns.Add( "Item", typeof( string ) );
			return ds;
		}

		private static PropertyDescriptor Property( UltraDataSource ds, string key )
		{
			// No list accessors are passed, so the descriptors describe the root band's columns,
			// as a bound grid reads them.
			return ( (ITypedList)ds.Rows ).GetItemProperties( null )[ key ];
		}

		[Fact]
		public void CellValues_AreConvertedDefaultedAndCleared( )
		{
			UltraDataSource ds = CreateDataSource( );
			UltraDataRow row = ds.Rows.Add( );

			// A new row starts with the column's default value.
			Assert.Equal( -1, row[ "Age" ] );
			// Index 1 is Age; the string is converted to int, and the column object and a
			// differently cased key reach the same cell.
			row[ 1 ] = "42";
			Assert.Equal( 42, row[ ds.Band.Columns[ "Age" ] ] );
			row[ "Age" ] = 7.0;
			Assert.Equal( 7, row[ "age" ] );
			// Null clears the cell back to its default of -1.
			row[ "Age" ] = null;
			Assert.Equal( -1, row[ 1 ] );
			Assert.Throws<ArgumentException>( ( ) => row[ "Missing" ] );
			// A column from another data source's band is refused, even though it has the same
			// key.
			Assert.Throws<ArgumentException>( ( ) => row[ CreateDataSource( ).Band.Columns[ 0 ] ] = "x" );
		}

		[Fact]
		public void CellDataRequested_SuppliesUncachedValues_AndResetAsksAgain( )
		{
			UltraDataSource ds = CreateDataSource( );
			UltraDataRow row = ds.Rows.Add( );
			PropertyDescriptor name = Property( ds, "Name" );
			int asked = 0;
			bool cache = true;
			// Supplies Name values numbered by call count; CacheData decides whether the row keeps
			// the value or asks again.
			ds.CellDataRequested += ( s, e ) =>
			{
				if ( e.Column.Key == "Name" )
				{
					asked++;
					e.Data = "n" + asked;
					e.CacheData = cache;
				}
			};

			// Cached: the second read and the indexer both see n1 without a new request.
			Assert.Equal( "n1", name.GetValue( row ) );
			Assert.Equal( "n1", name.GetValue( row ) );
			Assert.Equal( "n1", row[ "Name" ] );
			// Resetting one cell makes the next read ask again, giving n2.
			row.ResetCachedValue( "Name" );
			Assert.Equal( "n2", name.GetValue( row ) );
			row.ResetCachedValues( );
			cache = false;
			// Uncached, each descriptor read asks again (n3, then n4), while the indexer sees null
			// because nothing was stored.
			Assert.Equal( "n3", name.GetValue( row ) );
			Assert.Equal( "n4", name.GetValue( row ) );
			Assert.Null( row[ "Name" ] );
			// The handler sets nothing for Age, so the column default is returned.
			Assert.Equal( -1, Property( ds, "Age" ).GetValue( row ) );
		}

		[Fact]
		public void CellDataUpdating_CancelsReplacesOrUncaches_ThenUpdatedAndItemChangedFollow( )
		{
			UltraDataSource ds = CreateDataSource( );
			UltraDataRow row = ds.Rows.Add( );
			PropertyDescriptor age = Property( ds, "Age" );
			List<string> log = new List<string>( );
			Action<CellDataUpdatingEventArgs> updating = e => { };
			// The handler asserts that the value is already an int when Updating sees it, even
			// when it was set as the string "5".
			ds.CellDataUpdating += ( s, e ) => { Assert.Equal( typeof( int ), e.NewValue.GetType( ) ); updating( e ); };
			ds.CellDataUpdated += ( s, e ) => log.Add( "updated " + e.NewValue );
			ds.Rows.ListChanged += ( s, e ) => log.Add( e.ListChangedType + " " + e.NewIndex );

			age.SetValue( row, "5" );
			Assert.Equal( 5, row[ "Age" ] );
			updating = e => e.Cancel = true;
			age.SetValue( row, 6 );
			Assert.Equal( 5, row[ "Age" ] );
			updating = e => e.NewValue = 100;
			age.SetValue( row, 7 );
			Assert.Equal( 100, row[ "Age" ] );
			// With CacheData false the update is accepted but not stored, so the cell reads its
			// default of -1, while Updated still reports 8.
			updating = e => e.CacheData = false;
			age.SetValue( row, 8 );
			Assert.Equal( -1, row[ "Age" ] );
			// The cancelled update raises neither Updated nor ItemChanged, so three pairs are
			// logged, not four.
			Assert.Equal( new[ ] { "updated 5", "ItemChanged 0", "updated 100", "ItemChanged 0", "updated 8", "ItemChanged 0" }, log );
		}

		[Fact]
		public void Edits_CancelRestores_EndKeeps_CancelledAddRowIsRemoved( )
		{
			UltraDataSource ds = CreateDataSource( );
			UltraDataRow row = ds.Rows.Add( );
			row[ "Name" ] = "Ada";
			List<string> log = new List<string>( );
			ds.RowBeginEdit += ( s, e ) => log.Add( "begin" );
			ds.RowEndEdit += ( s, e ) => log.Add( "end" );
			ds.RowCancelEdit += ( s, e ) => log.Add( "cancel" );
			IEditableObject edit = row;

			edit.BeginEdit( );
			row[ "Name" ] = "Bea";
			row[ "Age" ] = 3;
			// CancelEdit restores both cells to their values at BeginEdit, with Age back at its
			// default.
			edit.CancelEdit( );
			Assert.Equal( "Ada", row[ "Name" ] );
			Assert.Equal( -1, row[ "Age" ] );
			edit.BeginEdit( );
			row[ "Name" ] = "Cy";
			edit.EndEdit( );
			// A CancelEdit after EndEdit has nothing to undo and logs nothing.
			edit.CancelEdit( );
			Assert.Equal( "Cy", row[ "Name" ] );

			// AddNew appends the row and begins an edit on it, which logs "begin"; cancelling that
			// first edit removes the row again.
			UltraDataRow added = (UltraDataRow)( (IBindingList)ds.Rows ).AddNew( );
			Assert.Equal( 2, ds.Rows.Count );
			( (IEditableObject)added ).CancelEdit( );
			Assert.Single( ds.Rows );
			// After EndEdit the row is committed, so a later cancelled edit keeps it at index 1.
			UltraDataRow kept = (UltraDataRow)( (IBindingList)ds.Rows ).AddNew( );
			( (IEditableObject)kept ).EndEdit( );
			( (IEditableObject)kept ).BeginEdit( );
			( (IEditableObject)kept ).CancelEdit( );
			Assert.Equal( 1, kept.Index );
			Assert.Equal( new[ ] { "begin", "cancel", "begin", "end", "begin", "cancel", "begin", "end", "begin", "cancel" }, log );
		}

		[Fact]
		public void AddingAndRemovingRows_RaiseCancellableEvents( )
		{
			UltraDataSource ds = CreateDataSource( );
			List<string> log = new List<string>( );
			bool cancel = false;
			ds.RowAdding += ( s, e ) => { log.Add( "adding" ); e.Cancel = cancel; };
			ds.InitializeDataRow += ( s, e ) => log.Add( "init " + e.Row.Index );
			ds.RowAdded += ( s, e ) => log.Add( "added " + e.Row.Index );
			ds.RowDeleting += ( s, e ) => { log.Add( "deleting " + e.Row.Index ); e.Cancel = cancel; };
			ds.RowDeleted += ( s, e ) => log.Add( "deleted " + e.Row.Index );
			ds.Rows.ListChanged += ( s, e ) => log.Add( e.ListChangedType + " " + e.NewIndex );

			UltraDataRow row = ds.Rows.Add( );
			cancel = true;
			// A cancelled add returns null and logs only "adding", with no init or ItemAdded.
			Assert.Null( ds.Rows.Add( ) );
			// A cancelled delete leaves the row at index 0.
			ds.Rows.Remove( row );
			Assert.Equal( 0, row.Index );
			cancel = false;
			( (IList)ds.Rows ).RemoveAt( 0 );
			Assert.Empty( ds.Rows );
			// On adding, ItemAdded comes between InitializeDataRow and RowAdded. On deleting,
			// ItemDeleted precedes RowDeleted, which sees index -1 because the row has already
			// left the collection.
			Assert.Equal( new[ ] { "adding", "init 0", "ItemAdded 0", "added 0", "adding", "deleting 0", "deleting 0", "ItemDeleted 0", "deleted -1" }, log );
		}

		[Fact]
		public void ChildRows_ByKeyIndexAndBand_ArePerRow( )
		{
			UltraDataSource ds = CreateDataSource( );
			List<UltraDataRowsCollection> initialized = new List<UltraDataRowsCollection>( );
			ds.InitializeRowsCollection += ( s, e ) => initialized.Add( e.Rows );
			UltraDataRow first = ds.Rows.Add( );
			UltraDataRow second = ds.Rows.Add( );

			UltraDataRowsCollection orders = first.GetChildRows( "Orders" );
			// The same collection is returned by key, by index and by band object, once per parent
			// row.
			Assert.Same( orders, first.GetChildRows( 0 ) );
			Assert.Same( orders, first.GetChildRows( ds.Band.ChildBands[ 0 ] ) );
			Assert.NotSame( orders, second.GetChildRows( "Orders" ) );
			orders.Add( )[ "Item" ] = "Book";
			Assert.Empty( second.GetChildRows( "Orders" ) );
			Assert.Same( first, orders[ 0 ].ParentRow );
			Assert.Same( ds.Band.ChildBands[ "Orders" ], orders[ 0 ].Band );
			// One event per collection when it is first created: the root rows, then first's
			// orders, then second's, although second's was requested twice.
			Assert.Equal( new[ ] { ds.Rows, orders, second.GetChildRows( 0 ) }, initialized );
			Assert.Throws<ArgumentException>( ( ) => first.GetChildRows( "Missing" ) );
			// Orders rows have no child bands, so passing the root's child band to one is refused.
			Assert.Throws<ArgumentException>( ( ) => orders[ 0 ].GetChildRows( ds.Band.ChildBands[ 0 ] ) );
		}

		/// <summary>
		/// Placed in a row's Tag to check that a tag that cannot be serialized is dropped instead
		/// of failing the whole stream.
		/// </summary>
		private class NotSerializable
		{
		}

		[Fact]
		public void Serialization_RoundTripsCachedCellsChildRowsAndTag( )
		{
			UltraDataSource ds = CreateDataSource( );
			UltraDataRow row = ds.Rows.Add( );
			row[ "Name" ] = "Ada";
			row.Tag = new DateTime( 2004, 5, 6 );
			row.GetChildRows( "Orders" ).Add( )[ "Item" ] = "Book";
			ds.Rows.Add( ).Tag = new ArrayList { new NotSerializable( ) };

			MemoryStream stream = new MemoryStream( );
			// Only the rows collection is serialized; the rows are then added to a fresh data
			// source, which binds them to its band and child bands.
			new BinaryFormatter( ).Serialize( stream, ds.Rows );
			stream.Position = 0;
			UltraDataRowsCollection saved = (UltraDataRowsCollection)new BinaryFormatter( ).Deserialize( stream );
			UltraDataSource loaded = CreateDataSource( );
			foreach ( UltraDataRow savedRow in saved )
				( (IList)loaded.Rows ).Add( savedRow );

			UltraDataRow back = loaded.Rows[ 0 ];
			Assert.Equal( 2, loaded.Rows.Count );
			Assert.Same( loaded.Band, back.Band );
			Assert.Equal( "Ada", back[ "Name" ] );
			// Age was never set, so it reads the new band's default.
			Assert.Equal( -1, back[ "Age" ] );
			Assert.Equal( new DateTime( 2004, 5, 6 ), back.Tag );
			Assert.Null( loaded.Rows[ 1 ].Tag );
			UltraDataRow order = back.GetChildRows( "Orders" )[ 0 ];
			Assert.Equal( "Book", order[ "Item" ] );
			Assert.Same( loaded.Band.ChildBands[ 0 ], order.Band );
			Assert.Same( back, order.ParentRow );
		}

		[Fact]
		public void TypeConverter_InstanceDescriptor_RebuildsRowWhenAdded( )
		{
			UltraDataSource ds = CreateDataSource( );
			UltraDataRow row = ds.Rows.Add( );
			row[ "Age" ] = 30;
			row.Tag = "customer";
			row.GetChildRows( "Orders" ).Add( )[ "Item" ] = "Pen";
			TypeConverter converter = TypeDescriptor.GetConverter( row );

			Assert.True( converter.CanConvertTo( typeof( InstanceDescriptor ) ) );
			// The descriptor names a three-parameter constructor; the row it builds takes its band
			// only when it is added to a collection.
			InstanceDescriptor descriptor = (InstanceDescriptor)converter.ConvertTo( row, typeof( InstanceDescriptor ) );
			Assert.Equal( 3, ( (System.Reflection.ConstructorInfo)descriptor.MemberInfo ).GetParameters( ).Length );
			UltraDataRow built = (UltraDataRow)descriptor.Invoke( );
			UltraDataSource target = CreateDataSource( );
			( (IList)target.Rows ).Add( built );

			Assert.Equal( 30, built[ "Age" ] );
			Assert.Null( built[ "Name" ] );
			Assert.Equal( "customer", built.Tag );
			Assert.Equal( "Pen", built.GetChildRows( "Orders" )[ 0 ][ "Item" ] );
			Assert.Same( target.Band.ChildBands[ 0 ], built.GetChildRows( 0 )[ 0 ].Band );

			// Designer code naming a column the band no longer has still loads the other cells.
			UltraDataRow stale = new UltraDataRow( new object[ ] { "Gone", 1, "Name", "Bo" }, null );
			( (IList)target.Rows ).Add( stale );
			Assert.Equal( "Bo", stale[ "Name" ] );
		}

		[Fact]
		public void DataGridView_ShowsAndEditsTheCells( )
		{
			UltraDataSource ds = CreateDataSource( );
			ds.Rows.Add( )[ "Name" ] = "Ada";
			object updated = null;
			ds.CellDataUpdated += ( s, e ) => updated = e.NewValue;

			using ( Form form = new Form( ) )
			{
				DataGridView grid = new DataGridView( );
				// Without the new-row placeholder, grid rows line up one to one with data rows.
				grid.AllowUserToAddRows = false;
				grid.DataSource = ds.Rows;
				form.Controls.Add( grid );
				form.Show( );

				// The grid's columns come from the ITypedList descriptors, in band order.
				Assert.Equal( new[ ] { "Name", "Age" }, new[ ] { grid.Columns[ 0 ].DataPropertyName, grid.Columns[ 1 ].DataPropertyName } );
				Assert.Equal( "Ada", grid.Rows[ 0 ].Cells[ 0 ].Value );
				Assert.Equal( -1, grid.Rows[ 0 ].Cells[ 1 ].Value );
				// Editing a grid cell writes through the descriptor, which raises CellDataUpdated.
				grid.Rows[ 0 ].Cells[ 1 ].Value = 12;
				Assert.Equal( 12, ds.Rows[ 0 ][ "Age" ] );
				Assert.Equal( 12, updated );
				// A change made on the row reaches the grid without any refresh call.
				ds.Rows[ 0 ][ "Name" ] = "Bea";
				Assert.Equal( "Bea", grid.Rows[ 0 ].Cells[ 0 ].Value );
			}
		}
	}
}
