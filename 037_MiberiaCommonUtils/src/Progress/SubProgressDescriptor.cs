/*
 * Pairs a child progress descriptor with its weight in a compound weighted average. It is a
 * mutable struct, so copies change independently.
 */
namespace Miberia.Common.Utils.Progress
{
    public struct SubProgressDescriptor
    {
        public SubProgressDescriptor(float weight, IProgressDescriptor progress)
        {
            this.Weight = weight;
            this.Progress = progress;
        }

        public float Weight { get; set; }

        public IProgressDescriptor Progress { get; set; }
    }
}
