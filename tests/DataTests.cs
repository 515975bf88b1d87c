using System;
using System.IO;
using System.Linq;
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
            Assert.All(master.ListEquip, part => Assert.Equal(5, part.Count));
            Assert.DoesNotContain(master.ListEquip.SelectMany(part => part), e => e.Sex == "男");
            Assert.DoesNotContain(master.ListJewel, j => j.Slot != 1 || j.Name.Contains("蒼穹"));
            Assert.Equal(18, master.ListJewel.Count);
            Assert.Equal(new[] { "片手剣技", "大剣技", "弓技" }, master.ListSkillHiden.Select(s => s.Name));
            Assert.Equal(6, master.ListJewelHiden.Count);
            Assert.All(master.ListJewelHiden, j => Assert.Contains(j.ListSkillData[0].Name, master.HIDEN_ALL));
            Assert.DoesNotContain(master.ListJewelNormal, j => master.HIDEN_ALL.Contains(j.ListSkillData[0].Name));
            Assert.Equal(12, master.ListJewelNormal.Count);
        }

        [Fact]
        public void PreferenceRoundTripsThroughTheIniStandIn()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mhgs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ini = dir + @"\MHGS.ini";
            Assert.Equal(9, Preference.GetIniDataNum(ini, "Window", "Width", 9));
            Assert.True(Preference.SetIniDataNum(ini, "Window", "Width", 1000));
            Assert.True(Preference.SetIniDataNum(ini, "FindFixForm", "Width", 800));
            Assert.True(Preference.SetIniDataNum(ini, "Window", "Height", 600));
            Assert.True(Preference.SetIniDataNum(ini, "Window", "Width", 1234));
            Assert.Equal(1234, Preference.GetIniDataNum(ini, "Window", "Width", 0));
            Assert.Equal(600, Preference.GetIniDataNum(ini, "Window", "Height", 0));
            Assert.Equal(800, Preference.GetIniDataNum(ini, "FindFixForm", "Width", 0));
            Assert.Equal(7, Preference.GetIniDataNum(ini, "Window", "Top", 7));
            Assert.Equal("x", Preference.GetIniDataString(ini, "None", "Width", "x"));
            Assert.True(File.Exists(Path.Combine(dir, "MHGS.ini")));
            Directory.Delete(dir, true);
        }
    }
}
