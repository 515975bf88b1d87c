/*
 * These tests drive the program's Windows Forms windows without a user: they build each form, find
 * its controls by name, set them, and call its event handlers by name through the Ui helper, all
 * inside Ui.Run. Each test opens a MainForm, works on an omit dialog, a compatible-jewel dialog or
 * the equipment search window, and checks both that window and the main form's lists, since
 * dialogs are handed the main form's own lists and data. Some tests close the main form and open a
 * second one, so they check files that closing writes under MHGS_DATA and that the next start
 * reads back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MHGS.Tests
{
    /// <summary>The omit, compatible-jewel and equipment search windows, and the saved window sizes.</summary>
    public class WindowTests
    {
        /// <summary>
        /// Compares items by their ToString text, so assertions work on names whatever object type
        /// the list holds.
        /// </summary>
        static string[] Items(ListBox list)
        {
            return list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void OmitDialogMovesItemsAndTheOmitFileIsReadAtNextStart()
        {
            Ui.Run(() =>
            {
                MainForm main = Ui.OpenMain();
                // As buttonOmit_Click hands the lists over, shown without a modal loop.
                var dialog = new OmitPartsForm();
                dialog.MasterData = main.MasterData;
                dialog.ListOmitEquip = main.ListOmitEquip;
                dialog.ListOmitCuff = main.ListOmitCuff;
                dialog.ListOmitJewel = main.ListOmitJewel;
                dialog.Show();
                ListBox find = Ui.Get<ListBox>(dialog, "listBoxFind");
                ListBox omit = Ui.Get<ListBox>(dialog, "listBoxOmit");
                Ui.Get<TextBox>(dialog, "textBoxStr").Text = "試作";
                // The expected search result below has no arm piece among the 試作 names, which
                // matches this box being unchecked.
                Ui.Get<CheckBox>(dialog, "checkBoxArm").Checked = false;
                Ui.Click(dialog, "buttonFind_Click");
                Assert.Equal(new[] { "試作ヘルム", "試作メイル", "試作コイル", "試作グリーヴ", "試作のカフ", "試作珠" }.OrderBy(n => n), Items(find).OrderBy(n => n));
                find.SelectedItems.Add("試作メイル");
                find.SelectedItems.Add("試作のカフ");
                Ui.Click(dialog, "buttonToOmit_Click");
                // The omit list shows the cuff before the body piece even though they were
                // selected in the other order.
                Assert.Equal(new[] { "試作のカフ", "試作メイル" }, Items(omit));
                // One move splits the selection by kind: the body piece lands in slot 1 of
                // ListOmitEquip and the cuff in ListOmitCuff, both owned by the main form.
                Assert.Equal("試作メイル", main.ListOmitEquip[1].Single().Name);
                Assert.Equal("試作のカフ", main.ListOmitCuff.Single().Name);
                omit.SelectedItems.Add("試作のカフ");
                // Moving the cuff back removes it from the main form's cuff list as well as from
                // the dialog.
                Ui.Click(dialog, "buttonToFind_Click");
                Assert.Equal(new[] { "試作メイル" }, Items(omit));
                Assert.Empty(main.ListOmitCuff);
                dialog.Close();
                main.Close();
                // Closing the main form saved the omit lists as Shift_JIS text with [Equip],
                // [Cuff] and [Jewel] sections; carriage returns are stripped so only line content
                // is compared, leaving 試作メイル as the sole entry.
                Assert.Equal("[Equip]\n試作メイル\n[Cuff]\n[Jewel]\n",
                             File.ReadAllText("MHGS_DATA/OMIT.txt", Encoding.GetEncoding("shift_jis")).Replace("\r", ""));
                // A name gone from the data is skipped; the names after it are still read.
                File.WriteAllText("MHGS_DATA/OMIT.txt", "[Equip]\r\n消えた防具\r\n試作メイル\r\n[Cuff]\r\n消えたカフ\r\n試作のカフ\r\n[Jewel]\r\n",
                                  Encoding.GetEncoding("shift_jis"));
                // This second main form has to rebuild its omit lists from the file just written.
                MainForm next = Ui.OpenMain(false);
                Assert.Equal("試作メイル", next.ListOmitEquip[1].Single().Name);
                Assert.Equal("試作のカフ", next.ListOmitCuff.Single().Name);
                next.Close();
            });
        }

        [Fact]
        public void CompatibleJewelTakesTheOldJewelsPlace()
        {
            Ui.Run(() =>
            {
                MainForm main = Ui.OpenMain();
                // Requests the 攻撃 skill, which GetRequestSkill later passes to the
                // compatible-jewel query.
                Ui.ClickNode(main, "treeViewSkillSelect_NodeMouseDoubleClick", "攻撃", 2);
                main.AddFixJewel("片手剣技珠・朱雀");
                main.AddFixJewel("攻撃珠");
                ListView fixedJewels = Ui.Get<ListView>(main, "listViewFixedJewel");
                // The fixed-jewel row carries its JewelData in Tag; selecting 攻撃珠 also makes it
                // the row removed further down.
                JewelData old = (JewelData)Ui.Select(fixedJewels, "攻撃珠").Tag;
                // What 互換珠を表示 hands to the dialog, which is shown here without a modal loop.
                var dialog = new CompatibleJewelForm();
                // The query gets the old jewel, every jewel in the master data and the requested
                // skills; the seven names expected include 攻撃珠 itself.
                dialog.ListJewel = Query.FindCompatibleJewel(old, main.MasterData.ListJewel, (System.Collections.Generic.List<SkillData>)Ui.Call(main, "GetRequestSkill"));
                dialog.Show();
                ListView list = Ui.Get<ListView>(dialog, "listViewJewel");
                Assert.Equal(new[] { "剛力珠", "大剣技珠・朱雀", "射撃珠", "体力珠", "片手剣技珠・朱雀", "攻撃珠", "試作珠" }.OrderBy(n => n),
                             Ui.Texts(list, 0).OrderBy(n => n));
                Ui.Select(list, "剛力珠");
                // A double-click on a selected row closes the choice with OK and puts that jewel
                // in Result.
                Ui.Call(dialog, "listViewJewel_MouseDoubleClick", null, Ui.Mouse());
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // The old jewel is removed before the new one is added, so 剛力珠 takes the last
                // position after 片手剣技珠・朱雀.
                fixedJewels.Items.Remove(fixedJewels.SelectedItems[0]);
                main.AddFixJewel(dialog.Result.Name);
                Assert.Equal(new[] { "片手剣技珠・朱雀", "剛力珠" }, Ui.Texts(fixedJewels, 0));
                dialog.Close();
                main.Close();
            });
        }

        [Fact]
        public void WindowSizesAreKeptInTheIniFile()
        {
            Ui.Run(() =>
            {
                MainForm main = Ui.OpenMain();
                // Both the form size and the splitter position are set before closing, since
                // closing is what writes MHGS.ini.
                main.Size = new Size(1000, 650);
                Ui.Get<SplitContainer>(main, "splitContainer").SplitterDistance = 300;
                Ui.Click(main, "buttonFindFix_Click");
                main.FindFixForm.Size = new Size(900, 600);
                main.Close();
                Assert.Contains("Width=1000", File.ReadAllText("MHGS_DATA/MHGS.ini"));
                MainForm next = Ui.OpenMain(false);
                Assert.Equal(new Size(1000, 650), next.Size);
                Assert.Equal(300, Ui.Get<SplitContainer>(next, "splitContainer").SplitterDistance);
                Ui.Click(next, "buttonFindFix_Click");
                // Queued window messages are processed first, so the size is compared only after
                // the search window has finished opening.
                Application.DoEvents();
                Assert.Equal(new Size(900, 600), next.FindFixForm.Size);
                next.Close();
            });
        }

        [Fact]
        public void EquipmentSearchWindowListsFiltersAndFixes()
        {
            Ui.Run(() =>
            {
                MainForm main = Ui.OpenMain();
                Ui.ClickNode(main, "treeViewSkillSelect_NodeMouseDoubleClick", "攻撃", 2);
                Ui.Click(main, "buttonFindFix_Click");
                FindFixForm find = main.FindFixForm;
                CheckedListBox and = Ui.Get<CheckedListBox>(find, "checkedListBoxAnd");
                CheckedListBox or = Ui.Get<CheckedListBox>(find, "checkedListBoxOr");
                Func<CheckedListBox, string> names = box => string.Join(",", box.Items.Cast<string>());
                // Opening the search window copies the main form's requested 攻撃 into the OR list.
                Assert.Equal("攻撃", names(or));
                Ui.Get<RadioButton>(find, "radioButtonAnd").Checked = true;
                Ui.ClickNode(find, "treeViewSkillSelect_NodeMouseDoubleClick", "聴覚保護", 2);
                // 攻撃 is already in the OR list, so double-clicking it with AND chosen leaves the
                // AND list holding only 聴覚保護.
                Ui.ClickNode(find, "treeViewSkillSelect_NodeMouseDoubleClick", "攻撃", 2);
                Assert.Equal("聴覚保護", names(and));
                and.SelectedIndex = 0;
                Ui.Click(find, "buttonToOr_Click");
                // A moved skill is appended after the ones already in the target list.
                Assert.Equal("攻撃,聴覚保護", names(or));
                or.SelectedIndex = 0;
                Ui.Click(find, "buttonToAnd_Click");
                Assert.Equal("攻撃", names(and));
                Assert.Equal("聴覚保護", names(or));
                or.SelectedIndex = 0;
                Ui.Click(find, "buttonRemove_Click");
                Assert.Equal("", names(or));

                // A reversed rarity range is swapped; 剣士 drops the ガンナー pieces.
                ComboBox rareMin = Ui.Get<ComboBox>(find, "comboBoxRareMin");
                ComboBox rareMax = Ui.Get<ComboBox>(find, "comboBoxRareMax");
                rareMin.Text = "11";
                rareMax.Text = "10";
                Ui.Click(find, "buttonFind_Click");
                // The search swaps the two boxes, so entering 11 and 10 ends as 10 and 11.
                Assert.Equal("10-11", rareMin.Text + "-" + rareMax.Text);
                ListView head = Ui.Get<ListView>(find, "listViewHead");
                Assert.Equal(new[] { "烈火ヘルム", "試作ヘルム" }, Ui.Texts(head, 1));
                ListViewItem row = head.Items[0];
                Assert.Equal(new[] { "1", "烈火ヘルム", "(烈)", "11", "3", "攻撃+5(0)", "匠+3(0)" },
                             row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // The cell for the requested skill 攻撃 is red, while the other skill, 匠, stays
                // black.
                Assert.Equal(Color.Red, row.SubItems[5].ForeColor);
                Assert.Equal(Color.Black, row.SubItems[6].ForeColor);
                Assert.Equal(new[] { "攻撃のカフ", "試作のカフ" }, Ui.Texts(Ui.Get<ListView>(find, "listViewCuff"), 1));
                Assert.Equal(7, Ui.Get<ListView>(find, "listViewJewel").Items.Count);
                // Clicking column 3, the rarity column, reorders the rows and puts 試作ヘルム first.
                Ui.Call(find, "listView_ColumnClick", head, new ColumnClickEventArgs(3));
                Assert.Equal(new[] { "試作ヘルム", "烈火ヘルム" }, Ui.Texts(head, 1));

                rareMin.Text = "11";
                Ui.Click(find, "buttonFind_Click");
                // With a minimum of 11 only the rarity-11 helm is left.
                Assert.Equal(new[] { "烈火ヘルム" }, Ui.Texts(head, 1));
                rareMin.Text = "10";
                // The job is read from the main form, and index 1 lets 射手ヘルム through on the next
                // search.
                Ui.Get<ComboBox>(main, "comboBoxJob").SelectedIndex = 1;
                Ui.Click(find, "buttonFind_Click");
                Assert.Equal(new[] { "射手ヘルム", "烈火ヘルム", "試作ヘルム" }.OrderBy(n => n), Ui.Texts(head, 1).OrderBy(n => n));

                head.SelectedItems.Clear();
                head.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "烈火ヘルム").Selected = true;
                // Double-clicking a row fixes that piece on the main form's fixed-equipment list.
                Ui.Call(find, "listView_MouseDoubleClick", head, Ui.Mouse());
                Assert.Equal("烈火ヘルム", Ui.Get<ListView>(main, "listViewFixedEquip").Items[0].SubItems[1].Text);

                // Remove-all empties the AND list too.
                Ui.Click(find, "buttonRemoveAll_Click");
                Assert.Empty(and.Items);
                main.Close();
            });
        }

        [Fact]
        public void ExportWritesTheOpenTabToDriveD()
        {
            Ui.Run(() =>
            {
                // The export goes to d:/export.txt, so the d: directory is created first.
                Directory.CreateDirectory("d:");
                MainForm main = Ui.OpenMain();
                Ui.ClickNode(main, "treeViewSkillSelect_NodeMouseDoubleClick", "達人", 2);
                Ui.Click(main, "buttonFindFix_Click");
                FindFixForm find = main.FindFixForm;
                Ui.Click(find, "buttonFind_Click");
                // Tab 5 is exported, and here it holds the two cuffs with 達人; each row is
                // tab-separated and ends with a tab.
                Ui.Get<TabControl>(find, "tabControl").SelectedIndex = 5;
                Ui.Click(find, "buttonExport_Click");
                Assert.Equal("1\t達人のカフ\t(GX)\t6\t0\t達人+3(0)\t防御-2(0)\t\n1\t試作のカフ\t(未)\t7\t0\t達人+3(0)\t攻撃+3(0)\t\n",
                             File.ReadAllText("d:/export.txt").Replace("\r", ""));
                // Without drive D the user is told, and the window stays.
                Directory.Delete("d:", true);
                // Exactly one message box is expected, and the search window must still be open
                // afterwards.
                Assert.Equal(1, Ui.MessageBoxes(() => Ui.Click(find, "buttonExport_Click")));
                Assert.False(find.IsDisposed);
                main.Close();
            });
        }
    }
}
