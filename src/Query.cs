/*
 * Static lookups over skill, cuff, jewel and equipment lists, with all skill matching done by
 * comparing skill names or by list membership. The counting finders (FindCuff, FindJewel,
 * FindEquip) return new copies built with copy constructors, adding the per-item match count to
 * the copy's Match. FindValidJewel and GroupValidSkill score jewels by skill points: the first
 * fills PointValid and PointInvalid, and the second picks one jewel per requested-skill
 * combination using Match and then PointInvalid. The AND/OR FindJewel overload feeds
 * FindCompatibleJewel, and Coupling counts how many jewels each skill shares with other skills.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MHGS
{
    public class Query
    {
        /// <summary>
        /// Searches every type's skill list in order and returns the first skill whose Name equals
        /// skillName exactly, or null when no type holds it.
        /// </summary>
        public static SkillData FindSkillData(List<SkillType> listSkillType, string skillName)
        {
            foreach (SkillType skillType in listSkillType)
            {
                foreach (SkillData skillData in skillType.ListSkillData)
                {
                    if (skillData.Name == skillName)
                    {
                        return skillData;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Same first-match-by-name search as the overload above, over one flat list; returns null
        /// when nothing matches or the list is empty.
        /// </summary>
        public static SkillData FindSkillData(List<SkillData> listSkillData, string skillName)
        {
            foreach (SkillData skillData in listSkillData)
            {
                if (skillData.Name == skillName)
                {
                    return skillData;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the entry with the greatest Point. Because the comparison is strict, ties keep
        /// the earliest entry; an empty list returns null.
        /// </summary>
        public static ActSkillData FindHighestActSkillData(SkillData skillData)
        {
            ActSkillData actSkillData = null;

            foreach (ActSkillData d in skillData.ListActSkillData)
            {
                if (actSkillData == null || actSkillData.Point < d.Point)
                {
                    actSkillData = d;
                }
            }
            return actSkillData;
        }
        /// <summary>
        /// Counts name matches over every (cuff skill, requested skill) pair, so a requested name
        /// listed twice counts twice. With cuff skills [A, B] and request [A, C], match is 1, and
        /// the cuff is kept when numMatch &lt;= 1; a numMatch of 0 keeps every cuff.
        /// </summary>
        public static List<CuffData> FindCuff(List<CuffData> listCuffData, List<SkillData> listSkillData,int numMatch)
        {
            List<CuffData> listFindCuffData = new List<CuffData>();
            int match;
            foreach (CuffData cuffData in listCuffData)
            {
                match = 0;
                foreach (SkillData cuffSkillData in cuffData.ListSkillData)
                {
                    foreach(SkillData skillData in listSkillData)
                    {
                        if (cuffSkillData.Name == skillData.Name)
                        {
                            match++;
                        }
                    }
                }
                if (match >= numMatch)
                {
                    // The result is a copy, so the caller's cuff keeps its own Match; the copy's
                    // Match is the original Match plus this call's count.
                    CuffData tempCuffData = new CuffData(cuffData);
                    tempCuffData.Match = cuffData.Match + match;
                    listFindCuffData.Add(tempCuffData);
                }
            }
            return listFindCuffData;
        }
        /// <summary>
        /// Single-name form of the search above. A cuff is kept when at least one of its skills has
        /// this name, and its copy's Match grows by the number of such skills.
        /// </summary>
        public static List<CuffData> FindCuff(List<CuffData> listCuffData, string skillName)
        {
            List<CuffData> listFindCuffData = new List<CuffData>();
            int match;
            foreach (CuffData cuffData in listCuffData)
            {
                match = 0;
                foreach (SkillData cuffSkillData in cuffData.ListSkillData)
                {
                    if (cuffSkillData.Name == skillName)
                    {
                        match++;
                    }
                }
                if (match >= 1)
                {
                    CuffData tempCuffData = new CuffData(cuffData);
                    tempCuffData.Match = cuffData.Match + match;
                    listFindCuffData.Add(tempCuffData);
                }
            }
            return listFindCuffData;
        }

        #region FindJewel
        /// <summary>
        /// Same pair-counting rule as FindCuff: a jewel is kept when its name matches with the
        /// requested skills reach numMatch. The kept copy's Match is increased by that count.
        /// </summary>
        public static List<JewelData> FindJewel(List<JewelData> listJewelData, List<SkillData> listSkillData,int numMatch)
        {
            List<JewelData> listFindJewelData = new List<JewelData>();
            int match;
            foreach (JewelData jewelData in listJewelData)
            {
                match = 0;
                foreach (SkillData jewelSkillData in jewelData.ListSkillData)
                {
                    foreach(SkillData skillData in listSkillData)
                    {
                        if (jewelSkillData.Name == skillData.Name)
                        {
                            match++;
                        }
                    }
                }
                if (match >= numMatch)
                {
                    JewelData tempJewelData = new JewelData(jewelData);
                    tempJewelData.Match = jewelData.Match + match;
                    listFindJewelData.Add(tempJewelData);
                }
            }
            return listFindJewelData;
        }
        /// <summary>
        /// A jewel is kept when any of its skills carries skillName. The copy's Match grows by that
        /// count.
        /// </summary>
        public static List<JewelData> FindJewel(List<JewelData> listJewelData, string skillName)
        {
            List<JewelData> listFindJewelData = new List<JewelData>();
            int match;
            foreach (JewelData jewelData in listJewelData)
            {
                match = 0;
                foreach (SkillData jewelSkillData in jewelData.ListSkillData)
                {
                    if (jewelSkillData.Name == skillName)
                    {
                        match++;
                    }
                }
                if (match > 0)
                {
                    JewelData tempJewelData = new JewelData(jewelData);
                    tempJewelData.Match = jewelData.Match + match;
                    listFindJewelData.Add(tempJewelData);
                }
            }
            return listFindJewelData;
        }
        #endregion

        #region FindEquip
        /// <summary>
        /// Equipment form of the pair-counting search: an item needs at least numMatch name matches
        /// with the requested skills, and its copy carries the added count in Match.
        /// </summary>
        public static List<EquipData> FindEquip(List<EquipData> listEquipData, List<SkillData> listSkillData, int numMatch)
        {
            List<EquipData> listFindEquipData = new List<EquipData>();
            int match;
            foreach (EquipData equipData in listEquipData)
            {
                match = 0;
                foreach (SkillData equipSkillData in equipData.ListSkillData)
                {
                    foreach (SkillData skillData in listSkillData)
                    {
                        if (equipSkillData.Name == skillData.Name)
                        {
                            match++;
                        }
                    }
                }
                if (match >= numMatch)
                {
                    EquipData tempEquipData = new EquipData(equipData);
                    tempEquipData.Match = equipData.Match + match;
                    listFindEquipData.Add(tempEquipData);
                }
            }
            return listFindEquipData;
        }
        /// <summary>
        /// Keeps each item having at least one skill with this name; returns copies with Match
        /// raised by the number of such skills.
        /// </summary>
        public static List<EquipData> FindEquip(List<EquipData> listEquipData, string skillName)
        {
            List<EquipData> listFindEquipData = new List<EquipData>();
            int match;
            foreach (EquipData equipData in listEquipData)
            {
                match = 0;
                foreach (SkillData equipSkillData in equipData.ListSkillData)
                {
                    if (equipSkillData.Name == skillName)
                    {
                        match++;
                    }
                }
                if (match > 0)
                {
                    EquipData tempEquipData = new EquipData(equipData);
                    tempEquipData.Match = equipData.Match + match;
                    listFindEquipData.Add(tempEquipData);
                }
            }
            return listFindEquipData;
        }
        #endregion

        /// <summary>
        /// Groups jewels by the requested skills they carry, then keeps one jewel per group. Jewels
        /// holding no requested skill all get the same tag and form a single group. The jewels
        /// passed in are changed here, because Match is overwritten, not added to.
        /// </summary>
        public static List<JewelData> GroupValidSkill(List<JewelData> listJewelData, List<SkillData> listRequest, List<SkillData> listCompile)
        {
            Dictionary<string, List<JewelData>> dicJewel = new Dictionary<string, List<JewelData>>();
            List<JewelData> listValidJewelData = new List<JewelData>();
            List<SkillData> listValidCompileSkillData;
            string tag;
            List<JewelData> listFindJewelData;
            foreach (JewelData jewelData in listJewelData)
            {
                listValidCompileSkillData = jewelData.ListSkillData.FindAll(s => listRequest.Contains(s));
                // Sorting before building the tag lets two jewels holding the same requested
                // skills in different orders get one tag and fall into one group.
                listValidCompileSkillData.Sort();
                tag = "";
                foreach(SkillData s in listValidCompileSkillData)
                {
                    tag += s.ToString();
                }
                if (dicJewel.TryGetValue(tag,out listFindJewelData))
                {
                    listFindJewelData.Add(jewelData);
                }
                else
                {
                    dicJewel.Add(tag, new List<JewelData>() { jewelData });
                }
            }
            // Skills that are in listCompile but not requested. This sequence is deferred and is
            // re-read each time Contains runs below.
            IEnumerable<SkillData> listDifferent = listCompile.Except(listRequest);
            foreach(List<JewelData> groupJewel in dicJewel.Values)
            {
                foreach(JewelData j in groupJewel)
                {
                    // Match becomes the sum of the jewel's points in those extra skills. For a
                    // jewel {A:2, E:3} with E unrequested but compiled, Match is 3.
                    j.Match = j.ListSkillData.Where(s => listDifferent.Contains(s)).Sum(s => s.Point);
                }
                // Lowest Match wins, with ties broken by the lowest PointInvalid the jewel already
                // carries. Every group has at least one jewel, so index 0 exists.
                List<JewelData> bestValidJewelData = groupJewel.OrderBy(j => j.Match).ThenBy(j => j.PointInvalid).ToList();
                listValidJewelData.Add(bestValidJewelData[0]);
            }
            return listValidJewelData;
        }
        /// <summary>
        /// A jewel must contain every listAnd skill, and when listOr has items it must also contain
        /// at least one listOr skill. A null or empty listAnd applies no AND filter. When no jewel
        /// meets the OR rule, the AND result is returned instead.
        /// </summary>
        public static List<JewelData> FindJewel(List<JewelData> listJewelMaster,List<SkillData> listAnd,List<SkillData> listOr)
        {
            List<JewelData> listMatchJewel = listJewelMaster;
            IEnumerable<JewelData> findJewel = listJewelMaster;
            if (listAnd != null && listAnd.Count > 0)
            {
                foreach (SkillData s in listAnd)
                {
                    findJewel = findJewel.Where(j => (j.ListSkillData.Contains(s)));
                }
            }
            IEnumerable<JewelData> findOr = findJewel;
            if (listOr != null && listOr.Count > 0)
            {
                foreach (SkillData s in listOr)
                {
                    // findOr ends up as the AND matches that contain none of the OR skills, so
                    // removing it from findJewel leaves the jewels holding at least one OR skill.
                    findOr = findOr.Where(j => (!j.ListSkillData.Contains(s)));
                }
                // With AND [A], OR [B, C] and jewels J1{A,B}, J2{A}, findOr is {J2} and the result
                // is {J1}. With OR [D], findOr is {J1, J2}, the result would be empty, and the
                // fallback below returns {J1, J2}.
                listMatchJewel = findJewel.Except(findOr).ToList();
                if (listMatchJewel.Count == 0)
                {
                    listMatchJewel = findJewel.ToList();
                }
            }
            else
            {
                listMatchJewel = findJewel.ToList();
            }
            return listMatchJewel;
        }
        /// <summary>
        /// Works on deep copies, so the caller's skills keep their Coupling. Each skill's Coupling
        /// becomes the number of jewels that hold it together with at least one other listed skill.
        /// </summary>
        public static List<SkillData> Coupling(List<JewelData> listJewel, List<SkillData> listSkill)
        {
            List<SkillData> listCoupleTemp = SkillData.DeepCopy(listSkill);
            IEnumerable<JewelData> listJewelBySkill1,listJewelBySkill2;

            foreach (SkillData skillData1 in listCoupleTemp)
            {
                skillData1.Coupling = 0;
                listJewelBySkill1 = listJewel.Where(j => j.ListSkillData.Contains(skillData1));
                foreach (SkillData skillData2 in listCoupleTemp)
                {
                    if (skillData1 != skillData2)
                    {
                        listJewelBySkill2 = listJewelBySkill1.Where(j => j.ListSkillData.Contains(skillData2));
                        // Jewels already counted are removed, so a jewel holding several other
                        // skills counts only once. With skills A, B, C and jewels {A,B}, {A,B,C},
                        // {A}, the result is A=2, B=2, C=1.
                        listJewelBySkill1 = listJewelBySkill1.Except(listJewelBySkill2);
                        skillData1.Coupling += listJewelBySkill2.Count();
                    }
                }
            }
            return listCoupleTemp;
        }
        /// <summary>
        /// Takes the jewel's own skills whose names are requested and returns the master jewels
        /// containing all of them. When none of the jewel's skills is requested, the AND filter is
        /// skipped and every master jewel comes back.
        /// </summary>
        public static List<JewelData> FindCompatibleJewel(JewelData jewel, List<JewelData> listJewelMaster, List<SkillData> listRequest)
        {
            List<SkillData> listSkillFound = new List<SkillData>();
            foreach (SkillData skillData in jewel.ListSkillData)
            {
                if (listRequest.Find(s => s.Name == skillData.Name) != null)
                {
                    listSkillFound.Add(skillData);
                }
            }
            return FindJewel(listJewelMaster, listSkillFound, null);
        }
        /// <summary>
        /// Starts from copies of the jewels with at least one requested skill name, then splits
        /// each jewel's points by name. For a jewel {A:2, D:1} with request [A], PointValid is 2
        /// and PointInvalid is 1, and it is kept when pointValid &lt;= 2.
        /// </summary>
        public static List<JewelData> FindValidJewel(List<JewelData> listJewel, List<SkillData> listRequestSkill,int pointValid)
        {
            List<JewelData> listJewelTemp = JewelData.DeepCopy(FindJewel(listJewel, listRequestSkill, 1));
            SkillData requestSkillData;
            foreach(JewelData jewel in listJewelTemp)
            {
                // Both totals are reset because the copies may carry values from an earlier
                // scoring.
                jewel.PointInvalid = jewel.PointValid = 0;
                foreach (SkillData skillData in jewel.ListSkillData)
                {
                    requestSkillData = listRequestSkill.Find(s => (s.Name == skillData.Name));
                    if (requestSkillData != null)
                    {
                        jewel.PointValid += skillData.Point;
                    }
                    else
                    {
                        jewel.PointInvalid += skillData.Point;
                    }
                }
            }
            return listJewelTemp.FindAll(j => (j.PointValid >= pointValid));
        }
    }
}
