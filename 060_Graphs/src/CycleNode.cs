/*
 * Replaces a strongly connected group of GNode instances with one node, so the graph seen through
 * its top-level nodes has no cycles. The constructor absorbs the members and flattens any nested
 * CycleNode into that node's own members. It then rewires every edge that crosses the group
 * boundary so outside nodes point to or from the cycle node instead of the member. Topological
 * level and flags are computed on the cycle node like any other node and then copied to every
 * member, so all members of one cycle share a level and a flag set.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Graphs
{
	public class CycleNode : GNode
	{

        #region Static Members

        /// <summary>
        /// Shared by all instances and only incremented, so generated names run CycleNode0,
        /// CycleNode1 and so on for the life of the process.
        /// </summary>
        private static long cycleNodesCounter;

        private static string GenerateCycleNodeName()
        {
            return "CycleNode" + cycleNodesCounter++;
        }

        #endregion
        #region Constructors

        public CycleNode(List<GNode> newInnerNodes, string name) : base(name)
        {
            // Members are marked visited and given this as container first, so the rewiring loop
            // below can spot edges between two members by their ContainingNode and skip them.
            foreach (GNode innerNode in newInnerNodes)
            {
                innerNode.ContainingNode    = this;
                innerNode.Visited           = true;
                AddInnerNode(innerNode);
            }

            // interchange references
            foreach (GNode innerNode in newInnerNodes)
            {
                // Only the outside neighbors' lists and this node's lists change here, so the
                // member lists being iterated stay untouched. Example: members A and B with A->B,
                // B->A and A->C give this node one out neighbor C, and C's in list trades A for
                // this.
                foreach (GNode outNeigbor in innerNode.OutNeighbors)
                {
                    InterchangeOutNeighbor(innerNode, outNeigbor);
                }
                foreach (GNode inNeighbor in innerNode.InNeighbors)
                {
                    InterchangeInNeighbor(innerNode, inNeighbor);
                }
            }
        }

        public CycleNode(List<GNode> innerNodes)
            : this(innerNodes, GenerateCycleNodeName())
        {

        }

        #endregion
        #region Private Members

        private List<GNode> innerNodes = new List<GNode>();
        private void AddInnerNode(GNode node)
        {
            // A nested cycle is not kept as a member; its leaves are, so innerNodes holds only
            // plain nodes.
            if (node is CycleNode)
            {
                foreach (GNode innerNode in ((CycleNode)node).innerNodes)
                {
                    AddInnerNode(innerNode);
                }
            }
            else
            {
                innerNodes.Add(node);
            }
        }
        private void InterchangeOutNeighbor(GNode innerNode, GNode outNeighbor)
        {
            // if its not this, replace with this, otherwise no
            if (outNeighbor.ContainingNode != this)
            {
                AddOutNeighbor(outNeighbor);
                outNeighbor.RemoveInNeighbor(innerNode);
                outNeighbor.AddInNeighbor(this);
            }
        }

        private void InterchangeInNeighbor(GNode innerNode, GNode inNeighbor)
        {
            // if its not this, replace with this, otherwise no
            if (inNeighbor.ContainingNode != this)
            {
                AddInNeighbor(inNeighbor);
                inNeighbor.RemoveOutNeighbor(innerNode);
                inNeighbor.AddOutNeighbor(this);
            }
        }

        #endregion
        #region Public Members

        public override long CalculateTopologicalLevel(Dictionary<long, List<GNode>> levels)
        {
            // The base call computes the level only while this node is top level and still -1,
            // using the cycle's external successors as out neighbors.
            topologicalLevel = base.CalculateTopologicalLevel(levels);

            foreach (GNode innerNode in innerNodes)
            {
                innerNode.TopologicalLevel = topologicalLevel;
            }

            return topologicalLevel;
        }

        public override long PropagateFlagsBackwards()
        {

            // Members have a ContainingNode, so the base check makes each return just its own
            // flags. The union of external descendants and all members is then written back to
            // every member.
            if (!Visited && ContainingNode == null)
            {
                flags = base.PropagateFlagsBackwards();

                foreach (GNode innerNode in innerNodes)
                {
                    flags |= innerNode.PropagateFlagsBackwards();
                }

                foreach (GNode innerNode in innerNodes)
                {
                    innerNode.Flags |= flags;
                }
            }
            return flags;
        }

        public override string Report(string identation, bool writeNeighbors)
        {
            // Members are printed one tab deeper inside braces and without neighbor lists, after
            // this node's own line with its neighbors.
            StringBuilder builder = new StringBuilder(base.Report(identation, writeNeighbors) + "\n");

            builder.AppendLine(identation + "{");

            foreach (GNode innerNode in innerNodes)
            {
                builder.AppendLine(innerNode.Report(identation + "\t", false));
            }

            builder.Append(identation + "}");

            return builder.ToString();
        }

        #endregion

    }
}
