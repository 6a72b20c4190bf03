/*
 * Describes one split test, initialized with a chosen group and exposing its identifiers, storage
 * key, current group and candidate groups.
 */
namespace SplitTesting
{
    using System.Collections.Generic;

    public interface ISplitTest
    {
        void Init(SplitTestGroup currentGroup);

        string Identifier { get; }

        string StorageKey { get; }

        string PaymentParametersIdentifier { get; }

        SplitTestGroup CurrentGroup { get; }

        IEnumerable<SplitTestGroup> TestGroups { get; }
    }
}
