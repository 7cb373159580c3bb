/*
 * Exercises frmMain's private GetTable, reached by reflection, on temporary Shift-JIS source
 * files, and drives a shown frmResult through its private controls to check the grid's captions,
 * order, filter, search and clipboard copy. GetTable writes the lines to a fresh temp file and
 * deletes it in a finally block; ShowResult fills a five-column member table and opens the form.
 * Field reads private instance fields by name, so renaming a field in either form breaks these
 * tests at run time, not at build. Parallelization is off for the assembly, so only one test at a
 * time uses the forms and the clipboard.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using AnalyzeCs;
using SYRALIO;
using Xunit;

// Mono's Windows Forms wants one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class AnalyzeCsTests
    {
        /// <summary>
        /// Only non-public instance members match; for any other name GetField gives null, and the
        /// GetValue call in Field then throws.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The cast to T throws InvalidCastException when the field holds a different type.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Writes the lines as Shift-JIS and reads them through frmMain's GetTable, as OK does.
        /// </summary>
        private static DataTable GetTable(params string[] lines)
        {
            // A new Guid on each call keeps leftover temp files from colliding with this one.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cs");
            using (frmMain main = new frmMain())
            {
                // With no lines, no file is written, so GetTable gets a path that does not exist;
                // the error test expects a message ending "at 0" for that case.
                if (lines.Length > 0)
                {
                    File.WriteAllLines(path, lines, Encoding.GetEncoding("shift-jis"));
                }

                try
                {
                    // Invoke wraps any exception thrown by GetTable in a
                    // TargetInvocationException.
                    return (DataTable)typeof(frmMain).GetMethod("GetTable", Private).Invoke(main, new object[] { path });
                }
                catch (TargetInvocationException ex)
                {
                    // Rethrows the inner exception with its own stack, so
                    // Assert.Throws<ApplicationException> sees the real type and message.
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    // Throw above never returns; this line only lets the catch block end without
                    // returning a value.
                    throw;
                }
                finally
                {
                    // Runs on success and failure alike; File.Delete does not throw for a missing
                    // file, so the no-lines case is covered too.
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// Joins each row's fields with '|'; a null or DBNull field becomes an empty segment, as in
        /// "Method(static)|Log|void|msg,level|".
        /// </summary>
        private static string[] Texts(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray)).ToArray();
        }

        [Fact]
        public void GetTable_ListsPublicMembers()
        {
            // The input covers a doc-comment summary, an argument list split over two lines,
            // static methods, a constructor, an enum, a bare property, an abstract method, generic
            // arguments with inner commas and an auto-property.
            DataTable table = GetTable(
                "public class Calc",
                "{",
                "    /// <summary>",
                "    /// 足し算を行います",
                "    /// </summary>",
                "    public int Add(int a,",
                "        int b)",
                "    public static void Log(string msg, int level)",
                "    public static int Twice(int x)",
                "    public Calc()",
                "    public enum Color",
                "    public string Name",
                "    public abstract int Area();",
                "    public int Sum(Dictionary<string, List<int>> map, int n)",
                "    public string Title { get; set; }",
                "}");

            // Each row reads attribute|name|type|arguments|summary. Only argument names are kept,
            // so Sum gives "map,n" despite the commas inside Dictionary<string, List<int>>. The
            // constructor reports void, and the enum's name sits in the type slot.
            Assert.Equal(new[]
            {
                "Method|Add|int|a,b|足し算を行います",
                "Method(static)|Log|void|msg,level|",
                "Method(static)|Twice|int|x|",
                "Constructor|Calc|void||",
                "enum||Color||",
                "Property|Name|string||",
                "Method|Area|int||",
                "Method|Sum|int|map,n|",
                "Property|Title|string||",
            }, Texts(table));
        }

        [Fact]
        public void GetTable_ErrorsEndWithTheLineReached()
        {
            Assert.EndsWith("at 0", Assert.Throws<ApplicationException>(() => GetTable()).Message);

            ApplicationException ex = Assert.Throws<ApplicationException>(() => GetTable("public class A", "{", "public void Foo(int)"));
            Assert.EndsWith("at 3", ex.Message);
        }

        // ---------------------------------------------------------------------------------------
        // frmResult
        // ---------------------------------------------------------------------------------------

        private static frmResult ShowResult()
        {
            // Rows go in unsorted, so the order test checks the form's own sorting; the summaries
            // hold %, *, [x] and a quote for the literal-search test.
            DataTable table = new DataTable();
            foreach (string name in new[] { "F_Attribute", "F_Name", "F_Type", "F_Argument", "F_Summary" })
            {
                table.Columns.Add(name, typeof(string));
            }

            table.Rows.Add("Method", "Sub", "int", "a,b", "50% off");
            table.Rows.Add("Property", "Name", "string", null, "名前");
            table.Rows.Add("Method", "Add", "int", "a,b", "足し算");
            table.Rows.Add("Method(static)", "Log", "void", "msg", "a*b [x] it's");
            table.Rows.Add("Constructor", "Calc", "void", "", "");

            // Show raises the form's Load event, so any setup done there has run before the tests
            // read the grid.
            frmResult form = new frmResult(table);
            form.Show();
            return form;
        }

        private static string[] Names(FlexGridEx fg)
        {
            // Takes grid column 2 of every non-fixed row, which these tests expect to hold the
            // member name.
            return Enumerable.Range(fg.Rows.Fixed, fg.Rows.Count - fg.Rows.Fixed).Select(r => fg.GetDataDisplay(r, 2)).ToArray();
        }

        [Fact]
        public void Result_ShowsAllMembersSorted()
        {
            using (frmResult form = ShowResult())
            {
                FlexGridEx fg = Field<FlexGridEx>(form, "fg");

                Assert.Equal(new[] { "属性", "名称", "型", "引数", "説明" }, Enumerable.Range(1, 5).Select(c => fg.GetDataDisplay(0, c)));
                // Sorted by attribute text and then by name: Constructor, then Method Add and Sub,
                // then Method(static), then Property.
                Assert.Equal(new[] { "Calc", "Add", "Sub", "Log", "Name" }, Names(fg));
                Assert.False(fg.Cols[0].Visible);
            }
        }

        [Fact]
        public void Result_AttributeFilter()
        {
            using (frmResult form = ShowResult())
            {
                FlexGridEx fg = Field<FlexGridEx>(form, "fg");
                ComboBox attribute = Field<ComboBox>(form, "cboAttribute");

                // Only exact matches stay, so Log's "Method(static)" is dropped.
                attribute.SelectedItem = "Method";
                Assert.Equal(new[] { "Add", "Sub" }, Names(fg));

                attribute.SelectedItem = "全て";
                Assert.Equal(5, Names(fg).Length);
            }
        }

        [Fact]
        public void Result_SearchByNameOrDescription()
        {
            using (frmResult form = ShowResult())
            {
                FlexGridEx fg = Field<FlexGridEx>(form, "fg");
                ComboBox item = Field<ComboBox>(form, "cboSearchItem");
                TextBox word = Field<TextBox>(form, "txtSearchWord");
                Button search = Field<Button>(form, "btnSearch");

                // Search stays disabled while no search column is chosen, even though a word is
                // typed.
                word.Text = "Su";
                Assert.False(search.Enabled);
                item.SelectedItem = "名称";
                Assert.True(search.Enabled);
                search.PerformClick();
                Assert.Equal(new[] { "Sub" }, Names(fg));

                // Wildcards, brackets and quotes are taken literally.
                item.SelectedItem = "説明";
                // "%" matches only Sub's "50% off", and each other word matches only Log's
                // summary; as wildcards, "%" or "*" would match every row.
                foreach (string literal in new[] { "%", "*", "[x]", "'" })
                {
                    word.Text = literal;
                    search.PerformClick();
                    Assert.Equal(literal == "%" ? new[] { "Sub" } : new[] { "Log" }, Names(fg));
                }

                // Index 0 clears the search: all five rows come back and Search is disabled again.
                item.SelectedIndex = 0;
                Assert.Equal(5, Names(fg).Length);
                Assert.False(search.Enabled);
            }
        }

        [Fact]
        public void Result_CopyPutsSelectionOnClipboard()
        {
            using (frmResult form = ShowResult())
            {
                // The corners are given bottom-right first, yet the copy runs top-down: grid row 1
                // (Calc after sorting), then row 2 (Add), columns 1 and 2.
                Field<FlexGridEx>(form, "fg").Select(2, 2, 1, 1);
                Field<ToolStripMenuItem>(form, "ctmCopy").PerformClick();

                Assert.Equal("Constructor\tCalc\r\nMethod\tAdd\r\n", Clipboard.GetText());
            }
        }

        [Fact]
        public void Result_SelectAllThenCopy()
        {
            using (frmResult form = ShowResult())
            {
                Field<ToolStripMenuItem>(form, "ctmSelectAll").PerformClick();
                Field<ToolStripMenuItem>(form, "ctmCopy").PerformClick();

                // Split keeps the empty piece after the final CRLF, so the seven parts are the
                // caption line, five data lines and that empty tail.
                string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal("属性\t名称\t型\t引数\t説明", lines[0]);
                // Calc's empty arguments and summary leave two trailing tabs.
                Assert.Equal("Constructor\tCalc\tvoid\t\t", lines[1]);
                Assert.Equal(7, lines.Length);
            }
        }
    }
}
