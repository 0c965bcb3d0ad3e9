using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace UpgradeHelpers.CWUIControls
{
    /// <summary>
    /// Combines a waveform graph and a scatter graph in one control and forwards calls to the graph that is currently shown.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    public partial class CWGraph : UserControl, IXYGraph, IGraph, IControlBase, IComponent, IDisposable, IServiceProvider, ICWGraph
    {
        #region Enumerations
        /// <summary>
        /// Identifies the type of graph to construct.
        /// </summary>		
        public enum GraphTypeEnum
        {
           

            /// <summary>
            /// Constructs a Waveform Graph.
            /// </summary>
            WaveFormGraph = 0,


            /// <summary>
            /// Constructs a Scatter Graph.
            /// </summary>
            ScatterGraph = 1
        }
        #endregion
        #region "Winforms Common Members"
        private bool ScatterPlotUpdate = false;
        private bool WaveFormPlotUpdate = false;
        /// <summary>
        /// Selects the graph that every forwarding member uses. It starts true to match the
        /// designer, which shows the waveform graph and hides the scatter graph.
        /// </summary>
        private bool isWaveFormGraph = true;
        /// <summary>
        /// Computationally Optimising Plots. To use common interface for both Waveforms and Scatter plots.
        /// </summary>
        private IList<XYPlot> _WaveFormplot = new List<XYPlot>();
        /// <summary>
        /// Each list mirrors its graph's Plots collection, so Plots can return one
        /// IList&lt;XYPlot&gt; for either graph type. These are separate lists: adding to them does
        /// not add a plot to a graph.
        /// </summary>
        private IList<XYPlot> _Scatterplot = new List<XYPlot>();
        public CWGraph()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the mirrors pick up any plots the designer
            // created.
            SetReadOnlyProperties();
        }
        /// <summary>
        /// To set isWaveFormGraph property is graph type is waveforms else is scattergraph.
        /// </summary>
        /// <value>
        /// true if graph is waveform graph, false if is scatter graph.
        /// </value>
        public bool IsWaveFormGraph
        {
            get
            {
                return isWaveFormGraph;
            }
            set
            {
                isWaveFormGraph = value;
                // Setting this switches the visible graph, the same way plotting to a graph does.
                if (isWaveFormGraph)
                    SetVisible(GraphTypeEnum.WaveFormGraph);
                else
                    SetVisible(GraphTypeEnum.ScatterGraph);
            }
        }

        private void CWGraph_Resize(object sender, EventArgs e)
        {
            // Both graphs are sized to the control even while hidden, so whichever one is shown
            // next already fits.
            waveformGraph.Width = this.Width;
            waveformGraph.Height = this.Height;
            scatterGraph.Width = this.Width;
            scatterGraph.Height = this.Height;
        }

        /// <summary>
        /// Shows the graph of the given type and hides the other one.
        /// </summary>
        /// <param name="graphType">The graph type.</param>
        private void SetVisible(GraphTypeEnum graphType)
        {
            if (graphType == GraphTypeEnum.WaveFormGraph)
            {
                waveformGraph.Visible = true;
                scatterGraph.Visible = false;
                isWaveFormGraph = true;
            }
            else if (graphType == GraphTypeEnum.ScatterGraph)
            {
                waveformGraph.Visible = false;
                scatterGraph.Visible = true;
                isWaveFormGraph = false;
            }
        }

        /// <summary>
        /// Shows the given graph and hides the other graph of its owning CWGraph.
        /// </summary>
        /// <param name="graphType">The graph type.</param>
        /// <param name="graph">The graph.</param>
        private static void SetVisible(GraphTypeEnum graphType, object graph)
        {
            // The graph's Parent must be a CWGraph. A graph placed elsewhere throws
            // InvalidCastException, and one with no parent throws NullReferenceException. The
            // owner's flag is updated here so its later forwarding calls go to the graph just
            // plotted to.
            if (graphType == GraphTypeEnum.WaveFormGraph)
            {
                ((WaveformGraph)graph).Visible = true;
                CWGraph owner = (CWGraph)((Control)graph).Parent;
                owner.scatterGraph.Visible = false;
                owner.isWaveFormGraph = true;
            }
            else if (graphType == GraphTypeEnum.ScatterGraph)
            {
                CWGraph owner = (CWGraph)((Control)graph).Parent;
                owner.waveformGraph.Visible = false;
                ((ScatterGraph)graph).Visible = true;
                owner.isWaveFormGraph = false;
            }
        }

        private void SetReadOnlyProperties()
        {
            UpdatePlots();
        }

		    #region Interface Parameters
		    /// <summary>
		    /// Read and written on the visible graph only. Each graph keeps its own mode, so
		    /// switching graphs can change the effective mode, and the mouse handlers test this
		    /// value.
		    /// </summary>
		    public NationalInstruments.UI.GraphInteractionModes InteractionMode
		    {
		    get
		    {
                        if (isWaveFormGraph)
                            return waveformGraph.InteractionMode;    
                        else
                            return scatterGraph.InteractionMode;
                }
                set
                {
                    if (isWaveFormGraph)
                        waveformGraph.InteractionMode = value;
                      else
                        scatterGraph.InteractionMode = value;
                }
            }

        /// <summary>
        /// Returns the mirror list of the visible graph, not the graph's own collection. AddPlot,
        /// AddPlotRange, RemovePlot, RemovePlotAt and ClearPlots keep the mirrors in step, but only
        /// some plot calls rebuild them. After other plot overloads, Plots can differ from
        /// PlotsWaveForm or PlotsScatter.
        /// </summary>
        public IList<XYPlot> Plots
        {
            get
            {
                
                if (isWaveFormGraph)
                    return _WaveFormplot;
                else
                    return _Scatterplot;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public NationalInstruments.UI.WaveformPlotCollection PlotsWaveForm
        {
            get { return waveformGraph.Plots; }
        }
        [System.ComponentModel.Browsable(false)]
        public NationalInstruments.UI.ScatterPlotCollection PlotsScatter
        {
            get { return scatterGraph.Plots; }
        }
        [System.ComponentModel.Browsable(false)]
        public NationalInstruments.UI.WindowsForms.WaveformGraph WafeFormGraph
        {
            get { return waveformGraph; }
        }


        [System.ComponentModel.Browsable(false)]
        public NationalInstruments.UI.WindowsForms.ScatterGraph ScatterGraph
        {
            get { return scatterGraph; }
        }

        public event AfterDrawEventHandler AfterDrawPlotArea;

        public event BeforeDrawEventHandler BeforeDrawPlotArea;

        public event CollectionChangeEventHandler PlotsChanged;

        public event ActionEventHandler Zoom;

        /// <summary>
        /// Event to take appropriate actions on zoom/pan reset.
        /// </summary>
        public event ActionEventHandler ZoomPanReset;

        public event ActionEventHandler ZoomPanUndone;

        /// <summary>
        /// Styling setters reach only the visible graph. A value set before a switch does not carry
        /// over to the other graph.
        /// </summary>
        public Border PlotAreaBorder
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.PlotAreaBorder;
                else
                    return scatterGraph.PlotAreaBorder;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.PlotAreaBorder = value;
                else
                    scatterGraph.PlotAreaBorder = value;
            }
        }

        /// <summary>
        /// Pixel rectangle of the visible graph's plot area; InverseMap uses it to convert mouse
        /// positions.
        /// </summary>
        public Rectangle PlotAreaBounds
        {
            get
            {
                if (isWaveFormGraph)
                   return waveformGraph.PlotAreaBounds;
                else
                    return scatterGraph.PlotAreaBounds;
            }
        }

        public Color PlotAreaColor
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.PlotAreaColor;
                else
                    return scatterGraph.PlotAreaColor;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.PlotAreaColor = value;
                else
                    scatterGraph.PlotAreaColor = value;
            }
        }

        public Image PlotAreaImage
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.PlotAreaImage;
                else
                   return scatterGraph.PlotAreaImage;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.PlotAreaImage = value;
                else
                scatterGraph.PlotAreaImage = value;
            }
        }

        public ImageAlignment PlotAreaImageAlignment
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.PlotAreaImageAlignment;
                else
                   return scatterGraph.PlotAreaImageAlignment;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.PlotAreaImageAlignment = value;
                else
                     scatterGraph.PlotAreaImageAlignment = value;
            }
        }

        public Color SelectionColor
        {
            get
            {
                if (isWaveFormGraph)
                     return waveformGraph.SelectionColor;
                else

                     return scatterGraph.SelectionColor;
            }
            set
            {
                if (isWaveFormGraph)
                   waveformGraph.SelectionColor = value;
                else
                   scatterGraph.SelectionColor = value;
            }
        }

        public int InteractionHistoryCount
        {
            get
            {
                // Each graph keeps its own zoom and pan history, so this count and the undo and
                // reset calls below apply to the visible graph only.
                if (isWaveFormGraph)
                    return waveformGraph.InteractionHistoryCount;
                else
                    return scatterGraph.InteractionHistoryCount;
                
            }
        }

        /// <summary>
        /// the zoom factor
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.ZoomFactor;
                else
                    return scatterGraph.ZoomFactor;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.ZoomFactor = value;
                else
                    scatterGraph.ZoomFactor = value;
            }
        }
        #endregion
        public ImageAlignment BackgroundImageAlignment
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.BackgroundImageAlignment;
                else
                    return scatterGraph.BackgroundImageAlignment;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.BackgroundImageAlignment = value;
                else
                    scatterGraph.BackgroundImageAlignment = value;
            }
        }

        /// <summary>
        /// the border
        /// </summary>
        public Border Border
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.Border;
                else
                    return scatterGraph.Border;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.Border = value;
                else
                    scatterGraph.Border = value;
            }
        }


        /// <summary>
        /// The caption for this component. You can specify an accelerator in the text by preceding a character with an ampersand. Use two ampersands to represent an ampersand.
        /// </summary>
        public string Caption
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.Caption;
                else
                    return scatterGraph.Caption;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.Caption = value;
                else
                    scatterGraph.Caption = value;
            }
        }


        /// <summary>
        /// The background color of the caption area.
        /// </summary>
        public Color CaptionBackColor
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.CaptionBackColor;
                else
                    return scatterGraph.CaptionBackColor;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.CaptionBackColor = value;
                else
                    scatterGraph.CaptionBackColor = value;
            }
        }


        /// <summary>
        /// The font of the caption text.
        /// </summary>
        public Font CaptionFont
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.CaptionFont;
                else
                    return scatterGraph.CaptionFont;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.CaptionFont = value;
                else
                    scatterGraph.CaptionFont = value;
            }
        }

        /// <summary>
        /// The color of the caption text.
        /// </summary>
        public Color CaptionForeColor
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.CaptionForeColor;
                else
                    return scatterGraph.CaptionForeColor;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.CaptionForeColor = value;
                else
                    scatterGraph.CaptionForeColor = value;
            }
        }

        public CaptionPosition CaptionPosition
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.CaptionPosition;
                else
                    return scatterGraph.CaptionPosition;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.CaptionPosition = value;
                else
                    scatterGraph.CaptionPosition = value;
            }
        }

        /// <summary>
        /// Specifies whether the caption is visible.
        /// </summary>
        public bool CaptionVisible
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.CaptionVisible;
                else
                    return scatterGraph.CaptionVisible;
            }
            set
            {
                if (isWaveFormGraph)
                    waveformGraph.CaptionVisible = value;
                else
                    scatterGraph.CaptionVisible = value;
            }
        }

        /// <summary>
        /// The region inside the border.
        /// </summary>                
        public Rectangle InnerBounds
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.InnerBounds;
                else
                    return scatterGraph.InnerBounds;
            }
        }


        public event BeforeDrawCaptionEventHandler BeforeDrawCaption;

        public event AfterDrawCaptionEventHandler AfterDrawCaption;

        /// <summary>
        /// The IControlBase members forward to this UserControl's own size, state and visibility,
        /// not to the graphs.
        /// </summary>
        int IControlBase.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }

        bool IControlBase.IsDisposed
        {
            get { return this.IsDisposed; }
        }

        bool IControlBase.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        bool IControlBase.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        int IControlBase.Width
        {
            get { return this.Width; }
            set { this.Width = value; }
        }
        #endregion

        #region SubClasses
        #region "XYGraph - winforms"

        /// <summary>
        /// the after draw plot event
        /// </summary>
        public event AfterDrawXYPlotEventHandler AfterDrawPlot;

        /// <summary>
        /// the after draw point annotation event
        /// </summary>        
        public event AfterDrawXYPointAnnotationEventHandler AfterDrawPointAnnotation;

        /// <summary>
        /// the after draw range annotation event
        /// </summary>        
        public event AfterDrawXYRangeAnnotationEventHandler AfterDrawRangeAnnotation;

        /// <summary>
        /// the after draw cursor event
        /// </summary>
        public event AfterDrawXYCursorEventHandler AfterDrawCursor;

        /// <summary>
        /// the before draw plot event
        /// </summary>
        public event BeforeDrawXYPlotEventHandler BeforeDrawPlot;

        /// <summary>
        /// the before draw point annotation event
        /// </summary>        
        public event BeforeDrawXYPointAnnotationEventHandler BeforeDrawPointAnnotation;

        /// <summary>
        /// the before draw range annotation event
        /// </summary>        
        public event BeforeDrawXYRangeAnnotationEventHandler BeforeDrawRangeAnnotation;

        /// <summary>
        /// the before draw cursor event
        /// </summary>
        public event BeforeDrawXYCursorEventHandler BeforeDrawCursor;

        /// <summary>
        /// the plots changed event
        /// </summary>
        public event XYPlotDataChangedEventHandler PlotDataChanged;

        /// <summary>
        /// the x axes changed event
        /// </summary>
        public event CollectionChangeEventHandler XAxesChanged;

        /// <summary>
        /// the x axis range changed event
        /// </summary>
        public event XAxisEventHandler XAxisRangeChanged;

        /// <summary>
        /// the y axes changed event
        /// </summary>
        public event CollectionChangeEventHandler YAxesChanged;

        /// <summary>
        /// the y axis range changed event
        /// </summary>
        public event YAxisEventHandler YAxisRangeChanged;

        /// <summary>
        /// the cursors changed event
        /// </summary>
        public event CollectionChangeEventHandler CursorsChanged;

        /// <summary>
        /// the annotations changed event
        /// </summary>
        public event CollectionChangeEventHandler AnnotationsChanged;

        /// <summary>
        /// Occurs when [cursor change].
        /// </summary>
        public event CursorChangeEventHandler CursorChange;

        /// <summary>
        /// Index is a position in the visible graph's Cursors, and XPos and YPos are the cursor
        /// position after the move.
        /// </summary>
        public class CursorChangeEventArgs
        {
            public int Index;
            public double XPos;
            public double YPos;
            public bool btracking;
            public CursorChangeEventArgs(int Index, double XPos, double YPos, bool btracking)
            {
                this.Index = Index;
                this.XPos = XPos;
                this.YPos = YPos;
                this.btracking = btracking;
            }
        }

        public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs eventArgs);
        /// <summary>
        /// Occurs when [mouse move event]
        /// </summary>
        public event MouseEventHandler MouseMove;

        #region Event Dispatchers
        /// <summary>
        /// Called when [annotations changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The CollectionChangeEventArgs instance containing the event data.</param>
        protected void OnAnnotationsChanged(object sender, CollectionChangeEventArgs e)
        {
            // Both graphs are wired to these dispatchers, so collection changes on the hidden
            // graph are forwarded too. Use sender to tell the two graphs apart.
            if (AnnotationsChanged != null)
                AnnotationsChanged(sender, e);
        }

        /// <summary>
        /// Called when [cursors changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The CollectionChangeEventArgs instance containing the event data.</param>
        protected void OnCursorsChanged(object sender, CollectionChangeEventArgs e)
        {
            if (CursorsChanged != null)
                CursorsChanged(sender, e);
        }

        /// <summary>
        /// Called when [mouse move].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        protected void OnMouseMove(object sender, MouseEventArgs e)
        {
            // This MouseMove hides Control.MouseMove. It fires for moves the child graphs report,
            // and sender is the child graph, not this control.
            if (MouseMove != null)
                MouseMove(sender, e);
        }

        /// <summary>
        /// Called when [plot area mouse down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        protected void OnPlotAreaMouseDown(object sender, MouseEventArgs e)
        {

            // The annotation under the mouse is captured only in DragAnnotationCaption mode, read
            // from the visible graph. If nothing is captured, the move handler does nothing until
            // the next press.
            if (InteractionMode == GraphInteractionModes.DragAnnotationCaption)
            {
                ContextAnno = GetAnnotationAt(e.X, e.Y);
            }

        }

        Annotation ContextAnno;

        /// <summary>
        /// These are scratch values for GetAnnotationAverage only. X and Y share them, and every
        /// branch assigns before it reads, so they carry nothing from one call to the next.
        /// </summary>
        double startIndex, endIndex;

        /// <summary>
        /// Called when [plot area mouse move].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        protected void OnPlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            // Runs only while an annotation captured on mouse down is held. The mapping always
            // uses XAxes[0] and YAxes[0] of the visible graph, so both must exist.
            if (InteractionMode == GraphInteractionModes.DragAnnotationCaption && ContextAnno != null)
            {
                double xValue, yValue;
                InverseMap(this.PlotAreaBounds, e.X, e.Y, this.XAxes[0], this.YAxes[0],
                out xValue, out yValue);

                GetAnnotationAverage(xValue, yValue);
                // Passes true while the drag is in progress; the mouse-up handler passes false for
                // the final change.
                OnAnnotationChange(sender, true);
            }
            

        }
        /// <summary>
        /// Called when [mouse annotate up].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        protected void OnPlotAreaMouseUp(object sender, MouseEventArgs e)
        {
            if (InteractionMode == GraphInteractionModes.DragAnnotationCaption)
            {
                OnAnnotationChange(sender, false);
                // Clearing the capture stops later moves from reshaping the annotation after the
                // button is released.
                ContextAnno = null;
            }
        }

        #endregion
        // Properties


        /// <summary>
        /// Returns cursors on the plot
        /// </summary>
        public NationalInstruments.UI.XYCursorCollection Cursors
        {
            get
            {
                if (isWaveFormGraph)
                   return waveformGraph.Cursors;
                else
                   return scatterGraph.Cursors;
            }
        }
        /// <summary>
        /// Returns x-axis collection
        /// </summary>
        public NationalInstruments.UI.XAxisCollection XAxes
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.XAxes;
                else
                    return scatterGraph.XAxes;
            }
        }
        /// <summary>
        /// Returns collection of annotations
        /// </summary>
        public NationalInstruments.UI.XYAnnotationCollection Annotations
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.Annotations;
                else
                    return scatterGraph.Annotations;
            }
        }
        /// <summary>
        /// Returns y collection
        /// </summary>
        public NationalInstruments.UI.YAxisCollection YAxes
        {
            get
            {
                if (isWaveFormGraph)
                    return waveformGraph.YAxes;
                else
                    return scatterGraph.YAxes;
            }
        }


        // Cursors
        /// <summary>
        /// Adds the cursor.
        /// </summary>
        /// <param name="cursor">The cursor.</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        public void AddCursor(XYCursor cursor, bool enabled = true)
        {
            if (enabled)
            {
                // Only cursors added with enabled set to true report moves through CursorChange.
                // Snap mode is forced to NearestPoint for every cursor added here, replacing
                // whatever the caller set. The cursor joins the graph that is visible at the time
                // of the call.
                cursor.AfterMove += Cursor_AfterMove;
            }
            cursor.SnapMode = CursorSnapMode.NearestPoint;
            this.Cursors.Add(cursor);
        }


        private void Cursor_AfterMove(object sender, AfterMoveXYCursorEventArgs e)
        {
            if (CursorChange != null)
            {
                // Index is the cursor's position in the visible graph's Cursors. A value of -1
                // means the cursor was removed or sits on the hidden graph. In that case the
                // handler detaches itself, so that cursor never reports again even after switching
                // back. Nothing happens, not even detaching, while CursorChange has no
                // subscribers.
                int Index = this.Cursors.IndexOf((NationalInstruments.UI.XYCursor)sender);
                if (Index >= 0)
                {
                    // btracking is always false on this path.
                    CursorChange(sender, new CursorChangeEventArgs(Index, e.XPosition, e.YPosition, false));
                }
                else
                {
                    ((NationalInstruments.UI.XYCursor)sender).AfterMove -= Cursor_AfterMove;
                }
            }
        }
        /// <summary>
        /// Clears the data.
        /// </summary>
        public void ClearData()
        {
            // Clears both graphs, not just the visible one.
            waveformGraph.ClearData();
            scatterGraph.ClearData();
        }
        /// <summary>
        /// Axeses the remove all. Uses for retaining only index 0.
        /// </summary>
        public void AxesRemoveAll()
        {
            // Walks backwards so each removal leaves the indexes still to visit valid. Only the
            // visible graph's Y axes are touched, index 0 is always kept, and with no axes the
            // loop does nothing.
            int Count = this.YAxes.Count;
            for (int i = Count - 1; i >= 0; i--)
            {
                if (i != 0)
                    this.YAxes.Remove(this.YAxes[i]);
            }
        }

        #region "Plots"
        /// <summary>
        /// Adds the plot.
        /// </summary>
        public void AddPlot()
        {
            // Plots are added in pairs, so index i names a waveform plot and a scatter plot
            // together, which RemovePlot and RemovePlotAt depend on. The tag uses the count after
            // adding, so it is 1-based: the third pair is tagged "Plot-3" in both graphs.
            PlotsWaveForm.Add(new NationalInstruments.UI.WaveformPlot());
            int index = PlotsWaveForm.Count - 1;
            PlotsWaveForm[index].Tag = "Plot-" + PlotsWaveForm.Count.ToString();
            _WaveFormplot.Add(PlotsWaveForm[index]);


            PlotsScatter.Add(new NationalInstruments.UI.ScatterPlot());
            int index1 = PlotsScatter.Count - 1;
            PlotsScatter[index1].Tag = "Plot-" + PlotsScatter.Count.ToString();
            _Scatterplot.Add(PlotsScatter[index1]);
        }


        /// <summary>
        /// Adds the new plots to be plotted as init and append data to the collections.
        /// Plots is the collection <see cref="NationalInstruments.UI.WaveformPlot"/> for waveforms and <see cref="NationalInstruments.UI.ScatterPlot"/> for scatterplots
        /// </summary>
        /// <param name="Plots">The WaveFormPlots and ScatterPlots is the collection of type <see cref="NationalInstruments.UI.WaveformPlot"/> and <see cref="NationalInstruments.UI.ScatterPlot"/> </param>
        public void AddPlotRange(params System.Object[] Plots)
        {
            // Unlike AddPlot, each item adds to one graph only, so the pairing by index holds only
            // if the caller passes matching waveform and scatter plots. Items of any other type
            // are skipped without notice.
            foreach (var item in Plots)
            {
                if(item is NationalInstruments.UI.WaveformPlot)
                {
                    PlotsWaveForm.Add((NationalInstruments.UI.WaveformPlot)item);
                    int index = PlotsWaveForm.Count - 1;
                    PlotsWaveForm[index].Tag = "Plot-" + PlotsWaveForm.Count.ToString();
                    _WaveFormplot.Add(PlotsWaveForm[index]);
                }
                else if (item is NationalInstruments.UI.ScatterPlot)
                {
                    PlotsScatter.Add((NationalInstruments.UI.ScatterPlot)item);
                    int index = PlotsScatter.Count - 1;
                    PlotsScatter[index].Tag = "Plot-" + PlotsScatter.Count.ToString();
                    _Scatterplot.Add(PlotsScatter[index]);
                }
            }
        }
        /// <summary>
        /// Clears the plots.
        /// </summary>
        public void ClearPlots()
        {
            // Empties both graphs and both mirrors together, which restores the pairing by index.
            PlotsWaveForm.Clear();
            PlotsScatter.Clear();
            _WaveFormplot.Clear();
            _Scatterplot.Clear();
        }
        /// <summary>
        /// Removes the plot.
        /// </summary>
        /// <param name="item">The item.</param>
        public void RemovePlot(System.Object item)
        {
            // Removes the pair at the item's index from both graphs and both mirrors. Anything
            // that is not a WaveformPlot goes to the else branch and is cast to ScatterPlot, which
            // throws InvalidCastException for other types. If the item is not in its collection,
            // IndexOf gives -1 and RemoveAt(-1) throws ArgumentOutOfRangeException.
            int index = 0;
            if (item is NationalInstruments.UI.WaveformPlot)
            {
                index = PlotsWaveForm.IndexOf((NationalInstruments.UI.WaveformPlot)item);
                PlotsWaveForm.Remove((NationalInstruments.UI.WaveformPlot)item);
                _WaveFormplot.RemoveAt(index);
                #region "Keeping/Decoupling Both Scatyter and Wave Form Plots"
                // The scatter plot at the same index goes with it, so both collections must line
                // up.
                PlotsScatter.RemoveAt(index);
                _Scatterplot.RemoveAt(index);
                #endregion
            }
            else
            {
                index = PlotsScatter.IndexOf((NationalInstruments.UI.ScatterPlot)item);
                PlotsScatter.Remove((NationalInstruments.UI.ScatterPlot)item);
                _Scatterplot.RemoveAt(index);
                #region "Keeping/Decoupling Both Scatyter and Wave Form Plots"
                PlotsWaveForm.RemoveAt(index);
                _WaveFormplot.RemoveAt(index);
                #endregion
            }
        }
        /// <summary>
        /// Removes at.Index of a plot in the RAM . WaveForms or ScatterPlotsintended to be removed from memory without giving RAM.
        /// Plots can be anythin, decoupling both WaveForm and ScatterPlots for both individual plots removal with certain indexes or
        /// jointly like if index is 3, 3 waveform plot and 3 scatter plot to be removed jointly as a pair.
        /// So a note not to keep indexes will different plots, i.e. WaveForm and ScatterPlots with different indexes. this may result in time synchronized
        /// inconsitencies. 
        /// </summary>
        /// <param name="index">The index.</param>
        public void RemovePlotAt(int index)
        {
            // index must be valid in all four collections. Removal runs in this order, so if the
            // scatter side is shorter, the waveform plot is already gone by the time RemoveAt
            // throws.
            PlotsWaveForm.RemoveAt(index);
            _WaveFormplot.RemoveAt(index);
            PlotsScatter.RemoveAt(index);
            _Scatterplot.RemoveAt(index);
        }
        /// <summary>
        /// Updates the plots. Plots have Both WaveFormPlots and ScatterPlots
        /// </summary>
        private void UpdatePlots()
        {
            // Rebuilds both mirrors from the graphs' collections. The casts hold because each
            // collection stores only its own plot type.
            _WaveFormplot.Clear();
            _Scatterplot.Clear();
            foreach (var item in PlotsWaveForm)
            {
                _WaveFormplot.Add((NationalInstruments.UI.WaveformPlot)item);
            }
            foreach (var item in PlotsScatter)
            {
                _Scatterplot.Add((NationalInstruments.UI.ScatterPlot)item);
            }
        }
        private void UpdateWaveFormsPlots()
        {
            _WaveFormplot.Clear();
            foreach (var item in PlotsWaveForm)
            {
                _WaveFormplot.Add((NationalInstruments.UI.WaveformPlot)item);
            }
        }
        private void UpdateScatterPlots()
        {
            _Scatterplot.Clear();
            foreach (var item in PlotsScatter)
            {
                _Scatterplot.Add((NationalInstruments.UI.ScatterPlot)item);
            }
        }

        #endregion

        #region "Extended Plot Methods for WaveForm"
        /// <summary>
        /// Waves the form plot y is necessary to plot yData on a waveformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        public static void WaveFormPlotY(WaveformGraph waveformGraph, Object yData, int index)
        {
            // These static helpers work on any waveform graph whose parent is a CWGraph, and they
            // switch that owner to it first. Accepted yData types are object[] of boxed doubles,
            // double[] and double; anything else is ignored after the switch. A null yData throws
            // NullReferenceException at GetType. index must be a valid position in the graph's
            // Plots.
            SetVisible(GraphTypeEnum.WaveFormGraph, waveformGraph);
            if (yData.GetType().IsArray && yData.GetType() == typeof(object[]))
            {
                // GetUpperBound(0) + 1 is the length of a zero-based array; four elements have
                // upper bound 3. Each element is unboxed with (double), so a boxed int or a string
                // throws InvalidCastException.
                double[] yDatanew = new double[((System.Array)yData).GetUpperBound(0) + 1];
                for (int i = 0; i <= ((System.Array)yData).GetUpperBound(0); i++)
                {
                    yDatanew[i] = (double)((object[])yData)[i];
                }
                WaveFormPlotY(waveformGraph, yDatanew, index);
            }
            else if (yData.GetType() == typeof(double[]))
            {
                WaveFormPlotY(waveformGraph, (double[])yData, index);
            }
            else if (yData.GetType() == typeof(double))
            {
                WaveFormPlotY(waveformGraph, (double)Convert.ToDouble(yData), index);
            }
        }
        /// <summary>
        /// Waves the form plot x is necessary to plot xData on a waveformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        public static void WaveFormPlotX(WaveformGraph waveformGraph, Object xData, double start, double increment, int index)
        {
            // Accepts the same three types as WaveFormPlotY.
            SetVisible(GraphTypeEnum.WaveFormGraph, waveformGraph);
            if (xData.GetType().IsArray && xData.GetType() == typeof(object[]))
            {
                double[] xDatanew = new double[((System.Array)xData).GetUpperBound(0) + 1];
                for (int i = 0; i <= ((System.Array)xData).GetUpperBound(0); i++)
                {
                    xDatanew[i] = (double)((object[])xData)[i];
                }
                // The object[] branch ignores start and increment.
                WaveFormPlotX(waveformGraph, xDatanew, index);
            }
            else if (xData.GetType() == typeof(double[]))
            {
                // -1 in either argument means "not given" and falls back to plotting without start
                // and increment. A real start or increment of -1 therefore cannot be passed
                // through this method. Example: start 0 with increment -1 plots as if neither were
                // given.
                if (start != -1 && increment != -1)
                {
                    WaveFormPlotX(waveformGraph, (double[])xData, start, increment, index);
                }
                else
                {
                    WaveFormPlotX(waveformGraph, (double[])xData, index);
                }
            }
            else if (xData.GetType() == typeof(double))
            {
                WaveFormPlotX(waveformGraph, (double)Convert.ToDouble(xData), index);
            }
        }
        /// <summary>
        /// Waves the form plot y append is neccessary to append yData on averformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        public static void WaveFormPlotYAppend(WaveformGraph waveformGraph, Object yData, int index)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph, waveformGraph);

            if (yData.GetType().IsArray && yData.GetType() == typeof(object[]))
            {
                double[] yDatanew = new double[((System.Array)yData).GetUpperBound(0) + 1];
                for (int i = 0; i <= ((System.Array)yData).GetUpperBound(0); i++)
                {
                    yDatanew[i] = (double)((object[])yData)[i];
                }
                WaveFormPlotYAppend(waveformGraph, yDatanew, index);
            }
            else if (yData.GetType() == typeof(double[]))
            {
                WaveFormPlotYAppend(waveformGraph, (double[])yData, index);
            }
            else if (yData.GetType() == typeof(double))
            {
                WaveFormPlotYAppend(waveformGraph, (double)Convert.ToDouble(yData), index);
            }
        }
        /// <summary>
        /// Waves the form plot x append is necessary to append xData on a waveformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="index">The index.</param>
        public static void WaveFormPlotXAppend(WaveformGraph waveformGraph, Object xData, int index)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph, waveformGraph);
            if (xData.GetType().IsArray && xData.GetType() == typeof(object[]))
            {
                double[] xDatanew = new double[((System.Array)xData).GetUpperBound(0) + 1];
                for (int i = 0; i <= ((System.Array)xData).GetUpperBound(0); i++)
                {
                    xDatanew[i] = (double)((object[])xData)[i];
                }
                WaveFormPlotXAppend(waveformGraph, xDatanew, index);
            }
            else if (xData.GetType() == typeof(double[]))
            {
                WaveFormPlotXAppend(waveformGraph, (double[])xData, index);
            }
            else if (xData.GetType() == typeof(double))
            {
                WaveFormPlotXAppend(waveformGraph, (double)Convert.ToDouble(xData), index);
            }
        }

        /// <summary>
        /// Waves the form plot x is used to plot xData on a waveformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="index">The index.</param>
        private static void WaveFormPlotX(WaveformGraph waveformGraph, double[] xData, int index)
        {
            // The private wrappers do not change the visible graph; the public entry points do
            // that before calling them.
            waveformGraph.Plots[index].PlotX(xData);
        }
        /// <summary>
        /// Waves the form plot x is used to plot xData on a waveformgraph for a given start and increment.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private static void WaveFormPlotX(WaveformGraph waveformGraph, double[] xData, double start, double increment, int index)
        {
            waveformGraph.Plots[index].PlotX(xData, start, increment);
        }
        private static void WaveFormPlotX(WaveformGraph waveformGraph, double xData, int index)
        {
            waveformGraph.Plots[index].PlotX(xData);
        }
        /// <summary>
        /// Waves the form plot x append is used to plotxappend on a waveformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="index">The index.</param>
        private static void WaveFormPlotXAppend(WaveformGraph waveformGraph, double xData, int index)
        {
            waveformGraph.Plots[index].PlotXAppend(xData);
        }
        private static void WaveFormPlotXAppend(WaveformGraph waveformGraph, double[] xData, int index)
        {
            waveformGraph.Plots[index].PlotXAppend(xData);
        }

        /// <summary>
        /// Waves the form plot y is used to plot yData on a waveformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void WaveFormPlotY(WaveformGraph waveformGraph, double[] yData, int index)
        {
            waveformGraph.Plots[index].PlotY(yData);
        }
        /// <summary>
        /// Waves the form plot y is used to plot yData on a waveformgraph.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void WaveFormPlotY(WaveformGraph waveformGraph, double yData, int index)
        {
            waveformGraph.Plots[index].PlotY(yData);
        }
        /// <summary>
        /// Waves the form plot y is used to plot yData on a waveformgraph for a given start and increment.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private void WaveFormPlotY(double[] yData, DateTime start, TimeSpan increment, int index)
        {
            // These instance overloads always target this control's waveform graph, and they do
            // not switch the visible graph.
            waveformGraph.Plots[index].PlotY(yData, start, increment);
        }
        /// <summary>
        /// Waves the form plot y is used to plot yData on a waveformgraph for a given start and increment.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private void WaveFormPlotY(double[] yData, double start, double increment, int index)
        {
            waveformGraph.Plots[index].PlotY(yData, start, increment);
        }
        /// <summary>
        /// Waves the form plot y is used to plot yData on a waveformgraph for a given start and increment with a start index and length..
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private void WaveFormPlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment, int index)
        {
            waveformGraph.Plots[index].PlotY(yData, startIndex, length, start, increment);
        }
        /// <summary>
        /// Waves the form plot y is used to plot yData on a waveformgraph for a given start and increment with a start index and length..
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private void WaveFormPlotY(double[] yData, int startIndex, int length, double start, double increment, int index)
        {
            waveformGraph.Plots[index].PlotY(yData, startIndex, length, start, increment);
        }
        private void WaveFormPlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment, PlotDateTimePrecisionMode precisionMode, int index)
        {
            waveformGraph.Plots[index].PlotY(yData, startIndex, length, start, increment, precisionMode);
        }

        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void WaveFormPlotYAppend(WaveformGraph waveformGraph, double[] yData, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="waveformGraph">The waveform graph.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void WaveFormPlotYAppend(WaveformGraph waveformGraph, double yData, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData);
        }
        private void WaveFormPlotYAppend(double[] yData, TimeSpan increment, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData, increment);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private void WaveFormPlotYAppend(double[] yData, double increment, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData, increment);
        }
        private void WaveFormPlotYAppend(double yData, TimeSpan increment, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData, increment);
        }
        private void WaveFormPlotYAppend(double yData, double increment, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData, increment);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private void WaveFormPlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData, startIndex, length, increment);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="index">The index.</param>
        private void WaveFormPlotYAppend(double[] yData, int startIndex, int length, double increment, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData, startIndex, length, increment);
        }
        private void WaveFormPlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment, PlotDateTimePrecisionMode precisionMode, int index)
        {
            waveformGraph.Plots[index].PlotYAppend(yData, startIndex, length, increment, precisionMode);
        }



        #endregion

        #region Interface IGraphXY
        /// <summary>
        /// Overloaded Methods, where if it is 2d array we are calling waveform graph plot with entire 2d array as multiple waveform data.
        /// Else (1d_ we are calling CW Extended methods as per the discusssed anaylysis and conclusions.
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        public void PlotY(Object yData)
        {
            // Switches to the waveform graph before checking the type, so even an unsupported
            // value changes the view. A 2-D array goes to PlotYMultiple, and a 1-D array or a
            // single double goes to PlotY. A null yData throws at GetType.
            SetVisible(GraphTypeEnum.WaveFormGraph);
            if (yData.GetType().IsArray && yData.GetType() == typeof(object[,]))
            {
                // Copies element by element, keeping the meaning of dimensions 0 and 1. Each
                // element must be a boxed double.
                double[,] yDatanew = new double[((System.Array)yData).GetUpperBound(0) + 1, ((System.Array)yData).GetUpperBound(1) + 1];
                for (int i = 0; i <= ((System.Array)yData).GetUpperBound(0); i++)
                {
                    for (int j = 0; j <= ((System.Array)yData).GetUpperBound(1); j++)
                    {
                        yDatanew[i, j] = (double)((object[,])yData)[i, j];
                    }
                }
                PlotYMultiple(yDatanew);
            }
            else if (yData.GetType().IsArray && yData.GetType() == typeof(object[]))
            {
                double[] yDatanew = new double[((System.Array)yData).GetUpperBound(0) + 1];
                for (int i = 0; i <= ((System.Array)yData).GetUpperBound(0); i++)
                {
                    yDatanew[i] = (double)((object[])yData)[i];
                }
                this.PlotY(yDatanew);
            }
            else if (yData.GetType().IsArray && yData.GetType() == typeof(double[,]))
            {
                PlotYMultiple((double[,])yData);
            }
            else if (yData.GetType().IsArray && yData.GetType() == typeof(double[]))
            {
                this.PlotY((double[])yData);
            }
            else if (yData.GetType() == typeof(double))
            {
                this.PlotY((double)Convert.ToDouble(yData));
            }
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        public void PlotYAppend(Object yData)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            if (yData.GetType().IsArray && yData.GetType() == typeof(object[,]))
            {
                double[,] yDatanew = new double[((System.Array)yData).GetUpperBound(0) + 1, ((System.Array)yData).GetUpperBound(1) + 1];
                for (int i = 0; i <= ((System.Array)yData).GetUpperBound(0); i++)
                {
                    for (int j = 0; j <= ((System.Array)yData).GetUpperBound(1); j++)
                    {
                        yDatanew[i, j] = (double)((object[,])yData)[i, j];
                    }
                }
                PlotYAppendMultiple(yDatanew);
            }
            else if (yData.GetType().IsArray && yData.GetType() == typeof(object[]))
            {
                double[] yDatanew = new double[((System.Array)yData).GetUpperBound(0) + 1];
                for (int i = 0; i <= ((System.Array)yData).GetUpperBound(0); i++)
                {
                    yDatanew[i] = (double)((object[])yData)[i];
                }
                this.PlotYAppend(yDatanew);
            }
            else if (yData.GetType().IsArray && yData.GetType() == typeof(double[,]))
            {
                PlotYAppendMultiple((double[,])yData);
            }
            else if (yData.GetType().IsArray && yData.GetType() == typeof(double[]))
            {
                this.PlotYAppend((double[])yData);
            }
            else if (yData.GetType() == typeof(double))
            {
                this.PlotYAppend((double)Convert.ToDouble(yData));
            }
        }
        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        public void PlotY(double[] yData)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotY(yData);
            // Rebuilt so Plots reflects any plot the graph call added. Among the Y plotting
            // methods, only this overload and PlotYMultiple(double[,]) rebuild the mirror.
            UpdateWaveFormsPlots();
        }
        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
		public void PlotY(double yData)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotY(yData);
        }
        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        public void PlotY(double[] yData, double start, double increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotY(yData, start, increment);
        }

        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        public void PlotY(double[] yData, DateTime start, TimeSpan increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotY(yData, start, increment);
        }
        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        public void PlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotY(yData, startIndex, length, start, increment);
        }
        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        public void PlotY(double[] yData, int startIndex, int length, double start, double increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotY(yData, startIndex, length, start, increment);
        }

        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="precisionMode">The precision mode.</param>
        public void PlotY(double[] yData, int startIndex, int length, DateTime start, TimeSpan increment, PlotDateTimePrecisionMode precisionMode)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotY(yData, startIndex, length, start, increment, precisionMode);
        }

        /// <summary>
        /// Waves the form plot y.
        /// </summary>
        /// <param name="yData">The y data.</param>
        public void PlotYAppend(double yData)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        public void PlotYAppend(double[] yData)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="increment">The increment.</param>
        public void PlotYAppend(double yData, double increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData, increment);
        }

        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="increment">The increment.</param>
        public void PlotYAppend(double yData, TimeSpan increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData, increment);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="increment">The increment.</param>
        public void PlotYAppend(double[] yData, double increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData, increment);
        }

        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="increment">The increment.</param>
        public void PlotYAppend(double[] yData, TimeSpan increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData, increment);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="increment">The increment.</param>
        public void PlotYAppend(double[] yData, int startIndex, int length, double increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData, startIndex, length, increment);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="increment">The increment.</param>
        public void PlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData, startIndex, length, increment);
        }
        /// <summary>
        /// Waves the form plot y append.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="length">The length.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="precisionMode">The precision mode.</param>
        public void PlotYAppend(double[] yData, int startIndex, int length, TimeSpan increment, PlotDateTimePrecisionMode precisionMode)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppend(yData, startIndex, length, increment, precisionMode);
        }
        /// <summary>
        /// Waves the form plot y append multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
		public void PlotYAppendMultiple(double[,] yData)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppendMultiple(yData);
        }
        /// <summary>
        /// Waves the form plot y append multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="increment">The increment.</param>
		public void PlotYAppendMultiple(double[,] yData, DataOrientation orientation, double increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppendMultiple(yData, orientation, increment);
        }

        /// <summary>
        /// Waves the form plot y append multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="increment">The increment.</param>
		public void PlotYAppendMultiple(double[,] yData, DataOrientation orientation, TimeSpan increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppendMultiple(yData, orientation, increment);
        }
        /// <summary>
        /// Waves the form plot y append multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="precisionMode">The precision mode.</param>
		public void PlotYAppendMultiple(double[,] yData, DataOrientation orientation, TimeSpan increment, PlotDateTimePrecisionMode precisionMode)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYAppendMultiple(yData, orientation, increment, precisionMode);
        }
        /// <summary>
        /// Waves the form plot y multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
		public void PlotYMultiple(double[,] yData)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYMultiple(yData);
            // Rebuilt for the same reason as in PlotY(double[]).
            UpdateWaveFormsPlots();
        }
        /// <summary>
        /// Waves the form plot y multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
		public void PlotYMultiple(double[,] yData, DataOrientation orientation, double start, double increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYMultiple(yData, orientation, start, increment);
        }

        /// <summary>
        /// Waves the form plot y multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
		public void PlotYMultiple(double[,] yData, DataOrientation orientation, DateTime start, TimeSpan increment)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYMultiple(yData, orientation, start, increment);
        }
        /// <summary>
        /// Waves the form plot y multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="start">The start.</param>
        /// <param name="increment">The increment.</param>
        /// <param name="precisionMode">The precision mode.</param>
		public void PlotYMultiple(double[,] yData, DataOrientation orientation, DateTime start, TimeSpan increment, PlotDateTimePrecisionMode precisionMode)
        {
            SetVisible(GraphTypeEnum.WaveFormGraph);
            waveformGraph.PlotYMultiple(yData, orientation, start, increment, precisionMode);
        }
        #endregion

        #region "Extended Plot Methods for Scatter Graph"
        /// <summary>
        /// Scatters the plot x y is used to xy plot on a scatter graph.
        /// </summary>
        /// <param name="scatterGraph">The scatter graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        public static void ScatterPlotXY(ScatterGraph scatterGraph, Object xData, Object yData, int index)
        {
            // Unlike the waveform helpers, a null xData or yData is ignored here rather than
            // throwing. Only object[] pairs, double[] pairs and double pairs are plotted, and
            // mixed types are ignored.
            SetVisible(GraphTypeEnum.ScatterGraph, scatterGraph);
            if (xData != null && yData != null)
            {
                if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
                {
                    // ConvertAll unboxes each element, so a boxed value that is not a double
                    // throws InvalidCastException. The two arrays are not checked for equal length
                    // here.
                    double[] xDatanew = System.Array.ConvertAll((object[])xData, item => (double)item);
                    double[] yDatanew = System.Array.ConvertAll((object[])yData, item => (double)item);
                    ScatterPlotXY(scatterGraph, xDatanew, yDatanew, index);
                }

                else if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(System.Array) && yData.GetType() == typeof(System.Array) && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
                {
                    ScatterPlotXY(scatterGraph, (double[])xData, (double[])yData, index);
                }
                else if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(double[]) && yData.GetType() == typeof(double[]))
                {
                    ScatterPlotXY(scatterGraph, (double[])xData, (double[])yData, index);
                }
                else if (xData.GetType() == typeof(double) && yData.GetType() == typeof(double))
                {
                    ScatterPlotXY(scatterGraph, Convert.ToDouble(xData), Convert.ToDouble(yData), index);
                }
            }
        }

        private static double[] ResizeArray(ref double[] dArray, int arraySizeDifferent, int dArrayLength)
        {
            double pValMin = 0;
            double pValMax = 0;
            ArrayOperation.MaxMin1D(dArray, out pValMin, out pValMax);
            pValMax = Math.Round(pValMax);
            Array.Resize(ref dArray, dArrayLength + arraySizeDifferent);
            for (int i = 0; i < dArray.Length; i++)
            {
                if (i >= dArrayLength)
                    dArray[i] = pValMax;
            }
            return dArray;
        }


        /// <summary>
        /// Scatters the plot x y append is used to XYappend on a scatter graph.
        /// </summary>
        /// <param name="scatterGraph">The scatter graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        public static void ScatterPlotXYAppend(ScatterGraph scatterGraph, Object xData, Object yData, int index)
        {
            SetVisible(GraphTypeEnum.ScatterGraph, scatterGraph);
            // A null argument throws at GetType. Only object[] pairs and double pairs are plotted.
            if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
            {
                var xDatanew = System.Array.ConvertAll((object[])xData, item => (double)item);
                var yDatanew = System.Array.ConvertAll((object[])yData, item => (double)item);
                ScatterPlotXYAppend(scatterGraph, xDatanew, yDatanew, index);
            }
            else if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(System.Array) && yData.GetType() == typeof(System.Array) && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
            {
                ScatterPlotXYAppend(scatterGraph, (double[])xData, (double[])yData, index);
            }
            else if (xData.GetType() == typeof(double) && yData.GetType() == typeof(double))
            {
                ScatterPlotXYAppend(scatterGraph, (double)xData, (double)yData, index);
            }
        }
        /// <summary>
        /// Scatters the plot x y is a Single waveform XY Plot.
        /// </summary>
        /// <param name="scatterGraph">The scatter graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void ScatterPlotXY(ScatterGraph scatterGraph, double xData, double yData, int index)
        {
            scatterGraph.Plots[index].PlotXY(xData, yData);
        }
        /// <summary>
        /// Scatters the plot x y is the Array of data to xYData Plot.
        /// </summary>
        /// <param name="scatterGraph">The scatter graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void ScatterPlotXY(ScatterGraph scatterGraph, double[] xData, double[] yData, int index)
        {
            scatterGraph.Plots[index].PlotXY(xData, yData);
        }
        /// <summary>
        /// Scatters the plot x y this is a common method to handle start indexes length and xydata of type double[]
        /// Calls underlying CW ScatterPlot methods for xydata with startindex and length as given.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Start index.</param>
        /// <param name="length">The length.</param>
        /// <param name="index">The index.</param>
        private void ScatterPlotXY(double[] xData, double[] yData, int startIndex, int length, int index)
        {
            scatterGraph.Plots[index].PlotXY(xData, yData, startIndex, length);
        }
        /// <summary>
        /// Scatters the plot x y append.
        /// </summary>
        /// <param name="scatterGraph">The scatter graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void ScatterPlotXYAppend(ScatterGraph scatterGraph, double xData, double yData, int index)
        {
            scatterGraph.Plots[index].PlotXYAppend(xData, yData);
        }
        /// <summary>
        /// Scatters the plot x y append.
        /// </summary>
        /// <param name="scatterGraph">The scatter graph.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="index">The index.</param>
        private static void ScatterPlotXYAppend(ScatterGraph scatterGraph, double[] xData, double[] yData, int index)
        {
            scatterGraph.Plots[index].PlotXYAppend(xData, yData);
        }
        /// <summary>
        /// Scatters the plot x y append. this is a common method to handle start indexes length and xydata of type double[]
        /// Calls underlying CW ScatterPlot methods for xydata with startindex and length as given.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Start index.</param>
        /// <param name="length">The length.</param>
        /// <param name="index">The index.</param>
        private void ScatterPlotXYAppend(double[] xData, double[] yData, int startIndex, int length, int index)
        {
            scatterGraph.Plots[index].PlotXYAppend(xData, yData, startIndex, length);
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Plots the x y. overloaded
        /// to handle different types of data as arguments and call appropriate CW Extended scatter plot methods for single data/ 2 1d array data/ multiple xdata and ydata (2) 1d array data calls.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXY(Object xData, Object yData)
        {
            // Does not switch graphs itself; only the typed overloads it calls do. An unsupported
            // pair therefore leaves the visible graph as it was, and a null argument throws at
            // GetType.
            if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
            {
                double[] xDatanew = System.Array.ConvertAll((object[])xData, item => (double)item);
                double[] yDatanew = System.Array.ConvertAll((object[])yData, item => (double)item);
                PlotXY(xDatanew, yDatanew);
            }
            else if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(System.Array) && yData.GetType() == typeof(System.Array) && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
            {
                PlotXY((double[])xData, (double[])yData);
            }
            else if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(double[]) && yData.GetType() == typeof(double[]))
            {
                PlotXY((double[])xData, (double[])yData);
            }
            else if (xData.GetType() == typeof(double) && yData.GetType() == typeof(double))
            {
                // Unboxes, so both values must be boxed doubles, which the type test above
                // ensures.
                PlotXY((double)xData, (double)yData);
            }
        }

        /// <summary>
        /// Plots the x y append.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXYAppend(Object xData, Object yData)
        {
            if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
            {
                double[] xDatanew = System.Array.ConvertAll((object[])xData, item => (double)item);
                double[] yDatanew = System.Array.ConvertAll((object[])yData, item => (double)item);
                PlotXYAppend(xDatanew, yDatanew);
            }
            else if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(System.Array) && yData.GetType() == typeof(System.Array) && xData.GetType() == typeof(object[]) && yData.GetType() == typeof(object[]))
            {
                PlotXYAppend((double[])xData, (double[])yData);
            }
            else if (xData.GetType().IsArray && yData.GetType().IsArray && xData.GetType() == typeof(double[]) && yData.GetType() == typeof(double[]))
            {
                PlotXYAppend((double[])xData, (double[])yData);
            }
            else if (xData.GetType() == typeof(double) && yData.GetType() == typeof(double))
            {
                PlotXYAppend((double)xData, (double)yData);
            }
        }
        /// <summary>
        /// Plots the x y. CW Extended Method
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXY(double xData, double yData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXY(xData, yData);
            // Rebuilt so Plots reflects plots the scatter call added. Among the scatter methods,
            // only PlotXY(double, double) and PlotXY(double[], double[]) do this.
            UpdateScatterPlots();
        }
        /// <summary>
        /// Plots the x y.CW Extended Method
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXY(double[] xData, double[] yData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXY(xData, yData);
            UpdateScatterPlots();
        }
        /// <summary>
        /// Plots the x y. CW Extended Method
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Start index.</param>
        /// <param name="length">The length.</param>
		public void PlotXY(double[] xData, double[] yData, int startIndex, int length)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXY(xData, yData, startIndex, length);
        }

        /// <summary>
        /// Plots the x y append.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXYAppend(double[] xData, double[] yData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXYAppend(xData, yData);
        }
        /// <summary>
        /// Plots the x y append.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXYAppend(double xData, double yData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXYAppend(xData, yData);
        }
        /// <summary>
        /// Plots the x y append.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="startIndex">Start index.</param>
        /// <param name="length">The length.</param>
        public void PlotXYAppend(double[] xData, double[] yData, int startIndex, int length)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXYAppend(xData, yData, startIndex, length);
        }

        /// <summary>
        /// Plots the x y append multiple.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXYAppendMultiple(double[] xData, double[,] yData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXYAppendMultiple(xData, yData);
        }
        /// <summary>
        /// Plots the x y append multiple.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
		public void PlotXYAppendMultiple(double[] xData, double[,] yData, DataOrientation orientation)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXYAppendMultiple(xData, yData, orientation);
        }
        /// <summary>
        /// Plots the x y multiple.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
		public void PlotXYMultiple(double[] xData, double[,] yData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXYMultiple(xData, yData);
        }
        /// <summary>
        /// Plots the x y multiple.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="orientation">The orientation.</param>
		public void PlotXYMultiple(double[] xData, double[,] yData, DataOrientation orientation)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotXYMultiple(xData, yData, orientation);
        }
        /// <summary>
        /// Plots the y x append multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="xData">The x data.</param>
		public void PlotYXAppendMultiple(double[] yData, double[,] xData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotYXAppendMultiple(yData, xData);
        }
        /// <summary>
        /// Plots the y x append multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="orientation">The orientation.</param>
		public void PlotYXAppendMultiple(double[] yData, double[,] xData, DataOrientation orientation)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotYXAppendMultiple(yData, xData, orientation);
        }
        /// <summary>
        /// Plots the y x multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="xData">The x data.</param>
		public void PlotYXMultiple(double[] yData, double[,] xData)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotYXMultiple(yData, xData);
        }
        /// <summary>
        /// Plots the y x multiple.
        /// </summary>
        /// <param name="yData">The y data.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="orientation">The orientation.</param>
		public void PlotYXMultiple(double[] yData, double[,] xData, DataOrientation orientation)
        {
            SetVisible(GraphTypeEnum.ScatterGraph);
            scatterGraph.PlotYXMultiple(yData, xData, orientation);
            UpdateWaveFormsPlots();
        }

        /// <summary>
        /// Gets the plot collection.
        /// </summary>
        /// <returns></returns>
		public IList GetPlotCollection()
        {
            // Returns the plot collection of the visible graph only.
            if (isWaveFormGraph)
            {
                return waveformGraph.GetPlotCollection();
            }
            else
            {
                return scatterGraph.GetPlotCollection();
            }
        }
        /// <summary>
        /// Points to virtual.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns></returns>
		public PointF PointToVirtual(Point point)
        {
            if (isWaveFormGraph)
            {
                return waveformGraph.PointToVirtual(point);
            }
            else
            {
                return scatterGraph.PointToVirtual(point);
            }
        }
        /// <summary>
        /// Rectangles to virtual.
        /// </summary>
        /// <param name="rectangle">The rectangle.</param>
        /// <returns></returns>
		public RectangleF RectangleToVirtual(Rectangle rectangle)
        {
            if (isWaveFormGraph)
            {
                return waveformGraph.RectangleToVirtual(rectangle);
            }
            else
            {
                return scatterGraph.RectangleToVirtual(rectangle);
            }
        }
        /// <summary>
        /// Virtuals to point.
        /// </summary>
        /// <param name="virtualPoint">The virtual point.</param>
        /// <returns></returns>
		public Point VirtualToPoint(PointF virtualPoint)
        {
            if (isWaveFormGraph)
            {
                return waveformGraph.VirtualToPoint(virtualPoint);
            }
            else
            {
                return scatterGraph.VirtualToPoint(virtualPoint);
            }
        }
        /// <summary>
        /// Virtuals to rectangle.
        /// </summary>
        /// <param name="virtualRectangle">The virtual rectangle.</param>
        /// <returns></returns>
		public Rectangle VirtualToRectangle(RectangleF virtualRectangle)
        {
            if (isWaveFormGraph)
            {
                return waveformGraph.VirtualToRectangle(virtualRectangle);
            }
            else
            {
                return scatterGraph.VirtualToRectangle(virtualRectangle);
            }
        }
        /// <summary>
        /// Zooms the around point.
        /// </summary>
        /// <param name="zoomFactor">The zoom factor.</param>
		public void ZoomAroundPoint(float zoomFactor)
        {
            // Zoom and pan act on the visible graph; the hidden graph keeps its own zoom state.
            if (isWaveFormGraph)
            {
                waveformGraph.ZoomAroundPoint(zoomFactor);
            }
            else
            {
                scatterGraph.ZoomAroundPoint(zoomFactor);
            }
        }
        /// <summary>
        /// Zooms the around point.
        /// </summary>
        /// <param name="zoomFactor">The zoom factor.</param>
        /// <param name="virtualX">The virtual x.</param>
        /// <param name="virtualY">The virtual y.</param>
		public void ZoomAroundPoint(float zoomFactor, float virtualX, float virtualY)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ZoomAroundPoint(zoomFactor, virtualX, virtualY);
            }
            else
            {
                scatterGraph.ZoomAroundPoint(zoomFactor, virtualX, virtualY);
            }
        }
        /// <summary>
        /// Zooms the around point.
        /// </summary>
        /// <param name="zoomFactor">The zoom factor.</param>
        /// <param name="virtualPoint">The virtual point.</param>
		public void ZoomAroundPoint(float zoomFactor, PointF virtualPoint)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ZoomAroundPoint(zoomFactor, virtualPoint);
            }
            else
            {
                scatterGraph.ZoomAroundPoint(zoomFactor, virtualPoint);
            }
        }
        /// <summary>
        /// Zooms the xy.
        /// </summary>
        /// <param name="virtualX">The virtual x.</param>
        /// <param name="virtualY">The virtual y.</param>
        /// <param name="virtualWidth">Width of the virtual.</param>
        /// <param name="virtualHeight">Height of the virtual.</param>
		public void ZoomXY(float virtualX, float virtualY, float virtualWidth, float virtualHeight)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ZoomXY(virtualX, virtualY, virtualWidth, virtualHeight);
            }
            else
            {
                scatterGraph.ZoomXY(virtualX, virtualY, virtualWidth, virtualHeight);
            }
        }
        /// <summary>
        /// Zooms the xy.
        /// </summary>
        /// <param name="virtualRectangle">The virtual rectangle.</param>
		public void ZoomXY(RectangleF virtualRectangle)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ZoomXY(virtualRectangle);
            }
            else
            {
                scatterGraph.ZoomXY(virtualRectangle);
            }
        }
        /// <summary>
        /// Pans the x y.
        /// </summary>
        /// <param name="xFactor">The x factor.</param>
        /// <param name="yFactor">The y factor.</param>
		public void PanXY(float xFactor, float yFactor)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.PanXY(xFactor, yFactor);
            }
            else
            {
                scatterGraph.PanXY(xFactor, yFactor);
            }
        }
        /// <summary>
        /// Undoes the zoom pan.
        /// </summary>
		public void UndoZoomPan()
        {
            if (isWaveFormGraph)
            {
                waveformGraph.UndoZoomPan();
            }
            else
            {
                scatterGraph.UndoZoomPan();
            }
        }
        /// <summary>
        /// Resets the zoom pan.
        /// </summary>
		public void ResetZoomPan()
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ResetZoomPan();
            }
            else
            {
                scatterGraph.ResetZoomPan();
            }
        }
        /// <summary>
        /// Draws the plot area image.
        /// </summary>
        /// <param name="args">The arguments.</param>
		public void DrawPlotAreaImage(ComponentDrawArgs args)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.DrawPlotAreaImage(args);
            }
            else
            {
                scatterGraph.DrawPlotAreaImage(args);
            }
        }
        /// <summary>
        /// Draws the grid lines.
        /// </summary>
        /// <param name="args">The arguments.</param>
		public void DrawGridLines(ComponentDrawArgs args)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.DrawGridLines(args);
            }
            else
            {
                scatterGraph.DrawGridLines(args);
            }
        }
        /// <summary>
        /// Draws the plot area components.
        /// </summary>
        /// <param name="args">The arguments.</param>
		public void DrawPlotAreaComponents(ComponentDrawArgs args)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.DrawPlotAreaComponents(args);
            }
            else
            {
                scatterGraph.DrawPlotAreaComponents(args);
            }
        }
        /// <summary>
        /// Draws the specified arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
		public void Draw(ComponentDrawArgs args)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.Draw(args);
            }
            else
            {
                scatterGraph.Draw(args);
            }
        }
        /// <summary>
        /// To the image.
        /// </summary>
        /// <returns></returns>
		public Image ToImage()
        {
            // Image export covers only the visible graph.
            if (isWaveFormGraph)
            {
                return waveformGraph.ToImage();
            }
            else
            {
                return scatterGraph.ToImage();
            }
        }
        /// <summary>
        /// To the image.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns></returns>
		public Image ToImage(Size size)
        {
            if (isWaveFormGraph)
            {
                return waveformGraph.ToImage(size);
            }
            else
            {
                return scatterGraph.ToImage(size);
            }
        }
        /// <summary>
        /// To the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="type">The type.</param>
		public void ToStream(Stream stream, ImageType type)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ToStream(stream, type);
            }
            else
            {
                scatterGraph.ToStream(stream, type);
            }
        }
        /// <summary>
        /// To the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="type">The type.</param>
        /// <param name="size">The size.</param>
		public void ToStream(Stream stream, ImageType type, Size size)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ToStream(stream, type, size);
            }
            else
            {
                scatterGraph.ToStream(stream, type, size);
            }
        }
        /// <summary>
        /// To the file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="type">The type.</param>
		public void ToFile(string filename, ImageType type)
        {
            if (isWaveFormGraph)
            {
                // Writes only the visible graph to the file.
                waveformGraph.ToFile(filename, type);
            }
            else
            {
                scatterGraph.ToFile(filename, type);
            }
        }
        /// <summary>
        /// To the file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="type">The type.</param>
        /// <param name="size">The size.</param>
		public void ToFile(string filename, ImageType type, Size size)
        {
            if (isWaveFormGraph)
            {
                waveformGraph.ToFile(filename, type, size);
            }
            else
            {
                scatterGraph.ToFile(filename, type, size);
            }
        }
        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        /// <returns></returns>
		object IServiceProvider.GetService(Type serviceType)
        {
            // Service requests are answered by the visible graph.
            if (isWaveFormGraph)
            {
                return ((IServiceProvider)waveformGraph).GetService(serviceType);
            }
            else
            {
                return ((IServiceProvider)scatterGraph).GetService(serviceType);
            }
        }
        /// <summary>
        /// draws orignal lines waveform graph or scattergraph.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public void DrawOriginLines(ComponentDrawArgs args)
        {
            if (isWaveFormGraph)
                waveformGraph.DrawOriginLines(args);
            else
                scatterGraph.DrawOriginLines(args);
        }
        /// <summary>
        /// Zooms the around point.
        /// </summary>
        /// <param name="zoomFactor">The zoom factor.</param>
        /// <param name="referencePlot">The reference plot.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        public void ZoomAroundPoint(float zoomFactor, XYPlot referencePlot, double xData, double yData)
        {
            if (isWaveFormGraph)
                waveformGraph.ZoomAroundPoint(zoomFactor, referencePlot, xData, yData);
            else
                scatterGraph.ZoomAroundPoint(zoomFactor, referencePlot, xData, yData);
        }
        /// <summary>
        /// Zooms the xy.
        /// </summary>
        /// <param name="referencePlot">The reference plot.</param>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public void ZoomXY(XYPlot referencePlot, double xData, double yData, double width, double height)
        {
            if (isWaveFormGraph)
                waveformGraph.ZoomXY(referencePlot, xData, yData, width, height);
            else
                scatterGraph.ZoomXY(referencePlot, xData, yData, width, height);
        }

        /// <summary>
        /// Gets the plot area coordinates from the given mouse points.
        /// </summary>
        public void InverseMap(Rectangle plotAreaBounds, int x, int y, XAxis xAxis, YAxis yAxis, out double xValue, out double yValue)
        {
            // Turns a pixel position into axis values by linear interpolation across
            // PlotAreaBounds. Example: X range 0..100, Left 50, Right 250 and x = 100 give (100 -
            // 50) / 200 = 0.25, so xValue = 25. Points outside the plot area are not clamped and
            // give values outside the axis range. A plot area of zero width or height divides by
            // zero in double arithmetic, which gives infinity or NaN rather than an exception.
            if ((xAxis.ScaleType == ScaleType.Logarithmic))
            {
                // If Min of log range is <= 0, set it to a small number.
                Range scaledLogRange = GetScaledLogRange(xAxis.Range, xAxis.LogBase);
                // On a logarithmic axis the interpolation runs in log space and is raised back
                // with Math.Pow. Example: base 10 and range 1..1000 become 0..3, so halfway across
                // gives 10^1.5, about 31.62.
                xValue = Math.Pow(xAxis.LogBase, (scaledLogRange.Maximum - scaledLogRange.Minimum) * ((x - plotAreaBounds.Left) / (double)(plotAreaBounds.Right - plotAreaBounds.Left)) + scaledLogRange.Minimum);
            }
            else
            {
                xValue = (xAxis.Range.Maximum - xAxis.Range.Minimum) * ((x - plotAreaBounds.Left) / (double)(plotAreaBounds.Right - plotAreaBounds.Left)) + xAxis.Range.Minimum;
            }
            if ((yAxis.ScaleType == ScaleType.Logarithmic))
            {
                Range scaledLogRange = GetScaledLogRange(yAxis.Range, yAxis.LogBase);
                // Screen Y grows downward, so the fraction is measured up from Bottom. Example:
                // Top 20, Bottom 220 and y = 70 give (220 - 70) / 200 = 0.75, so a 0..10 axis
                // yields 7.5.
                yValue = Math.Pow(yAxis.LogBase, (scaledLogRange.Maximum - scaledLogRange.Minimum) * ((plotAreaBounds.Bottom - y) / (double)(plotAreaBounds.Bottom - plotAreaBounds.Top)) + scaledLogRange.Minimum);
            }
            else
            {
                // Same inverted fraction on a linear Y axis. A click on the top edge gives the
                // axis maximum, and a click on the bottom edge gives the minimum.
                yValue = (yAxis.Range.Maximum - yAxis.Range.Minimum) * ((plotAreaBounds.Bottom - y) / (double)(plotAreaBounds.Bottom - plotAreaBounds.Top)) + yAxis.Range.Minimum;
            }
        }
        /// <summary>
        /// Converts the range to log space for the given log base.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="logBase">The log base.</param>
        /// <returns></returns>
        private Range GetScaledLogRange(Range range, double logBase)
        {
            Range scaledLogRange = range;
            // A log scale has no value at or below zero, so such a minimum is replaced with
            // logBase^-1 before taking logs. Example: base 10 and range 0..100 become 0.1..100,
            // which is -1..2 in log space.
            if (scaledLogRange.Minimum <= 0)
            {
                scaledLogRange = new Range(Math.Pow(logBase, -1), scaledLogRange.Maximum);
            }
            // Both ends are converted, so the Range returned holds exponents, not axis values.
            scaledLogRange = new Range(Math.Log(scaledLogRange.Minimum, logBase), Math.Log(scaledLogRange.Maximum, logBase));
            return scaledLogRange;
        }
        /// <summary>
        /// GetAnnotations inverse Average of a mouse drag event
        /// </summary>
        /// <param name="xVal">The x value.</param>
        /// <param name="YVal">The y value.</param>
        private void GetAnnotationAverage(double xVal, double YVal)
        {
            // Moves whichever edge of the range lies nearer the mouse to the mouse value, on X and
            // on Y separately, so a drag reshapes the range from its closer side. Example: XRange
            // 10..20 with the mouse at 12 gives |12 - 20| = 8 against |12 - 10| = 2, so the
            // minimum moves and the range becomes 12..20. With the mouse at 18 the maximum moves
            // instead, giving 10..18. A tie moves the maximum. A value below the minimum is always
            // nearer the minimum, and a value above the maximum is always nearer the maximum, so
            // an ordered range stays ordered. ContextAnno must be an XYRangeAnnotation; the cast
            // throws InvalidCastException for any other annotation type.
            XYRangeAnnotation ra = (XYRangeAnnotation)ContextAnno;

            if (Math.Abs(xVal - ra.XRange.Maximum) > Math.Abs(xVal - ra.XRange.Minimum))
            {
                endIndex = ra.XRange.Maximum;
                ra.XRange = new Range(xVal, endIndex);
            }
            else
            {
                startIndex = ra.XRange.Minimum;
                ra.XRange = new Range(startIndex, xVal);
            }

            // The same nearer-edge rule applies on the Y axis. It is worked out independently of
            // the X result.
            if (Math.Abs(YVal - ra.YRange.Maximum) > Math.Abs(YVal - ra.YRange.Minimum))
            {
                endIndex = ra.YRange.Maximum;
                ra.YRange = new Range(YVal, endIndex);
            }
            else
            {
                startIndex = ra.YRange.Minimum;
                ra.YRange = new Range(startIndex, YVal);
            }

        }
        /// <summary>
        /// Gets the annotation at.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        private XYAnnotation GetAnnotationAt(int x, int y)
        {
            // Hit test runs on the visible graph, using the plot area mouse event's pixel
            // coordinates.
            if (isWaveFormGraph)
                return waveformGraph.GetAnnotationAt(x, y);
            else
                return scatterGraph.GetAnnotationAt(x, y);

        }
        #endregion
        /// <summary>
        /// Inside this class this delegate hides System.Windows.Forms.MouseEventHandler, so the
        /// MouseMove event declared above uses this type. The designer file names the Windows Forms
        /// type in full so it can reach the library events.
        /// </summary>
        public delegate void MouseEventHandler(object sender, MouseEventArgs eventArgs);
        #endregion
        #endregion
        #region "AnnotationChange"
        public class AnnotationsChangeEventArgs
        {
            public int Index;
            public double AnnotationPart;
            public bool XYRangeAnnotation;
            public bool btracking;
            public AnnotationsChangeEventArgs(int Index, double AnnotationPart, bool XYRangeAnnotation, bool btracking)
            {
                this.Index = Index;
                this.AnnotationPart = AnnotationPart;
                this.XYRangeAnnotation = XYRangeAnnotation;
                this.btracking = btracking;
            }
        }
        public delegate void AnnotationsChangeEventHandler(object sender, AnnotationsChangeEventArgs eventArgs);
        public event AnnotationsChangeEventHandler AnnotationsChange;
		#endregion        
    }
}
