/*
 * Adds plot calls to NI XYPlot objects and hands the data on to CWGraph's static helpers. Each
 * method finds the plot's index in the Plots collection of the graph that owns it. It then climbs
 * from that graph to its parent CWGraph control and passes the index along, so the helper draws on
 * the plot at that position. Calls with both X and Y data go to the CWGraph's scatter graph, and
 * calls with only X or only Y data go to its waveform graph. Each plot's Owner must be a
 * WaveformGraph or ScatterGraph whose parent control is a CWGraph.
 */
using System;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace UpgradeHelpers.CWUIControls
{
    public static class Extensions
    {
        /// <summary>
        /// The type test picks which owner cast applies. A WaveformPlot is looked up in a
        /// WaveformGraph, and anything else is treated as a ScatterPlot in a ScatterGraph. A
        /// mismatched owner, or a parent that is not a CWGraph, throws InvalidCastException.
        /// </summary>
        public static void PlotXY(this XYPlot plot, Object xData, Object yData)
        {
            int PlotNr = 0;
            if (plot is NationalInstruments.UI.WaveformPlot)
            {
                PlotNr = ((WaveformGraph)plot.Owner).Plots.IndexOf(plot as WaveformPlot);
            }
            else
            {
                PlotNr = ((ScatterGraph)plot.Owner).Plots.IndexOf(plot as ScatterPlot);
            }
            // Whatever the plot type, the call goes to the scatter graph of the plot's CWGraph, at
            // the same index (plots are added in pairs).
            CWGraph.ScatterPlotXY(((CWGraph)((System.Windows.Forms.Control)plot.Owner).Parent).ScatterGraph, xData, yData, PlotNr);
        }
        public static void PlotXYAppend(this XYPlot plot, Object xData, Object yData)
        {
            int PlotNr = 0;
            if (plot is NationalInstruments.UI.WaveformPlot)
            {
                PlotNr = ((WaveformGraph)plot.Owner).Plots.IndexOf(plot as WaveformPlot);
            }
            else
            {
                PlotNr = ((ScatterGraph)plot.Owner).Plots.IndexOf(plot as ScatterPlot);
            }
            // Appends rather than replaces, on the scatter graph as in PlotXY.
            CWGraph.ScatterPlotXYAppend(((CWGraph)((System.Windows.Forms.Control)plot.Owner).Parent).ScatterGraph, xData, yData, PlotNr);
        }
        public static void PlotY(this XYPlot plot, Object yData)
        {
            int PlotNr = 0;
            if (plot is NationalInstruments.UI.WaveformPlot)
            {
                PlotNr = ((WaveformGraph)plot.Owner).Plots.IndexOf(plot as WaveformPlot);
            }
            else
            {
                PlotNr = ((ScatterGraph)plot.Owner).Plots.IndexOf(plot as ScatterPlot);
            }
            // Y-only data goes through the waveform graph of the plot's CWGraph.
            CWGraph.WaveFormPlotY(((CWGraph)((System.Windows.Forms.Control)plot.Owner).Parent).WafeFormGraph, yData, PlotNr);
        }
        /// <summary>
        /// This Y-only append goes to the waveform graph, as PlotY does, and uses the same index
        /// lookup.
        /// </summary>
        public static void PlotYAppend(this XYPlot plot, Object yData)
        {
            int PlotNr = 0;
            if (plot is NationalInstruments.UI.WaveformPlot)
            {
                PlotNr = ((WaveformGraph)plot.Owner).Plots.IndexOf(plot as WaveformPlot);
            }
            else
            {
                PlotNr = ((ScatterGraph)plot.Owner).Plots.IndexOf(plot as ScatterPlot);
            }
            CWGraph.WaveFormPlotYAppend(((CWGraph)((System.Windows.Forms.Control)plot.Owner).Parent).WafeFormGraph, yData, PlotNr);
        }
        /// <summary>
        /// start and increment are forwarded unchanged to WaveFormPlotX; when they are omitted,
        /// both arrive as -1.
        /// </summary>
        public static void PlotX(this XYPlot plot, Object xData,double start=-1,double increment=-1)
        {
            int PlotNr = 0;
            if (plot is NationalInstruments.UI.WaveformPlot)
            {
                PlotNr = ((WaveformGraph)plot.Owner).Plots.IndexOf(plot as WaveformPlot);
            }
            else
            {
                PlotNr = ((ScatterGraph)plot.Owner).Plots.IndexOf(plot as ScatterPlot);
            }
        
            // X-only data goes through the waveform graph of the plot's CWGraph, as in PlotY.
            CWGraph.WaveFormPlotX(((CWGraph)((System.Windows.Forms.Control)plot.Owner).Parent).WafeFormGraph, xData, start,increment, PlotNr);
        }
        /// <summary>
        /// Unlike PlotX, this method takes no start or increment, so only the data and the plot
        /// index reach WaveFormPlotXAppend.
        /// </summary>
        public static void PlotXAppend(this XYPlot plot, Object xData)
        {
            int PlotNr = 0;
            if (plot is NationalInstruments.UI.WaveformPlot)
            {
                PlotNr = ((WaveformGraph)plot.Owner).Plots.IndexOf(plot as WaveformPlot);
            }
            else
            {
                PlotNr = ((ScatterGraph)plot.Owner).Plots.IndexOf(plot as ScatterPlot);
            }
            CWGraph.WaveFormPlotXAppend(((CWGraph)((System.Windows.Forms.Control)plot.Owner).Parent).WafeFormGraph, xData, PlotNr);
        }
    }
}
