/*
 * Searches for equipment sets that reach every requested skill. Prepare builds candidate lists for
 * the five parts, the cuffs and the added jewels, and turns each item's skills into a points array
 * in request order. Run walks every combination number, sums its points and looks for the fewest
 * added jewels by a depth-first search that a lower bound prunes. Worker threads share the atomic
 * counters _next and _count and claim numbers in blocks. Results and progress pass through Report,
 * and the last thread to call Finish makes the closing call. StartThreads must call Prepare before
 * any thread runs, since the threads only read what it builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace MHGS
{
    /// <summary>
    /// The search behind the 検索 button. It runs on background threads and hands every set it
    /// finds, and its progress, to the delegate; count == totalCount marks the one last call.
    /// </summary>
    public class SimThread
    {
        /// <summary>
        /// Progress calls pass a null set. The totals are -2 when a part, the cuffs or the jewels
        /// have no candidates, and -5 for every call in recursive mode.
        /// </summary>
        public delegate bool SimResultDelegate(EquipSet equipSet, long count, long totalCount);

        // 検索条件
        public int CountRT { get; set; }
        /// <summary>
        /// Free slots before the pieces add theirs; fixed jewels take from it, and each added jewel
        /// uses one.
        /// </summary>
        public int CountBS { get; set; }
        /// <summary>
        /// Read only by Start; StartRecursive always uses a single thread.
        /// </summary>
        public int CountThreads { get; set; }
        /// <summary>
        /// A value of 1 drops items whose Job is ガンナー; any other value drops those whose Job is 剣士.
        /// </summary>
        public int Job { get; set; }
        public bool OmitMi { get; set; }
        /// <summary>
        /// Indexed by part 0 to 4. An entry is read only when that part is not fixed, just as
        /// ListOmitCuff is read only when no cuff is fixed.
        /// </summary>
        public List<EquipData>[] ListOmitEquip { get; set; }
        public List<CuffData> ListOmitCuff { get; set; }
        public List<JewelData> ListOmitJewel { get; set; }

        // 組み合わせを取り出す単位
        private const int BLOCK = 8;
        // 進捗を知らせる間隔（ミリ秒）
        private const int PROGRESS_INTERVAL = 100;

        private MasterData _master;
        private EquipSet _fixedSet;
        private List<SkillData> _listRequest;
        private SimResultDelegate _resultProc;
        private List<Thread> _threads = new List<Thread>();
        /// <summary>
        /// Volatile so the worker loops see a flag that Abort sets on another thread.
        /// </summary>
        private volatile bool _abort;
        /// <summary>
        /// Threads that have not yet called Finish.
        /// </summary>
        private int _running;

        // 部位別・護石・追加珠の候補と、その要求スキルポイント
        private List<EquipData>[] _listEquip;
        private List<CuffData> _listCuff;
        private List<JewelData> _listJewel;
        /// <summary>
        /// Indexed as [part][candidate][request index].
        /// </summary>
        private int[][][] _pointEquip;
        private int[][] _pointCuff;
        private int[][] _pointJewel;
        private int[] _pointFixedJewel;
        // 珠一つで要求スキルに近づける最大ポイント
        private int[] _gainJewel;

        // 組み合わせ総数、調べ終えた数、次に取り出す番号
        private long _total;
        /// <summary>
        /// The work counter _next can pass _total, because each thread claims a whole block before
        /// checking it.
        /// </summary>
        private long _count;
        private long _next;

        public SimThread(MasterData masterData, EquipSet equipSet, List<SkillData> listRequestSkill, SimResultDelegate resultProc)
        {
            _master = masterData;
            _fixedSet = new EquipSet(equipSet);
            _listRequest = SkillData.DeepCopy(listRequestSkill);
            _resultProc = resultProc;
        }

        /// <summary>
        /// Examines every combination of candidate pieces and cuff on CountThreads threads.
        /// </summary>
        public void Start()
        {
            StartThreads(Run, CountThreads);
        }

        /// <summary>
        /// With all five pieces fixed, lists every smallest jewel fill for each candidate cuff.
        /// </summary>
        public void StartRecursive()
        {
            StartThreads(RunRecursive, 1);
        }

        /// <summary>
        /// Returns at once; threads waiting inside the delegate are aborted as well.
        /// </summary>
        public void Abort()
        {
            // The flag is set first so that Report drops any callback raised while the threads are
            // being aborted.
            _abort = true;
            foreach (Thread thread in _threads)
            {
                // Skips the calling thread, so Abort can be called from inside the delegate.
                if (thread != Thread.CurrentThread) { thread.Abort(); }
            }
        }

        public void Join()
        {
            foreach (Thread thread in _threads) { thread.Join(); }
        }

        private void StartThreads(ThreadStart proc, int countThreads)
        {
            // 対象防具、珠がなければ -2 を知らせて終了
            if (!Prepare())
            {
                // A single thread then reports (null, -2, -2).
                proc = () => Finish(-2);
                countThreads = 1;
            }
            // Set before any thread starts, so an early Finish cannot bring the count to zero too
            // soon.
            _running = countThreads;
            for (int i = 0; i < countThreads; i++)
            {
                Thread thread = new Thread(proc);
                thread.IsBackground = true;
                _threads.Add(thread);
            }
            // All threads are created before any starts, so _threads is complete whenever Abort
            // walks it.
            foreach (Thread thread in _threads) { thread.Start(); }
        }

        #region 候補作成
        private bool IsOtherJob(string job)
        {
            // FindFixForm と同じ規則
            return Job == 1 ? job == "ガンナー" : job == "剣士";
        }

        private bool IsOmitMi(string className)
        {
            return OmitMi && className != null && className.IndexOf("未") >= 0;
        }

        /// <summary>
        /// Builds the candidates and their points; false when a part, the cuffs or the jewels
        /// have none.
        /// </summary>
        private bool Prepare()
        {
            _listEquip = new List<EquipData>[5];
            _pointEquip = new int[5][][];
            _total = 1;
            for (int i = 0; i < 5; i++)
            {
                if (_fixedSet.Equips[i] != null)
                {
                    // A fixed part has one candidate, so its digit in every combination number is
                    // 0.
                    _listEquip[i] = new List<EquipData>() { _fixedSet.Equips[i] };
                }
                else
                {
                    List<EquipData> listOmit = ListOmitEquip[i];
                    _listEquip[i] = _master.ListEquip[i].FindAll(e => !listOmit.Contains(e) && !IsOtherJob(e.Job) && !IsOmitMi(e.Class));
                }
                _pointEquip[i] = _listEquip[i].Select(e => Points(e.ListSkillData)).ToArray();
                // The product of the list sizes, e.g. 10 heads, one fixed body and 8 of each other
                // part gives 5120 before cuffs.
                _total *= _listEquip[i].Count;
            }

            if (_fixedSet.Cuff != null)
            {
                _listCuff = new List<CuffData>() { _fixedSet.Cuff };
            }
            else
            {
                List<CuffData> listCuff = _master.ListCuff.FindAll(c => !ListOmitCuff.Contains(c) && !IsOmitMi(c.Class));
                // 要求スキルを持つ護石に絞る。一つもなければ全部
                _listCuff = Query.FindCuff(listCuff, _listRequest, 1);
                if (_listCuff.Count == 0) { _listCuff = listCuff; }
            }
            _pointCuff = _listCuff.Select(c => Points(c.ListSkillData)).ToArray();
            _total *= _listCuff.Count;

            // 秘伝珠は固定珠からのみ。要求スキルを持つ珠をポイントの組み合わせごとに一つへ
            List<JewelData> listJewel = _master.ListJewelNormal.FindAll(j => !ListOmitJewel.Contains(j) && !IsOtherJob(j.Job) && !IsOmitMi(j.Class));
            listJewel = Query.FindValidJewel(listJewel, _listRequest, 1);
            _listJewel = Query.GroupValidSkill(listJewel, _listRequest, _fixedSet.CompileSkill());
            _pointJewel = _listJewel.Select(j => Points(j.ListSkillData)).ToArray();
            _pointFixedJewel = new int[_listRequest.Count];
            foreach (JewelData jewel in _fixedSet.ListJewel) { Add(_pointFixedJewel, Points(jewel.ListSkillData)); }

            _gainJewel = new int[_listRequest.Count];
            for (int r = 0; r < _listRequest.Count; r++)
            {
                foreach (int[] point in _pointJewel)
                {
                    // The most one jewel moves skill r the wanted way: for a request of -10, a
                    // jewel giving -2 counts as 2. It stays 0 when no jewel helps.
                    _gainJewel[r] = Math.Max(_gainJewel[r], _listRequest[r].Point > 0 ? point[r] : -point[r]);
                }
            }

            // _total is above 0 only when every part list and the cuff list are non-empty.
            return _total > 0 && _listJewel.Count > 0;
        }

        // 要求スキル順のポイント
        private int[] Points(List<SkillData> listSkill)
        {
            int[] points = new int[_listRequest.Count];
            foreach (SkillData skill in listSkill)
            {
                // Skills outside the request are dropped, and repeated entries for one skill add
                // up.
                int r = _listRequest.IndexOf(skill);
                if (r >= 0) { points[r] += skill.Point; }
            }
            return points;
        }

        private static void Add(int[] points, int[] add)
        {
            for (int r = 0; r < points.Length; r++) { points[r] += add[r]; }
        }

        private static void Subtract(int[] points, int[] sub)
        {
            for (int r = 0; r < points.Length; r++) { points[r] -= sub[r]; }
        }
        #endregion

        #region 珠の割り当て
        /// <summary>
        /// The fewest jewels still needed: 0 when every requested skill is reached, int.MaxValue
        /// when no jewel brings a missing one closer. A positive request wants at least its Point,
        /// a negative one at most its Point, as GetActSkillData reads the tiers.
        /// </summary>
        private int LowerBound(int[] points)
        {
            int bound = 0;
            for (int r = 0; r < points.Length; r++)
            {
                int need = _listRequest[r].Point;
                // With need 10 and 7 points, lack is 3; with need -10 and -6 points, lack is 4.
                int lack = need > 0 ? need - points[r] : points[r] - need;
                if (lack <= 0) { continue; }
                if (_gainJewel[r] <= 0) { return int.MaxValue; }
                // Ceiling division: lack 7 with gain 3 needs 3 jewels. The maximum over skills is
                // used, not the sum, because one jewel can help several skills.
                bound = Math.Max(bound, (lack + _gainJewel[r] - 1) / _gainJewel[r]);
            }
            return bound;
        }

        /// <summary>
        /// Picks depth more jewels from index start on (each multiset once). Without a list it
        /// stops at the first fill that qualifies; with one it collects them all.
        /// </summary>
        private bool FillJewel(int[] points, int start, int[] picked, int depth, List<int[]> listFound)
        {
            int bound = LowerBound(points);
            if (depth == 0)
            {
                if (bound != 0) { return false; }
                // In search mode picked already holds the fill, and true passes straight back up.
                if (listFound == null) { return true; }
                listFound.Add((int[])picked.Clone());
                // Returning false after storing a copy keeps the search going for further fills of
                // this size.
                return false;
            }
            // Even perfect jewels could not close the gap in the jewels left.
            if (bound > depth) { return false; }
            for (int j = start; j < _listJewel.Count; j++)
            {
                // Positions fill from the front: with size 3, depth 3 writes picked[0].
                picked[picked.Length - depth] = j;
                Add(points, _pointJewel[j]);
                // Passing j rather than j+1 lets a jewel repeat. Keeping indices non-decreasing
                // makes each multiset appear once.
                bool found = FillJewel(points, j, picked, depth - 1, listFound);
                // Restores the shared array for the next sibling and for the caller.
                Subtract(points, _pointJewel[j]);
                if (found) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Points of the five pieces, the cuff and the fixed jewels, and the slots left for added
        /// jewels; null when the set holds too many 烈 pieces or too few slots.
        /// </summary>
        private int[] SumPoints(int[] pick, int cuff, out int free)
        {
            int countRT = 0;
            int[] points = (int[])_pointFixedJewel.Clone();
            // E.g. CountBS 3, one fixed jewel and piece slots 1,0,2,0,1 give free = 3-1+4 = 6.
            free = CountBS - _fixedSet.ListJewel.Count;
            for (int i = 0; i < 5; i++)
            {
                EquipData equip = _listEquip[i][pick[i]];
                if (equip.Class.IndexOf("烈") >= 0) { countRT++; }
                free += equip.Slot;
                Add(points, _pointEquip[i][pick[i]]);
            }
            Add(points, _pointCuff[cuff]);
            return (countRT > CountRT || free < 0) ? null : points;
        }

        /// <summary>
        /// The added jewels of the smallest size that make the set qualify: the first such fill,
        /// or every one when all is set; empty when none fits.
        /// </summary>
        private List<int[]> SmallestFills(int[] pick, int cuff, bool all)
        {
            List<int[]> listFound = new List<int[]>();
            int free;
            int[] points = SumPoints(pick, cuff, out free);
            if (points == null) { return listFound; }
            // Tries sizes upward from the bound and stops at the first size with a fill. A bound
            // of int.MaxValue exceeds free, so the loop never runs.
            for (int size = LowerBound(points); size <= free && listFound.Count == 0; size++)
            {
                int[] picked = new int[size];
                // Without a list the array is only kept when a fill was found. With a list
                // FillJewel adds copies itself.
                if (FillJewel(points, 0, picked, size, all ? listFound : null)) { listFound.Add(picked); }
            }
            return listFound;
        }

        private EquipSet MakeSet(int[] pick, int cuff, int[] picked)
        {
            EquipSet equipSet = new EquipSet();
            for (int i = 0; i < 5; i++) { equipSet.Equips[i] = _listEquip[i][pick[i]]; }
            equipSet.Cuff = _listCuff[cuff];
            equipSet.ListJewel.AddRange(_fixedSet.ListJewel);
            foreach (int j in picked) { equipSet.ListJewel.Add(_listJewel[j]); }
            return new EquipSet(equipSet);
        }
        #endregion

        #region 検索スレッド
        private void Report(EquipSet equipSet, long count, long totalCount)
        {
            // Once aborted, every callback is dropped, including the closing one from Finish.
            if (!_abort) { _resultProc(equipSet, count, totalCount); }
        }

        // 最後に終わったスレッドが終了を知らせる
        private void Finish(long count)
        {
            // Only the thread that brings _running to zero reports, so the delegate gets exactly
            // one closing call.
            if (Interlocked.Decrement(ref _running) == 0) { Report(null, count, count); }
        }

        private void Run()
        {
            int lastTick = Environment.TickCount;
            int[] pick = new int[5];
            while (!_abort)
            {
                // Atomically claims BLOCK numbers: if _next was 16 it returns 24, so first is 16.
                long first = Interlocked.Add(ref _next, BLOCK) - BLOCK;
                if (first >= _total) { break; }
                // The last block is cut short at _total.
                long last = Math.Min(first + BLOCK, _total);
                for (long index = first; index < last; index++)
                {
                    // 番号を頭から脚、護石の順の桁に分ける
                    long rest = index;
                    // Mixed radix with the cuff as the lowest digit. With 3 cuffs and 2 candidates
                    // for part 4, index 7 gives cuff 1, rest 2, so pick[4] is 0 and rest is 1 for
                    // part 3.
                    int cuff = (int)(rest % _listCuff.Count);
                    rest /= _listCuff.Count;
                    for (int i = 4; i >= 0; i--)
                    {
                        pick[i] = (int)(rest % _listEquip[i].Count);
                        rest /= _listEquip[i].Count;
                    }

                    foreach (int[] picked in SmallestFills(pick, cuff, false))
                    {
                        // The count passed excludes this thread's current block, because _count
                        // grows only after a block ends.
                        Report(MakeSet(pick, cuff, picked), Interlocked.Read(ref _count), _total);
                    }
                }
                long count = Interlocked.Add(ref _count, last - first);
                // Progress is throttled per thread. When count reaches _total the call is skipped
                // and left to Finish.
                if (count < _total && Environment.TickCount - lastTick >= PROGRESS_INTERVAL)
                {
                    lastTick = Environment.TickCount;
                    Report(null, count, _total);
                }
            }
            // Passing _total makes the closing call's count equal its total.
            Finish(_total);
        }

        private void RunRecursive()
        {
            // Every part stays at index 0, the first candidate, or the fixed piece when that part
            // is fixed.
            int[] pick = new int[5];
            long found = 0;
            for (int cuff = 0; cuff < _listCuff.Count && !_abort; cuff++)
            {
                foreach (int[] picked in SmallestFills(pick, cuff, true))
                {
                    // found numbers the results from 1, and -5 tells the delegate this is
                    // recursive mode.
                    Report(MakeSet(pick, cuff, picked), ++found, -5);
                }
            }
            Finish(-5);
        }
        #endregion
    }
}
