/*
 * Declares a readable and writable flag that marks a graph as waveform-type.
 */
using System;

namespace UpgradeHelpers.CWUIControls
{
    public interface ICWGraph
    {
        Boolean IsWaveFormGraph { get; set; }
    }
}
