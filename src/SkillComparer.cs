/*
 * Orders SkillData in search results. Skills named in the AND list come first, then skills in the
 * OR list, then the rest by ascending ID. Both lists are kept by reference from the constructor
 * and are searched by name through Query.FindSkillData on every comparison.
 */
using System.Collections.Generic;

namespace MHGS {
    /// <summary>
    /// 検索されたスキルを並び替える
    /// </summary>
    /// <remarks>
    /// スキル検索で使用
    /// </remarks>
    internal class SkillComparer : IComparer<SkillData> {

        /// <summary>
        /// AND検索されているスキルリスト
        /// </summary>
        private List<SkillData> _listAnd; 

        /// <summary>
        /// OR検索されているスキルリスト
        /// </summary>
        private List<SkillData> _listOr;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SkillComparer(List<SkillData> listAnd, List<SkillData> listOr) {
            _listAnd = listAnd;
            _listOr = listOr;
        }

        public int Compare(SkillData x, SkillData y) {

            SkillData sdxa = Query.FindSkillData(_listAnd, x.Name);
            SkillData sdxo = Query.FindSkillData(_listOr, x.Name);
            SkillData sdya = Query.FindSkillData(_listAnd, y.Name);
            SkillData sdyo = Query.FindSkillData(_listOr, y.Name);
            // AND-list membership is checked first. OR-list membership matters only when both
            // skills are in the AND list or neither is.
            if (sdxa != null && sdya == null)
                return -1;
            else if (sdxa == null && sdya != null)
                return 1;
            if (sdxo != null && sdyo == null)
                return -1;
            else if (sdxo == null && sdyo != null)
                return 1;
            // Final tiebreak is ascending ID. A negative result means x has the smaller ID.
            return x.ID - y.ID;
        }
    }
}
