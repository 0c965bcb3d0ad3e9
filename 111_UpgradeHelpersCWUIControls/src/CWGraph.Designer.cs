namespace UpgradeHelpers.CWUIControls
{
    partial class CWGraph
    {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.waveformGraph = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.scatterGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // waveformGraph
            // 
            this.waveformGraph.Border = NationalInstruments.UI.Border.None;
            this.waveformGraph.Location = new System.Drawing.Point(0, 0);
            this.waveformGraph.Name = "waveformGraph";
            this.waveformGraph.Size = new System.Drawing.Size(393, 292);
            this.waveformGraph.TabIndex = 0;
            this.waveformGraph.UseColorGenerator = true;
            this.waveformGraph.CursorsChanged += new System.ComponentModel.CollectionChangeEventHandler(OnCursorsChanged);
            this.waveformGraph.AnnotationsChanged += new System.ComponentModel.CollectionChangeEventHandler(OnAnnotationsChanged);
            this.waveformGraph.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(OnPlotAreaMouseDown);
            this.waveformGraph.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(OnPlotAreaMouseMove);
            this.waveformGraph.PlotAreaMouseUp += new System.Windows.Forms.MouseEventHandler(OnPlotAreaMouseUp);
            this.waveformGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseMove);
            // 
            // scatterGraph
            // 
            this.scatterGraph.Border = NationalInstruments.UI.Border.None;
            this.scatterGraph.Location = new System.Drawing.Point(0, 0);
            this.scatterGraph.Name = "scatterGraph";
            this.scatterGraph.Size = new System.Drawing.Size(393, 292);
            this.scatterGraph.TabIndex = 1;
            this.scatterGraph.UseColorGenerator = true;
            this.scatterGraph.Visible = false;
            this.scatterGraph.CursorsChanged += new System.ComponentModel.CollectionChangeEventHandler(OnCursorsChanged);
            this.scatterGraph.AnnotationsChanged += new System.ComponentModel.CollectionChangeEventHandler(OnAnnotationsChanged);
            this.scatterGraph.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(OnPlotAreaMouseDown);
            this.scatterGraph.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(OnPlotAreaMouseMove);
            this.scatterGraph.PlotAreaMouseUp += new System.Windows.Forms.MouseEventHandler(OnPlotAreaMouseUp);
            this.scatterGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseMove);
            // 
            // CWGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scatterGraph);
            this.Controls.Add(this.waveformGraph);
            this.Name = "CWGraph";
            this.Size = new System.Drawing.Size(393, 292);
            this.Resize += new System.EventHandler(CWGraph_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraph;
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph;
    }
}
