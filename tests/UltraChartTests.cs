/*
 * Builds a chart core over a fixed four-row, three-column data set and a four-color palette. It
 * then fills a discrete color legend layer into a fresh scene graph and checks the Box swatches
 * and Text labels it drew, in draw order. Core sets the color model and format string, Fill runs
 * the layer within a given rectangle, and Boxes and Labels pick out the primitives. The tests
 * cover which rows or columns each chart type lists, wrapping into columns, and pies that fold
 * small rows into one entry.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Part 006: the discrete color legend layer, filled as a chart fills it.
	/// </summary>
	public class UltraChartTests
	{
		/// <summary>
		/// The first color has alpha 128, so a test can check that the legend draws it opaque.
		/// </summary>
		private static readonly Color[] Palette = { Color.FromArgb( 128, Color.Red ), Color.Green, Color.Blue, Color.Orange };

		// Column 1 in percent: 60, 4, 30, 6.
		private static readonly IChartData Data = new ChartDataArray(
			new double[,] { { 1, 60, 10 }, { 2, 4, 20 }, { 3, 30, 30 }, { 4, 6, 40 } },
			new[] { "R0", "R1", "R2", "R3" },
			new[] { "C0", "C1", "C2" } );

		/// <summary>
		/// SimpleColorModel's second argument picks coloring by row or by column; the format string
		/// puts the item number before its label, as in "0:R0".
		/// </summary>
		private static ChartCore Core( ChartType type, bool colorByRow, IChartData data = null )
		{
			ChartCore core = new ChartCore( null ) { ChartType = type, Data = data ?? Data, ColorModel = new SimpleColorModel( Palette, colorByRow ) };
			core.Legend.FormatString = "<ITEM_NUMBER>:<ITEM_LABEL>";
			return core;
		}

		private static List<Primitive> Fill( ChartCore core, Rectangle rect )
		{
			// The draw rectangle is set before filling, since the layout checked by the tests is
			// computed within it.
			DiscreteColorLegendLayer legend = new DiscreteColorLegendLayer( null, core );
			legend.SetOuterDrawRect( rect );
			SceneGraph scene = new SceneGraph( );
			legend.FillSceneGraph( scene );
			return scene.Cast<Primitive>( ).ToList( );
		}

		private static List<Box> Boxes( List<Primitive> scene )
		{
			return scene.OfType<Box>( ).ToList( );
		}

		private static string[] Labels( List<Primitive> scene )
		{
			return scene.OfType<Text>( ).Select( t => t.text ).ToArray( );
		}

		private static readonly Rectangle Big = new Rectangle( 0, 0, 400, 300 );

		[Fact]
		public void ColumnAndBarLegendsHaveOneEntryPerRowOrColumnInTheModelsColors( )
		{
			List<Primitive> column = Fill( Core( ChartType.Column, true ), Big );
			Assert.Equal( new[] { "0:R0", "1:R1", "2:R2", "3:R3" }, Labels( column ) );
			List<Box> boxes = Boxes( column );
			// Box.Row carries the data index each swatch stands for.
			Assert.Equal( new[] { 0, 1, 2, 3 }, boxes.Select( b => b.Row ) );
			// Translucent model colors are drawn opaque in the legend.
			Assert.Equal( Color.FromArgb( 255, Color.Red ).ToArgb( ), boxes[0].fillColor.ToArgb( ) );
			Assert.Equal( Color.Orange.ToArgb( ), boxes[3].fillColor.ToArgb( ) );
			Assert.All( column, p => Assert.Equal( "Legend", p.Path ) );
			// The second entry sits below the first in the same column, so entries run top to
			// bottom.
			Assert.True( boxes[1].rect.Y > boxes[0].rect.Y && boxes[1].rect.X == boxes[0].rect.X );

			// With coloring by column, a bar chart lists the columns, and the third swatch gets
			// the third palette color.
			List<Primitive> bar = Fill( Core( ChartType.Bar, false ), Big );
			Assert.Equal( new[] { "0:C0", "1:C1", "2:C2" }, Labels( bar ) );
			Assert.Equal( Color.Blue.ToArgb( ), Boxes( bar )[2].fillColor.ToArgb( ) );

			// No room inside the buffer: nothing is drawn.
			Assert.Empty( Fill( Core( ChartType.Column, true ), new Rectangle( 0, 0, 10, 300 ) ) );

			// No rows or columns: an empty legend, for a pie too.
			IChartData empty = new ChartDataArray( new double[ 0, 0 ], new string[ 0 ], new string[ 0 ] );
			Assert.Empty( Fill( Core( ChartType.Column, true, empty ), Big ) );
			Assert.Empty( Fill( Pie( ChartType.Pie, 10, 0, empty ), Big ) );
		}

		[Fact]
		public void TallLegendWrapsIntoColumnsAndStopsWithANoticeAtTheRightEdge( )
		{
			// Mirrors the layer's layout: each entry takes the text line height times 1.5,
			// truncated, and 10 pixels are added, so twoRows fits exactly two entries. For
			// example, a 13-pixel line gives 2 * 19 + 10 = 48.
			Font font = new ChartCore( null ).Legend.Font;
			float line = Platform.GetStringSizePixels( "Test String", font ).Height;
			int twoRows = 2 * (int)( line * 1.5f ) + 10;

			// Labels wider than 100 pixels count as 100: the next column starts after the box, that
			// width, 5 pixels and a gap of two boxes.
			ChartCore wide = Core( ChartType.Column, true );
			wide.Legend.FormatString = "<ITEM_LABEL>, a label far wider than a hundred pixels";
			List<Box> boxes = Boxes( Fill( wide, new Rectangle( 0, 0, 400, twoRows ) ) );
			Assert.Equal( 4, boxes.Count );
			Assert.Equal( boxes[0].rect.Y, boxes[2].rect.Y );
			// With a 10-pixel box at X 0, the third box starts at 0 + 30 + 105 = 135.
			Assert.Equal( boxes[1].rect.X + 3 * boxes[1].rect.Width + 105, boxes[2].rect.X );

			// A narrow legend at the right of the chart: the second column would pass its right edge.
			Rectangle narrow = new Rectangle( 400, 0, 90, twoRows );
			List<Primitive> scene = Fill( Core( ChartType.Column, true ), narrow );
			// Only two entries fit before the right edge, so the layer draws the SR_27 text as its
			// last primitive instead of the rest.
			Assert.Equal( new[] { "0:R0", "1:R1", "SR_27" }, Labels( scene ) );
			Assert.IsType<Text>( scene.Last( ) );
			Assert.All( Boxes( scene ), b => Assert.True( b.rect.Right <= narrow.Right ) );
		}

		[Fact]
		public void AreaAndLineColorByColumnAndSurfaceShowsItemOne( )
		{
			// Area and line charts list columns even when the model colors by row.
			List<Primitive> area = Fill( Core( ChartType.Area, true ), Big );
			Assert.Equal( new[] { "0:C0", "1:C1", "2:C2" }, Labels( area ) );
			Assert.Equal( new[] { "0:C0", "1:C1", "2:C2" }, Labels( Fill( Core( ChartType.Line, true ), Big ) ) );

			List<Primitive> surface = Fill( Core( ChartType.Surface3D, true ), Big );
			// A 3D surface lists one entry, data row 1, in the second palette color.
			Assert.Equal( new[] { "1:R1" }, Labels( surface ) );
			Assert.Equal( 1, Boxes( surface ).Single( ).Row );
			Assert.Equal( Color.Green.ToArgb( ), Boxes( surface ).Single( ).fillColor.ToArgb( ) );
		}

		/// <summary>
		/// OthersCategoryPercent is the threshold below which rows fold into a single entry; the
		/// format shows each label with its percent.
		/// </summary>
		private static ChartCore Pie( ChartType type, double others, int column, IChartData data = null )
		{
			ChartCore core = Core( type, true, data );
			core.PieChart.ColumnIndex = column;
			core.PieChart.OthersCategoryPercent = others;
			core.Legend.FormatString = "<ITEM_LABEL> <PERCENT_VALUE>";
			return core;
		}

		[Fact]
		public void PieFoldsSmallRowsIntoOthersWithTheLastSmallRowsColors( )
		{
			List<Primitive> pie = Fill( Pie( ChartType.Pie, 10, 1 ), Big );
			// R1 (4%) and R3 (6%) fall under 10% and fold into one entry of 4 + 6 = 10, labelled
			// SR_19 and drawn after the kept rows.
			Assert.Equal( new[] { "R0 60", "R2 30", "SR_19 10" }, Labels( pie ) );
			List<Box> boxes = Boxes( pie );
			Assert.Equal( Color.Blue.ToArgb( ), boxes[1].fillColor.ToArgb( ) );
			// The folded entry takes R3's color, the last folded row, and is compared as a whole
			// Color rather than only by ARGB.
			Assert.Equal( Color.Orange, boxes[2].fillColor );

			// A threshold of 0 folds nothing.
			Assert.Equal( new[] { "R0 60", "R1 4", "R2 30", "R3 6" }, Labels( Fill( Pie( ChartType.Pie, 0, 1 ), Big ) ) );
		}

		[Fact]
		public void PieOfFilteredDataMapsItsColumnThroughTheFilter( )
		{
			// Pie column 1 read through the filter gives the same percents as Data's column 1
			// unfiltered.
			IChartData filtered = new ChartDataFilter( Data, 1, 2 );
			Assert.Equal( new[] { "R0 60", "R2 30", "SR_19 10" }, Labels( Fill( Pie( ChartType.Pie3D, 10, 1, filtered ), Big ) ) );

			// A column the filter hides: the pie falls back to the first shown column and keeps it.
			ChartCore hidden = Pie( ChartType.Pie3D, 0, 0, filtered );
			Assert.Equal( "R3 6", Labels( Fill( hidden, Big ) )[3] );
			// The fallback does not rewrite ColumnIndex, which stays 0.
			Assert.Equal( 0, hidden.PieChart.ColumnIndex );

			// Demo data always shows its pie column.
			Assert.Equal( "Item A 40", Labels( Fill( Pie( ChartType.Pie, 0, 2, new ChartDemoData( ) ), Big ) )[0] );
		}
	}
}
