/*
 * Sets up a newly dropped Chart control in the Windows Forms designer so it starts with a ready
 * layout instead of an empty chart. When the designer creates the component,
 * InitializeNewComponent checks that the control is a Chart with no chart areas and no series. It
 * then builds one chart area with four configured axes, a main title, two placeholder series, a
 * custom colour palette and seven hidden triangle-shaped annotations. Series and annotations refer
 * to the area by the string "MainChartArea", and the annotation coordinates are matched by hand to
 * the fixed area and plot positions, so these pieces must change together. The base designer
 * initialisation runs afterwards in every case.
 */
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Design.Behavior;
using System.Drawing;

namespace EvroRen
{
    /// <summary>
    /// Designer for Chart controls; its one override supplies the starting content when the
    /// designer creates a new chart component.
    /// </summary>
    class RLChartDesigner : ControlDesigner
    {
        /// <summary>
        /// The designer calls this for a newly created component. defaultValues is not read here
        /// and goes unchanged to the base implementation at the end.
        /// </summary>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            // A control that is not a Chart skips all of the setup and goes straight to the base
            // call.
            if (Control != null && Control is Chart)
            {
                Chart theChart = Control as Chart;

                // Defaults are added only when the chart has neither areas nor series. A chart
                // that already holds either is left as it is, so the defaults are never layered on
                // top of existing content.
                if ((theChart.ChartAreas.Count == 0) && (theChart.Series.Count == 0))
                {
                    ChartArea theArea = new ChartArea();
                    Title theTitle = new Title();

                    // The series and most annotations below bind to this area by this exact
                    // string. Renaming it here without changing their ChartArea and
                    // ClipToChartArea values would leave them pointing at an area that does not
                    // exist.
                    theArea.Name = "MainChartArea";

                    theArea.AxisX.Title = "Add X Title";
                    theArea.AxisX.TitleFont = new Font("Arial", 10);
                    theArea.AxisX.Enabled = AxisEnabled.True;
                    theArea.AxisX.MajorGrid.LineColor = Color.LightGray;
                    theArea.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                    // Zooming and a scroll bar are enabled on each axis. Together with the cursor
                    // range selection set below, this lets a user drag across the plot to zoom in
                    // and then scroll the zoomed view.
                    theArea.AxisX.ScaleView.Zoomable = true;
                    theArea.AxisX.ScrollBar.Enabled = true;
                    // "0.#" keeps at most one decimal and drops a trailing zero, so 2.46 shows as
                    // 2.5 and 3.0 as 3. VariableCount lets the number of labels change with the
                    // axis length rather than using a fixed interval.
                    theArea.AxisX.LabelStyle.Format = "0.#";
                    theArea.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;

                    theArea.AxisY.Title = "Add Y Title";
                    theArea.AxisY.TitleFont = new Font("Arial", 10);
                    theArea.AxisY.MajorGrid.LineColor = Color.LightGray;
                    theArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                    theArea.AxisY.Enabled = AxisEnabled.True;
                    theArea.AxisY.ScrollBar.Enabled = true;
                    theArea.AxisY.ScaleView.Zoomable = true;
                    theArea.AxisY.LabelStyle.Format = "0.#";
                    theArea.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;

                    // The secondary Y axis repeats the primary Y settings but has no major grid,
                    // so its lines do not double up with the primary grid.
                    theArea.AxisY2.Title = "Add Y2 Title";
                    theArea.AxisY2.TitleFont = new Font("Arial", 10);
                    theArea.AxisY2.Enabled = AxisEnabled.True;
                    theArea.AxisY2.MajorGrid.Enabled = false;
                    theArea.AxisY2.ScrollBar.Enabled = true;
                    theArea.AxisY2.ScaleView.Zoomable = true;
                    theArea.AxisY2.LabelStyle.Format = "0.#";
                    theArea.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;

                    // The top X axis is turned on with its tick marks and grids switched off and
                    // no title text set.
                    theArea.AxisX2.Enabled = AxisEnabled.True;
                    theArea.AxisX2.TitleFont = new Font("Arial",10);
                   
                    
                    theArea.AxisX2.MajorTickMark.Enabled = false;
                    theArea.AxisX2.MinorTickMark.Enabled = false;
                    theArea.AxisX2.MajorGrid.Enabled = false;
                    theArea.AxisX2.MinorGrid.Enabled = false;
                    // Giving the axis a custom label makes it draw that label in place of
                    // automatically generated numeric labels.
                    CustomLabel theXap2Label = new CustomLabel();
                    theXap2Label.Text = "";
                    theArea.AxisX2.CustomLabels.Add(theXap2Label);

                    // The cursor lines do not follow clicks, but range selection stays on. With
                    // the zoomable scale views, a drag still selects an area to zoom.
                    theArea.CursorX.IsUserEnabled = false;
                    theArea.CursorY.IsUserEnabled = false;
                    theArea.CursorX.IsUserSelectionEnabled = true;
                    theArea.CursorY.IsUserSelectionEnabled = true;

                    // With automatic layout off, the area fills a fixed rectangle given in percent
                    // of the chart: X from 3 to 97 and Y from 11 to 96.
                    theArea.Position.Auto = false;
                    theArea.Position.X = 3;                                                            //safe space to make room for YOffset and Trigger and X2Trigger?
                    theArea.Position.Y = 11;                                                           //safe space to make room for X2Trigger.
                    theArea.Position.Height = 85;
                    theArea.Position.Width = 94;
                    // The inner plot is placed in percent of the chart area, not of the chart. In
                    // chart percent this gives a left edge of 3 + 0.125*94 = 14.75 and a right
                    // edge of 3 + 0.895*94 ≈ 87.1. The top is 11 + 0.025*85 ≈ 13.1 and the bottom
                    // is 11 + 0.875*85 ≈ 85.4. The horizontal middle is 3 + 0.51*94 ≈ 50.9 and the
                    // vertical middle is 11 + 0.45*85 ≈ 49.3. The annotation X and Y values below
                    // are these numbers rounded.
                    theArea.InnerPlotPosition.Auto = false;
                    theArea.InnerPlotPosition.X = 12.5f;
                    theArea.InnerPlotPosition.Y = 2.5f;
                    theArea.InnerPlotPosition.Height = 85;
                    theArea.InnerPlotPosition.Width = 77;

                    theChart.ChartAreas.Add(theArea);

                    theTitle.Text = "Add Main Title";
                    theTitle.Font = new Font("Arial", 14);

                    theChart.Titles.Add(theTitle);

                    // Two passes: index 0 creates the primary-axis placeholder and index 1 creates
                    // the secondary one.
                    for (int theDummyIndex = 0; theDummyIndex < 2; theDummyIndex++)
                    {
                        //These dummy series are added to make sure that the properly scaled Y2 axis is shown at design time
                        Series theDummySeries = new Series();
                        theDummySeries.ChartArea = "MainChartArea";
                        theDummySeries.ChartType = SeriesChartType.Line;
                        // The series gets a single point at (1,1) flagged empty, so nothing is
                        // drawn, yet the series still counts as data on its Y axis.
                        theDummySeries.Points.AddXY(1, 1);
                        theDummySeries.Points[0].IsEmpty = true;
                        // Keeping the placeholders out of the legend means an otherwise empty
                        // chart shows no legend entries for them.
                        theDummySeries.IsVisibleInLegend = false;
                        if (theDummyIndex == 0)
                        {
                            theDummySeries.Name = "PrimaryDummy";
                            theDummySeries.YAxisType = AxisType.Primary;
                        }
                        else
                        {
                            theDummySeries.Name = "SecondaryDummy";
                            theDummySeries.YAxisType = AxisType.Secondary;
                        }
                        theChart.Series.Add(theDummySeries);
                    }
                    
                    // With Palette set to None, the chart takes automatic series colours from
                    // PaletteCustomColors, in order, instead of from a built-in palette.
                    theChart.Palette = ChartColorPalette.None;
                     
                    // The offset markers below read entries 2 and 3 of this array. It must
                    // therefore be assigned before them and keep at least four entries.
                    theChart.PaletteCustomColors = new Color[] { Color.FromArgb(83, 81, 84),      //Black
                                                                 Color.FromArgb(107, 76, 154),    //Purple
                                                                 Color.FromArgb(204, 37, 41),     //LaserRed
                                                                 Color.FromArgb(57, 106, 177),    //Blue
                                                                 Color.FromArgb(62, 150, 81),     //Green
                                                                 Color.FromArgb(218, 124, 48),    //Orange
                                                                 Color.FromArgb(146, 36, 40),     //Red
                                                                 Color.FromArgb(148, 139, 61), 
                                                                 Color.FromArgb(83, 81, 84),
                                                                 Color.FromArgb(107, 76, 154),
                                                                 Color.FromArgb(211, 94, 96), 
                                                                 Color.FromArgb(114, 147, 203), 
                                                                 Color.FromArgb(132, 186, 91), 
                                                                 Color.FromArgb(225, 151, 76), 
                                                                 Color.FromArgb(171, 104, 87), 
                                                                 Color.FromArgb(204, 194, 16), 
                                                                 Color.FromArgb(128, 133, 133),
                                                                 Color.FromArgb(144, 103, 167)};

                    // Every marker is a PolygonAnnotation built the same way: hidden, not movable
                    // by the user, sized relative to the chart, shaped by a closed triangle path
                    // and placed at a plot edge worked out from the layout above. Code that shows
                    // or moves a marker has to find it by its Name. This one sets no
                    // ClipToChartArea, so unlike the other markers it is not clipped to the plot,
                    // and it has a white fill inside a black outline.
                    PolygonAnnotation theXOrigin = new PolygonAnnotation();
                    theXOrigin.Name = "XTriggerOrigin";
                    theXOrigin.LineColor = Color.Black;
                    theXOrigin.BackColor = Color.White;
                    theXOrigin.IsSizeAlwaysRelative = true;
                    theXOrigin.Visible = false;
                    theXOrigin.Height = 15;
                    theXOrigin.Width = 12;
                    theXOrigin.AllowMoving = false;
                    
                    // The path has three corners, with the fourth point repeating the first to
                    // close the outline. The base runs along Y = 0 and the apex sits at Y = +10.
                    PointF[] theUpTriPoints3 = new PointF[4];
                    theUpTriPoints3[0].X = -10; theUpTriPoints3[0].Y = 0;
                    theUpTriPoints3[1].X = 10; theUpTriPoints3[1].Y = 0;
                    theUpTriPoints3[2].X = 0; theUpTriPoints3[2].Y = 10;
                    theUpTriPoints3[3].X = -10; theUpTriPoints3[3].Y = 0;
                    theXOrigin.GraphicsPath.AddPolygon(theUpTriPoints3);
                    // Y 13 is the top edge of the plot and X 51 is its horizontal middle, as
                    // traced from the layout above.
                    theXOrigin.Y = 13;
                    theXOrigin.X = 51;

                    theChart.Annotations.Add(theXOrigin);

                    // Same shape and position as XTriggerOrigin, but with a solid black fill and
                    // clipping to the plot area.
                    PolygonAnnotation theXap2 = new PolygonAnnotation();
                    theXap2.Name = "X2Trigger";
                    theXap2.LineColor = Color.Black;
                    theXap2.BackColor = Color.Black;
                    theXap2.IsSizeAlwaysRelative = true;
                    theXap2.ClipToChartArea = "MainChartArea";
                    theXap2.Visible = false;
                    theXap2.Height = 15;
                    theXap2.Width = 12;
                    theXap2.AllowMoving = false;
                    PointF[] theUpTriPoints2 = new PointF[4];
                    theUpTriPoints2[0].X = -10; theUpTriPoints2[0].Y = 0;
                    theUpTriPoints2[1].X = 10; theUpTriPoints2[1].Y = 0;
                    theUpTriPoints2[2].X = 0; theUpTriPoints2[2].Y = 10;
                    theUpTriPoints2[3].X = -10; theUpTriPoints2[3].Y = 0;
                    theXap2.GraphicsPath.AddPolygon(theUpTriPoints2);
                    theXap2.Y = 13;
                    theXap2.X = 51;

                    theChart.Annotations.Add(theXap2);
                    

                    //Trigger Cursors - no user movement ("Gizmos")
                    PolygonAnnotation theXap = new PolygonAnnotation();
                    theXap.Name = "XTrigger";
                    theXap.LineColor = Color.Black;
                    theXap.BackColor = Color.Black;
                    theXap.IsSizeAlwaysRelative = true;
                    theXap.ClipToChartArea = "MainChartArea";
                    theXap.Visible = false;
                    theXap.Height = 15;
                    theXap.Width = 12;
                    theXap.AllowMoving = false;
                    // The apex is at Y = -10, on the other side of the base from the two top
                    // markers, so this triangle is their mirror image.
                    PointF[] theDownTriPoints = new PointF[4];
                    theDownTriPoints[0].X = -10; theDownTriPoints[0].Y = 0;
                    theDownTriPoints[1].X = 10; theDownTriPoints[1].Y = 0;
                    theDownTriPoints[2].X = 0; theDownTriPoints[2].Y = -10;
                    theDownTriPoints[3].X = -10; theDownTriPoints[3].Y = 0;
                    theXap.GraphicsPath.AddPolygon(theDownTriPoints);
                    // Y 85.2 puts this marker at the bottom edge of the plot, which the layout
                    // trace gives as about 85.4.
                    theXap.Y = 85.2;
                    theXap.X = 51;

                    theChart.Annotations.Add(theXap);

                    // Width and height are swapped compared with the X markers, 15 by 12, to match
                    // a triangle lying on its side. Fill and outline use palette entry 2.
                    PolygonAnnotation theYOffset = new PolygonAnnotation();
                    theYOffset.Name = "YOffset";
                    theYOffset.LineColor = theChart.PaletteCustomColors[2];
                    theYOffset.BackColor = theChart.PaletteCustomColors[2];
                    theYOffset.IsSizeAlwaysRelative = true;
                    theYOffset.ClipToChartArea = "MainChartArea";
                    theYOffset.Visible = false;
                    theYOffset.Height = 12;
                    theYOffset.Width = 15;
                    theYOffset.AllowMoving = false;
                    // The base runs along X = 0 and the apex sits at X = +10.
                    PointF[] theLeftEndButton = new PointF[4];
                    theLeftEndButton[0].X = 0; theLeftEndButton[0].Y = 10;
                    theLeftEndButton[1].X = 0; theLeftEndButton[1].Y = -10;
                    theLeftEndButton[2].X = 10; theLeftEndButton[2].Y = 0;
                    theLeftEndButton[3].X = 0; theLeftEndButton[3].Y = 10;
                    theYOffset.GraphicsPath.AddPolygon(theLeftEndButton);
                    // The marker sits at the left plot edge (14.75 rounded) and the vertical
                    // middle of the plot (49.25 rounded).
                    theYOffset.Y = 49.2;
                    theYOffset.X = 14.8;

                    theChart.Annotations.Add(theYOffset);

                    // Mirror of YOffset for the secondary axis. It takes palette entry 3, has its
                    // apex at X = -10 and sits at the right plot edge, 87.1.
                    PolygonAnnotation theY2Offset = new PolygonAnnotation();
                    theY2Offset.Name = "Y2Offset";
                    theY2Offset.LineColor = theChart.PaletteCustomColors[3];
                    theY2Offset.BackColor = theChart.PaletteCustomColors[3];
                    theY2Offset.IsSizeAlwaysRelative = true;
                    theY2Offset.ClipToChartArea = "MainChartArea";
                    theY2Offset.Visible = false;
                    theY2Offset.Height = 12;
                    theY2Offset.Width = 15;
                    theY2Offset.AllowMoving = false;
                    PointF[] theRightEndButton = new PointF[4];
                    theRightEndButton[0].X = 0; theRightEndButton[0].Y = 10;
                    theRightEndButton[1].X = 0; theRightEndButton[1].Y = -10;
                    theRightEndButton[2].X = -10; theRightEndButton[2].Y = 0;
                    theRightEndButton[3].X = 0; theRightEndButton[3].Y = 10;
                    theY2Offset.GraphicsPath.AddPolygon(theRightEndButton);
                    theY2Offset.Y = 49.2;
                    theY2Offset.X = 87.1;

                    theChart.Annotations.Add(theY2Offset);

                    // Same shape, size and position as YOffset but drawn in black, so the two
                    // overlap at the left edge.
                    PolygonAnnotation theYTrigger = new PolygonAnnotation();
                    theYTrigger.Name = "YTrigger";
                    theYTrigger.LineColor = Color.Black;
                    theYTrigger.BackColor = Color.Black;
                    theYTrigger.IsSizeAlwaysRelative = true;
                    theYTrigger.ClipToChartArea = "MainChartArea";
                    theYTrigger.Visible = false;
                    theYTrigger.Height = 12;
                    theYTrigger.Width = 15;
                    theYTrigger.AllowMoving = false;
                    PointF[] theLeftTriPoints = new PointF[4];
                    theLeftEndButton[0].X = 0; theLeftEndButton[0].Y = 10;
                    theLeftEndButton[1].X = 0; theLeftEndButton[1].Y = -10;
                    theLeftEndButton[2].X = 10; theLeftEndButton[2].Y = 0;
                    theLeftEndButton[3].X = 0; theLeftEndButton[3].Y = 10;
                    theYTrigger.GraphicsPath.AddPolygon(theLeftEndButton);
                    theYTrigger.Y = 49.2;
                    theYTrigger.X = 14.8;

                    theChart.Annotations.Add(theYTrigger);

                    // Black counterpart of Y2Offset, with the same mirrored triangle at the right
                    // plot edge and vertical middle.
                    PolygonAnnotation theY2Trigger = new PolygonAnnotation();
                    theY2Trigger.Name = "Y2Trigger";
                    theY2Trigger.LineColor = Color.Black;
                    theY2Trigger.BackColor = Color.Black;
                    theY2Trigger.IsSizeAlwaysRelative = true;
                    theY2Trigger.ClipToChartArea = "MainChartArea";
                    theY2Trigger.Visible = false;
                    theY2Trigger.Height = 12;
                    theY2Trigger.Width = 15;
                    theY2Trigger.AllowMoving = false;
                    PointF[] theRightTriPoints = new PointF[4];
                    theRightTriPoints[0].X = 0; theRightTriPoints[0].Y = 10;
                    theRightTriPoints[1].X = 0; theRightTriPoints[1].Y = -10;
                    theRightTriPoints[2].X = -10; theRightTriPoints[2].Y = 0;
                    theRightTriPoints[3].X = 0; theRightTriPoints[3].Y = 10;
                    theY2Trigger.GraphicsPath.AddPolygon(theRightTriPoints);
                    theY2Trigger.Y = 49.2;
                    theY2Trigger.X = 87.1;

                    theChart.Annotations.Add(theY2Trigger);


                }

            }
            // Runs whether or not the defaults were added, after all chart content is in place.
            base.InitializeNewComponent(defaultValues);
        }
    }

}
