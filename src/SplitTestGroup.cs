/*
 * Four named groups that a split test can place a user in.
 */
namespace SplitTesting
{
    public enum SplitTestGroup
    {
        A,
        B,
        C,
        D
    }
}
