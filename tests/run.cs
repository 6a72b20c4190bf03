/*
 * A console check of the string extensions and of how the split testing service rolls, keeps and
 * rerolls a group; the failure count is returned as the exit code.
 */
#:project ../src/SplitTesting.csproj
using SplitTesting;
using SplitTesting.Extensions;
using static SplitTesting.SplitTestGroup;

int failed = 0;
void Check(string job, bool ok)
{
    Console.WriteLine((ok ? "passed: " : "FAILED: ") + job);
    failed += ok ? 0 : 1;
}

Check("string extensions", "ButtonColor".LowerizeFirstLetter() == "buttonColor"
    && "aZ09_/\\".ContainsOnlyAllowedCharacters() && !" ".ContainsOnlyAllowedCharacters());

var storage = new Dictionary<string, SplitTestGroup>();
var events = "";
// Each handler appends its name and the test's group, so the string records the order of events.
Action<ISplitTest> Log(string name) => test => events += name + test.CurrentGroup + " ";
SplitTestingService Run()
{
    var service = new SplitTestingService(storage);
    service.SplitTestRolledFirstTime += Log("rolled ");
    service.SplitTestFinished += Log("finished ");
    service.SplitTestInitialized += Log("");
    service.AddSplitTest<ColorTest>();
    service.Initialize();
    return service;
}
Run();
Run();
// D is not among ColorTest's groups, so the third run rerolls and reports finished.
storage["color"] = D;
var service = Run();
Check("split testing service", service.WasAdded<ColorTest>() && service.GetSplitTest<ColorTest>().CurrentGroup == B
    && storage["color"] == B && events == "rolled B B B finished B B ");
return failed;

class ColorTest : ISplitTest, IDefaultDistribution
{
    public void Init(SplitTestGroup currentGroup) => CurrentGroup = currentGroup;
    public string Identifier => "color";
    public string StorageKey => "color";
    public string PaymentParametersIdentifier => "";
    public SplitTestGroup CurrentGroup { get; private set; }
    public IEnumerable<SplitTestGroup> TestGroups => [A, B, C];
    /// <summary>
    /// A has zero weight, so every roll lands on B and the expected events are fixed.
    /// </summary>
    public Dictionary<SplitTestGroup, int> DefaultDistribution => new() { [A] = 0, [B] = 3 };
}
