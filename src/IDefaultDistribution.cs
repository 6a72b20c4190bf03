/*
 * Exposes a default integer value for each split-test group.
 */
namespace SplitTesting
{
    using System.Collections.Generic;

    public interface IDefaultDistribution
    {
        Dictionary<SplitTestGroup, int> DefaultDistribution { get; }
    }
}
