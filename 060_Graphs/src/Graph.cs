/*
 * Holds nodes by name, builds them from edge calls, then runs a pipeline over them. CollapseCylces
 * folds each cycle into a CycleNode; after that, CalculateTopologicalLevels,
 * PropagateFlagsBackwards and the reports can recurse along out edges without looping. Cycle
 * detection is a depth-first search whose stack holds the current path. Meeting a node already on
 * the path turns the top part of the stack into a new CycleNode, which is added to the same
 * dictionary and searched again. Visited marks are shared between passes, so each pass that
 * depends on them clears them first.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace Graphs
{
    public class Graph
    {
        #region Public Members
        
        private string                      graphName;
        /// <summary>
        /// Keyed by node name; cycle nodes are added here under their generated names, so lookups
        /// and reports include them alongside their members.
        /// </summary>
        private Dictionary<string, GNode>   nodes                   = new Dictionary<string, GNode>();

        // put into a stack the descendants of node that might form a cycle
        private void CollapseNode(GNode node, Stack<GNode> nodesStack)
        {
            // Visited covers both finished nodes and members already absorbed into a cycle node,
            // which CycleNode marks on construction.
            if (node.Visited)
            { 
                return;
            }

            if (nodesStack.Contains(node))
            {
                CollapseNodesInStack(nodesStack, node);
            }
            else
            {
                nodesStack.Push(node);

                // The list is copied because collapsing a cycle removes entries from the out lists
                // of nodes still on the stack.
                foreach (GNode neighbor in node.OutNeighbors.ToList())
                {
                    CollapseNode(neighbor, nodesStack);
                }

                // The mark is set only after all descendants are done, so a node met again while
                // still on the stack is detected as a cycle rather than skipped.
                node.Visited = true;
                nodesStack.Pop();
            }
        }

        private void CollapseNodesInStack(Stack<GNode> nodesStack, GNode beginningNode)
        {
            List<GNode> nodesInCycle = new List<GNode>();

            // ElementAt(0) is the top of the stack, the most recently pushed node. Example: path
            // A, B, C pushed in that order plus an edge C->A gives C and B from the loop, then A,
            // so the cycle is [C, B, A]. A self-loop on A yields a cycle of A alone.
            for (int i = 0; i < nodesStack.Count && nodesStack.ElementAt(i) != beginningNode; i++)
            {
                nodesInCycle.Add(nodesStack.ElementAt(i));
            }
            nodesInCycle.Add(beginningNode);

            CycleNode newNode = new CycleNode(nodesInCycle);

            nodes.Add(newNode.Name, newNode);

            // The new node's out list now holds the cycle's external successors. A fresh search
            // from it lets a larger cycle passing through it be found and nested, while the
            // callers' frames for the members unwind and pop them.
            CollapseNode(newNode, new Stack<GNode>());
        }

        public Graph(string graphName)
        {
            this.graphName = graphName;
        }

        public void AddNode(string nodeName)
        {
            if (!nodes.ContainsKey(nodeName))
            {
                nodes.Add(nodeName, new GNode(nodeName));
            }
        }

        public void AddEdge(string sourceNodeName, string targetNodeName)
        {
            // Missing endpoints are created here, and both neighbor lists drop duplicates, so
            // repeating an edge has no further effect.
            if (!nodes.ContainsKey(sourceNodeName))
            { 
                AddNode(sourceNodeName);
            }

            if (!nodes.ContainsKey(targetNodeName))
            {
                AddNode(targetNodeName);
            }

            GNode source = nodes[sourceNodeName];
            GNode target = nodes[targetNodeName];

            source.AddOutNeighbor(target);
            target.AddInNeighbor(source);
        }

        public void AddFlags(string nodeName, long flags) 
        {
            // Unknown names are ignored; known nodes get the bits ORed in, keeping any already
            // set.
            if (nodes.ContainsKey(nodeName) && nodes[nodeName] != null)
            { 
                nodes[nodeName].Flags |= flags;
            }
        }

        private void CleanVisitedStatus() 
        {
            foreach(GNode node in nodes.Values)
            {
                node.Visited = false;
            }
        }

        public void CollapseCylces()
        {
            CleanVisitedStatus();
            // A copy is iterated because collapsing adds cycle nodes to the dictionary during the
            // loop.
            foreach (GNode node in nodes.Values.ToList())
            {
                if (!node.Visited)
                {
                    CollapseNode(node, new Stack<GNode>());
                }
            }
        }

        private Dictionary<long, List<GNode>> topologicalLevels;

        public long CalculateTopologicalLevels()
        {
            // The dictionary is created once and kept. On later calls, nodes that already have a
            // level return early and are not added again. An empty graph returns -1.
            if (topologicalLevels == null)
            {
                topologicalLevels = new Dictionary<long, List<GNode>>();
            }

            long maxTopologicalLevel = -1;
            foreach (GNode node in nodes.Values)
            {
                maxTopologicalLevel = Math.Max(maxTopologicalLevel, node.CalculateTopologicalLevel(topologicalLevels));   
            }

            return maxTopologicalLevel;
        }

        private int CompareGNodesFunction(GNode node1, GNode node2) 
        {
            return node1.Name.CompareTo(node2.Name);
        }

        // Summary:
        //     Outputs the graph to csv.
        //     Node names go to the nodes writer.
        //     Edges go to the edges writer.
        public void WriteCsv(StreamWriter nodesWriter, StreamWriter edgesWriter) {
            nodesWriter.WriteLine("vertices");
            edgesWriter.WriteLine("from,to");
            foreach (var node in nodes.Values) {
                node.WriteCsv(nodesWriter, edgesWriter);
            }
        }

        public void ReportTopologicalLeves(StreamWriter writer)
        {
            if (topologicalLevels == null)
            { 
                CalculateTopologicalLevels();
            }

            writer.WriteLine("\n\nTopological Sorting for Graph: " + graphName + "\n\n");

            // Levels come out in dictionary enumeration order, not sorted by key. Within a level,
            // nodes are sorted by name in the stored list itself.
            foreach (KeyValuePair<long, List<GNode>> pair in topologicalLevels)
            {
                writer.WriteLine("\tLevel " + pair.Key.ToString() + ":");

                pair.Value.Sort(this.CompareGNodesFunction);

                foreach (GNode node in pair.Value)
                {
                    writer.WriteLine(node.Report("\t\t", false));
                }

                writer.WriteLine();
                writer.WriteLine();
            }

            writer.Write("\n\n============================================================\n");
            writer.Write("\n\n\n");
            writer.Flush();
        }

        public void PropagateFlagsBackwards()
        {
            // Both the collapse pass and CycleNode's constructor leave nodes marked, and a marked
            // node would skip propagation.
            CleanVisitedStatus();
            foreach(var node in nodes.Values) 
            {
                node.PropagateFlagsBackwards();
            }
        }

        public void WriteReport(StreamWriter writer)
        {
            foreach (GNode node in nodes.Values)
            {
                // Members appear only nested in their cycle node's report, not as separate
                // entries.
                if (node.ContainingNode == null)
                {
                    writer.WriteLine(node.Report("", true));
                }
            }
        }

        public bool Contains(string nodeName)
        {
            return nodes.ContainsKey(nodeName);
        }

        public List<GNode> GetNodeList()
        {
            return nodes.Values.ToList();
        }

        public GNode GetNode(string name)
        {
            // The dictionary indexer throws KeyNotFoundException for an unknown name.
            return nodes[name];
        }

        private List<string> GetReachable(GNode node, List<string> accumulated, bool backwardsSearch)
        {
            // Names already in accumulated are not expanded, so a caller can pass a pre-filled
            // list to stop the walk at those nodes. The start node's name is included too.
            if (!accumulated.Contains(node.Name))
            {
                accumulated.Add(node.Name);

                foreach (GNode neighbor in (backwardsSearch ? node.InNeighbors : node.OutNeighbors))
                {
                    GetReachable(neighbor, accumulated, backwardsSearch);
                }
            }

            return accumulated;
        }

        public List<string> GetReachable(string name, List<string> accumulated, bool backwardsSearch)
        {
            return GetReachable(GetNode(name), accumulated, backwardsSearch);
        }

        public List<string> GetReachable(string name, List<string> accumulated)
        {
            return GetReachable(name, accumulated, false);
        }

        public List<string> GetReachable(string name)
        {
            return GetReachable(name, new List<string>());
        }

        #endregion

    }
}
