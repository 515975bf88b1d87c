using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MHGS.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void OpensOnTheShippedData()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenMain();
                TreeView tree = Ui.Get<TreeView>(form, "treeViewSkillSelect");
                Assert.Equal(new[] { "攻撃系", "防御系", "補助系" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(3, tree.Nodes[0].Nodes.Count);
                Assert.Equal(new object[] { "片手剣技", "大剣技", "弓技" }, Ui.Get<ListBox>(form, "listBoxHiden").Items.Cast<object>());
                form.Close();
            });
        }

        [Fact]
        public void SearchButtonFillsTheResults()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenMain();
                form.AddFixJewel("片手剣技珠・朱雀");
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "攻撃", 2);
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "達人", 2);
                Button find = Ui.Get<Button>(form, "buttonFind");
                DateTime start = DateTime.Now;
                find.PerformClick();
                Assert.Equal("中止", find.Text);
                Ui.Pump(() => find.Text == "検索");
                ListView results = Ui.Get<ListView>(form, "listViewResult");
                Console.WriteLine("results " + results.Items.Count + " in " + (DateTime.Now - start));
                Assert.NotEmpty(results.Items);
                results.Items[0].Selected = true;
                string detail = Ui.Get<TextBox>(form, "textBoxResult").Text;
                Assert.Contains("攻撃力UP【大】\t攻撃(", detail);
                Assert.Contains("見切り+2\t達人(", detail);
                form.Close();
            });
        }
    }
}
