using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its own controls.
    /// </summary>
    [Collection("WorkingDirectory")]
    public class MainWindowTests
    {
        const string people = "Name\tAge\tPrice\tBorn\nAnn\t31\t12.50\t1990-12-25\nBob\t42\t7.25\t1980-02-01\n";

        [Fact]
        public void StartsWithMenusBoxesAndButtons()
        {
            using (MainWindow w = new MainWindow())
            {
                Assert.True(w.Form.Visible);
                Assert.Equal("Tab2Sql", w.Form.Text);
                Assert.Equal(8, w.Get<MenuStrip>("menuStrip1").Items.Count);
                Assert.Equal("Tab2Sql", w.Get<Button>("btnTab2SQL").Text.Trim());
                Assert.True(w.In.Visible && w.Out.Visible);
                Assert.True(File.Exists(Path.Combine(w.Dir, "historyDB.sqlite")));
            }
        }

        [Fact]
        public void Tab2SqlButtonConvertsTheInputWithTheOptions()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = people;
                w.Get<TextBox>("boxChosenTableName").Text = "#people";
                w.Get<RadioButton>("singleInsert").Checked = true;
                w.Click("btnTab2SQL");
                string sql = w.Out.Text;
                Assert.Contains("CREATE TABLE #people", sql);
                Assert.Matches(@"\[Age\]\s+INTEGER", sql);
                Assert.Matches(@"\[Price\]\s+NUMERIC", sql);
                Assert.Matches(@"\[Born\]\s+DATETIME", sql);
                Assert.Matches(@"\[Name\]\s+VARCHAR\(8\)", sql);
                Assert.Contains("INSERT INTO #people (RowNo,Name,Age,Price,Born) VALUES (1   ,'Ann',31,    12.50,    '1990-12-25');", sql);
                DataTable status = (DataTable)w.Get<DataGridView>("statusGrid").DataSource;
                Assert.Equal(2, status.Rows[0]["rowCount"]);
                Assert.Equal(4, status.Rows[0]["colCount"]);
            }
        }
    }
}
