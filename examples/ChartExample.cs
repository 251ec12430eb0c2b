using System;
using System.Drawing;
using System.Drawing.Imaging;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;

namespace Examples
{
	/// <summary>
	/// Part 006: lays out the discrete color legends of a column chart and of a pie chart of the same
	/// data (filtered to one column), prints each primitive of their scenes and draws them to a PNG:
	/// <c>Examples.exe chart [png path]</c> (default /tmp/chart-legend.png).
	/// </summary>
	internal static class ChartExample
	{
		public const string Part = "chart";

		public static int Run( string[] args )
		{
			string png = args.Length > 0 ? args[0] : "/tmp/chart-legend.png";
			IChartData data = new ChartDataArray(
				new double[,] { { 120, 40 }, { 95, 25 }, { 70, 15 }, { 40, 10 }, { 12, 4 }, { 8, 3 }, { 5, 2 }, { 3, 1 } },
				new string[] { "North", "South", "East", "West", "Central", "Islands", "Overseas", "Online" },
				new string[] { "2025", "2026" } );
			SimpleColorModel colors = new SimpleColorModel(
				new Color[] { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Firebrick, Color.MediumPurple, Color.Sienna, Color.HotPink, Color.Gray }, true );

			// The chart draws its plot at the left and gives the legend a rectangle at the right.
			ChartCore column = new ChartCore( null ) { ChartType = ChartType.Column, Data = data, ColorModel = colors };
			column.Legend.FormatString = "<ITEM_NUMBER>. <ITEM_LABEL>";
			SceneGraph columnScene = FillLegend( column, new Rectangle( 300, 10, 190, 70 ) );

			// The pie's data is filtered down to the 2026 column; the pie names that column of the raw data.
			ChartCore pie = new ChartCore( null ) { ChartType = ChartType.Pie, Data = new ChartDataFilter( data, 1 ), ColorModel = colors };
			pie.PieChart.ColumnIndex = 1;
			pie.PieChart.OthersCategoryPercent = 5;
			pie.Legend.FormatString = "<ITEM_LABEL> <PERCENT_VALUE>%";
			SceneGraph pieScene = FillLegend( pie, new Rectangle( 300, 100, 190, 130 ) );

			using ( Bitmap bitmap = new Bitmap( 500, 240 ) )
			using ( Graphics g = Graphics.FromImage( bitmap ) )
			{
				g.Clear( Color.White );
				Draw( g, columnScene );
				Draw( g, pieScene );
				bitmap.Save( png, ImageFormat.Png );
			}
			Console.WriteLine( "drawn to " + png );
			return 0;
		}

		private static SceneGraph FillLegend( ChartCore core, Rectangle rect )
		{
			DiscreteColorLegendLayer legend = new DiscreteColorLegendLayer( null, core );
			legend.SetOuterDrawRect( rect );
			SceneGraph scene = new SceneGraph( );
			legend.FillSceneGraph( scene );

			Console.WriteLine( core.ChartType + " chart legend in " + rect + ": " + scene.Count + " primitives" );
			foreach ( Primitive p in scene )
			{
				Box box = p as Box;
				Text text = p as Text;
				if ( box != null )
					Console.WriteLine( "  box  {0} row {1} fill {2} outline {3}", box.rect, box.Row, Name( box.fillColor ), Name( box.drawColor ) );
				else
					Console.WriteLine( "  text {0} \"{1}\" {2}pt {3}", text.bounds, text.text, text.labelStyle.Font.Size, Name( text.labelStyle.FontColor ) );
			}
			return scene;
		}

		private static string Name( Color c )
		{
			return "#" + c.ToArgb( ).ToString( "X8" );
		}

		private static void Draw( Graphics g, SceneGraph scene )
		{
			foreach ( Primitive p in scene )
			{
				Box box = p as Box;
				Text text = p as Text;
				if ( box != null )
				{
					using ( Brush fill = new SolidBrush( box.fillColor ) )
						g.FillRectangle( fill, box.rect );
					using ( Pen outline = new Pen( box.drawColor ) )
						g.DrawRectangle( outline, box.rect );
				}
				else
				{
					StringFormat format = new StringFormat( StringFormatFlags.NoWrap | StringFormatFlags.NoClip ) { Alignment = text.labelStyle.HorizontalAlign, LineAlignment = text.labelStyle.VerticalAlign };
					using ( Brush brush = new SolidBrush( text.labelStyle.FontColor ) )
					{
						if ( text.bounds.Size.IsEmpty )
							g.DrawString( text.text, text.labelStyle.Font, brush, text.bounds.Location, format );
						else
							g.DrawString( text.text, text.labelStyle.Font, brush, text.bounds, format );
					}
				}
			}
		}
	}
}
