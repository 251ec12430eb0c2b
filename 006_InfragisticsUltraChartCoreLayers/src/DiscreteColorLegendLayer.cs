/*
 * Builds the scene-graph primitives for a legend that pairs each chart item with a colored box and
 * a formatted text label. FillSceneGraph is the entry point: pie and 3D pie charts go through
 * FillSceneGraphPie, while other chart types get one entry per row or per column.
 * FillSceneGraphPie first calls PieHelper, which splits the rows of the pie's value column into
 * rows shown on their own and rows folded into a single "others" entry by percent share. Both
 * paths stack entries top to bottom in columns and start a new column when the next entry would
 * pass the bottom. When a new column would pass the right edge, they draw a short resource message
 * and stop. Labels come from GetLabel, which writes item values into the shared
 * ChartCore.Environment before formatting, so the percent table PieHelper fills must exist before
 * pie labels are built.
 */
using System;
using System.Collections;
using System.Drawing;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// A layer to draw a discrete color legend.
	/// A discrete color legend associates each row (or series) with a color.
	/// </summary>
	public class DiscreteColorLegendLayer : LegendLayer
	{
		/// <summary>
		/// Row indexes, in row order, whose pie share is at least the others threshold; rebuilt by
		/// each PieHelper call and read by FillSceneGraphPie.
		/// </summary>
		private ArrayList rowsToShow = null;

		/// <summary>
		/// Percent share of each row keyed by the boxed row index, plus the summed share of folded
		/// rows under the key "other"; it stays null until PieHelper runs, and GetLabel reads it
		/// for PERCENT_VALUE.
		/// </summary>
		private Hashtable rowsToShowPercentValue = null;

		/// <summary>
		/// Row whose colors and Row/Column tag the others entry uses.
		/// </summary>
		private int othersRow = -1;

		public DiscreteColorLegendLayer(Resources.IChartComponent component,ChartCore core)
			: base(component,core)
		{
		}

        /// <summary>
        /// Lists the shown rows in row order, then one others entry when PieHelper reports one.
        /// </summary>
        private void FillSceneGraphPie(SceneGraph scene)
        {

            // Must run first: it fills rowsToShow and the percent table that GetLabel reads while
            // building the labels below.
            bool hasOthers = PieHelper(scene);
            int[] rows = new int[rowsToShow.Count];

            rowsToShow.CopyTo(rows);

            LegendAppearance la = (LegendAppearance)GetAppearance();

            Rectangle outerRect = GetOuterDrawRect();

            // The frame sits boundsBuffer pixels inside the outer rectangle on every side, so a
            // legend too small for that draws nothing.
            Rectangle rect = new Rectangle(
                outerRect.X + boundsBuffer,
                outerRect.Y + boundsBuffer,
                outerRect.Width - boundsBuffer * 2,
                outerRect.Height - boundsBuffer * 2
                );

            if ( rect.Width <= 0 || rect.Height <= 0)
                return;

            int textPercent=10;
            int boxPercent = 100 - textPercent;

            bool colorByRow = GetColorByRow();
            // Without an others entry, count is the full row or column count, so every item gets
            // an entry, including folded rows whose values were all zero.
            int count = colorByRow ? data.GetRowCount() : data.GetColumnCount();

            // Example: values 50, 30, 15, 5 with a threshold of 10 give rows [0,1,2] and count 4,
            // the fourth entry standing for row 3.
            if (hasOthers)
                count = rows.Length + 1;

            int legendTextWidth = textPercent * rect.Width / 100;
            int legendBoxWidth = boxPercent * rect.Width / 100;
            // With no entries (count 0) the height is 0 and nothing is drawn.
            int legendBoxHeight = count == 0 ? 0 : rect.Height / count;

            SizeF size = Platform.GetStringSizePixels("Test String", la.Font);
            SizeF rSize = Platform.GetStringSizePixels("T", la.Font);

            // The box side equals the font's line height.
            int rowHeight = (int)size.Height;

            string[] labels = new string[count];

            // These labels only feed the average width. Each is the label of the entry's source
            // row, and the "others" entry's label is GetLabel(-1), as drawn below.
            for (int i = 0; i < count; i++)
                labels[i] = GetLabel(!hasOthers ? i : (i == count - 1 ? -1 : rows[i]), la.FormatString);

            // One width serves every column here; it is used only to step to the next column and
            // to test the right edge.
            int avgWidth = Platform.GetStringArrayAverageSizePixels(labels, la.Font, 80);

            legendTextWidth = rowHeight;


            legendBoxWidth = legendTextWidth;

            // Gap between columns is twice the box side.
            int columnLength = legendTextWidth * 2;

            int currentX = 0;
            int currentY = 0;

            // Rows are spaced at 1.5 line heights: a 12 px font gives 12 px boxes and 18 px rows.
            rowHeight += rowHeight / 2;

            string messageString = SR.GetString("SR_27"); 

            for (int i = 0; i < count; i++)
            {
                // With rect.Height 100 and 18 px rows, slots 0 to 4 fit (4*18+18 = 90), slot 5
                // needs 108 and wraps, so each column holds five entries.
                if ( (rowHeight * currentY + rowHeight) > rect.Height )
                {
                    // align with last row
                    // last column, quit
                    if (i != 0)  
                        currentX += avgWidth + legendTextWidth + columnLength;

                    // Once the next column's text would cross the right edge, a small SR_27
                    // message is placed at the bottom right and the remaining entries are dropped.
                    if (rect.X + currentX + avgWidth > rect.Right)
                    {
                        Font messageFont = new Font(FontFamily.GenericSansSerif, 7);

                        SizeF msgSize = Platform.GetStringSizePixels(messageString, messageFont);
                        Text msgText = new Text(
                            new Point(rect.Right - (int)msgSize.Width, rect.Bottom - (int)msgSize.Height + 5),
                            messageString);
                        msgText.GetLabelStyle().Font = messageFont;
                        msgText.Path = Path;
                        scene.Add(msgText);

                        return;
                    }

                    currentY = 0;
                }
                
                // Width and height are both the box side, so the box is square.
                Box box = new Box(new Point(rect.X + currentX, rect.Y + (rowHeight * currentY)), legendTextWidth, legendBoxWidth);
  
                if (!hasOthers)
                {
                    box.drawColor = this.GetOutlineColor(i);
                    box.fillColor = this.GetFillColor(i);
                }
                else
                {
                    //The user has opted to show the others setting
                    if (hasOthers && i == count - 1)
                    {
                        box.drawColor = this.GetOutlineColor(othersRow);
                        box.fillColor = this.GetFillColor(othersRow);
                    }
                    else
                    {
                        box.drawColor = this.GetOutlineColor(rows[i]);
                        box.fillColor = this.GetFillColor(rows[i]);
                    }
                }
                box.Path = Path;
                // The source row, the same one the colors come from.
                box.Row = box.Column = !hasOthers ? i : (i == count - 1 ? othersRow : rows[i]);
                box.Caps = PCaps.Skin;


                scene.Add(box);
                Text t = null;

                if (!hasOthers)
                {
                    // The label starts right after the box; its width is the frame width less the
                    // width of one "T".
                    Rectangle r = new Rectangle(rect.X + currentX + legendTextWidth, rect.Y + (rowHeight * currentY), rect.Width - (int)rSize.Width, rect.Height);
                    t = new Text(r, 
						GetLabel(i, la.FormatString),
						new LabelStyle());
                }
                else
                {
                    if (hasOthers && i == count - 1) // print "Others as label"
                    {
                        Rectangle r = new Rectangle(rect.X + currentX + legendTextWidth, rect.Y + (rowHeight * currentY), rect.Width - (int)rSize.Width, rect.Height);
                        t = new Text(r, 
							GetLabel(-1, la.FormatString),
							new LabelStyle());
                    }
                    else
                    {
                        Rectangle r = new Rectangle(rect.X + currentX + legendTextWidth, rect.Y + (rowHeight * currentY), rect.Width - (int)rSize.Width  , rect.Height);
                        t = new Text(r, 
							GetLabel(rows[i], la.FormatString),
							new LabelStyle());
                    }
                }
				// Replaces the style given to the constructor with one carrying the legend font
				// and color.
				t.labelStyle = new LabelStyle();
				t.labelStyle.Font = la.Font;
				t.labelStyle.FontColor = la.FontColor;
				t.labelStyle.HorizontalAlign = StringAlignment.Near;
                t.labelStyle.VerticalAlign = StringAlignment.Near;
				t.Path = Path;
				scene.Add(t);

                currentY++;
            }

        }

        /// <summary>
        /// Returns true when an others entry is needed; shares are taken from absolute values, so
        /// negative rows add to the total instead of cancelling.
        /// </summary>
        private bool PieHelper(SceneGraph scene)
        {


            rowsToShow = new ArrayList();
            rowsToShowPercentValue = new Hashtable();

            PieChartAppearance pca = null;

            PieLayer pie = null;
            Pie3DLayer pie3d = null;

            // FillSceneGraph calls this only for PieLayer or Pie3DLayer, so the cast in the else
            // branch holds.
            if (chart is PieLayer)
            {
                pie = (PieLayer)chart;
                pca = (PieChartAppearance)pie.GetAppearance();
            }
            else
            {
                pie3d = (Pie3DLayer)chart;
                pca = (PieChartAppearance)pie3d.GetAppearance();
            }




            double OthersCategoryPercentValue = 0;
            int columnIndex=pca.ColumnIndex;
            int numCols=data.GetColumnCount();

            // Pie needs to honor filtering from dialog if present
            if (data is IChartDataFilter)
            {
                // Filtered data maps the appearance's column index to its place among the filtered
                // columns.
                IChartDataFilter tempFilter = (IChartDataFilter)data;
                int tempNumCols = tempFilter.GetRawData().GetColumnCount();
                columnIndex = tempFilter.GetFilteredColumnNumber(pca.ColumnIndex);
                // Dialog doesn't set correct column index by default.  This is a workaround for now.
                if (columnIndex == -1)
                {
                    columnIndex = 0;
                    // The reset index is also written back to the appearance, so later reads see
                    // column 0.
                    pca.SetDataColumnIndex(columnIndex);
                }
            }
            else if (data is ChartDemoData)
            {
                // Demo data always reads the default pie column.
                columnIndex = DefaultConstants.D_PieChartDataColIndex;
            }

            int numRows = data.GetRowCount();
			double allValues = 0d;
            
			for (int r=0; r < numRows; r++) 
			{
				allValues += System.Math.Abs(data.GetValue(r,columnIndex));
			}

            double val=0;
			
			OthersCategoryPercentValue=0;

            for (int r=0; r < numRows; r++) 
			{
				val = data.GetValue(r,columnIndex);
				// Get the values,  skipping those that are less than the OthersCategoryPercent
				// Need to take ABS into account or else some PieSlices are masked
				double percent=0;
					// If every value is zero, 0/0 gives NaN, which fails the test below, so every
					// row goes into rowsToShow.
					percent = System.Math.Abs(val)*100/allValues;
					rowsToShowPercentValue[r] = percent;
				// Example: values 50, 30, 15, 5 with threshold 10 give a total of 100; row 3 at 5%
				// is folded, so othersRow is 3 and rowsToShow is [0,1,2].
				if(percent < pca.OthersCategoryPercent) 
				{
					OthersCategoryPercentValue += System.Math.Abs(val);
					// Overwritten on each fold, so it ends as the last folded row.
					othersRow = r;
				}
				else 
				    rowsToShow.Add(r);
			}

			// A zero folded sum, or a threshold of 0 or less (no share is below it), means no
			// others entry.
			if (OthersCategoryPercentValue > 0 && pca.OthersCategoryPercent>0) 
			{
				// Share shown by the others label, 5 in the example above.
				rowsToShowPercentValue["other"] = ((OthersCategoryPercentValue*100)/allValues);
				return true;
			}
			else
				return false;
        }

		public override void FillSceneGraph(SceneGraph scene)
		{
			// Base layer content is added before any legend entries.
			base.FillSceneGraph(scene);

            if (this.chart is PieLayer || this.chart is Pie3DLayer)
            {
                FillSceneGraphPie(scene);
                return;
            }

			LegendAppearance la = (LegendAppearance)GetAppearance();

			Rectangle outerRect = GetOuterDrawRect();

			Rectangle rect = new Rectangle(
				outerRect.X + boundsBuffer,
				outerRect.Y + boundsBuffer,
				outerRect.Width - boundsBuffer * 2,
				outerRect.Height - boundsBuffer * 2
				);

            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            int textPercent = 10;
			int boxPercent = 100 - textPercent;

			bool colorByRow = GetColorByRow();

            //Wrap this in a flag -- some chart types dont support it
            if (this.ChartCore.ChartType == ChartType.Area 
                || this.ChartCore.ChartType == ChartType.Line)
                colorByRow = false;

			int count = colorByRow ? data.GetRowCount() : data.GetColumnCount();

            if (this.ChartCore.ChartType == ChartType.Surface
                || this.ChartCore.ChartType == ChartType.Surface3D)
            {
                // Surface charts show a single entry, built from item 1 below.
                count = 1;
            }

			int legendTextWidth = textPercent * rect.Width/100;
			int legendBoxWidth = boxPercent * rect.Width/100;
			// With no rows or columns (count 0) the height is 0 and nothing is drawn.
			int legendBoxHeight = count == 0 ? 0 : rect.Height/count;

			SizeF size = Platform.GetStringSizePixels("Test String", la.Font);
			SizeF rSize = Platform.GetStringSizePixels("T", la.Font);
			
			int rowHeight = (int)size.Height;

			string[] labels = new string[count];
            int[] rows = new int[count];

			// Create a label for each item in the legend
            if (this.ChartCore.ChartType == ChartType.Surface
                || this.ChartCore.ChartType == ChartType.Surface3D)
            {
                labels[0] = GetLabel(1,la.FormatString);
                rows[0] = 1;
            }
            else
            {
                for (int i=0; i < count; i++)
                {
                    // Passes the local flag because Area and Line charts force column labels even
                    // when the color model colors by row.
                    labels[i] = GetLabel(i, la.FormatString, colorByRow);
                    rows[i] = i;
                }
            }

			// Width of second column
			int avgWidth = 5 + Platform.GetStringArrayAverageSizePixels(labels, la.Font, 100);

			legendTextWidth = rowHeight;

			legendBoxWidth = legendTextWidth;
			int columnLength = legendTextWidth * 2; // why x2? because there are two entries for each block

			int currentX = 0;
			int currentY = 0;

			rowHeight += rowHeight / 2; // 150% Line Half

			string messageString = SR.GetString("SR_27");

            ArrayList currentColumLabels = new ArrayList();

            //number of pixels between the legend box and the legend text
            int offset = legendTextWidth;
            // Keeps a column's text within the frame beside its box.
            avgWidth = Math.Min(avgWidth, rect.Width - offset);

			for (int i = 0; i < count; i++)
			{
				if ( (rowHeight * currentY + rowHeight) > rect.Height )
				{
                    // Re-measured from the labels of the column just filled, so wide labels widen
                    // only their own column's step.
                    avgWidth = 5 + Platform.GetStringArrayAverageSizePixels((string[])currentColumLabels.ToArray(typeof(string)), la.Font, 100);
                    avgWidth = Math.Min(avgWidth, rect.Width - offset );

					// align with last row
					// last column, quit
					if (i != 0 ) 
						currentX += avgWidth + legendTextWidth + columnLength;

					// Since avgWidth is clamped to rect.Width minus the box side, the first column
					// never trips this test.
					if (rect.X + currentX + avgWidth > rect.Right) 
					{
						Font messageFont = new Font(FontFamily.GenericSansSerif, 7);

						SizeF msgSize = Platform.GetStringSizePixels(messageString, messageFont);
						Text msgText = new Text(
							new Point(rect.Right - (int)msgSize.Width, rect.Bottom - (int)msgSize.Height + 5),
							messageString);
						msgText.GetLabelStyle().Font = messageFont;
						msgText.Path = Path;
						scene.Add(msgText);

						return;
					}

					currentY = 0;
                    // Starts gathering labels for the new column.
                    currentColumLabels.Clear();
				}
				
				Box box = new Box(new Point(rect.X + currentX, rect.Y + (rowHeight * currentY)), legendTextWidth, legendBoxWidth);
                box.drawColor = this.GetOutlineColor(rows[i]);
				// Forces alpha to 255 so legend boxes are opaque whatever the color model's alpha.
				box.fillColor = Color.FromArgb(255, GetFillColor(rows[i]));
				box.Path = Path;
				box.Caps = PCaps.Skin;
				// Tags the box with its item index, which is item 1 for surface charts.
				box.Row = box.Column = rows[i];
				scene.Add(box);

                currentColumLabels.Add(labels[i]);

				// Text width is the clamped average width, so long labels are laid out within it.
				Rectangle r = new Rectangle(rect.X + currentX + legendTextWidth, rect.Y + (rowHeight * currentY),
					avgWidth, rect.Height);
				Text t = new Text(r, labels[i], new Infragistics.UltraChart.Shared.Styles.LabelStyle());
			    t.labelStyle.Font = la.Font;
				t.labelStyle.FontColor = la.FontColor;
				t.labelStyle.HorizontalAlign = StringAlignment.Near;
                t.labelStyle.VerticalAlign = StringAlignment.Near;
				t.Path = Path;
				scene.Add(t);

				currentY++;
			}

		}
		
		/// <summary>
		/// Chooses row or column labels from the color model's row setting.
		/// </summary>
		string GetLabel(int i, string format)
		{
			return GetLabel(i, format, GetColorByRow());
		}

		
		/// <summary>
		/// Writes the item's values into ChartCore.Environment before formatting; keys not written
		/// here keep values from earlier calls, such as PERCENT_VALUE when the table is null.
		/// </summary>
		string GetLabel( int i, string format, bool pColorByRow)
		{
			ChartCore.Environment["LABEL_RENDER_LOCATION"] = LabelRenderLocation.Legend;
			ChartCore.Environment["ITEM_NUMBER"] = i;
			if(rowsToShowPercentValue != null)
			{
				// A row with no stored percent gets -1.
				ChartCore.Environment["PERCENT_VALUE"] = rowsToShowPercentValue[i] != null ? rowsToShowPercentValue[i] : -1;
			}

			// A negative index means the others entry: its percent comes from the "other" key and
			// its label from resource SR_19.
			if (i >= 0)
			{
				if(pColorByRow)
				{
					ChartCore.Environment["ITEM_LABEL"] = data.GetRowLabel(i);
				}
				else
				{
					ChartCore.Environment["ITEM_LABEL"] = data.GetColumnLabel(i);
				}
			}
			else
			{
				ChartCore.Environment["PERCENT_VALUE"] = rowsToShowPercentValue["other"];
				ChartCore.Environment["ITEM_LABEL"] = SR.GetString("SR_19");
			}
			return LabelFormatter.replaceKeywords(format);
		}

        /// <summary>
        /// Row-colored models take the index as the first argument, others as the second.
        /// </summary>
        private Color GetFillColor(int i)
		{
			return this.GetColorByRow()
                ? this.colorModel.getFillColor(i, 0, 0)
                : this.colorModel.getFillColor(0, i, 0);
		}

		private Color GetOutlineColor(int i)
		{
			// Outline color always takes the index as the second argument, whatever the row
			// setting.
			return this.colorModel.getOutlineColor(0, i, 0);
		}

		private bool GetColorByRow()
		{    
			// Throws InvalidCastException if the color model is not a SimpleColorModel.
			return ((SimpleColorModel)this.colorModel).GetColorByRow();
            
		}
    }
}
