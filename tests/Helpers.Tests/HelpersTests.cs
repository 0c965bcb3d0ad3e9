using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Input;
using NationalInstruments.UI;
using UpgradeHelpers.C1AeCommandBox;
using UpgradeHelpers.C1Report;
using UpgradeHelpers.C1VtChart;
using UpgradeHelpers.CWUIControls;
using UpgradeHelpers.F1Book;
using UpgradeHelpers.Helpers;
using UpgradeHelpers.SyteNix;
using Xunit;

namespace Helpers.Tests
{
    /// <summary>
    /// Exercises the upgrade helper controls through their public members and the child controls
    /// they create.
    /// </summary>
    public class HelpersTests
    {
        [Fact]
        public void AeCommandBoxClicksAsButtonAndAsMenuAndRefusesAnUnknownStyle()
        {
            var box = new AeCommandBox();
            // The box's first child is asserted to be the plain button and its second the split
            // button; the casts depend on that order.
            var button = (C1Button)box.Controls[0];
            var split = (C1SplitButton)box.Controls[1];
            int clicks = 0;
            box.ButtonClick += (s, e) => clicks++;
            // In CommandButton style the split button stays hidden, and a click on the plain
            // button raises ButtonClick once.
            box.Style = CommandBoxStyles.CommandButton;
            Assert.False(split.Visible);
            button.PerformClick();
            Assert.Equal(1, clicks);

            DropDownItemMenuClickedEventArgs picked = null;
            box.MenuClick += (s, e) => picked = e;
            // Appearance is set before Style, and the split button is asserted to carry it once
            // the menu style shows it.
            box.Appearance = FlatStyle.Flat;
            box.Style = CommandBoxStyles.MenuPopup;
            box.Menu.Add(new DropDownItem("Open"));
            box.Menu.Add(new DropDownItem("Save"));
            Assert.True(split.Visible);
            Assert.Equal(FlatStyle.Flat, split.FlatStyle);
            // The split button is clicked before an item is picked from its context menu.
            // MenuClick reports the picked item and the box as its owner.
            split.PerformClick();
            split.ContextMenuStrip.Items[1].PerformClick();
            Assert.Equal("Save", picked.ClickedItem.Text);
            Assert.Same(box, picked.Owner);

            // The value 5 lies outside the styles used here. Assert.Throws needs the exact type,
            // so the setter must throw Exception itself, not a subclass.
            Assert.Throws<Exception>(() => box.Style = (CommandBoxStyles)5);
        }

