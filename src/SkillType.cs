/*
 * Groups skills under a named category, and ToString returns that name wherever the object is
 * converted to text.
 */
using System.Collections.Generic;

namespace MHGS
{
    public class SkillType
    {
        /// <summary>
        /// スキル系統名
        /// </summary>
        private string _name;

        /// <summary>
        /// スキル系統名
        /// </summary>
        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        /// <summary>
        /// この系統に属するスキル
        /// </summary>
        private List<SkillData> _listSkillData;
        /// <summary>
        /// This property has only a getter: the list object is fixed at construction, and code in
        /// the same assembly adds or removes skills through it.
        /// </summary>
        internal List<SkillData> ListSkillData
        {
            get {
                return _listSkillData;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public SkillType()
        {
            _name = "";
            _listSkillData = new List<SkillData>();
        }
        public SkillType(string name)
        {
            _name = name;
            _listSkillData = new List<SkillData>();
        }

    }
}
