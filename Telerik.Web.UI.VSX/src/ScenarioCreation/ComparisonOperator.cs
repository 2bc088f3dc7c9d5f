namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// A comparison of a where clause; its text is the operator of the LinqDataSource Where
    /// expression, e.g. "Price &gt;= @Price".
    /// </summary>
    internal sealed class ComparisonOperator
    {
        public static readonly ComparisonOperator EQ = new ComparisonOperator("==");
        public static readonly ComparisonOperator NE = new ComparisonOperator("!=");
        public static readonly ComparisonOperator GT = new ComparisonOperator(">");
        public static readonly ComparisonOperator GE = new ComparisonOperator(">=");
        public static readonly ComparisonOperator LT = new ComparisonOperator("<");
        public static readonly ComparisonOperator LE = new ComparisonOperator("<=");

        private string text;

        private ComparisonOperator(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