        [Fact]
        public void VSPrinterWritesAParagraphAndATableAndExportsHtml()
        {
            // A fresh GUID in the name keeps concurrent runs from sharing one export file.
            string file = Path.Combine(Path.GetTempPath(), "vsp-" + Guid.NewGuid().ToString("N") + ".html");
            var printer = new C1PrintPreviewControlExtension();
            printer.StartDoc();
            printer.FontName = "Arial";
            printer.FontSize = 10;
            // Two paragraphs set one after the other are asserted to come out in a single <P>,
            // split by <hr>.
            printer.Paragraph = "Hello";
            printer.Paragraph = "world";
            // '|' splits cells and ';' splits rows. The first row of Table gives each column's
            // alignment ('<' left, '>' right) and width in twips, and makes no <TR> of its own.
            printer.TableSep = "|;";
            printer.Table = "<1440|>1440;a|b;c  d|e";
            printer.ExportFormat = C1PrintDocumentExtension.ExportFormatSettings.vpxDHTML;
            printer.ExportFile = file;
            printer.EndDoc();

            string html = File.ReadAllText(file);
            Assert.Equal(1, printer.PageCount);
            Assert.Contains("<P>Hello<hr>world</P>", html);
            Assert.Contains("WIDTH=182>", html);
            Assert.Contains("<P align=\"right\">b</P>", html);
            // Repeated spaces inside a cell survive as &nbsp; entities.
            Assert.Contains("c&nbsp;&nbsp;d", html);
            // Split gives one piece more than there are separators, so the count of "<TR>" is
            // Length - 1: here 2, for rows "a|b" and "c  d|e".
            Assert.Equal(2, html.Split(new[] { "<TR>" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void CWGraphPlotsAndItsArrayStatisticsAndDspHelpersCompute()
        {
            var graph = new CWGraph();
            graph.AddPlot();
            graph.AddPlot();
            // Plot tags are 1-based: the second plot added is "Plot-2".
            Assert.Equal("Plot-2", graph.PlotsScatter[1].Tag);
            // PlotXY draws on the scatter graph, so the graph stops being a waveform graph.
            graph.PlotXY(new[] { 1.0, 2.0 }, new[] { 3.0, 4.0 });
            Assert.False(graph.IsWaveFormGraph);
            Assert.Equal(new[] { 3.0, 4.0 }, graph.PlotsScatter[0].GetYData());
            graph.PlotsWaveForm[1].PlotY(new object[] { 5.0, 6.0, 7.0 });
            Assert.True(graph.IsWaveFormGraph);
            // PlotY with no X data numbers the points 0, 1, 2.
            Assert.Equal(new[] { 0.0, 1.0, 2.0 }, graph.PlotsWaveForm[1].GetXData());
            // Removing plot 0 drops it from both plot lists: each goes from 2 to 1.
            graph.RemovePlotAt(0);
            Assert.Single(graph.PlotsWaveForm);
            Assert.Single(graph.PlotsScatter);

            var array = new CWArray();
            var jagged = new[] { new[] { 1.0 }, new[] { 2.0, 3.0 } };
            // CopyArray copies the inner arrays too, so writing to copy[1][0] leaves jagged[1][0]
            // at 2.
            var copy = (double[][])array.CopyArray(jagged);
            copy[1][0] = 9;
            Assert.Equal(2.0, jagged[1][0]);
            Assert.Equal(new[] { -2.0, 3.0, 0.0 }, array.NegArray(new[] { 2.0, -3.0, 0.0 }));
            Assert.Equal(6.0, array.SumArray(new[] { 1.0, 2.0, 3.0 }));

            double slope, intercept, residue;
            // The points lie exactly on y = 2x + 1: (0,1), (1,3), (2,5), (3,7). So the slope is 2
            // and the intercept 1.
            new CWStat().LinFit(new[] { 0.0, 1.0, 2.0, 3.0 }, new[] { 1.0, 3.0, 5.0, 7.0 }, out slope, out intercept, out residue);
            Assert.Equal(2.0, slope, 9);
            Assert.Equal(1.0, intercept, 9);
            Assert.Equal(2.5, new CWStat().Mean(new object[] { 1.0, 4.0 }));

            var dsp = new CWDSP();
            double enbw, gain;
            double[] windowed;
            // Window 1 on 64 equal samples is asserted to give ENBW 1.5 and coherent gain 0.5.
            dsp.ScaledWindow(Enumerable.Repeat(1.0, 64).ToArray(), 1, out windowed, out enbw, out gain);
            Assert.Equal(1.5, enbw, 6);
            Assert.Equal(0.5, gain, 6);
            // A 5 Hz and a 200 Hz sine, sampled at 1000 samples per second for one second.
            double[] signal = Enumerable.Range(0, 1000).Select(i => Math.Sin(2 * Math.PI * 5 * i / 1000.0) + Math.Sin(2 * Math.PI * 200 * i / 1000.0)).ToArray();
            double[] low = dsp.BwLPF(signal, 1000.0, 50.0, 4);
            // The first 500 samples are skipped so the filter's start-up transient is gone. What
            // is left is the 5 Hz sine with a peak near 1.
            double[] tail = low.Skip(500).ToArray();
            Assert.InRange(tail.Max(), 0.9, 1.1);
            double[] spectrum;
            double step;
            // 400 samples × 0.001 s = 0.4 s, so the frequency step is 1 / 0.4 = 2.5 Hz. The 5 Hz
            // peak falls in bin 2.
            dsp.AutoPowerSpectrum(tail.Take(400).ToArray(), 0.001, out spectrum, out step);
            Assert.Equal(2.5, step, 9);
            int peak = Array.IndexOf(spectrum, spectrum.Max());
            Assert.Equal(5.0, peak * step, 9);
            Assert.Throws<NullReferenceException>(() => dsp.ScaledWindow(new double[4], 12, out windowed, out enbw, out gain));
            // Window 10 leaves the samples unchanged, with ENBW and gain both 1.
            dsp.ScaledWindow(Enumerable.Repeat(2.0, 8).ToArray(), 10, out windowed, out enbw, out gain);
            Assert.Equal(Enumerable.Repeat(2.0, 8).ToArray(), windowed);
            Assert.Equal(1.0, enbw, 6);
            Assert.Equal(1.0, gain, 6);
        }

        [Fact]
        public void CWGraphDraggingARangeAnnotationReportsTheChange()
        {
            // The size is given so that PlotAreaBounds has room to map data to pixels.
            var graph = new CWGraph { Size = new System.Drawing.Size(400, 300) };
            graph.InteractionMode = GraphInteractionModes.DragAnnotationCaption;
            var graphControl = graph.WafeFormGraph;
            graphControl.XAxes[0].Range = new Range(0, 100);
            graphControl.YAxes[0].Range = new Range(0, 10);
            var range = new XYRangeAnnotation(new Range(10, 20), new Range(2, 8));
            graph.Annotations.Add(range);
            var changes = new System.Collections.Generic.List<CWGraph.AnnotationsChangeEventArgs>();
            graph.AnnotationsChange += (s, e) => changes.Add(e);
            var area = graph.PlotAreaBounds;
            // Maps data to pixels on axes 0..100 and 0..10. Screen y grows downward, so y is
            // measured up from Bottom. For example, x = 15 lands at Left + 0.15 × Width.
            Func<double, double, MouseEventArgs> at = (x, y) => new MouseEventArgs(MouseButtons.Left, 1,
                area.Left + (int)(x / 100 * area.Width), area.Bottom - (int)(y / 10 * area.Height), 0);
            // The mouse handlers are protected, so they are raised by reflection on the graph
            // control.
            var raise = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            raise.Invoke(graphControl, new object[] { at(15, 5) });
            typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(graphControl, new object[] { at(12, 5) });
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(graphControl, new object[] { at(12, 5) });
            // The press at x = 15 and the release at x = 12 move only the minimum. Pixel
            // truncation can shift it off 12, hence the range 11..13.
            Assert.InRange(range.XRange.Minimum, 11.0, 13.0);
            Assert.Equal(20.0, range.XRange.Maximum);
            // One event comes while tracking and one at release, when btracking is false.
            Assert.Equal(2, changes.Count);
            Assert.True(changes[0].btracking && changes[0].XYRangeAnnotation && changes[0].Index == 0);
            Assert.False(changes[1].btracking);
        }

        [Fact]
        public void CtdEditHelperFormatsDatesAndTimesAndRefusesAnInvalidDate()
        {
            // The culture is pinned so that month names such as "July" and date parsing do not
            // vary between machines.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var edit = new CtdEditHelper();
            edit.FormatType = CtdEditHelper.FormatTypeEnum.Format_DDMMYY;
            edit.LongYear = true;
            // 45000 as an OLE Automation date is 15 March 2023.
            edit.Date = 45000;
            Assert.Equal("15 03 2023", edit.Text);
            edit.MonthFormat = CtdEditHelper.MonthFormatEnum.Long;
            edit.Text = "2023-07-04 18:00";
            Assert.Equal("04 July 2023", edit.Text);
            // 4 July 2023 is 45111. The 18:00 time of the text is dropped, so Date stays a whole
            // day.
            Assert.Equal(45111, edit.Date);
            Assert.Throws<FormatException>(() => edit.Text = "2023-02-30");

            edit.FormatType = CtdEditHelper.FormatTypeEnum.Format_HHMMSS;
            edit.Text = "13:45";
            // Minutes count from midnight: 13 × 60 + 45 = 825. The text reads back in 12-hour form
            // as "01:45".
            Assert.Equal(825, edit.Minutes);
            Assert.Equal("01:45", edit.Text);
        }

        [Fact]
        public void F1BookKeepsCellDataSharedWithItsViewAndReportsNotUpgradedMembers()
        {
            var book = new F1BookHelper();
            book.set_TextRC(1, 1, "1234.5");
            book.set_TextRC(2, 1, "total");
            var format = new F1CellFormat();
            // "#,##0.00" turns the stored text "1234.5" into "1,234.50".
            format.NumberFormat(book, "#,##0.00");
            Assert.Equal("1,234.50", book.get_TextRC(1, 1));
            Assert.Equal("#,##0.00", format.NumberFormat());

            var view = new F1BookView();
            // Once attached, the view and the book share cell data: writes through either one are
            // read back through the other.
            view.AttachToSS(book);
            view.set_NumberRC(3, 2, 7);
            Assert.Equal(7, book.get_NumberRC(3, 2));
            Assert.Equal("total", view.get_TextRC(2, 1));

            // The EndEdit handler cancels when the new text is "bad", so the cell keeps "total".
            book.EndEdit += (s, e) => e.GetCancel() = e.editString == "bad";
            book.set_TextRC(2, 1, "bad");
            Assert.Equal("total", book.get_TextRC(2, 1));

            format.BorderStyle(F1BorderConstants.F1LeftBorder, F1BorderStyleConstants.F1BorderThin);
            format.BorderStyle(F1BorderConstants.F1TopBorder, F1BorderStyleConstants.F1BorderThick);
            var borders = format.BorderStyle();
            // Borders set one side at a time combine: the sides are OR-ed flags and the styles
            // follow in the order they were set.
            Assert.Equal(F1BorderConstants.F1LeftBorder | F1BorderConstants.F1TopBorder, borders.Item1);
            Assert.Equal(new[] { F1BorderStyleConstants.F1BorderThin, F1BorderStyleConstants.F1BorderThick }, borders.Item2);
            format.BorderColor(F1BorderConstants.F1TopBorder, System.Drawing.Color.Red);
            var colors = format.BorderColor();
            // Only the top border got a color, so only that side comes back.
            Assert.Equal(F1BorderConstants.F1TopBorder, colors.Item1);
            Assert.Equal(new[] { System.Drawing.Color.Red }, colors.Item2);

            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            // The listener is attached only around FindNext, so the log holds that call's
            // not-upgraded trace.
            Trace.Listeners.Add(listener);
            Assert.False(new F1FindReplaceInfo(1, 1).FindNext());
            Trace.Listeners.Remove(listener);
            listener.Flush();
            Assert.Contains("TTF160.F1Book.FindNext", log.ToString());
        }

        [Fact]
        public void VtColorReadsBackTheColourSet()
        {
            var color = new VtColor();
            color.Set(255, 128, 0);
            Assert.Equal(new[] { 255, 128, 0 }, new[] { color.Red, color.Green, color.Blue });
        }

        [Fact]
        public void VSPrinterKeepsTheFooterOnTheLastPageAndDrawsEllipsesInInches()
        {
            var printer = new C1PrintPreviewControlExtension();
            // Reads the footer of the last page's own layout, or the document's layout when the
            // last page has none.
            Func<string> lastPageFooter = () => ((C1.C1Preview.RenderTable)(printer.Document.PageLayouts.LastPage.PageFooter ?? printer.Document.PageLayout.PageFooter)).Cells[0, 0].Text;
            // "%d" in the footer becomes the [PageNo] tag.
            printer.Footer = "Page %d";
            printer.StartDoc();
            // Coordinates are in twips (1440 per inch): 1440..4320 is 2 inches wide and 1440..2880
            // is 1 inch tall.
            printer.X1 = 1440;
            printer.Y1 = 1440;
            printer.X2 = 4320;
            printer.Y2 = 2880;
            printer.Draw = C1PrintDocumentExtension.DrawSettings.doEllipse;
            printer.EndDoc();
            var ellipse = printer.Document.Body.Children.OfType<C1.C1Preview.RenderEllipse>().Single();
            Assert.Equal(2.0, ellipse.Location.Width, 4);
            Assert.Equal(1.0, ellipse.Location.Height, 4);
            Assert.Equal("Page [PageNo]", lastPageFooter());

            // Of two footers set before a document, the last page gets the later one.
            printer.Footer = "Total";
            printer.Footer = "End";
            printer.StartDoc();
            printer.Paragraph = "Hello";
            printer.EndDoc();
            Assert.Equal("End", lastPageFooter());
        }

        [Fact]
        public void CWGraphPlotsOfEitherGraphPlotXYAndPlotY()
        {
            var graph = new CWGraph();
            graph.AddPlot();
            // Plots[0] accepts both PlotXY (scatter) and PlotY (waveform).
            graph.Plots[0].PlotXY(new[] { 1.0, 2.0 }, new[] { 3.0, 4.0 });
            Assert.Equal(new[] { 3.0, 4.0 }, graph.PlotsScatter[0].GetYData());
            graph.Plots[0].PlotY(new[] { 5.0, 6.0 });
            Assert.Equal(new[] { 5.0, 6.0 }, graph.PlotsWaveForm[0].GetYData());
        }

        [Fact]
        public void CtdEditHelperGivesTodaysDateTheTimeOfDayAndItsCaret()
        {
            var edit = new CtdEditHelper();
            // CurrentDate gives today's midnight as an OLE Automation date.
            Assert.Equal(DateTime.Today, DateTime.FromOADate(edit.CurrentDate()));

            // CurrentTime is in seconds since midnight. It is read before DateTime.Now, so the
            // difference is never negative.
            long time = edit.CurrentTime();
            Assert.InRange(DateTime.Now.TimeOfDay.TotalSeconds - time, 0, 60);
            // Minutes is whole seconds divided by 60, rounded down.
            Assert.Equal(time / 60, edit.Minutes);
            ((MaskedTextBox)edit.Controls[0]).SelectionStart = 3;
            // The caret position is read from the inner MaskedTextBox.
            Assert.Equal(3, edit.CaretPosition());
        }

        // SubsetArray takes 2-D columns as {start, count} like rows, and ClearArray clears every element.
        [Fact]
        public void CWArraySubsetsColumnsByStartAndCountAndClearsAWholeMatrix()
        {
            var array = new CWArray();
            var data = new double[,] { { 1, 2, 3 }, { 4, 5, 6 } };
            // Rows {0, 2} take rows 0..1 and columns {1, 2} take columns 1..2, leaving
            // {{2,3},{5,6}}.
            var subset = array.SubsetArray(data, new object[] { new object[] { 0, 2 }, new object[] { 1, 2 } });
            Assert.Equal(new double[,] { { 2, 3 }, { 5, 6 } }, subset);
            // ClearArray zeroes the array passed in, in place.
            array.ClearArray(data);
            Assert.Equal(new double[,] { { 0, 0, 0 }, { 0, 0, 0 } }, data);
        }
    }
}
