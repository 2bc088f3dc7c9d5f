namespace ToolboxItemFixer.Code
{
    /// <summary>
    /// The suites the fixer knows; the values index the suite lists, so they run from 0 without gaps.
    /// </summary>
    public enum SuiteCode
    {
        AjaxSuite,
        WinFormsSuite,
        WPFSuite,
        SilverlightSuite
    }
}
