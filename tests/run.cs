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

return failed;
