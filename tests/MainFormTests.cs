/*
 * Drives MainForm on Ui's single STA thread. Each test opens a fresh main window on the shipped
 * data, calls private event handlers by name with event args it builds, and reads private control
 * fields to check what is shown. The tests cover the skill tree and the wanted-skill list, the
 * hiden jewel picker, fixed equipment and jewels with their summed skills, the .req, .feq and
 * results-text files, and the results list with its detail text, sorting and context menu. Files
 * go to GUID-named temp paths, and each test closes its form at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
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
                // The tree has three top-level groups, and the first group holds three skills. The
                // hiden list shows the same three names, in the same order, as
                // MasterData.ListSkillHiden.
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
                // A double-click (clicks = 2) on a skill node adds that skill to the wanted list.
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "攻撃", 2);
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "達人", 2);
                Button find = Ui.Get<Button>(form, "buttonFind");
                // While the search runs, the button reads 中止. Pump keeps the message loop of this
                // thread going until the button reads 検索 again, because the search's completion
                // has to reach the form through that loop.
                find.PerformClick();
                Assert.Equal("中止", find.Text);
                Ui.Pump(() => find.Text == "検索");
                ListView results = Ui.Get<ListView>(form, "listViewResult");
                Assert.NotEmpty(results.Items);
                // Selecting a row fills textBoxResult with the set's detail. Each skill line holds
                // the tier name, a tab, then the skill and its points in brackets.
                results.Items[0].Selected = true;
                string detail = Ui.Get<TextBox>(form, "textBoxResult").Text;
                Assert.Contains("攻撃力UP【大】\t攻撃(", detail);
                Assert.Contains("見切り+2\t達人(", detail);
                form.Close();
            });
        }
    
        /// <summary>
        /// The GUID comes first and name is appended, so the extension is kept.
        /// </summary>
        static string TempFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        }

        [Fact]
        public void WantedSkillsFollowTreeAndTierClicks()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenMain();
                ListView tiers = Ui.Get<ListView>(form, "listViewActSkill");
                ListView wanted = Ui.Get<ListView>(form, "listViewRequestSkill");
                // A single click (clicks = 1) only lists the skill's tiers in listViewActSkill, in
                // the order shown.
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseClick", "攻撃", 1);
                Assert.Equal(new[] { "攻撃力UP【大】", "攻撃力UP【中】", "攻撃力UP【小】", "攻撃力DOWN【小】" }, Ui.Texts(tiers));
                // After two double-clicks on the same skill there is still only one wanted row, at
                // 20 points, so the skill is not added twice.
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "攻撃", 2);
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "攻撃", 2);
                Assert.Equal(new[] { "20" }, Ui.Texts(wanted, 1));
                // Double-clicking a tier in the tier list replaces the wanted row with that tier:
                // its name, and 10 points.
                Ui.Select(tiers, "攻撃力UP【小】");
                Ui.Click(form, "listViewActSkill_DoubleClick");
                Assert.Equal(new[] { "攻撃力UP【小】" }, Ui.Texts(wanted));
                Assert.Equal(new[] { "10" }, Ui.Texts(wanted, 1));
                // 防御 is added after 聴覚保護, yet the list reads 攻撃, 防御, 聴覚保護 tiers, so rows are not
                // kept in click order.
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "聴覚保護", 2);
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "防御", 2);
                Assert.Equal(new[] { "攻撃力UP【小】", "防御力UP【中】", "高級耳栓" }, Ui.Texts(wanted));
                Ui.Select(wanted, "防御力UP【中】");
                // The delete button removes only the selected row. The delete-all button below
                // empties the list.
                Ui.Click(form, "buttonDeleteRequestSkill_Click");
                Assert.Equal(new[] { "攻撃力UP【小】", "高級耳栓" }, Ui.Texts(wanted));
                Ui.Click(form, "buttonDeleteAllRequestSkill_Click");
                Assert.Empty(wanted.Items);
                form.Close();
            });
        }

        [Fact]
        public void WantedSkillFileRoundTrips()
        {
            Ui.Run(() =>
            {
                string file = TempFile(".req");
                MainForm form = Ui.OpenMain();
                ListView wanted = Ui.Get<ListView>(form, "listViewRequestSkill");
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "達人", 2);
                Ui.ClickNode(form, "treeViewSkillSelect_NodeMouseDoubleClick", "気絶", 2);
                // SaveREQ writes one "skill,points" line per wanted row in Shift_JIS. The "\r"
                // characters are removed so the check does not depend on line endings.
                Ui.Call(form, "SaveREQ", file);
                Assert.Equal("達人,15\n気絶,10\n", File.ReadAllText(file, Encoding.GetEncoding("shift_jis")).Replace("\r", ""));
                Ui.Click(form, "buttonDeleteAllRequestSkill_Click");
                // LoadCsv's return value goes straight into SetRequestSkill, which rebuilds the
                // rows with their tier names and points.
                Ui.Call(form, "SetRequestSkill", Ui.Call(form, "LoadCsv", file));
                Assert.Equal(new[] { "見切り+2", "気絶無効" }, Ui.Texts(wanted));
                Assert.Equal(new[] { "15", "10" }, Ui.Texts(wanted, 1));
                form.Close();
            });
        }

        [Fact]
        public void HidenJewelsAreListedAndFixedFiveAtMost()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenMain();
                ListBox hiden = Ui.Get<ListBox>(form, "listBoxHiden");
                ListView jewels = Ui.Get<ListView>(form, "listViewHidenSel");
                ListView fixedJewels = Ui.Get<ListView>(form, "listViewFixedJewel");
                // A normal jewel is fixed first so that later steps can show it survives changes
                // to the hiden jewels.
                form.AddFixJewel("攻撃珠");
                hiden.SelectedItem = "片手剣技";
                // A one-click MouseClick on the selected hiden skill lists its three jewels.
                // Column 1 shows the skill each jewel adds.
                Ui.Call(form, "listBoxHiden_MouseClick", null, Ui.Mouse(clicks: 1));
                Assert.Equal(new[] { "朱雀", "玄武", "白虎" }, Ui.Texts(jewels));
                Assert.Equal(new[] { "攻撃", "防御", "達人" }, Ui.Texts(jewels, 1));
                Ui.Select(jewels, "白虎");
                // Six double-clicks add only five copies. With 攻撃珠, that makes six fixed jewels in
                // all.
                for (int i = 0; i < 6; i++) { Ui.Call(form, "listViewHidenSel_MouseDoubleClick", null, Ui.Mouse()); }
                Assert.Equal(5, Ui.Texts(fixedJewels).Count(n => n == "片手剣技珠・白虎"));
                Assert.Equal(6, fixedJewels.Items.Count);
                hiden.SelectedItem = "大剣技";
                Ui.Call(form, "listBoxHiden_MouseClick", null, Ui.Mouse(clicks: 1));
                // Picking a jewel of another hiden skill removes all five 片手剣技 jewels, puts the
                // new one ahead of 攻撃珠, and keeps 攻撃珠.
                Ui.Select(jewels, "青龍");
                Ui.Call(form, "listViewHidenSel_MouseDoubleClick", null, Ui.Mouse());
                Assert.Equal(new[] { "大剣技珠・青龍", "攻撃珠" }, Ui.Texts(fixedJewels));
                form.Close();
            });
        }

        [Fact]
        public void FixedEquipmentFillsRowsAndSumsSkills()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenMain();
                ListView equips = Ui.Get<ListView>(form, "listViewFixedEquip");
                ListView jewels = Ui.Get<ListView>(form, "listViewFixedJewel");
                ListView skills = Ui.Get<ListView>(form, "listViewFixedActSkill");
                // Returns "tier/points" for the skill's row, or null when the skill has no row.
                // SingleOrDefault throws if the skill has two rows.
                Func<string, string> points = name =>
                    skills.Items.Cast<ListViewItem>().Where(i => i.Text == name).Select(i => i.SubItems[1].Text + "/" + i.SubItems[2].Text).SingleOrDefault();
                // Part index 0 is the head row and index 5 is the cuff row, matching the row order
                // of listViewFixedEquip.
                form.SetFixEquip(0, "烈火ヘルム");
                form.SetFixEquip(5, "攻撃のカフ");
                form.AddFixJewel("片手剣技珠・朱雀");
                form.AddFixJewel("攻撃珠");
                Assert.Equal(new[] { "頭", "烈火ヘルム", "(烈)", "3", "攻撃+5(0)", "匠+3(0)" },
                             equips.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
                Assert.Equal("攻撃のカフ", equips.Items[5].SubItems[1].Text);
                // 攻撃 11 reaches the 攻撃力UP【小】 tier. 防御 -1 reaches no tier, so the text before the
                // slash is empty.
                Assert.Equal("攻撃力UP【小】/11", points("攻撃"));
                Assert.Equal("/-1", points("防御"));
                equips.Items[0].Selected = true;
                Ui.Click(form, "buttonDeleteFixEquip_Click");
                // A cleared piece leaves its row in place, showing only the part column.
                Assert.Single(equips.Items[0].SubItems);
                // The totals trace each removal: 攻撃 goes from 11 to 6 when the head's +5 goes, to
                // 5 when 攻撃珠 goes, and to 2 when only the 朱雀 jewel is left.
                Assert.Equal("/6", points("攻撃"));
                Ui.Select(jewels, "攻撃珠");
                Ui.Call(form, "削除ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "片手剣技珠・朱雀" }, Ui.Texts(jewels));
                Assert.Equal("/5", points("攻撃"));
                Ui.Click(form, "buttonDeleteAllFixEquip_Click");
                // Delete-all keeps the six part rows but clears each row's Tag.
                Assert.All(equips.Items.Cast<ListViewItem>(), i => Assert.Null(i.Tag));
                Assert.Equal("/2", points("攻撃"));
                Ui.Click(form, "buttonDeleteAllFixJewel_Click");
                Assert.Empty(jewels.Items);
                // Once nothing is fixed, the skill total list is empty.
                Assert.Empty(skills.Items);
                form.Close();
            });
        }

        [Fact]
        public void FixedEquipmentFileRoundTrips()
        {
            Ui.Run(() =>
            {
                string file = TempFile(".feq");
                MainForm form = Ui.OpenMain();
                form.SetFixEquip(1, "疾風メイル");
                form.SetFixEquip(4, "骨グリーヴ");
                form.SetFixEquip(5, "達人のカフ");
                form.AddFixJewel("片手剣技珠・白虎");
                form.AddFixJewel("達人珠");
                // The pieces and jewels are saved, both lists are cleared, and the file is loaded
                // back. Parts that had no piece come back as "-", and the jewels follow in their
                // saved order.
                Ui.Call(form, "SaveFEQ", file);
                Ui.Click(form, "buttonDeleteAllFixEquip_Click");
                Ui.Click(form, "buttonDeleteAllFixJewel_Click");
                Ui.Call(form, "LoadFEQ", file);
                Assert.Equal(new[] { "-", "疾風メイル", "-", "-", "骨グリーヴ", "達人のカフ", "片手剣技珠・白虎", "達人珠" }, Fixed(form));
                form.Close();
            });
        }

        /// <summary>
        /// Each result row lists six pieces, then its jewels, and ends with a comma. RowA's jewels
        /// start with the fixed 朱雀 jewel.
        /// </summary>
        const string RowA = "疾風ヘルム,烈火メイル,疾風アーム,試作コイル,疾風グリーヴ,攻撃のカフ,片手剣技珠・朱雀,達人珠,攻撃珠,達人珠,達人珠,";
        const string RowB = "烈火ヘルム,疾風メイル,疾風アーム,疾風コイル,疾風グリーヴ,達人のカフ,片手剣技珠・朱雀,達人珠,";

        /// <summary>A results file in the layout 保存 writes, read back through LoadResult.</summary>
        static void LoadResults(MainForm form)
        {
            string file = TempFile(".txt");
            // The file has three sections: [RequestSkill] with skill/point pairs on one line,
            // [FixedEquipSet] with "-" for empty parts, and [Result] with one set per line. It is
            // written in Shift_JIS.
            File.WriteAllText(file, "[RequestSkill]\r\n攻撃,15,達人,10,\r\n[FixedEquipSet]\r\n-,疾風メイル,-,-,-,達人のカフ,片手剣技珠・朱雀,\r\n[Result]\r\n" +
                RowA + "\r\n" + RowB + "\r\n", Encoding.GetEncoding("shift_jis"));
            Assert.True((bool)Ui.Call(form, "LoadResult", file));
        }

        [Fact]
        public void ResultsFileRestoresWantedSkillsFixedSetAndRows()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenMain();
                // Loading the same file twice still leaves two result rows and two wanted skills,
                // so a second load replaces the first rather than adding to it.
                LoadResults(form);
                LoadResults(form);
                Ui.Click(form, "buttonAll_Click");
                // Wanted 攻撃 15 reads as 攻撃力UP【中】, and 達人 10 reads as 見切り+1.
                Assert.Equal(new[] { "攻撃力UP【中】", "見切り+1" }, Ui.Texts(Ui.Get<ListView>(form, "listViewRequestSkill")));
                Assert.Equal(new[] { "-", "疾風メイル", "-", "-", "-", "達人のカフ", "片手剣技珠・朱雀" }, Fixed(form));
                ListView results = Ui.Get<ListView>(form, "listViewResult");
                Assert.Equal(new[] { "1", "5" }, Ui.Texts(results));
                // Column 2 holds the head piece and column 7 the cuff.
                Assert.Equal(new[] { "疾風ヘルム", "烈火ヘルム" }, Ui.Texts(results, 2));
                Assert.Equal(new[] { "攻撃のカフ", "達人のカフ" }, Ui.Texts(results, 7));
                form.Close();
            });
        }
    
        /// <summary>Clicks a cell of a result row as the mouse does, before a context menu item.</summary>
        static void ClickCell(MainForm form, ListView results, string ext, int column)
        {
            // The click point is 3 pixels inside the cell's Bounds, with results as the sender and
            // the right button, so the handler can work out which column was hit.
            ListViewItem item = Ui.Select(results, ext);
            Rectangle cell = item.SubItems[column].Bounds;
            Ui.Call(form, "listViewResult_MouseClick", results, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 3, cell.Y + 3, 0));
        }

        /// <summary>
        /// One entry per part row ("-" when its Tag is null, else the Tag's text), followed by the
        /// fixed jewel names.
        /// </summary>
        static string[] Fixed(MainForm form)
        {
            return Ui.Get<ListView>(form, "listViewFixedEquip").Items.Cast<ListViewItem>().Select(i => i.Tag == null ? "-" : i.Tag.ToString())
                .Concat(Ui.Texts(Ui.Get<ListView>(form, "listViewFixedJewel"))).ToArray();
        }

        [Fact]
        public void ResultRowsShowDetailSortAndFeedTheContextMenu()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenMain();
                LoadResults(form);
                ListView results = Ui.Get<ListView>(form, "listViewResult");
                TextBox detail = Ui.Get<TextBox>(form, "textBoxResult");
                Ui.Select(results, "1");
                // The detail holds one line per part with its pieces and jewels, a blank line,
                // then the skills. A skill that reaches no tier is marked ×.
                Assert.Equal("武\tスロット数：0\t\r\n頭\t疾風ヘルム\t\r\n胴\t烈火メイル\t片手剣技珠・朱雀\t攻撃珠\r\n" +
                             "腕\t疾風アーム\t達人珠\t達人珠\r\n腰\t試作コイル\t達人珠\r\n足\t疾風グリーヴ\t○\r\nカフ\t攻撃のカフ\r\n" +
                             "\r\n◆スキル：\r\n攻撃力UP【中】\t攻撃(15)\r\n見切り+1\t達人(14)\r\n×\t匠(0)\r\n×\t防御(-6)\r\n" +
                             "×\t聴覚保護(5)\r\n×\t片手剣技(2)\r\n", detail.Text);
                Ui.Click(form, "buttonCopy_Click");
                // Clipboard access works here because Ui runs everything on an STA thread.
                Assert.Equal(detail.Text, Clipboard.GetText());

                // The first click on column 0 keeps the ascending order 1, 5. A second click on
                // the same column reverses it.
                Ui.Call(form, "listViewResult_ColumnClick", results, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "1", "5" }, Ui.Texts(results));
                Ui.Call(form, "listViewResult_ColumnClick", results, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "5", "1" }, Ui.Texts(results));

                // 非表示に設定 on a head cell hides every row with that head, すべて表示 brings it back.
                ClickCell(form, results, "1", 2);
                // Filtering on the head cell of row 1 hides every row with 疾風ヘルム, leaving row 5.
                Ui.Call(form, "toolStripMenuItemFilter_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "5" }, Ui.Texts(results));
                Ui.Click(form, "buttonAll_Click");
                Assert.Equal(2, results.Items.Count);

                ClickCell(form, results, "1", 2);
                // Omit puts the clicked head into the head omit list (index 0) and leaves the body
                // list (index 1) untouched.
                Ui.Call(form, "ToolStripMenuItemOmit_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "疾風ヘルム" }, form.ListOmitEquip[0].Select(e => e.Name));
                Assert.Empty(form.ListOmitEquip[1]);

                // 固定装備に登録: a piece's cell fixes that piece, the count columns the whole set.
                ClickCell(form, results, "1", 2);
                // A piece cell fixes only that head and keeps the earlier fixed body, cuff and
                // jewel.
                Ui.Call(form, "toolStripMenuItemSetFixEquip_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "疾風ヘルム", "疾風メイル", "-", "-", "-", "達人のカフ", "片手剣技珠・朱雀" }, Fixed(form));
                ClickCell(form, results, "1", 0);
                // The count column fixes row 1's whole set, pieces and jewels together, replacing
                // what was fixed before.
                Ui.Call(form, "toolStripMenuItemSetFixEquip_Click", null, EventArgs.Empty);
                string[] setA = { "疾風ヘルム", "烈火メイル", "疾風アーム", "試作コイル", "疾風グリーヴ", "攻撃のカフ",
                                  "片手剣技珠・朱雀", "攻撃珠", "達人珠", "達人珠", "達人珠" };
                Assert.Equal(setA, Fixed(form));
                ClickCell(form, results, "5", 3);
                // On a piece cell of row 5, ExceptJewel takes all six of row 5's pieces, while the
                // fixed jewels stay as set A left them.
                Ui.Call(form, "toolStripMenuItemSetFixEquipExceptJewel_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "烈火ヘルム", "疾風メイル", "疾風アーム", "疾風コイル", "疾風グリーヴ", "達人のカフ" }.Concat(setA.Skip(6)), Fixed(form));
                form.Close();
            });
        }
    }
}
