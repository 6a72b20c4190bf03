/*
 * Gives each added split test a group. A stored group that the test still offers is kept;
 * otherwise a weighted random group is drawn and written back to the shared storage. Initialize
 * must run after the tests are added.
 */
namespace SplitTesting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SplitTestingService : ISplitTestingService
    {
        private readonly IDictionary<string, SplitTestGroup> storage;
        private readonly List<ISplitTest> tests = new List<ISplitTest>();
        private readonly Random random = new Random();

        public SplitTestingService(IDictionary<string, SplitTestGroup> storage)
        {
            this.storage = storage;
        }

        public event Action<ISplitTest> SplitTestRolledFirstTime;
        public event Action<ISplitTest> SplitTestFinished;
        public event Action<ISplitTest> SplitTestInitialized;

        public void AddSplitTest<T>() where T : class, ISplitTest, new()
        {
            tests.Add(new T());
        }

        public T GetSplitTest<T>() where T : class, ISplitTest, new()
        {
            // Returns null if no test of that type was added.
            return tests.OfType<T>().FirstOrDefault();
        }

        public bool WasAdded<T>() where T : class, ISplitTest, new()
        {
            return GetSplitTest<T>() != null;
        }

        public void Initialize()
        {
            foreach (ISplitTest test in tests)
            {
                SplitTestGroup group;
                bool stored = storage.TryGetValue(test.StorageKey, out group);
                bool kept = stored && test.TestGroups.Contains(group);
                if (!kept)
                {
                    var shares = (test as IDefaultDistribution)?.DefaultDistribution
                        ?? test.TestGroups.ToDictionary(offered => offered, offered => 1);
                    // Example: shares A=0, B=3 give a roll of 0 to 2; A leaves roll unchanged and
                    // B drives it negative, so B wins. Empty or all-zero shares match nothing, and
                    // First throws.
                    int roll = random.Next(shares.Values.Sum());
                    storage[test.StorageKey] = group = shares.First(share => (roll -= share.Value) < 0).Key;
                }

                // Runs before the events, so handlers see the new group.
                test.Init(group);
                // A stored group that is no longer offered counts as finished.
                if (!kept)
                {
                    (stored ? SplitTestFinished : SplitTestRolledFirstTime)?.Invoke(test);
                }

                SplitTestInitialized?.Invoke(test);
            }
        }
    }
}
