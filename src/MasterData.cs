/*
 * Reads skill, jewel, cuff and five armour-part XML files from a dat folder into lists, derives
 * per-skill jewel statistics from them, and supplies two ListView sort comparers for jewel and
 * skill rows. LoadDat drives everything in a fixed order. The skill base must come first because
 * LoadJewel, LoadCuff and LoadEquip binary-search ListSkill to attach ID and activation data to
 * each parsed skill and drop unknown names. Jewels are then filtered and split into hidden and
 * normal groups, and each skill's MaxJewelPoint, ModeJewelPoint and ContainsJewel are computed
 * before cuffs and equipment copy those values. Each loader is a forward-only XmlReader loop that
 * builds a current object on a start tag and commits it on the matching end tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace MHGS
{
    /// <summary>
    /// Orders ListView rows whose Tag holds a JewelData. With a hidden-skill list, a jewel whose
    /// first skill is in that list sorts before one whose first skill is not. Equal groups, and the
    /// list-less constructor, fall back to string.CompareTo on the jewel names.
    /// </summary>
    class ListViewFixJewelComparer : IComparer
    {
        /// <summary>
        /// Skills whose names put a jewel in the front group; null turns the grouping off.
        /// </summary>
        private List<SkillData> _listSkillHiden;

        public ListViewFixJewelComparer()
        {
            _listSkillHiden = null;
        }

        public ListViewFixJewelComparer(List<SkillData> listSkillHiden)
        {
            _listSkillHiden = listSkillHiden;
        }

        /// <summary>
        /// Both arguments must be ListViewItems tagged with a JewelData that has at least one
        /// skill, or the casts or the [0] index throw. Example: A is hidden and B is not, so -1
        /// puts A first; if both or neither are hidden, the result is name order.
        /// </summary>
        public int Compare(object x, object y)
        {
            System.Windows.Forms.ListViewItem itemA = ((System.Windows.Forms.ListViewItem)x);
            System.Windows.Forms.ListViewItem itemB = ((System.Windows.Forms.ListViewItem)y);
            JewelData jewelA = (JewelData)itemA.Tag;
            JewelData jewelB = (JewelData)itemB.Tag;
            bool isHidenA = false;
            bool isHidenB = false;
            if (_listSkillHiden != null)
            {
                // Only each jewel's first skill is matched, and the match is by Name, not by
                // object identity.
                foreach (SkillData hiden in _listSkillHiden)
                {
                    if (hiden.Name == jewelA.ListSkillData[0].Name)
                    {
                        isHidenA = true;
                    };
                    if (hiden.Name == jewelB.ListSkillData[0].Name)
                    {
                        isHidenB = true;
                    }
                }
                if (isHidenA && !isHidenB)
                {
                    return -1;
                }
                else if (!isHidenA)
                {
                    if (isHidenB)
                    {
                        return 1;
                    }
                }
            }
            return jewelA.Name.CompareTo(jewelB.Name);
        }
    }

    /// <summary>
    /// Orders ListView rows tagged with SkillData: skills that return activation data come before
    /// those that return null, and within each group the order is by ascending ID.
    /// </summary>
    class ListViewFixSkillComparer : IComparer
    {
        public ListViewFixSkillComparer()
        {
        }

        public int Compare(object x, object y)
        {
            System.Windows.Forms.ListViewItem itemA = ((System.Windows.Forms.ListViewItem)x);
            System.Windows.Forms.ListViewItem itemB = ((System.Windows.Forms.ListViewItem)y);
            SkillData skillA = (SkillData)itemA.Tag;
            SkillData skillB = (SkillData)itemB.Tag;
            ActSkillData actA = skillA.GetActSkillData();
            ActSkillData actB = skillB.GetActSkillData();
            if (actA != null && actB == null)
            {
                return -1;
            }
            if (actA == null && actB != null)
            {
                return 1;
            }

            // Example: two skills that both have activation data, with IDs 12 and 5, give 7, so ID
            // 5 sorts first.
            return skillA.ID - skillB.ID;
        }
    }

    // スキル、防具、装飾品の読み込み、保持クラス
    public class MasterData
    {
        private const string SKILL_BASE_PATH     = @"dat\SkillBase.xml";    // スキルベースファイルの場所
        private const string JEWEL_PATH          = @"dat\Jewel.xml";        // 装飾品ファイルの場所
        private const string CUFF_PATH           = @"dat\SkillCuff.xml";    // 護石ファイルの場所
        private const string EQUIP_HEAD_PATH     = @"dat\EquipHead.xml";    // 頭防具ファイルの場所
        private const string EQUIP_BODY_PATH     = @"dat\EquipBody.xml";    // 胴防具ファイルの場所
        private const string EQUIP_ARM_PATH      = @"dat\EquipArm.xml";     // 腕防具ファイルの場所
        private const string EQUIP_WST_PATH      = @"dat\EquipWst.xml";     // 腰防具ファイルの場所
        private const string EQUIP_LEG_PATH      = @"dat\EquipLeg.xml";     // 脚防具ファイルの場所

        // プロパティ
        public List<SkillType> ListSkillType { get { return _listSkillType; } }       // スキルタイプリスト
        public List<SkillData> ListSkill { get { return _listSkill; } }               // スキルリスト
        public List<SkillData> ListSkillNormal { get { return _listSkillNormal; } }   // 通常スキルリスト
        public List<SkillData> ListSkillHiden { get { return _listSkillHiden; } }     // 秘伝スキルリスト
        public List<JewelData> ListJewel { get { return _listJewel; } }               // 装飾品リスト
        public List<JewelData> ListJewelNormal { get { return _listJewelNormal; } }   // 通常装飾品リスト
        public List<JewelData> ListJewelHiden { get { return _listJewelHiden; } }     // 秘伝装飾品リスト
        public List<CuffData> ListCuff { get { return _listCuff; } }                  // 護石リスト
        /// <summary>
        /// Five lists in head, body, arm, waist, leg order, matching the EquipPath indexes in
        /// LoadDat.
        /// </summary>
        public List<EquipData>[] ListEquip { get { return _listEquip; } }

        /// <summary>
        /// Holds the nine HIDEN_SWD entries followed by the three HIDEN_GUN entries, in the same
        /// order.
        /// </summary>
        public string[] HIDEN_ALL = new string[]
        { 
            "片手剣技",
            "双剣技",
            "大剣技",
            "太刀技",
            "鎚技",
            "狩猟笛技",
            "槍技",
            "銃槍技",
            "穿龍棍技",
            "重銃技",
            "軽銃技",
            "弓技"
        };

        public string[] HIDEN_SWD = new string[]
        { 
            "片手剣技",
            "双剣技",
            "大剣技",
            "太刀技",
            "鎚技",
            "狩猟笛技",
            "槍技",
            "銃槍技",
            "穿龍棍技"
        };

        public string[] HIDEN_GUN = new string[]
        { 
            "重銃技",
            "軽銃技",
            "弓技"
        };

        private List<SkillType> _listSkillType;                 // スキルタイプリスト
        private List<SkillData> _listSkill;                     // スキルリスト
        private List<SkillData> _listSkillNormal;               // 通常スキルリスト
        private List<SkillData> _listSkillHiden;                // 秘伝スキルリスト
        private List<JewelData> _listJewel;                     // 装飾品リスト
        private List<JewelData> _listJewelNormal;               // 通常装飾品リスト
        private List<JewelData> _listJewelHiden;                // 秘伝装飾品リスト
        private List<CuffData> _listCuff;                       // 護石リスト
        private List<EquipData>[] _listEquip;                   // 防具リスト

        public MasterData()
        {
        }

        // 全ファイルの読み込み
        public bool LoadDat(string appPath)
        {
            // スキルベース用
            _listSkillType = LoadSkillBase(appPath + SKILL_BASE_PATH);
            // The lists are recreated, so calling LoadDat again replaces earlier content instead
            // of appending to it.
            _listSkill = new List<SkillData>();
            _listSkillNormal = new List<SkillData>();
            _listSkillHiden = new List<SkillData>();
            foreach (SkillType skillType in _listSkillType)
            {
                foreach (SkillData skill in skillType.ListSkillData)
                {
                    _listSkill.Add(skill);
                    // Grouping is by exact type name: skills under that SkillType go to the hidden
                    // list and all others to the normal list, while every skill also goes into
                    // _listSkill.
                    if (skillType.Name == "秘伝系")
                    {
                        _listSkillHiden.Add(skill);
                    }
                    else
                    {
                        _listSkillNormal.Add(skill);
                    }
                }
            }
            // The loaders below call ListSkill.BinarySearch, which needs this name order to agree
            // with SkillData's default comparison. The hidden list is kept in ID order instead.
            _listSkill.Sort(SkillData.ComparisonByName);
            _listSkillNormal.Sort(SkillData.ComparisonByName);
            _listSkillHiden.Sort(SkillData.ComparisonByID);

            // 宝玉データ
            _listJewel = LoadJewel(appPath + JEWEL_PATH);
            // Keeps only jewels with Slot of 1 or less and drops any whose name contains one of
            // the four listed substrings.
            _listJewel.RemoveAll(delegate(JewelData j) { return j.Slot > 1; });
            _listJewel.RemoveAll(delegate(JewelData j) { return j.Name.IndexOf("蒼穹") >= 0; });
            _listJewel.RemoveAll(delegate(JewelData j) { return j.Name.IndexOf("白蘭") >= 0; });
            _listJewel.RemoveAll(delegate(JewelData j) { return j.Name.IndexOf("紅霞") >= 0; });
            _listJewel.RemoveAll(delegate(JewelData j) { return j.Name.IndexOf("月夜") >= 0; });
            // A jewel is hidden when its first skill is in ListSkillHiden under SkillData
            // equality. The two predicates are complements, so each remaining jewel lands in
            // exactly one list.
            _listJewelHiden = _listJewel.FindAll(delegate(JewelData j) { return ListSkillHiden.Contains(j.ListSkillData[0]); });
            _listJewelNormal = _listJewel.FindAll(delegate(JewelData j) { return !(ListSkillHiden.Contains(j.ListSkillData[0])); });

            // 宝玉による発動可能性の調査
            foreach (SkillData s in _listSkill)
            {
                // Resets, then rebuilds, the jewel statistics of each skill from the filtered
                // jewels that carry it.
                s.MaxJewelPoint = 0;
                s.ModeJewelPoint = 0;
                List<JewelData> listJ = _listJewel.FindAll(delegate(JewelData j) { return j.ListSkillData.Contains(s); });
                List<SkillData> listP = new List<SkillData>();
                foreach (JewelData j in listJ)
                {
                    // p is the jewel's own entry for s, matched by name. listP keeps the first
                    // entry seen for each distinct point value. Each later repeat of that value
                    // adds 1 to the kept entry's Tag, which changes that jewel's SkillData object.
                    SkillData p = j.ListSkillData.Find(delegate(SkillData i) { return (i.Name == s.Name); });
                    var tmp = listP.Find(delegate(SkillData i) { return i.Point == p.Point; });
                    if (tmp == null) {
                        listP.Add(p);
                    } else {
                        tmp.Tag += 1;
                    }
                }
                if (listP.Count > 0)
                {
                    // Counts jewels, not distinct point values.
                    s.ContainsJewel = listJ.Count;
                    // Example: jewels give +1, +1, +3 and -2 in that order, so listP is [+1 (Tag
                    // raised once), +3, -2]. Sorting by descending point puts +3 first, so
                    // MaxJewelPoint is 3.
                    listP.Sort(delegate(SkillData a, SkillData b) { return b.Point - a.Point; });
                    s.MaxJewelPoint = listP[0].Point;
                    // Sorting by descending Tag then puts the most repeated value first, assuming
                    // the Tags started equal. List.Sort is not stable, so values with equal Tags
                    // may come in any order.
                    listP.Sort(delegate(SkillData a, SkillData b) { return b.Tag - a.Tag; });
                    // Negative point values at the front are skipped, so the mode is taken from a
                    // non-negative value. In the example, ModeJewelPoint = 1. A skill that jewels
                    // only lower keeps ModeJewelPoint = 0.
                    while(listP.Count > 0 && listP[0].Point < 0)
                    {
                        listP.RemoveAt(0);
                    }
                    if (listP.Count > 0) { s.ModeJewelPoint = listP[0].Point; }
                }
            }
            // Jewel skills are separate SkillData instances, filled by LoadJewel before the
            // statistics existed. This copies the finished values from ListSkill onto them.
            foreach (JewelData j in ListJewel)
            {
                foreach (SkillData s in j.ListSkillData)
                {
                    // LoadJewel kept only skills whose BinarySearch succeeded, so a match index is
                    // expected here.
                    int ss = ListSkill.BinarySearch(s);
                    s.MaxJewelPoint = ListSkill[ss].MaxJewelPoint;
                    s.ModeJewelPoint = ListSkill[ss].ModeJewelPoint;
                    s.ContainsJewel = ListSkill[ss].ContainsJewel;
                }
            }

            // Loaded after the jewel statistics so the cuffs copy current values.
            _listCuff = LoadCuff(appPath + CUFF_PATH);

            // Reorders only _listJewel; the hidden and normal lists are separate lists built by
            // FindAll and keep their earlier order.
            _listJewel.Sort();

            // 防具データ
            string[] EquipPath = {
                EQUIP_HEAD_PATH,     // [0]頭防具ファイルの場所
                EQUIP_BODY_PATH,     // [1]胴防具ファイルの場所
                EQUIP_ARM_PATH,      // [2]腕防具ファイルの場所
                EQUIP_WST_PATH,      // [3]腰防具ファイルの場所
                EQUIP_LEG_PATH,      // [4]脚防具ファイルの場所
            };
            _listEquip = new List<EquipData>[5];
            for (int i = 0; i < 5; i++)
            {
                _listEquip[i] = LoadEquip(appPath + EquipPath[i]);
                // The same name filters as for jewels, plus removal of entries whose Sex attribute
                // equals the listed value.
                _listEquip[i].RemoveAll(delegate(EquipData e) { return e.Sex == "男"; });
                _listEquip[i].RemoveAll(delegate(EquipData e) { return e.Name.IndexOf("蒼穹") >= 0; });
                _listEquip[i].RemoveAll(delegate(EquipData e) { return e.Name.IndexOf("白蘭") >= 0; });
                _listEquip[i].RemoveAll(delegate(EquipData e) { return e.Name.IndexOf("紅霞") >= 0; });
                _listEquip[i].RemoveAll(delegate(EquipData e) { return e.Name.IndexOf("月夜") >= 0; });
                _listEquip[i].Sort();
            }
            // Returned when the end is reached; file and parse errors from the loaders propagate
            // as exceptions instead.
            return true;
        }

        // スキルベースファイルの読み込み処理
        public List<SkillType> LoadSkillBase(string filename) {
            // Expects SkillType elements containing Data elements containing Option elements. An
            // Option's text becomes the activation name and its Point attribute is parsed as an
            // integer.
            XmlReader _xread = XmlReader.Create(filename);
            List<SkillType> listSkillType = new List<SkillType>();
            SkillType currentSkillType = null;
            SkillData currentSkillData = null;
            ActSkillData currentActSkillData = null;
            string nodeName = "";
            while (_xread.Read())
            {
                switch (_xread.NodeType) {
                case XmlNodeType.Element:
                    // nodeName holds the latest start or end tag name, so a Text node can tell
                    // which element it belongs to.
                    nodeName = _xread.Name;
                    if(nodeName == "Option") {
                        currentActSkillData = new ActSkillData();
                        currentActSkillData.Point = Int32.Parse(_xread.GetAttribute("Point"));
                    } else if(nodeName == "Data") {
                        currentSkillData = new SkillData();
                        currentSkillData.Name = _xread.GetAttribute("Name");
                        currentSkillData.ID = Int32.Parse(_xread.GetAttribute("ID"));
                    } else if(nodeName == "SkillType") {
                        currentSkillType = new SkillType();
                        currentSkillType.Name = _xread.GetAttribute("TypeName");
                    }
                    break;
                case XmlNodeType.Text:
                    // Only Option text is read; text inside any other element is ignored.
                    if (nodeName == "Option") {
                        currentActSkillData.Name = _xread.Value;
                    }
                    break;
                // Each end tag hands the finished child to its open parent. Option and Data
                // therefore must be nested inside Data and SkillType, or the parent reference is
                // null.
                case XmlNodeType.EndElement:
                    nodeName = _xread.Name;
                    if (nodeName == "Option") {
                        currentSkillData.ListActSkillData.Add(currentActSkillData);
                        currentActSkillData = null;
                    } else if(nodeName == "Data") {
                        currentSkillType.ListSkillData.Add(currentSkillData);
                        currentSkillData = null;
                    } else if(nodeName == "SkillType") {
                        listSkillType.Add(currentSkillType);
                        currentSkillType = null;
                    }
                    break;
                case XmlNodeType.Attribute:
                    break;
                }
            }
            _xread.Close();
            return listSkillType;
        }

        // 装飾品ファイルの読み込み処理
        public List<JewelData> LoadJewel(string filename) {
            // Parses jewel Data elements with Skill children and stops at the first node named SP.
            // Skills not found in ListSkill are dropped, and jewels left with no skills are
            // discarded.
            XmlReader _xread = XmlReader.Create(filename);
            List<JewelData> listJewel = new List<JewelData>();
            JewelData currentJewel = null;
            SkillData currentSkill = null;
            string nodeName = "";
            while (_xread.Read())
            {
                // A node named SP, start or end, ends the loop, so any content after it is never
                // read.
                if(_xread.Name == "SP") {
                    break;
                }
                switch (_xread.NodeType) {
                case XmlNodeType.Element:
                    nodeName = _xread.Name;
                    if(nodeName == "Data") {
                        // A bad Rare or Slot value is caught here, and the jewel keeps whatever
                        // fields were set before the failing parse.
                        try {
                            currentJewel = new JewelData();
                            currentJewel.Name = _xread.GetAttribute("Name");
                            currentJewel.Job = _xread.GetAttribute("Job");
                            currentJewel.Class = _xread.GetAttribute("Class");
                            String attsRare = _xread.GetAttribute("Rare");
                            String attsSlot = _xread.GetAttribute("Slot");
                            if (attsRare != null) {
                                currentJewel.Rare = Int32.Parse(attsRare);
                            }
                            if (attsSlot != null) {
                                currentJewel.Slot = Int32.Parse(attsSlot);
                            }
                        } catch(Exception) {
                        }
                    } else if(nodeName == "Skill") {
                        currentSkill = new SkillData();
                        // The Point attribute is required; Int32.Parse throws when it is absent or
                        // not a number.
                        currentSkill.Point = Int32.Parse(_xread.GetAttribute("Point"));
                    }
                    break;
                case XmlNodeType.Text:
                    if (nodeName == "Skill") {
                        currentSkill.Name = _xread.Value;
                    }
                    break;
                case XmlNodeType.EndElement:
                    nodeName = _xread.Name;
                    if (nodeName == "Data") {
                        // A jewel none of whose skill names resolved against ListSkill is not
                        // added.
                        if (currentJewel.ListSkillData.Count > 0) {
                            listJewel.Add(currentJewel);
                        }
                        currentJewel = null;
                    } else if (nodeName == "Skill" && currentJewel != null) {
                        int t = ListSkill.BinarySearch(currentSkill);
                        if (t >= 0) {
                            currentSkill.ID = ListSkill[t].ID;
                            currentSkill.MaxJewelPoint = ListSkill[t].MaxJewelPoint;
                            currentSkill.ListActSkillData = ListSkill[t].ListActSkillData;
                            currentJewel.ListSkillData.Add(currentSkill);
                        }
                        currentSkill = null;
                    }
                    break;
                case XmlNodeType.Attribute:
                    break;
                }
            }
            _xread.Close();
            return listJewel;
        }

        // 護石ファイルの読み込み処理
        public List<CuffData> LoadCuff(string filename) {
            // Same reader pattern as LoadJewel, without the SP stop or the try block. Every Data
            // element becomes a cuff, even when none of its skills resolve.
            XmlReader _xread = XmlReader.Create(filename);
            List<CuffData> listCuff = new List<CuffData>();
            CuffData currentCuff = null;
            SkillData currentSkill = null;
            string nodeName = "";
            while (_xread.Read())
            {
                switch (_xread.NodeType) {
                case XmlNodeType.Element:
                    nodeName = _xread.Name;
                    if(nodeName == "Skill") {
                        currentSkill = new SkillData();
                        currentSkill.Point = Int32.Parse(_xread.GetAttribute("Point"));
                    } else if(nodeName == "Data") {
                        currentCuff = new CuffData();
                        currentCuff.Name = _xread.GetAttribute("Name");
                        currentCuff.Class = _xread.GetAttribute("Class");
                        String attsRare = _xread.GetAttribute("Rare");
                        String attsSlot = _xread.GetAttribute("Slot");
                        if (attsRare != null) {
                            currentCuff.Rare = Int32.Parse(attsRare);
                        }
                        if (attsSlot != null) {
                            currentCuff.Slot = Int32.Parse(attsSlot);
                        }
                    }
                    break;
                case XmlNodeType.Text:
                    if (nodeName == "Skill") {
                        currentSkill.Name = _xread.Value;
                    }
                    break;
                case XmlNodeType.EndElement:
                    nodeName = _xread.Name;
                    // Skill elements must sit inside a Data element, because currentCuff is used
                    // without a null check.
                    if (nodeName == "Skill") {
                        int t = ListSkill.BinarySearch(currentSkill);
                        if (t >= 0) {
                            currentSkill.ID = ListSkill[t].ID;
                            currentSkill.MaxJewelPoint = ListSkill[t].MaxJewelPoint;
                            currentSkill.ModeJewelPoint = ListSkill[t].ModeJewelPoint;
                            currentSkill.ContainsJewel = ListSkill[t].ContainsJewel;
                            currentSkill.ListActSkillData = ListSkill[t].ListActSkillData;
                            currentCuff.ListSkillData.Add(currentSkill);
                        }
                        currentSkill = null;
                    } else if (nodeName == "Data") {
                        listCuff.Add(currentCuff);
                        currentCuff = null;
                    }
                    break;
                case XmlNodeType.Attribute:
                    break;
                }
            }
            _xread.Close();
            return listCuff;
        }

        // 防具ファイルの読み込み処理
        public List<EquipData> LoadEquip(string filename) {
            // Builds one EquipData per Data element and keeps it only if at least one of its
            // skills resolves against ListSkill.
            XmlReader _xread = XmlReader.Create(filename);
            List<EquipData> listEquip = new List<EquipData>();
            EquipData currentEquip = null;
            SkillData currentSkill = null;
            string nodeName = "";
            while (_xread.Read())
            {
                switch (_xread.NodeType) {
                case XmlNodeType.Element:
                    nodeName = _xread.Name;
                    if(nodeName == "Data") {
                        currentEquip = new EquipData();
                        currentEquip.Name = _xread.GetAttribute("Name");
                        currentEquip.Sex = _xread.GetAttribute("Sex");
                        currentEquip.Job = _xread.GetAttribute("Job");
                        String attsClass = _xread.GetAttribute("Class");
                        // Class is assigned only when the attribute exists, leaving EquipData's
                        // own value otherwise.
                        if (attsClass != null) {
                            currentEquip.Class = attsClass;
                        }
                        String attsRare = _xread.GetAttribute("Rare");
                        if (attsRare != null) {
                            currentEquip.Rare = Int32.Parse(attsRare);
                        }
                    } else if(nodeName == "L1") {
                        // Both L1 and L7 set Slot, so when both appear the later one in the file
                        // wins. The Slot attribute is required and must sit inside Data.
                        currentEquip.Slot = Int32.Parse(_xread.GetAttribute("Slot"));
                    } else if(nodeName == "L7") {
                        currentEquip.Slot = Int32.Parse(_xread.GetAttribute("Slot"));
                    } else if(nodeName == "Skill") {
                        currentSkill = new SkillData();
                        currentSkill.Point = Int32.Parse(_xread.GetAttribute("Point"));
                    }
                    break;
                case XmlNodeType.Text:
                    if (nodeName == "Skill") {
                        currentSkill.Name = _xread.Value;
                    }
                    break;
                case XmlNodeType.EndElement:
                    nodeName = _xread.Name;
                    if(nodeName == "Data") {
                        if (currentEquip.ListSkillData.Count > 0) {
                            listEquip.Add(currentEquip);
                        }
                        currentEquip = null;
                    } else if (nodeName == "Skill" && currentEquip != null) {
                        // Resolved skills carry the statistics LoadDat computed before calling
                        // this loader.
                        int t = ListSkill.BinarySearch(currentSkill);
                        if (t >= 0) {
                            currentSkill.ID = ListSkill[t].ID;
                            currentSkill.ListActSkillData = ListSkill[t].ListActSkillData;
                            currentSkill.MaxJewelPoint = ListSkill[t].MaxJewelPoint;
                            currentSkill.ModeJewelPoint = ListSkill[t].ModeJewelPoint;
                            currentSkill.ContainsJewel = ListSkill[t].ContainsJewel;
                            currentEquip.ListSkillData.Add(currentSkill);
                        }
                        currentSkill = null;
                    }
                    break;
                case XmlNodeType.Attribute:
                    break;
                }
            }
            _xread.Close();
            return listEquip;
        }
    }
}
