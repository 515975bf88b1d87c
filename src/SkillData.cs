/*
 * Models a skill entry whose identity is its Name: equality, hashing, CompareTo and the SkillData
 * comparers look only at Name, so two entries with equal names count as the same skill in sets,
 * dictionaries and sorts. Each entry carries point values and an ordered list of ActSkillData
 * thresholds, and GetActSkillData picks the first threshold that its Point reaches. Static
 * Comparison methods give other sort orders for List.Sort. DeepCopy and the copy constructor
 * create new entries that still share the threshold list with their source.
 */
using System;
using System.Collections.Generic;

namespace MHGS
{
    /// <summary>
    /// Matches skills by Name alone and hashes the same string, so Equals and GetHashCode agree; a
    /// HashSet or Distinct using it keeps one entry per name even when the point values differ.
    /// </summary>
    public class SkillEqualityComparer : IEqualityComparer<SkillData>
    {
        public bool Equals(SkillData x, SkillData y)
        {
            return x.Name == y.Name;
        }

        public int GetHashCode(SkillData s)
        {
            return s.Name.GetHashCode();
        }
    }

    /// <summary>
    /// Implements IComparer for both SkillData and string, so any instance can be passed as a
    /// comparer; those Compare methods ignore the instance's own fields.
    /// </summary>
    public class SkillData : IComparable<SkillData>, IComparer<SkillData>, IComparer<string>, IEquatable<SkillData>
    {
        /// <summary>
        /// スキル名
        /// </summary>
        private string _name;
        private int _needsJewel;
        private int _needsJewelMin;
        private int _needsPoint;
        private int _coupling;

        public int NeedsJewelMin
        {
            get
            {
                return _needsJewelMin;
            }
            set
            {
                _needsJewelMin = value;
            }
        }
        public int NeedsJewel
        {
            get
            {
                return _needsJewel;
            }
            set
            {
                _needsJewel = value;
            }
        }
        public int NeedsPoint
        {
            get
            {
                return _needsPoint;
            }
            set
            {
                _needsPoint = value;
            }
        }
        public int Coupling
        {
            get
            {
                return _coupling;
            }
            set
            {
                _coupling = value;
            }
        }

        /// <summary>
        /// スキル名
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        
        /// <summary>
        /// スキルID
        /// </summary>
        private int _id;

        /// <summary>
        /// スキルID
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Ver1のポイント
        /// </summary>
        private int _point;

        /// <summary>
        /// Ver1のポイント
        /// </summary>
        public int Point
        {
            get
            {
                return _point;
            }
            set
            {
                _point = value;
            }
        }

        /// <summary>
        /// Ver2の装飾品+ポイント
        /// </summary>
        private int _maxJewelPoint;
        /// <summary>
        /// Ver2の装飾品+ポイント
        /// </summary>
        public int MaxJewelPoint
        {
            get
            {
                return _maxJewelPoint;
            }
            set
            {
                _maxJewelPoint = value;
            }
        }

        /// <summary>
        /// Ver2のポイント
        /// </summary>
        private int _modeJewelPoint;
        /// <summary>
        /// Ver2のポイント
        /// </summary>
        public int ModeJewelPoint
        {
            get
            {
                return _modeJewelPoint;
            }
            set
            {
                _modeJewelPoint = value;
            }
        }
        /// <summary>
        /// 装飾品含むかどうか
        /// </summary>
        private int _containsJewel;
        /// <summary>
        /// 装飾品含むかどうか
        /// </summary>
        public int ContainsJewel
        {
            get
            {
                return _containsJewel;
            }
            set
            {
                _containsJewel = value;
            }
        }
        /// <summary>
        /// 下限優先装飾品フラグ
        /// </summary>
        private int _tag;
        /// <summary>
        /// 下限優先装飾品フラグ
        /// </summary>
        public int Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        /// <summary>
        /// ActSkillData のリスト
        /// </summary>
        private List<ActSkillData> _listActSkillData;
        /// <summary>
        /// ActSkillData のリスト
        /// </summary>
        public List<ActSkillData> ListActSkillData
        {
            get
            {
                return _listActSkillData;
            }
            set
            {
                _listActSkillData = value;
            }
        }

