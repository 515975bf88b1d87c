/*
 * Checks that MasterData loads its data files and keeps their rules, that Preference reads and
 * writes ini values, and that the list-view comparers order rows as expected. The comparers are
 * looked up by name in MasterData's assembly and built by reflection. Each test that writes files
 * works in its own GUID-named folder under the temp path and deletes that folder at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MHGS.Tests
{
    public class DataTests
    {
        [Fact]
        public void ShippedDataLoadsWithItsRules()
        {
            var master = new MasterData();
            Assert.True(master.LoadDat(AppDomain.CurrentDomain.BaseDirectory + "/"));
            // Every equipment part list must hold exactly five pieces, and no piece may carry Sex
            // "男".
            Assert.All(master.ListEquip, part => Assert.Equal(5, part.Count));
            Assert.DoesNotContain(master.ListEquip.SelectMany(part => part), e => e.Sex == "男");
            // Each loaded jewel has one slot, and none has "蒼穹" in its name.
            Assert.DoesNotContain(master.ListJewel, j => j.Slot != 1 || j.Name.Contains("蒼穹"));
            Assert.Equal(18, master.ListJewel.Count);
            Assert.Equal(new[] { "片手剣技", "大剣技", "弓技" }, master.ListSkillHiden.Select(s => s.Name));
            Assert.Equal(6, master.ListJewelHiden.Count);
            // The 18 jewels split into 6 hiden jewels and 12 normal ones (6 + 12 = 18). A jewel is
            // hiden when its first skill's name is in HIDEN_ALL.
            Assert.All(master.ListJewelHiden, j => Assert.Contains(j.ListSkillData[0].Name, master.HIDEN_ALL));
            Assert.DoesNotContain(master.ListJewelNormal, j => master.HIDEN_ALL.Contains(j.ListSkillData[0].Name));
            Assert.Equal(12, master.ListJewelNormal.Count);

            // A skill that jewels only lower still loads, with no mode point.
            string dir = Path.Combine(Path.GetTempPath(), "mhgs-" + Guid.NewGuid().ToString("N"));
            // Copies the data/sim/dat files into a fresh temp dat folder, so that one file can be
            // changed without touching the output folder.
            Directory.CreateDirectory(Path.Combine(dir, "dat"));
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sim", "dat")))
            {
                File.Copy(file, Path.Combine(dir, "dat", Path.GetFileName(file)));
            }
            string jewels = Path.Combine(dir, "dat", "Jewel.xml");
            // The Replace puts one extra Data element just before the closing Jewel tag. The new
            // jewel gives 攻撃 +2 and 体力 -1.
            File.WriteAllText(jewels, File.ReadAllText(jewels).Replace("</Jewel>",
                "<Data Name=\"体力減珠\" Job=\"共\" Class=\"(GX)\" Rare=\"4\" Slot=\"1\"><Skill Point=\"2\">攻撃</Skill><Skill Point=\"-1\">体力</Skill></Data></Jewel>"));
            var lowered = new MasterData();
            Assert.True(lowered.LoadDat(dir + "/"));
            SkillData vitality = lowered.ListSkill.Find(s => s.Name == "体力");
            // The only jewel that touches 体力 gives -1, so the best jewel point for 体力 is -1 and
            // its mode point stays 0.
            Assert.Equal(-1, vitality.MaxJewelPoint);
            Assert.Equal(0, vitality.ModeJewelPoint);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PreferenceRoundTripsThroughTheIniStandIn()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mhgs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ini = dir + @"\MHGS.ini";
            // No file exists yet, so the default 9 comes back.
            Assert.Equal(9, Preference.GetIniDataNum(ini, "Window", "Width", 9));
            // These writes go to two sections, and Width is written twice. The reads below show
            // that the second value, 1234, replaced the first, 1000, and that the other keys kept
            // their values.
            Assert.True(Preference.SetIniDataNum(ini, "Window", "Width", 1000));
            Assert.True(Preference.SetIniDataNum(ini, "FindFixForm", "Width", 800));
            Assert.True(Preference.SetIniDataNum(ini, "Window", "Height", 600));
            Assert.True(Preference.SetIniDataNum(ini, "Window", "Width", 1234));
            Assert.Equal(1234, Preference.GetIniDataNum(ini, "Window", "Width", 0));
            Assert.Equal(600, Preference.GetIniDataNum(ini, "Window", "Height", 0));
            Assert.Equal(800, Preference.GetIniDataNum(ini, "FindFixForm", "Width", 0));
            // A missing key in an existing section and a key in a missing section both return the
            // given default.
            Assert.Equal(7, Preference.GetIniDataNum(ini, "Window", "Top", 7));
            Assert.Equal("x", Preference.GetIniDataString(ini, "None", "Width", "x"));
            // The file written through the backslash-joined path is the same file that
            // Path.Combine names.
            Assert.True(File.Exists(Path.Combine(dir, "MHGS.ini")));
            Directory.Delete(dir, true);
        }
    
        /// <summary>
        /// Finds the type "MHGS." + name in MasterData's assembly and creates it with args passed
        /// to its constructor. With no args, it uses the parameterless constructor.
        /// </summary>
        static IComparer Comparer(string name, params object[] args)
        {
            return (IComparer)Activator.CreateInstance(typeof(MasterData).Assembly.GetType("MHGS." + name), args);
        }

        /// <summary>
        /// Sorts a copy of the items with the comparer's Compare method, then projects each item to
        /// text. List.Sort is not stable, so the order of equal rows comes only from the comparer's
        /// own tie-breaking.
        /// </summary>
        static string[] Sort(IComparer comparer, IEnumerable<ListViewItem> items, Func<ListViewItem, string> text)
        {
            List<ListViewItem> list = items.ToList();
            list.Sort(comparer.Compare);
            return list.Select(text).ToArray();
        }

        [Fact]
        public void ListViewItemComparerSortsNumbersAsNumbersAndEmptyCellsLast()
        {
            // The comparer looks at column 1. A null cell becomes a row with only its first
            // column, and the text projection reports such a row as null.
            Func<SortOrder, string[], string[]> sort = (order, cells) => Sort(
                Comparer("ListViewItemComparer", 1, order),
                cells.Select(c => c == null ? new ListViewItem("x") : new ListViewItem(new[] { "x", c })),
                i => i.SubItems.Count > 1 ? i.SubItems[1].Text : null);
            // In ascending order "2" comes before "10", so numeric cells compare by value. As
            // text, "10" would sort first.
            Assert.Equal(new[] { "2", "10" }, sort(SortOrder.Ascending, new[] { "10", "2" }));
            Assert.Equal(new[] { "10", "2" }, sort(SortOrder.Descending, new[] { "2", "10" }));
            // A text cell makes the pair compare as text; empty cells, then rows without the column, stay last.
            Assert.Equal(new[] { "10", "abc", "", null }, sort(SortOrder.Ascending, new[] { null, "", "abc", "10" }));
            // A descending sort reverses the order of the filled cells, but empty cells and rows
            // without the column still come last.
            Assert.Equal(new[] { "abc", "10", "", null }, sort(SortOrder.Descending, new[] { "", null, "10", "abc" }));
        }

        [Fact]
        public void FixedListComparersPutHidenJewelsAndActiveSkillsFirst()
        {
            var master = new MasterData();
            master.LoadDat(AppDomain.CurrentDomain.BaseDirectory + "/");
            string[] hiden = { "片手剣技珠・玄武", "大剣技珠・青龍" };
            string[] normal = { "剛力珠", "攻撃珠" };
            // This is a function, so each sort gets new ListViewItems. Each item's Tag is the
            // loaded JewelData with that name.
            Func<IEnumerable<ListViewItem>> jewels = () => new[] { "剛力珠", "大剣技珠・青龍", "攻撃珠", "片手剣技珠・玄武" }
                .Select(n => new ListViewItem(n) { Tag = master.ListJewel.Find(j => j.Name == n) });
            // When the comparer is given the hiden skill list, hiden jewels come first, and each
            // group is ordered by name. Without the list (next assert), all four jewels are
            // ordered by name alone.
            Assert.Equal(hiden.OrderBy(n => n).Concat(normal.OrderBy(n => n)),
                         Sort(Comparer("ListViewFixJewelComparer", master.ListSkillHiden), jewels(), i => i.Text));
            Assert.Equal(hiden.Concat(normal).OrderBy(n => n), Sort(Comparer("ListViewFixJewelComparer"), jewels(), i => i.Text));

            // Builds a copy of the master skill and sets its Point, so the master list is left
            // unchanged.
            Func<string, int, ListViewItem> skill = (name, point) =>
                new ListViewItem(name) { Tag = new SkillData(master.ListSkill.Find(s => s.Name == name)) { Point = point } };
            // Rows come out by falling point: 10, 10, 5, 0. Of the two rows at 10, 達人 comes before
            // 防御.
            Assert.Equal(new[] { "達人", "防御", "攻撃", "匠" },
                         Sort(Comparer("ListViewFixSkillComparer"), new[] { skill("匠", 0), skill("攻撃", 5), skill("防御", 10), skill("達人", 10) }, i => i.Text));
        }
    }
}
