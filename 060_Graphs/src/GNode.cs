/*
 * A graph vertex that keeps its own in and out adjacency lists, a traversal mark, a bit-flag word
 * and a cached topological level. Once the node is absorbed into a cycle, ContainingNode points at
 * that cycle node. The neighbor-adding methods then forward the same edge up to the container, and
 * the recursive level and flag computations stop at such nodes and only return stored values. Both
 * recursions follow out edges only, so they expect the top-level nodes to form no cycle.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text;

namespace Graphs
{
    public class GNode
    {
        #region Constructors

        public GNode(string name)
        {
            this.name = name;
        }
        #endregion

        #region Public Members
        
        private string      name;
        private bool        visited;
        private GNode       containingNode;
        /// <summary>
        /// Bits are combined by OR during propagation, so they only accumulate there.
        /// </summary>
        protected long        flags;
        private List<GNode> inNeighbors     = new List<GNode>();
        private List<GNode> outNeighbors    = new List<GNode>();

        /// <summary>
        /// -1 means not yet computed; CalculateTopologicalLevel fills it once and afterwards
        /// returns the cached value.
        /// </summary>
        protected long topologicalLevel = -1;

        public bool Visited
        {
            get { return visited; }
            set { visited = value; }
        }

        public GNode ContainingNode
        {
            get { return containingNode; }
            set { containingNode = value; }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public List<GNode> InNeighbors
        {
            get
            {
                return inNeighbors;
            }
        }

        public List<GNode> OutNeighbors
        {
            get
            {
                return outNeighbors;
            }
        }

        public long TopologicalLevel
        {
            get
            {
                return topologicalLevel;
            }
            set
            {
                topologicalLevel = value;
            }
        }

        public long Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        // Summary:
        //     Tires to add a new in neighbor to the list, also tries to update its containing
        //     node (recursively).
        public void AddInNeighbor(GNode neighbor)
        {
            // Duplicates are ignored, so repeating an edge leaves one entry. The forward to the
            // container runs even when the edge was already present, so a cycle node picks up
            // edges its member already had.
            if (!InNeighbors.Contains(neighbor))
            {
                InNeighbors.Add(neighbor);
            }

            if (containingNode != null)
            {
                containingNode.AddInNeighbor(neighbor);
            }
        }

        // Summary:
        //     Tires to add a new out neighbor to the list, also tries to update its containing
        //     node (recursively).
        public void AddOutNeighbor(GNode neighbor)
        {
            if (!OutNeighbors.Contains(neighbor))
            {
                OutNeighbors.Add(neighbor);
            }

            if (containingNode != null)
            {
                containingNode.AddOutNeighbor(neighbor);
            }
        }

        public void RemoveInNeighbor(GNode neighbor)
        {
            // Only this node's list changes; the matching entry on the other node must be removed
            // separately, as CycleNode does.
            inNeighbors.Remove(neighbor);
        }

        public void RemoveOutNeighbor(GNode neighbor)
        {
            outNeighbors.Remove(neighbor);
        }

        public virtual long CalculateTopologicalLevel(Dictionary<long, List<GNode>> levels)
        { 
            // The level counts edges on the longest path down to a sink: no out neighbors gives 0,
            // otherwise one more than the highest successor. Example: A->B->C gives C 0, B 1, A 2.
            // Nodes inside a cycle skip this, keep the level their cycle node copies to them, and
            // are never added to levels.
            if (topologicalLevel == -1 && containingNode == null)
            {
                topologicalLevel = 0;
                foreach (GNode node in OutNeighbors)
                {
                    topologicalLevel = Math.Max(topologicalLevel, node.CalculateTopologicalLevel(levels) + 1);
                }

                // Passing null computes levels without recording them. Otherwise the node is
                // appended once under its level key, since the -1 check keeps this block from
                // running twice.
                if (levels != null)
                {
                    if (!levels.ContainsKey(topologicalLevel))
                    {
                        levels[topologicalLevel] = new List<GNode>();
                    }
    
                    levels[topologicalLevel].Add(this);
                }
            }

            return topologicalLevel;
        }

        public virtual long PropagateFlagsBackwards()
        {
            // visited is only read here, so a descendant reachable along several paths is walked
            // once per path. Afterwards this node's flags hold its own bits ORed with those of
            // every node reachable from it.
            if (!visited && containingNode == null)
            {
                foreach (GNode node in OutNeighbors)
                {
                    flags |= node.PropagateFlagsBackwards();
                }
            }
            return flags;
        }

        /// <summary>
        /// Pass the same flag for every item of one list: the first call clears it and yields
        /// nothing, later calls yield a separator.
        /// </summary>
        public string AddCommaIfNeeded(ref bool first)
        {
            if (first)
            {
                first = false;
                return "";
            }
            else
            {
                return ", ";
            }
        }

        public virtual string Report(string identation, bool writeNeighbors)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(identation);
            // Example: level 3 and flags 5 give "0003 (000000005) name"; a level never computed
            // prints as -0001.
            builder.Append(topologicalLevel.ToString("D4"));
            builder.Append(" (");
            builder.Append(flags.ToString("D9"));
            builder.Append(") ");
            builder.Append(name);

            if (writeNeighbors)
            {
                bool first = true;
                // Names follow the label directly, as in "  Out:B, C", and an empty list leaves
                // just the label.
                builder.Append("\n" + identation + "  Out:");
                foreach (GNode node in OutNeighbors)
                {
                    builder.Append(AddCommaIfNeeded(ref first) + node.name);
                }
                
                first = true;
                builder.Append("\n" + identation + "  In:");
                foreach (GNode node in InNeighbors)
                {
                    builder.Append(AddCommaIfNeeded(ref first) + node.name);
                }
            }

            return builder.ToString();
        }

        public string Report(string identation)
        {
            return Report(identation, true);
        }

        public string Report(bool writeNeighbors)
        {
            return Report("", writeNeighbors);
        }

        public string Report()
        {
            return Report("", true);
        }

        public override string ToString()
        {
            return name;
        }

        // Summary:
        //     Outputs the node and its out edges to csv.
        //     The node name goes to the nodes writer.
        //     Each out edge goes to the edges writer.
        public void WriteCsv(StreamWriter nodesWriter, StreamWriter edgesWriter) {
            // Names are written as they are, without quoting, one edge per line as source,target.
            nodesWriter.WriteLine(Name);
            foreach (var outNeighbor in outNeighbors) {
                edgesWriter.WriteLine("{0},{1}", Name, outNeighbor.Name);
            }
        }

        #endregion


    }
}
