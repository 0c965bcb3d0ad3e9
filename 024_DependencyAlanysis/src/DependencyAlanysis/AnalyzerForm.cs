/*
 * Shows a dialog that runs a dependency analysis over chosen projects of a VB solution and writes
 * the results to files. The constructor fills a sorted list with every project path and presets
 * the output folder from the solution. Each Analyze or Filter Solution click passes the selected
 * paths and a filter flag to a new Analyzer. That Analyzer writes a text report and a table, then
 * vertex and edge CSVs. Only after all four files are closed is the text report loaded into the
 * read-only results box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Graphs;
using System.IO;
using Zenletia.VBUMKernel.SolutionManagement;


namespace DependencyAlanysis
{
    public class AnalyzerForm : Form
    {
        /// <summary>
        /// Set once in the constructor, and handed to each new Analyzer on every run.
        /// </summary>
        private VBSolution solution;

        public AnalyzerForm(VBSolution solution)
        {
            InitializeComponent();

            this.solution = solution;
            // The list box is Sorted, so items may not follow the order of solution.Projects;
            // selections are later read back as these path strings, not as indexes into Projects.
            foreach (TUpgradeProject project in solution.Projects)
            {
                this.entryPoints.Items.Add(project.Path);
            }
            // The text box and the folder dialog both start at the solution's output path, so Find
            // opens there.
            this.outFileName.Text = this.solution.OutputPath;
            this.folderBrowserDialog1.SelectedPath = this.solution.OutputPath;
        }

        private void findFile_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; on Cancel, SelectedPath keeps its last value, so
            // the text box is set back to that folder and replaces any path typed by hand.
            folderBrowserDialog1.ShowDialog();
            if (!String.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
            {
                outFileName.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// All output files get fixed names inside the folder typed or picked in the text box.
        /// Each run overwrites the previous files.
        /// </summary>
        private string TextFileName
        {
            get
            {
                return Path.Combine(outFileName.Text, "DependencyAnalysis.txt");
            }
        }

        private string CsvEdgesFileName
        {
            get
            {
                return Path.Combine(outFileName.Text, "GraphEdges.csv");
            }
        }
        private string CsvVerticesFileName
        {
            get
            {
                return Path.Combine(outFileName.Text, "GraphVertices.csv");
            }
        }
        private string TableFileName
        {
            get
            {
                return Path.Combine(outFileName.Text, "DependencyTable.csv");
            }
        }

        private void AnalyzeDependencies(bool filterSolution)
        {
            // Each StreamWriter creates or truncates its file, and the nesting disposes all four,
            // flushing them, before LoadFile reads the text report below.
            using (StreamWriter textOut = new StreamWriter(TextFileName))
            {
                using (StreamWriter tableOut = new StreamWriter(TableFileName))
                {
                    using (StreamWriter verticesOut = new StreamWriter(CsvVerticesFileName))
                    {
                        using (StreamWriter edgesOut = new StreamWriter(CsvEdgesFileName))
                        {
                            try
                            {
                                // A fresh Analyzer per click keeps no state from an earlier run.
                                Analyzer analyzer = new Analyzer(solution);
                                List<string> entryPoints = new List<string>();
                                // Selected items are gathered in displayed (sorted) order; with
                                // nothing selected, an empty list is passed on.
                                for (int i = 0; i < this.entryPoints.Items.Count; i++)
                                {
                                    if (this.entryPoints.GetSelected(i))
                                    {
                                        entryPoints.Add((string)this.entryPoints.Items[i]);
                                    }
                                }
                                // The boolean is the only difference between the Analyze and
                                // Filter Solution buttons; the graph CSVs come from the same
                                // Analyzer after this call returns.
                                analyzer.DoGeneralAnalysis(entryPoints, textOut, tableOut, filterSolution);
                                analyzer.WriteCsvsGraph(verticesOut, edgesOut);
                            }
                            catch (Exception exp)
                            {
                                // The using blocks still close every writer after this message,
                                // and the text file is loaded below whether or not the analysis
                                // finished.
                                MessageBox.Show("Exception while attempting to analyze solution: " + exp.Message);
                            }
                        }
                    }
                }
            }

            // The results box shows the file on disk, so it reflects exactly what was written to
            // TextFileName.
            this.analyzerResultsTextBox.LoadFile(TextFileName, RichTextBoxStreamType.PlainText);
        }

        // Click Button for Standard Analyzer
        private void analizeButton_Click(object sender, EventArgs e)
        {
            AnalyzeDependencies(false);
        }

        // Click Button for Solution-Filtered Analyzer
        private void filterSolution_Click(object sender, EventArgs e)
        {
            AnalyzeDependencies(true);
        }

        private void invertSelectionButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.entryPoints.Items.Count; i++)
            {
                // Each item is flipped on its own, so three selected out of five becomes the other
                // two.
                this.entryPoints.SetSelected(i, !this.entryPoints.GetSelected(i));
            }
        }

        private void showTablesButton_Click(object sender, EventArgs e)
        {
            // This opens the table with the program Windows associates with .csv files. It reports
            // an error if the table does not exist yet in the chosen folder.
            try
            {
                System.Diagnostics.Process.Start(TableFileName);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception while attempting to open tables: " + exp.Message);
            }
        }


        private System.Windows.Forms.TextBox outFileName;
        private System.Windows.Forms.Button findFile;
        private System.Windows.Forms.Label outFileLabel;
        private System.Windows.Forms.Button analizeButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button invertSelectionButton;
        private System.Windows.Forms.Label entryPointsLabel;
        private System.Windows.Forms.ListBox entryPoints;
        private System.Windows.Forms.Label resultsTextBox;
        private System.Windows.Forms.RichTextBox analyzerResultsTextBox;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button showTablesButton;
        private System.Windows.Forms.Button filterSolution;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalyzerForm));
            this.outFileName = new System.Windows.Forms.TextBox();
            this.findFile = new System.Windows.Forms.Button();
            this.outFileLabel = new System.Windows.Forms.Label();
            this.analizeButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.invertSelectionButton = new System.Windows.Forms.Button();
            this.entryPointsLabel = new System.Windows.Forms.Label();
            this.entryPoints = new System.Windows.Forms.ListBox();
            this.showTablesButton = new System.Windows.Forms.Button();
            this.resultsTextBox = new System.Windows.Forms.Label();
            this.analyzerResultsTextBox = new System.Windows.Forms.RichTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.filterSolution = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // outFileName
            // 
            this.outFileName.Location = new System.Drawing.Point(76, 28);
            this.outFileName.Name = "outFileName";
            this.outFileName.Size = new System.Drawing.Size(271, 20);
            this.outFileName.TabIndex = 2;
            // 
            // findFile
            // 
            this.findFile.Location = new System.Drawing.Point(353, 28);
            this.findFile.Name = "findFile";
            this.findFile.Size = new System.Drawing.Size(39, 20);
            this.findFile.TabIndex = 3;
            this.findFile.Text = "Find";
            this.findFile.UseVisualStyleBackColor = true;
            this.findFile.Click += new System.EventHandler(this.findFile_Click);
            // 
            // outFileLabel
            // 
            this.outFileLabel.AutoSize = true;
            this.outFileLabel.Location = new System.Drawing.Point(12, 31);
            this.outFileLabel.Name = "outFileLabel";
            this.outFileLabel.Size = new System.Drawing.Size(61, 13);
            this.outFileLabel.TabIndex = 6;
            this.outFileLabel.Text = "Output File:";
            // 
            // analizeButton
            // 
            this.analizeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.analizeButton.Location = new System.Drawing.Point(496, 19);
            this.analizeButton.Name = "analizeButton";
            this.analizeButton.Size = new System.Drawing.Size(121, 36);
            this.analizeButton.TabIndex = 7;
            this.analizeButton.Text = "Analyze";
            this.analizeButton.UseVisualStyleBackColor = true;
            this.analizeButton.Click += new System.EventHandler(this.analizeButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 74);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.invertSelectionButton);
            this.splitContainer1.Panel1.Controls.Add(this.entryPointsLabel);
            this.splitContainer1.Panel1.Controls.Add(this.entryPoints);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.showTablesButton);
            this.splitContainer1.Panel2.Controls.Add(this.resultsTextBox);
            this.splitContainer1.Panel2.Controls.Add(this.analyzerResultsTextBox);
            this.splitContainer1.Size = new System.Drawing.Size(832, 406);
            this.splitContainer1.SplitterDistance = 295;
            this.splitContainer1.TabIndex = 14;
            // 
            // invertSelectionButton
            // 
            this.invertSelectionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.invertSelectionButton.Location = new System.Drawing.Point(194, 4);
            this.invertSelectionButton.Name = "invertSelectionButton";
            this.invertSelectionButton.Size = new System.Drawing.Size(93, 20);
            this.invertSelectionButton.TabIndex = 15;
            this.invertSelectionButton.Text = "Invert Selection";
            this.invertSelectionButton.UseVisualStyleBackColor = true;
            this.invertSelectionButton.Click += new System.EventHandler(this.invertSelectionButton_Click);
            // 
            // entryPointsLabel
            // 
            this.entryPointsLabel.AutoSize = true;
            this.entryPointsLabel.Location = new System.Drawing.Point(7, 8);
            this.entryPointsLabel.Name = "entryPointsLabel";
            this.entryPointsLabel.Size = new System.Drawing.Size(151, 13);
            this.entryPointsLabel.TabIndex = 14;
            this.entryPointsLabel.Text = "Select Entry Points to Analyze:";
            // 
            // entryPoints
            // 
            this.entryPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.entryPoints.HorizontalScrollbar = true;
            this.entryPoints.IntegralHeight = false;
            this.entryPoints.Location = new System.Drawing.Point(8, 25);
            this.entryPoints.Name = "entryPoints";
            this.entryPoints.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.entryPoints.Size = new System.Drawing.Size(279, 381);
            this.entryPoints.Sorted = true;
            this.entryPoints.TabIndex = 13;
            // 
            // showTablesButton
            // 
            this.showTablesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showTablesButton.Location = new System.Drawing.Point(444, 4);
            this.showTablesButton.Name = "showTablesButton";
            this.showTablesButton.Size = new System.Drawing.Size(77, 20);
            this.showTablesButton.TabIndex = 16;
            this.showTablesButton.Text = "Show Tables";
            this.showTablesButton.UseVisualStyleBackColor = true;
            this.showTablesButton.Click += new System.EventHandler(this.showTablesButton_Click);
            // 
            // resultsTextBox
            // 
            this.resultsTextBox.AutoSize = true;
            this.resultsTextBox.Location = new System.Drawing.Point(7, 8);
            this.resultsTextBox.Name = "resultsTextBox";
            this.resultsTextBox.Size = new System.Drawing.Size(81, 13);
            this.resultsTextBox.TabIndex = 7;
            this.resultsTextBox.Text = "Analysis Result:";
            // 
            // analyzerResultsTextBox
            // 
            this.analyzerResultsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.analyzerResultsTextBox.Location = new System.Drawing.Point(8, 25);
            this.analyzerResultsTextBox.Name = "analyzerResultsTextBox";
            this.analyzerResultsTextBox.ReadOnly = true;
            this.analyzerResultsTextBox.Size = new System.Drawing.Size(513, 381);
            this.analyzerResultsTextBox.TabIndex = 6;
            this.analyzerResultsTextBox.Text = "";
            // 
            // filterSolution
            // 
            this.filterSolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterSolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterSolution.Location = new System.Drawing.Point(722, 26);
            this.filterSolution.Name = "filterSolution";
            this.filterSolution.Size = new System.Drawing.Size(98, 23);
            this.filterSolution.TabIndex = 15;
            this.filterSolution.Text = "Filter Solution";
            this.filterSolution.UseVisualStyleBackColor = true;
            this.filterSolution.Click += new System.EventHandler(this.filterSolution_Click);
            // 
            // AnalyzerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 487);
            this.Controls.Add(this.filterSolution);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.analizeButton);
            this.Controls.Add(this.outFileLabel);
            this.Controls.Add(this.findFile);
            this.Controls.Add(this.outFileName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnalyzerForm";
            this.Text = "Dependency Analyzer";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
