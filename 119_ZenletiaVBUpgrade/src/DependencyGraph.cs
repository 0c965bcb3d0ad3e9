/*
 * Collects case-insensitive names and dependency edges into a Graph, lets callers flag some names,
 * and after analysis hands the names back split by that flag. The expected order is
 * RegisterElement, MarkElement and AddDependency while scanning, then ProcessResults, which
 * collapses cycles, computes topological levels and propagates flags backwards, and then the
 * GetNext calls or WriteReport. Cycle nodes are left out of the GetNext results and the by-value
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade
{
    using Graphs;

    public class DependencyGraph
    {
        private Graph graph;
        private string name = "DependencyGraph";
        /// <summary>
        /// A single cursor shared by both GetNext methods, so mixing the two calls advances the
        /// same walk. A node passed over by one filter is not seen by the other until
        /// ProcessResults resets the cursor.
        /// </summary>
        private List<GNode>.Enumerator enumerator;
        private bool enumerated=false;
        /// <summary>
        /// Bit 1 of a node's Flags means the node is marked.
        /// </summary>
        private const int MARK_FLAG = 1;
        private DependencyGraph(string name)
        {
            this.name = name;
            this.graph = new Graph(name);
        }

        /// <summary>
        /// Writes each unmarked, non-cycle node name as an indented quoted line between "(segment"
        /// and ")".
        /// </summary>
        private void WriteSegmentToFile(string targetFileName)
        {
            StreamWriter output = File.CreateText(targetFileName);
            output.WriteLine("(segment");
            foreach (GNode node in graph.GetNodeList())
            {
                if ((!(node is CycleNode)) && ((node.Flags & MARK_FLAG) == 0))
                {
                    output.WriteLine("  \"" + node.Name + "\"");
                }
            }
            output.WriteLine(")");
            output.Close();
        }

        public static DependencyGraph CreateInstance(string name)
        {
            return new DependencyGraph(name);
        }

        public void RegisterElement(string argName)
        {
            // Names are lowercased here and in the other entry points, so Form1 and FORM1 are the
            // same node; registering an existing name does nothing.
            argName = argName.ToLower();
            if (!graph.Contains(argName))
            {
                graph.AddNode(argName);
            }
        }

        public void MarkElement(string argName)
        {
            argName = argName.ToLower();
            if (!graph.Contains(argName))
            {
                graph.AddNode(argName);
            }
            // The node is created if needed before the flag is set, so marking may come before
            // registration.
            graph.AddFlags(argName, MARK_FLAG);
        }

        public void AddDependency(string argName1, string argName2)
        {
            argName1 = argName1.ToLower();
            argName2 = argName2.ToLower();
            graph.AddEdge(argName1, argName2);
        }

        public void ProcessResults()
        {
            graph.CollapseCylces();
            graph.CalculateTopologicalLevels();
            graph.PropagateFlagsBackwards();
            // Resetting the flag makes the next GetNext call restart from the first node of the
            // processed list.
            enumerated = false;
        }

        /// <summary>
        /// Returns the next non-cycle node whose marked bit equals markResult (0 or MARK_FLAG), or
        /// "" once the list is exhausted. Every later call also returns "" until ProcessResults
        /// runs.
        /// </summary>
        private string GetNextElement(int markResult)
        {
             
            if (!enumerated)
            {
                enumerator = graph.GetNodeList().GetEnumerator();
                enumerated = true;
            }
            while (enumerator.MoveNext())
            {
                if ((!(enumerator.Current is CycleNode)) && ((enumerator.Current.Flags & MARK_FLAG) == markResult))
                {
                    return enumerator.Current.Name;
                }
            }
            return "";                
        }

        public string GetNextMarkedElement()
        {
            return GetNextElement(MARK_FLAG);
        }

        public string GetNextUnMarkedElement()
        {
            return GetNextElement(0);
        }

        public void WriteReport(string path, string projectName)
        {
            // The path is joined to the file names directly, so it needs a trailing separator;
            // three files are written for each project name.
            StreamWriter output = File.CreateText(path + "ByRefReport-"+projectName+"-Topological.txt");
            graph.ReportTopologicalLeves(output);
            output.Close();

            output = File.CreateText(path + "ByRefReport-"+projectName+"-Nodes.txt");
            graph.WriteReport(output);
            output.Close();

            WriteSegmentToFile(path + "ByRefReport-"+projectName+"-ByValList.txt");
        }
    }
}
