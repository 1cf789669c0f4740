using System.Collections.Generic;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Provides managements for the port's frame length
    /// distribution table used for IMIX packet generation
    /// </summary>
    public interface IFrameLengthDistributionManager
    {
        /// <summary>
        /// Adds frame distributions to the ports frame length table
        /// </summary>
        /// <param name="addItems">The frame distributions to add</param>
        void AddFrameDistribution(params FrameLengthDistributionInfo[]  addItems);

        /// <summary>
        /// Removes distributions by name.
        /// </summary>
        void DeleteFrameDistribution(params string[] delItems);

        /// <summary>
        /// Clears all user defined frame distributions from the port's distribution table
        /// </summary>
        void ClearAllFrameDistribution();

        /// <summary>
        /// The current frame length table that streams in IMIX mode draw from.
        /// </summary>
        List<FrameLengthDistributionInfo> FrameLengthDistributions { get; }
    }
}
