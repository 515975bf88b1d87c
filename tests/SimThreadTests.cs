/*
 * Runs SimThread on the small data set under data/sim and compares the sets it reports with
 * worked-out lists. Search builds one configured SimThread and records each reported set as a
 * "pieces:jewels" string, along with each (count, totalCount) pair. It sets Ended when count
 * equals totalCount. Run starts the search, waits up to 30 seconds for that signal, joins, and
 * returns the sets in ordinal order. An optional callback changes settings before the start, so
 * each test differs from the baseline in one setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace MHGS.Tests
{
    /// <summary>
    /// SimThread on the tests' own data (data/sim/dat), set up as MainForm.buttonFind_Click sets
    /// it: the 秘伝 jewel 片手剣技珠・朱雀 (攻撃+1) fixed, 攻撃 10 and 達人 12 wanted, 烈 one
    /// piece, no weapon slot, 剣士, 未 omitted. Each expected set is
    /// "head,body,arm,waist,leg,cuff:jewels" with the fixed jewel first.
    /// </summary>
    public class SimThreadTests
    {
        /// <summary>
        /// Loaded once and shared by every test. The searches only add to their own omit lists and
        /// never change Master's lists.
        /// </summary>
        static readonly MasterData Master = LoadMaster();

        static MasterData LoadMaster()
        {
            var master = new MasterData();
            master.LoadDat(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sim") + "/");
            return master;
        }

        class Search
        {
            public SimThread Sim;
            public List<string> Sets = new List<string>();
            public List<long[]> Calls = new List<long[]>();
            public ManualResetEvent Ended = new ManualResetEvent(false);

            public Search(Action<SimThread> change = null, params string[] fixedPieces)
            {
                var fixedSet = new EquipSet();
                // Fixed piece names fill Equips in part order, from the head onward. The 朱雀 jewel
                // is fixed in every search.
                for (int i = 0; i < fixedPieces.Length; i++) { fixedSet.Equips[i] = Master.ListEquip[i].Find(e => e.Name == fixedPieces[i]); }
                fixedSet.ListJewel.Add(Master.ListJewel.Find(j => j.Name == "片手剣技珠・朱雀"));
                var request = new List<SkillData> { Wanted("攻撃", 10), Wanted("達人", 12) };
                Sim = new SimThread(Master, fixedSet, request, Report);
                Sim.CountRT = 1;
                Sim.CountBS = 0;
                Sim.CountThreads = 1;
                Sim.Job = 1;
                Sim.OmitMi = true;
                // Five empty omit lists, one per part index 0 to 4.
                Sim.ListOmitEquip = Enumerable.Range(0, 5).Select(i => new List<EquipData>()).ToArray();
                Sim.ListOmitCuff = new List<CuffData>();
                Sim.ListOmitJewel = new List<JewelData>();
                if (change != null) { change(Sim); }
            }

            /// <summary>
            /// The lock guards the two lists because, with several threads, this callback can run
            /// on more than one thread at once. Ended is set for every call where count equals
            /// totalCount, which includes the (-2, -2) and (-5, -5) calls.
            /// </summary>
            bool Report(EquipSet set, long count, long totalCount)
            {
                lock (this)
                {
                    Calls.Add(new[] { count, totalCount });
                    if (set != null)
                    {
                        Sets.Add(string.Join(",", set.Equips.Select(e => e.Name)) + "," + set.Cuff.Name + ":" +
                            string.Join(",", set.ListJewel.Select(j => j.Name)));
                    }
                }
                if (count == totalCount) { Ended.Set(); }
                return false;
            }

            public List<string> Run(bool recursive = false)
            {
                if (recursive) { Sim.StartRecursive(); } else { Sim.Start(); }
                // A search that never makes its final call fails here after 30 seconds instead of
                // hanging.
                Assert.True(Ended.WaitOne(30000));
                Sim.Join();
                // Ordinal sorting makes the result independent of the order in which threads
                // reported their sets.
                return Sets.OrderBy(s => s, StringComparer.Ordinal).ToList();
            }
        }

        static SkillData Wanted(string name, int point)
        {
            var skill = new SkillData(Master.ListSkill.Find(s => s.Name == name));
            skill.Point = point;
            return skill;
        }

        static List<string> Sorted(params string[] sets)
        {
            return sets.OrderBy(s => s, StringComparer.Ordinal).ToList();
        }

        const string A_KENSHI = "頭A,胴A,腕A,腰A,脚剣士,攻撃のカフ:片手剣技珠・朱雀";
        const string RETSU_A = "頭烈,胴A,腕A,腰A,脚A,攻撃のカフ:片手剣技珠・朱雀,剣士珠,剣士珠";
        const string RETSU_KENSHI = "頭烈,胴A,腕A,腰A,脚剣士,攻撃のカフ:片手剣技珠・朱雀";

        [Fact]
        public void StartListsEveryQualifyingSetWithTheFewestJewels()
        {
            // 頭A+脚A needs two 剣士珠 for 達人 8 -> 12 but has one free slot; the others fit.
            var search = new Search();
            Assert.Equal(Sorted(A_KENSHI, RETSU_A, RETSU_KENSHI), search.Run());
            // Four combinations: one last call with count == totalCount, progress below it.
            Assert.Equal(new long[] { 4, 4 }, search.Calls.Last());
            Assert.Single(search.Calls, c => c[0] == c[1]);
            Assert.All(search.Calls.Take(search.Calls.Count - 1), c => Assert.True(c[0] < c[1] && c[1] == 4));
        }

        [Fact]
        public void EachSettingChangesTheOutcome()
        {
            // With CountRT 0, no 烈 piece may be used, so only the set without 頭烈 remains.
            Assert.Equal(Sorted(A_KENSHI), new Search(s => s.CountRT = 0).Run());
            // ガンナー: 脚ガンナー and ガンナー珠 (達人+2) in place of 脚剣士 and 剣士珠.
            Assert.Equal(Sorted("頭A,胴A,腕A,腰A,脚ガンナー,攻撃のカフ:片手剣技珠・朱雀",
                                "頭烈,胴A,腕A,腰A,脚A,攻撃のカフ:片手剣技珠・朱雀,ガンナー珠,ガンナー珠",
                                "頭烈,胴A,腕A,腰A,脚ガンナー,攻撃のカフ:片手剣技珠・朱雀"),
                         new Search(s => s.Job = 2).Run());
            // Omitting 脚剣士 removes both sets that used it, leaving RETSU_A.
            Assert.Equal(Sorted(RETSU_A),
                         new Search(s => s.ListOmitEquip[4].Add(Master.ListEquip[4].Find(e => e.Name == "脚剣士"))).Run());
            // Without 攻撃のカフ no cuff gives a wanted skill, so every other cuff is tried.
            Assert.Equal(Sorted("頭烈,胴A,腕A,腰A,脚A,体力のカフ:片手剣技珠・朱雀,剣士珠,剣士珠",
                                "頭烈,胴A,腕A,腰A,脚剣士,体力のカフ:片手剣技珠・朱雀,攻撃珠"),
                         new Search(s => s.ListOmitCuff.Add(Master.ListCuff.Find(c => c.Name == "攻撃のカフ"))).Run());
            // Without 剣士珠, RETSU_A cannot be filled and drops out.
            Assert.Equal(Sorted(A_KENSHI, RETSU_KENSHI),
                         new Search(s => s.ListOmitJewel.Add(Master.ListJewel.Find(j => j.Name == "剣士珠"))).Run());
            // Letting 未 pieces in adds sets such as this one. Contains is used because other new
            // sets appear as well.
            Assert.Contains("頭A,胴A,腕A,腰未,脚A,攻撃のカフ:片手剣技珠・朱雀,剣士珠", new Search(s => s.OmitMi = false).Run());
            // CountBS 1 adds the 頭A + 脚A set with two 剣士珠, which the baseline leaves out, and
            // keeps the three baseline sets.
            Assert.Equal(Sorted("頭A,胴A,腕A,腰A,脚A,攻撃のカフ:片手剣技珠・朱雀,剣士珠,剣士珠", A_KENSHI, RETSU_A, RETSU_KENSHI),
                         new Search(s => s.CountBS = 1).Run());
        }

        [Fact]
        public void NothingToSearchReportsMinusTwo()
        {
            // With every head omitted there is nothing to combine. The single call is (-2, -2),
            // which also ends the wait.
            var search = new Search(s => s.ListOmitEquip[0].AddRange(Master.ListEquip[0]));
            Assert.Empty(search.Run());
            Assert.Equal(new[] { new long[] { -2, -2 } }, search.Calls);
        }

        [Fact]
        public void ThreadCountDoesNotChangeTheSets()
        {
            List<string> one = new Search(s => s.OmitMi = false).Run();
            List<string> three = new Search(s => { s.OmitMi = false; s.CountThreads = 3; }).Run();
            // More than three sets makes the comparison meaningful. Three threads must report
            // exactly the same sorted list as one thread.
            Assert.True(one.Count > 3);
            Assert.Equal(one, three);
        }

        [Fact]
        public void StartRecursiveListsEverySmallestFill()
        {
            // All five pieces are fixed, so StartRecursive only varies the cuff and the jewel
            // fills.
            var search = new Search(s => s.OmitMi = false, "頭烈", "胴A", "腕A", "腰A", "脚A");
            const string pieces = "頭烈,胴A,腕A,腰A,脚A,";
            Assert.Equal(Sorted(pieces + "攻撃のカフ:片手剣技珠・朱雀,剣士珠,剣士珠",
                                pieces + "攻撃のカフ:片手剣技珠・朱雀,剣士珠,試作珠",
                                pieces + "攻撃のカフ:片手剣技珠・朱雀,試作珠,試作珠",
                                pieces + "試作のカフ:片手剣技珠・朱雀"),
                         search.Run(true));
            // Each set found is reported with totalCount -5 and count 1, 2, 3 and 4. A final (-5,
            // -5) call ends the search.
            Assert.Equal(new[] { new long[] { 1, -5 }, new long[] { 2, -5 }, new long[] { 3, -5 }, new long[] { 4, -5 }, new long[] { -5, -5 } },
                         search.Calls);
        }

        [Fact]
        public void AbortEndsAThreadWaitingInTheDelegate()
        {
            int calls = 0;
            var entered = new ManualResetEvent(false);
            var search = new Search();
            // The callback never returns, so each search thread blocks inside it. The Search
            // instance is used only for its empty omit lists.
            var sim = new SimThread(Master, new EquipSet(), new List<SkillData> { Wanted("攻撃", 10) },
                (set, count, total) => { Interlocked.Increment(ref calls); entered.Set(); Thread.Sleep(Timeout.Infinite); return false; });
            sim.Job = 1;
            sim.CountRT = 2;
            sim.CountThreads = 2;
            sim.ListOmitEquip = search.Sim.ListOmitEquip;
            sim.ListOmitCuff = search.Sim.ListOmitCuff;
            sim.ListOmitJewel = search.Sim.ListOmitJewel;
            sim.Start();
            Assert.True(entered.WaitOne(10000));
            // Join runs on a separate thread so the test can bound the wait to 10 seconds. The 100
            // ms sleep gives any late call time to show in the count. One or two calls are allowed
            // because both threads may enter the callback before Abort.
            sim.Abort();
            var joiner = new Thread(sim.Join);
            joiner.Start();
            Assert.True(joiner.Join(10000));
            Thread.Sleep(100);
            Assert.InRange(calls, 1, 2);
        }
    }
}
