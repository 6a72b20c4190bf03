/*
 * Registers split-test types, looks them up, reports registration and raises events when a test is
 * first rolled, finished or initialized.
 */
namespace SplitTesting
{
    using System;

    public interface ISplitTestingService
    {
        /// <summary>
        /// The new() constraint lets the service create test instances itself.
        /// </summary>
        void AddSplitTest<T>() where T : class, ISplitTest, new();

        T GetSplitTest<T>() where T : class, ISplitTest, new();

        bool WasAdded<T>() where T : class, ISplitTest, new();

        void Initialize();

        event Action<ISplitTest> SplitTestRolledFirstTime;
        event Action<ISplitTest> SplitTestFinished;
        event Action<ISplitTest> SplitTestInitialized;
    }
}