        /// <summary>
        /// Orders by Name using string.CompareTo; a null argument returns -1, so this instance
        /// sorts before null, the reverse of what Compare(x, y) below does with a null.
        /// </summary>
        public int CompareTo(SkillData s)
        {
            if (s == null)
            {
                return -1;
            }

            return Name.CompareTo(s.Name);
        }
        /// <summary>
        /// Not part of IComparer; it gives the same result as CompareTo.
        /// </summary>
        public int Compare(SkillData s)
        {
            if (s == null)
            {
                return -1;
            }

            return Name.CompareTo(s.Name);
        }
        /// <summary>
        /// Two nulls are equal, and a null sorts before any skill; otherwise the names decide.
        /// </summary>
        public int Compare(SkillData x, SkillData y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                else
                {
                    return x.Name.CompareTo(y.Name);
                }
            }
        }
        /// <summary>
        /// Uses the same null ordering for bare strings, so an instance can also sort a list of
        /// skill names.
        /// </summary>
        public int Compare(string x, string y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                else
                {
                    return x.CompareTo(y);
                }
            }
        }

        /// <summary>
        /// Matches SkillEqualityComparer: only Name is compared, so Point and the other values do
        /// not affect equality.
        /// </summary>
        public bool Equals(SkillData s)
        {
            if (s == null)
            {
                return false;
            }
            return Name == s.Name;
        }

        /// <summary>
        /// Renders the name, a sign, the absolute Point and NeedsPoint in parentheses. Point -3
        /// with NeedsPoint 10 gives "Name-3(10)". Point 0 prints "-0" because only positive values
        /// get '+'.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1}{2}({3})", this.Name,
                                                 this.Point > 0 ? '+' : '-',
                                                 Math.Abs(this.Point),
                                                 this.NeedsPoint);
        }

        /// <summary>
        /// Both the default and name constructors create an empty threshold list, so
        /// GetActSkillData can loop over it without a null check.
        /// </summary>
        public SkillData()
        {
            _listActSkillData = new List<ActSkillData>();
        }
        public SkillData(string name)
        {
            _name = name;
            _listActSkillData = new List<ActSkillData>();
        }

        /// <summary>
        /// Copies every value field, but ListActSkillData is assigned by reference, so the copy and
        /// its source share one threshold list, and edits to that list show in both.
        /// </summary>
        public SkillData(SkillData s)
        {
            this._name = s.Name;
            this._id = s.ID;
            this._point = s.Point;
            this._maxJewelPoint = s.MaxJewelPoint;
            this._modeJewelPoint = s.ModeJewelPoint;
            this._containsJewel = s.ContainsJewel;
            this._tag = s.Tag;
            this._needsJewel = s.NeedsJewel;
            this._needsJewelMin = s.NeedsJewelMin;
            this._needsPoint = s.NeedsPoint;
            this._coupling = s.Coupling;
            this._listActSkillData = s.ListActSkillData;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the fields are duplicated and the threshold list
        /// is shared, the same outcome as the copy constructor.
        /// </summary>
        public SkillData Copy()
        {
            return (SkillData)this.MemberwiseClone();
        }


        /// <summary>
        /// このスキルのポイントに応じて、
        /// 発動するスキルを取得します。（複数の場合は1つのみ）
        /// </summary>
        /// <returns>発動したスキル, 発動しなかった場合 null</returns>
        public ActSkillData GetActSkillData()
        {
            // List order decides the result, because the first entry whose threshold is met wins.
            // A positive threshold needs Point at or above it, and a zero or negative one needs
            // Point at or below it. With Point 12 and thresholds [15, 10, -10], the 15 entry fails
            // and the 10 entry is returned; with Point -12, both 15 and 10 fail and the -10 entry
            // is returned.
            foreach (ActSkillData ad in _listActSkillData)
            {
                if (ad.Point > 0)
                {
                    if (_point >= ad.Point) return ad;
                }
                else
                {
                    if (_point <= ad.Point) return ad;
                }
            }
            // Reached when no threshold is met, including when the list is empty.
            return null;
        }


        /// <summary>
        /// SkillData のリストのディープコピーを生成し返します。
        /// </summary>
        /// <param name="listSrc"></param>
        /// <returns></returns>
        public static List<SkillData> DeepCopy(List<SkillData> listSrc)
        {
            List<SkillData> listDest = new List<SkillData>();

            foreach (SkillData skill in listSrc)
            {
                // Each element goes through the copy constructor, so the entries are new objects,
                // but their ActSkillData lists are still the source's lists.
                listDest.Add(new SkillData(skill));
            }

            return listDest;
        }

        /// <summary>
        /// Sorts by ascending ID using subtraction.
        /// </summary>
        public static int ComparisonByID(SkillData a, SkillData b)
        {
            return a.ID - b.ID;
        }
        public static int ComparisonByName(SkillData a, SkillData b)
        {
            return a.Name.CompareTo(b.Name);
        }

        /// <summary>
        /// A higher Tag sorts first, because b is compared to a. Equal tags fall back to ascending
        /// ContainsJewel. For example, with tags 1 and 0 the Tag 1 skill comes first.
        /// </summary>
        public static int ComparisonByTag(SkillData a, SkillData b)
        {
            if (a.Tag == b.Tag)
            {
                return a.ContainsJewel - b.ContainsJewel;
            }
            return b.Tag.CompareTo(a.Tag);
        }
        /// <summary>
        /// Skills that activate a threshold come before those that do not; when both or neither
        /// activate, ascending ID decides. For example, an activating skill with ID 5 precedes a
        /// non-activating skill with ID 2.
        /// </summary>
        public static int ComparisonByActSkill(SkillData a, SkillData b)
        {
            var a1 = a.GetActSkillData();
            var a2 = b.GetActSkillData();

            if (a1 != null && a2 == null)
            {
                return -1;
            }
            if (a1 == null && a2 != null)
            {
                return 1;
            }
            return a.ID - b.ID;
        }

    }
}
