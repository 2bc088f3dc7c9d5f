/*
 * Each scenario test writes a web application through WriteApplication: a project, a web.config
 * with one connection string, App_Data, and bin/App.dll compiled from ShopCode. It then runs the
 * Create Scenario command through RunScenario. RunScenario puts steps that choose the DataSources
 * scenario and the data source type before the test's steps and a finish step after them.
 * Assertions read the single <asp:...> line written into DataPage.aspx and the connection strings
 * in web.config. Set, Pick, Open, Tick and Items turn control names into form steps. The remaining
 * tests call the where and order-by dialogs, ParameterDescriptor and CreateConnectionString
 * directly, with the nested Shelf type serving as a table.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.CSharp;
using Microsoft.VisualStudio.Shell.Interop;
using Telerik.Web.UI.VSX;
using Telerik.Web.UI.VSX.Actions;
using Telerik.Web.UI.VSX.Forms;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.ScenarioCreation;
using Telerik.WizardFramework;
using VisualStudio.StandIn;
using Xunit;

namespace Telerik.Tests
{
    /// <summary>
    /// The web item scenario DataSources/Data-bound page run from its command on a web application
    /// made for each test: the data source pages of each kind driven as a user would, and the page
    /// the scenario adds; then the clauses, parameters and connection strings they make.
    /// </summary>
    public class WebDataSourceTests : ExtensionTests
    {
        /// <summary>
        /// The connection string web.config starts with, named ShopConnectionString. Tests compare
        /// saved strings against it.
        /// </summary>
        private const string Shop = "Data Source=localhost;Initial Catalog=Shop;Integrated Security=True";

        /// <summary>
        /// The application's business object and LINQ context, built into its bin folder.
        /// </summary>
        private const string ShopCode = @"using System.Collections.Generic; using System.ComponentModel; using System.Data.Linq;
namespace App {
    public class Product { public int Id { get; set; } public string Name { get; set; } public decimal Price { get; set; } public bool Active { get; set; } public EntitySet<Product> Related { get; set; } }
    [DataObject] public class ProductRepository {
        public List<Product> GetProducts(int categoryId) { return null; }
        public void UpdateProduct(Product product) { }
    }
    public class ShopDataContext : DataContext { public ShopDataContext() : base(string.Empty) { } public Table<Product> Products { get { return null; } } }
}";

        public WebDataSourceTests()
        {
            // Makes sure the test folder exists before anything is written into it.
            Directory.CreateDirectory(this.folder);
        }

        protected override IVsPackage CreatePackage()
        {
            return new WebUIVSXPackage();
        }

        protected override Type CommandIds
        {
            get { return typeof(PkgCmdIDList); }
        }

        protected override string ProjectProperties
        {
            // A web application project type pair, with an output path of bin\, the same folder
            // WriteApplication compiles App.dll into.
            get { return "<ProjectTypeGuids>{349C5851-65DF-11DA-9384-00065B846F21};{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}</ProjectTypeGuids><OutputPath>bin\\</OutputPath>"; }
        }

        [Fact]
        public void XmlDataSourceReadsTheChosenFileAndPath()
        {
            // The file and XPath boxes are the XML page's only settings. The finish step
            // RunScenario appends follows them.
            this.RunScenario("XmlDataSource",
                Set<TextBox>("txtXml", box => box.Text = "~/App_Data/items.xml"), Set<TextBox>("txtXPath", box => box.Text = "/items/item"));

            // The data source gets the ID DataSource1, and the page's data-bound control points at
            // it through DataSourceID.
            Assert.Equal("<asp:XmlDataSource DataFile=\"~/App_Data/items.xml\" XPath=\"/items/item\" ID=\"DataSource1\" runat=\"server\" ></asp:XmlDataSource>", this.Markup());
            Assert.Contains("DataSourceID=\"DataSource1\"", this.Page());
        }

        [Fact]
        public void AccessDataSourceQueriesTheChosenDataFile()
        {
            // Next moves from the data file page to the select page.
            this.RunScenario("AccessDataSource",
                Set<TextBox>("txtMdb", box => box.Text = "~/App_Data/Shop.mdb"), Click("btnNext"),
                Set<TextBox>("txtSelect", box => box.Text = "SELECT *\n  FROM [Products]"));

            // The typed line break and indentation are collapsed: "SELECT *\n  FROM [Products]" is
            // written as "SELECT * FROM [Products]".
            Assert.Equal("<asp:AccessDataSource SelectCommand=\"SELECT * FROM [Products]\" DataFile=\"~/App_Data/Shop.mdb\" ID=\"DataSource1\" runat=\"server\" ></asp:AccessDataSource>", this.Markup());
        }

        [Fact]
        public void AccessDataFileTypedThenEmptiedLeavesThePageInvalid()
        {
            bool offered = true;

            // Typing then clearing the file box must not leave Next enabled from the earlier text.
            // offered starts true, so a missed read fails the test.
            this.RunScenario("AccessDataSource", Set<TextBox>("txtMdb", box => box.Text = "a"), Set<TextBox>("txtMdb", box => box.Text = string.Empty),
                form => offered = WizardDriver.Find<Button>(form, button => button.Name == "btnNext").Enabled, Click("btnCancel"));

            Assert.False(offered);
        }

        /// <summary>
        /// The new string differs from the kept one only by its timeout. Since ShopConnectionString
        /// is taken, the proposed save name gets the suffix 1.
        /// </summary>
        [Fact]
        public void SqlDataSourceSavesANewConnectionUnderAFreeNameOnce()
        {
            // The connection of the same database the configuration keeps stays as it is.
            this.RunScenario("SqlDataSource",
                Pick("comboConnection", "New connection"), Set<TextBox>("txtConnectionString", box => box.Text = Shop + ";Connect Timeout=2"), Click("btnNext"),
                form => Assert.Equal("ShopConnectionString1", WizardDriver.Find<TextBox>(form, box => box.Name == "txtSaveName").Text), Click("btnNext"),
                Set<TextBox>("txtSelect", box => box.Text = "SELECT * FROM Products"));

            Assert.Equal("<asp:SqlDataSource SelectCommand=\"SELECT * FROM Products\" ConnectionString=\"<%$ ConnectionStrings:ShopConnectionString1 %>\" ProviderName=\"System.Data.SqlClient\" ID=\"DataSource1\" runat=\"server\" ></asp:SqlDataSource>", this.Markup());
            // web.config then holds both strings in file order: the original unchanged, then the
            // new one under the free name.
            Assert.Equal(new[] { "ShopConnectionString=" + Shop, "ShopConnectionString1=" + Shop + ";Connect Timeout=2" }, this.ConnectionStrings());
        }

        [Fact]
        public void SqlConnectionOfAnUntestedProviderLeavesThePageValidAfterAFailedTest()
        {
            // Flow: a new connection with a one-second timeout, Next twice to the select page, and
            // the query builder, whose failed connection test is answered OK. Then back twice,
            // switch the provider to Odbc, forward again and type the query in the builder.
            this.RunScenario("SqlDataSource",
                Pick("comboConnection", "New connection"), Set<TextBox>("txtConnectionString", box => box.Text = "Data Source=localhost;Connect Timeout=1"), Click("btnNext"), Click("btnNext"),
                Open("btnSelect"), WizardDriver.Answer("OK"), Click("btnBack"), Click("btnBack"), Pick("comboProvider", "System.Data.Odbc"), Click("btnNext"), Click("btnNext"),
                Open("btnSelect"), form => WizardDriver.Find<TextBox>(form).Text = "SELECT * FROM Products", Click("btnOK"));

            // Both the typed query and the changed provider reach the markup, even though the
            // connection test failed.
            Assert.StartsWith("<asp:SqlDataSource SelectCommand=\"SELECT * FROM Products\"", this.Markup());
            Assert.Contains("ProviderName=\"System.Data.Odbc\"", this.Markup());
        }

        [Fact]
        public void ObjectDataSourceCallsTheChosenMethodsWithTheirParameters()
        {
            // Tab 1 of radTabStrip1 holds the update method choice. The parameter page then maps
            // categoryId to the query string field category with default 1.
            this.RunScenario("ObjectDataSource",
                Pick("comboChooseBusinessObject", "App.ProductRepository"), Click("btnNext"),
                Pick("comboSelectChooseMethod", "GetProducts(Int32 categoryId), returns List<Product>"),
                Set<TabControl>("radTabStrip1", tabs => tabs.SelectedIndex = 1), Pick("comboUpdateChooseMethod", "UpdateProduct(Product product)"), Click("btnNext"),
                Pick("comboParameterType", "QueryString"), Set<TextBox>("txtCustomProperty", box => box.Text = "category"), Set<TextBox>("txtDefaultValue", box => box.Text = "1"));

            // DataObjectTypeName comes from UpdateProduct's Product parameter. The parameter's
            // Int32 type comes from the GetProducts signature.
            Assert.Equal("<asp:ObjectDataSource TypeName=\"App.ProductRepository\" SelectMethod=\"GetProducts\" UpdateMethod=\"UpdateProduct\" DataObjectTypeName=\"App.Product\" ID=\"DataSource1\" runat=\"server\" >"
                + "<SelectParameters><asp:QueryStringParameter DefaultValue=\"1\" Name=\"categoryId\" QueryStringField=\"category\" Type=\"Int32\"  /></SelectParameters></asp:ObjectDataSource>", this.Markup());
        }

        [Fact]
        public void ObjectDataSourceKeepsTheChosenTypeWhenTheListIsFilteredAndUnfilteredAgain()
        {
            // One step reused twice: each run flips the box, so the second call restores the
            // starting filter state.
            Action<Form> toggle = Set<CheckBox>("chkShowOnlyComponents", box => box.Checked = !box.Checked);
            this.RunScenario("ObjectDataSource",
                toggle, Pick("comboChooseBusinessObject", "App.ProductRepository"), toggle, Click("btnNext"),
                Pick("comboSelectChooseMethod", "GetProducts(Int32 categoryId), returns List<Product>"), Click("btnNext"),
                Pick("comboParameterType", "QueryString"), Set<TextBox>("txtCustomProperty", box => box.Text = "category"));

            // The type picked while the list was filtered must survive unfiltering.
            Assert.StartsWith("<asp:ObjectDataSource TypeName=\"App.ProductRepository\" SelectMethod=\"GetProducts\"", this.Markup());
        }

        [Fact]
        public void LinqDataSourceSelectsFiltersAndSortsTheChosenTable()
        {
            // Steps: choose the context, tick Name and Price, and build a where clause on Price >=
            // from query string field min with default 0. Then sort by Price descending and enable
            // update in the advanced dialog.
            this.RunScenario("LinqDataSource",
                Pick("comboChooseDataContext", "App.ShopDataContext"), Click("btnNext"),
                Tick("Name"), Tick("Price"),
                Open("btnWhere"), Pick("comboColumn", "Price"), Pick("comboOperator", ">="), Pick("comboParameterType", "QueryString"),
                Set<TextBox>("txtField", box => box.Text = "min"), Set<TextBox>("txtDefaultFieldValue", box => box.Text = "0"), Click("btnAdd"), Click("btnOK"),
                Open("btnOrderBy"), Pick("combo1", "Price"), Set<RadioButton>("rbDescending1", button => button.Checked = true), Click("btnOK"),
                Open("btnAdvanced"), Set<CheckBox>("chkEnableUpdate", box => box.Checked = true), Click("btnOK"));

            // The >= is escaped as &gt;= inside the attribute. The parameter is named after the
            // column and typed Decimal from Product.Price.
            Assert.Equal("<asp:LinqDataSource ContextTypeName=\"App.ShopDataContext\" EnableDelete=\"False\" EnableInsert=\"False\" EnableUpdate=\"True\" OrderBy=\"Price desc\" Select=\"new(Name,Price)\" TableName=\"Products\" Where=\"Price &gt;= @Price\" ID=\"DataSource1\" runat=\"server\" >"
                + "<WhereParameters><asp:QueryStringParameter DefaultValue=\"0\" Name=\"Price\" QueryStringField=\"min\" Type=\"Decimal\"  /></WhereParameters></asp:LinqDataSource>", this.Markup());
        }

        [Fact]
        public void LinqDataSourceGroupedAndUngroupedAgainKeepsNoOrderOfGroups()
        {
            // Grouping by Name with groups ordered by key desc, then switching back to [None],
            // must leave no group attributes in the markup.
            this.RunScenario("LinqDataSource",
                Pick("comboChooseDataContext", "App.ShopDataContext"), Click("btnNext"),
                Pick("comboGroupBy", "Name"), Pick("comboOrderGroupsBy", "key desc"), Pick("comboGroupBy", "[None]"), Tick("Name"));

            Assert.Equal("<asp:LinqDataSource ContextTypeName=\"App.ShopDataContext\" EnableDelete=\"False\" EnableInsert=\"False\" EnableUpdate=\"False\" Select=\"new(Name)\" TableName=\"Products\" ID=\"DataSource1\" runat=\"server\" ></asp:LinqDataSource>", this.Markup());
        }

        [Fact]
        public void WhereAndOrderByDialogsBuildTheirClauses()
        {
            // The dialog runs outside any wizard. Its columns come from the first table Shelf
            // exposes, and its clause list starts empty.
            var where = new ConfigureWhereDialog();
            where.SetColumns(LinqDataSourceTableItem.GetAll(typeof(Shelf))[0].NonEnumerableColumns);
            where.SetWhereClauses(new List<WhereClause>());
            string[] booleanOperators = null;
            // The five steps of one clause, Price < value with no parameter source. It is used
            // twice, with 10 and 20.
            Func<string, Action<Form>[]> clause = value => new[] { Pick("comboColumn", "Price"), Pick("comboOperator", "<"), Pick("comboParameterType", "None"), Set<TextBox>("txtField", box => box.Text = value), Click("btnAdd") };
            // The boolean column is picked first so its operator list can be read, then two
            // clauses are added and OK closes the dialog.
            using (var driver = new WizardDriver(new Action<Form>[] { Pick("comboColumn", "InStock"), form => booleanOperators = Items(form, "comboOperator") }
                .Concat(clause("10")).Concat(clause("20")).Concat(new[] { Click("btnOK") }).ToArray()))
            {
                where.ShowDialog();
                Assert.Null(driver.Error);
            }

            // A yes/no column is only compared for (in)equality; a second clause on a column gets a parameter of its own.
            Assert.Equal(new[] { "==", "!=" }, booleanOperators);
            // The second clause on Price gets its own parameter, Price1, after the first one's
            // Price.
            Assert.Equal(new[] { "Price < @Price: <asp:Parameter DefaultValue=\"10\" Name=\"Price\" Type=\"Decimal\"  />", "Price < @Price1: <asp:Parameter DefaultValue=\"20\" Name=\"Price1\" Type=\"Decimal\"  />" },
                where.GetWhereClauses().Select(whereClause => whereClause.Expression + ": " + whereClause.ParameterDescriptor));

            // Order by reads an expression back; a column left out ends it.
            var orderBy = new OrderByDialog();
            orderBy.SetColumnNames(LinqDataSourceTableItem.GetAll(typeof(Shelf))[0].NonEnumerableColumns);
            // The expression is read back unchanged before any edit.
            orderBy.SetOrderByExpression("Name desc, Price");
            Assert.Equal("Name desc, Price", orderBy.GetOrderByExpression());
            // Setting the second sort column to [None] drops it and everything after it, so "Name
            // desc, Price" becomes "Name desc".
            using (var driver = new WizardDriver(Pick("combo2", "[None]"), Click("btnOK")))
            {
                orderBy.ShowDialog();
                Assert.Null(driver.Error);
            }
            Assert.Equal("Name desc", orderBy.GetOrderByExpression());
        }

        [Theory]
        [InlineData("None", "<asp:Parameter DefaultValue=\"5\" Name=\"id\" Type=\"Int32\"  />", "5")]
        [InlineData("Cookie", "<asp:CookieParameter DefaultValue=\"5\" Name=\"id\" CookieName=\"last\" Type=\"Int32\"  />", "Request.Cookies(\"last\").Value")]
        [InlineData("Form", "<asp:FormParameter DefaultValue=\"5\" Name=\"id\" FormField=\"last\" Type=\"Int32\"  />", "Request.Form(\"last\")")]
        [InlineData("Profile", "<asp:ProfileParameter DefaultValue=\"5\" Name=\"id\" PropertyName=\"last\" Type=\"Int32\"  />", "Profile(\"last\")")]
        [InlineData("QueryString", "<asp:QueryStringParameter DefaultValue=\"5\" Name=\"id\" QueryStringField=\"last\" Type=\"Int32\"  />", "Request.QueryString(\"last\")")]
        [InlineData("Session", "<asp:SessionParameter DefaultValue=\"5\" Name=\"id\" SessionField=\"last\" Type=\"Int32\"  />", "Session(\"last\")")]
        public void ParameterMarkupFollowsItsSource(string source, string markup, string shown)
        {
            // Each source name is parsed into ParameterType, and the default value 5 is given to
            // every case.
            var parameter = new ParameterDescriptor("id", typeof(int)) { Type = (ParameterType)Enum.Parse(typeof(ParameterType), source), DefaultValue = "5" };
            if (parameter.Type != ParameterType.Static)
            {
                // Before a field is set, the display asks for it using the source's label. Once
                // CustomProperty is "last", Cookie shows Request.Cookies("last").Value.
                Assert.Equal("Specify " + parameter.GetCustomPropertyLabelText(), parameter.GetDisplayValue());
                parameter.CustomProperty = "last";
            }

            // ToString gives the markup, using the source's own attribute for the field, such as
            // QueryStringField for QueryString.
            Assert.Equal(markup, parameter.ToString());
            Assert.Equal(shown, parameter.GetDisplayValue());
        }

        [Fact]
        public void ConnectionStringIsReplacedOnlyWhenTheUserAgrees()
        {
            this.WriteApplication();
            var dte = new StandInDte(this.folder);
            // No wizard runs: a context for the first selected project is built directly on a DTE
            // over the test folder.
            var context = new WebUIWizardContext(ProjectWrapFactory.Instance.GetForFirstSelectedProject((EnvDTE.DTE)dte), dte);
            var notices = new List<string>();
            var arguments = new PropertyDataDictionary();
            arguments["ConnectionStringName"] = PropertyData.Create("ShopConnectionString");
            arguments["ProviderName"] = PropertyData.Create("System.Data.SqlClient");
            arguments["ConnectionString"] = PropertyData.Create("Data Source=other");

            // No runs first and keeps the original string, then Yes replaces it. The name stays
            // the same both times, so the question is asked both times.
            foreach (string answer in new[] { "No", "Yes" })
            {
                using (var driver = new WizardDriver(WizardDriver.Answer(answer, notices)))
                {
                    new CreateConnectionString().Execute(context, arguments);
                    Assert.Null(driver.Error);
                }
                // Splitting with a count of 2 splits only at the first =, keeping the value whole:
                // "ShopConnectionString=Data Source=other" gives "Data Source=other".
                Assert.Equal(answer == "No" ? Shop : "Data Source=other", this.ConnectionStrings().Single().Split(new[] { '=' }, 2)[1]);
            }

            // Only the first question's text is checked.
            Assert.Equal("Replace connection string: A connection string with the name ShopConnectionString is present. Do you want the scenario wizard to update it?", notices[0]);
        }

        private static Action<Form> Set<T>(string name, Action<T> set) where T : Control
        {
            return form =>
            {
                // The control is looked up when the step runs, not when it is built, so steps can
                // name controls on pages not yet shown. A missing control is reported through
                // WizardDriver.Assert with its name.
                T control = WizardDriver.Find<T>(form, found => found.Name == name);
                WizardDriver.Assert(control != null, name + " is not shown");
                set(control);
            };
        }

        /// <summary>
        /// Clicks a button that opens a dialog once this step is over, so that the steps after it
        /// play the dialog.
        /// </summary>
        private static Action<Form> Open(string button)
        {
            // BeginInvoke queues the click on the form's message loop, so this step returns before
            // the dialog's own modal loop starts.
            return form => form.BeginInvoke(new Action(() => WizardDriver.Click(form, button)));
        }

        private static Action<Form> Pick(string name, string text)
        {
            // Items are matched by their ToString text, so items of any type can be picked. First
            // throws when no item has that text.
            return Set<ComboBox>(name, combo => combo.SelectedItem = combo.Items.Cast<object>().First(item => item.ToString() == text));
        }

        /// <summary>
        /// Checks the column in the page's select list, as a click on it does.
        /// </summary>
        private static Action<Form> Tick(string column)
        {
            return Set<CheckedListBox>("checkedListBoxSelectColumns", list =>
            {
                // A column that is not listed gives IndexOf -1, which SetItemChecked rejects with
                // an exception.
                list.SetItemChecked(list.Items.IndexOf(column), true);
                list.SelectedIndex = list.Items.IndexOf(column);
            });
        }

        private static string[] Items(Form form, string name)
        {
            // The named combo box's item texts as currently filled, for example the operators
            // offered for the column just picked.
            return WizardDriver.Find<ComboBox>(form, combo => combo.Name == name).Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// A web application on the suite, with a data folder, a connection string in its
        /// web.config and the shop's types built into its bin folder.
        /// </summary>
        private void WriteApplication()
        {
            // The project references the installed ASP.NET AJAX 2012.2.615 Bin40 DLL by path.
            this.WriteProject("App", "v4.0", "Library", Path.Combine(InstalledSuites.InstallRoot, "RadControlsForASPNETAJAX", "2012.2.615", "Bin40", "Telerik.Web.UI.dll"));
            string app = Path.Combine(this.folder, "App");
            // web.config starts with exactly one connection string, which the SqlDataSource and
            // connection string tests compare against.
            File.WriteAllText(Path.Combine(app, "web.config"), "<configuration><connectionStrings><add name=\"ShopConnectionString\" connectionString=\"" + Shop + "\" providerName=\"System.Data.SqlClient\" /></connectionStrings></configuration>");
            Directory.CreateDirectory(Path.Combine(app, "App_Data"));
            // Compiles ShopCode into bin/App.dll against the framework assemblies it uses, so the
            // business object and data context lists can offer its types. The compile must report
            // no errors.
            var parameters = new CompilerParameters(new[] { "System.dll", "System.Core.dll", "System.Data.dll", "System.Data.Linq.dll" }, Path.Combine(Directory.CreateDirectory(Path.Combine(app, "bin")).FullName, "App.dll"));
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, ShopCode);
            Assert.Empty(results.Errors);
        }

        /// <summary>
        /// Runs the data-bound page scenario on the application: the page's name as offered, the
        /// data source type, then the type's pages with the given steps; the last page finishes
        /// (its Next does where pages of other types could follow).
        /// </summary>
        private void RunScenario(string dataSourceType, params Action<Form>[] steps)
        {
            this.WriteApplication();
            Action<Form> chooseType = Set<ListView>("listViewDataSourceType", list => list.Items.Cast<ListViewItem>().Single(item => item.Text == dataSourceType).Selected = true);
            Action<Form> finish = form => WizardDriver.Click(form, WizardDriver.Find<Button>(form, button => button.Name == "btnFinish") != null ? "btnFinish" : "btnNext");
            // Prefix steps: pick the DataSources scenario, click Next twice to accept the offered
            // page name, choose the type, then click Next to reach the type's first page.
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidCreateScenarioContext,
                new[] { Scenario("DataSources"), Click("btnNext"), Click("btnNext"), chooseType, Click("btnNext") }.Concat(steps).Concat(new[] { finish }).ToArray());
        }

        private string Page()
        {
            return File.ReadAllText(Path.Combine(this.folder, "App", "DataPage.aspx"));
        }

        private string Markup()
        {
            // Exactly one trimmed line of the page may start with <asp:. Single throws if there
            // are none or several.
            return this.Page().Split('\n').Select(line => line.Trim()).Single(line => line.StartsWith("<asp:"));
        }

        private IEnumerable<string> ConnectionStrings()
        {
            // Each add element becomes name=connectionString, in file order.
            return XDocument.Load(Path.Combine(this.folder, "App", "web.config")).Descendants("add").Select(add => add.Attribute("name").Value + "=" + add.Attribute("connectionString").Value).ToArray();
        }

        /// <summary>
        /// Its Items list gives the dialog tests one table whose columns include Name, Price and
        /// the yes/no InStock.
        /// </summary>
        public class Shelf
        {
            public IList<Item> Items { get; set; }

            public class Item
            {
                public string Name { get; set; }

                public decimal Price { get; set; }

                public bool InStock { get; set; }
            }
        }
    }
}
