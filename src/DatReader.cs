/*
 * Loads game data from XML files with forward-only XmlReader loops. Each loader keeps the most
 * recent element name in tag, creates an object when an element opens, fills its name from the
 * following text node, and attaches it to its parent when the element closes. The other loaders
 * take a flat skill list and resolve each skill name against it, so a catalog must be available
 * before they run; skills not found there are dropped, and found ones share the catalog entry's
 * activation list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace MHGS
{
  class DatReader
  {
    /// <summary>
    /// Expects SkillType elements containing Data elements, which contain Option elements; the
    /// nesting is assumed, since closing an Option adds to the current skillData and closing a Data
    /// adds to the current skillType.
    /// </summary>
    public static List<SkillType> LoadSkillBase(string filename)
    {
      XmlReader xr = XmlReader.Create(filename);
      List<SkillType> listSkillType = new List<SkillType>();
      SkillType skillType = null;
      SkillData skillData = null;
      ActSkillData actSkillData = null;
      // Holds the name of the last element opened or closed; text is taken only while that name is
      // Option.
      string tag = "";
      while (xr.Read())
      {
        switch (xr.NodeType)
        {
          case XmlNodeType.Element:
            tag = xr.Name;
            if (tag == "Option")
            {
              actSkillData = new ActSkillData();
              // int.Parse throws if the Point attribute is missing or not a number, which ends the
              // whole load.
              actSkillData.Point = int.Parse(xr.GetAttribute("Point"));
            }
            else if (tag == "Data")
            {
              skillData = new SkillData();
              skillData.Name = xr.GetAttribute("Name");
              skillData.ID = int.Parse(xr.GetAttribute("ID"));
            }
            else if (tag == "SkillType")
            {
              skillType = new SkillType();
              skillType.Name = xr.GetAttribute("TypeName");
            }
            break;
          case XmlNodeType.Text:
            if (tag == "Option") { actSkillData.Name = xr.Value; }
            break;
          // Objects are attached only on end tags, so an element written as self-closing produces
          // no EndElement node and is never added to its parent.
          case XmlNodeType.EndElement:
            tag = xr.Name;
            if (tag == "Option")
            {
              skillData.ListActSkillData.Add(actSkillData);
              actSkillData = null;
            }
            else if (tag == "Data")
            {
              skillType.ListSkillData.Add(skillData);
              skillData = null;
            }
            else if (tag == "SkillType")
            {
              listSkillType.Add(skillType);
              skillType = null;
            }
            break;
          case XmlNodeType.Attribute:
            break;
        }
      }
      xr.Close();
      return listSkillType;
    }
    /// <summary>
    /// Reads Data elements with Name, Class and Slot attributes and Skill children whose text is
    /// the skill name; Rare and Match stay at zero.
    /// </summary>
    public static List<CuffData> LoadCuff(string filename, List<SkillData> listSkill)
    {
      XmlReader xr = XmlReader.Create(filename);
      List<CuffData> listCuff = new List<CuffData>();
      CuffData cuff = null;
      SkillData skillData = null;
      string tag = "";
      while (xr.Read())
      {
        switch (xr.NodeType)
        {
          case XmlNodeType.Element:
            tag = xr.Name;
            if (tag == "Skill") { skillData = new SkillData(); skillData.Point = int.Parse(xr.GetAttribute("Point")); }
            else if (tag == "Data")
            {
              cuff = new CuffData();
              cuff.Name = xr.GetAttribute("Name");
              cuff.Class = xr.GetAttribute("Class");
              cuff.Slot = int.Parse(xr.GetAttribute("Slot"));
            }
            break;
          case XmlNodeType.Text:
            if (tag == "Skill") { skillData.Name = xr.Value; }
            break;
          case XmlNodeType.EndElement:
            tag = xr.Name;
            if (tag == "Skill")
            {
              // Example: a Skill whose text matches a catalog entry gets that entry's ID and its
              // ActSkillData list object; a name not in the catalog is left out of the cuff.
              SkillData skillFind = Query.FindSkillData(listSkill, skillData.Name);
              if (skillFind != null)
              {
                skillData.ID = skillFind.ID;
                skillData.ListActSkillData = skillFind.ListActSkillData;
                cuff.ListSkillData.Add(skillData);
              }
              skillData = null;
            }
            else if (tag == "Data") { listCuff.Add(cuff); cuff = null; }
            break;
          case XmlNodeType.Attribute:
            break;
        }
      }
      xr.Close();
      return listCuff;
    }
    /// <summary>
    /// Same pattern as LoadCuff, except that Slot comes from a nested L7 element rather than from
    /// Data itself.
    /// </summary>
    public static List<EquipData> LoadEquip(string filename, List<SkillData> listSkill)
    {
      XmlReader xr = XmlReader.Create(filename);
      List<EquipData> listEquip = new List<EquipData>();
      EquipData equip = null;
      SkillData skillData = null;
      string tag = "";
      while (xr.Read())
      {
        switch (xr.NodeType)
        {
          case XmlNodeType.Element:
            tag = xr.Name;
            if (tag == "Data") { equip = new EquipData(); equip.Name = xr.GetAttribute("Name"); equip.Sex = xr.GetAttribute("Sex"); equip.Job = xr.GetAttribute("Job"); equip.Class = xr.GetAttribute("Class"); }
            else if (tag == "L7") { equip.Slot = int.Parse(xr.GetAttribute("Slot")); }
            else if (tag == "Skill") { skillData = new SkillData(); skillData.Point = int.Parse(xr.GetAttribute("Point")); }
            break;
          case XmlNodeType.Text:
            if (tag == "Skill") { skillData.Name = xr.Value; }
            break;
          case XmlNodeType.EndElement:
            tag = xr.Name;
            if (tag == "Data")
            {
              // A piece is kept only if at least one of its skills was resolved and its Class, Job
              // and Sex each equal one of the listed values; any other piece is dropped at its
              // closing tag.
              if (equip.ListSkillData.Count > 0) { if (equip.Class == "(GX)" || equip.Class == "(GP)" || equip.Class == "(烈)") { if (equip.Job == "共" || equip.Job == "剣士") { if (equip.Sex == "共" || equip.Sex == "女") { listEquip.Add(equip); } } } }
              equip = null;
            }
            // A Skill that closes while no piece is open is ignored.
            if (tag == "Skill" && equip != null)
            {
              SkillData skillFind = Query.FindSkillData(listSkill, skillData.Name);
              if (skillFind != null)
              {
                skillData.ID = skillFind.ID;
                skillData.ListActSkillData = skillFind.ListActSkillData;
                equip.ListSkillData.Add(skillData);
              }
              skillData = null;
            }
            break;
          case XmlNodeType.Attribute:
            break;
        }
      }
      xr.Close();
      return listEquip;
    }
    public static List<JewelData> LoadJewel(string filename, List<SkillData> listSkill)
    {
      XmlReader xr = XmlReader.Create(filename);
      List<JewelData> listJewel = new List<JewelData>();
      JewelData jewel = null;
      SkillData skillData = null;
      string tag = "";
      while (xr.Read())
      {
        // Reading stops at the first node named SP, start or end tag, so no jewel after that point
        // is loaded.
        if (xr.Name == "SP") { break; }
        switch (xr.NodeType)
        {
          case XmlNodeType.Element:
            tag = xr.Name;
            if (tag == "Data") { jewel = new JewelData(); jewel.Name = xr.GetAttribute("Name"); jewel.Slot = int.Parse(xr.GetAttribute("Slot")); }
            else if (tag == "Skill") { skillData = new SkillData(); skillData.Point = int.Parse(xr.GetAttribute("Point")); }
            break;
          case XmlNodeType.Text:
            if (tag == "Skill") { skillData.Name = xr.Value; }
            break;
          case XmlNodeType.EndElement:
            tag = xr.Name;
            if (tag == "Data")
            {
              // Kept only if Slot is 1, at least one skill was resolved, and the name contains
              // none of the four listed substrings.
              if (jewel.Slot == 1 && jewel.ListSkillData.Count > 0) { string[] dummy = { "蒼穹", "白蘭", "紅霞", "月夜" }; bool isDummy = false; foreach (string d in dummy) { if (jewel.Name.IndexOf(d) != -1) { isDummy = true; break; } } if (!isDummy) { listJewel.Add(jewel); } }
              jewel = null;
            }
            else if (tag == "Skill" && jewel != null)
            {
              SkillData skillFind = Query.FindSkillData(listSkill, skillData.Name);
              if (skillFind != null)
              {
                skillData.ID = skillFind.ID;
                skillData.ListActSkillData = skillFind.ListActSkillData;
                jewel.ListSkillData.Add(skillData);
              }
              skillData = null;
            }
            break;
          case XmlNodeType.Attribute:
            break;
        }
      }
      xr.Close();
      return listJewel;
    }
  }
}
