/*
 * Describes one cuff with its rarity, slot count, class, Match counter and skill list, and orders
 * and compares cuffs by Name alone. The copy constructor and DeepCopy rebuild the skill list entry
 * by entry, while Copy shares it.
 */
using System;
using System.Collections.Generic;

namespace MHGS
{
  public class CuffData : IComparable<CuffData>, IEquatable<CuffData>
  {
    private string _name;
    private int _rare;
    private int _slot;
    private string _class;
    private int _match;
    private List<SkillData> _listSkillData;
    public string Name
    {
      set { _name = value; }
      get { return _name; }
    }
    public int Rare
    {
      set { _rare = value; }
      get { return _rare; }
    }
    public int Slot
    {
      set { _slot = value; }
      get { return _slot; }
    }
    public string Class
    {
      set { _class = value; }
      get { return _class; }
    }
    public int Match
    {
      set { _match = value; }
      get { return _match; }
    }
    internal List<SkillData> ListSkillData
    {
      get { return _listSkillData; }
    }

    public override string ToString()
    {
      return Name;
    }
    public int CompareTo(CuffData c)
    {
      // A null argument returns -1, so this cuff orders before null; otherwise the names are
      // compared as strings.
      if (c == null) { return -1; }
      return Name.CompareTo(c.Name);
    }
    public bool Equals(CuffData c)
    {
      // Only Name is compared, so two cuffs with the same name but different skills count as
      // equal.
      if (c == null) { return false; }
      return Name == c.Name;
    }

    public CuffData()
    {
      _name = "";
      _rare = 0;
      _slot = 0;
      _class = "";
      _match = 0;
      _listSkillData = new List<SkillData>();
    }
    /// <summary>
    /// A null source leaves Name and Class null with an empty skill list, unlike the empty strings
    /// the default constructor sets. Each skill is rebuilt through the SkillData copy constructor.
    /// </summary>
    public CuffData(CuffData c)
    {
      _listSkillData = new List<SkillData>();
      if (c != null)
      {
        _name = c.Name;
        _rare = c.Rare;
        _slot = c.Slot;
        _class = c.Class;
        _match = c.Match;
        foreach (SkillData s in c.ListSkillData)
        {
          _listSkillData.Add(new SkillData(s));
        }
      }
    }
    public CuffData Copy()
    {
      // MemberwiseClone is shallow, so the clone and this cuff share one skill list object.
      return (CuffData)MemberwiseClone();
    }
    public static List<CuffData> DeepCopy(List<CuffData> listSrc)
    {
      // One copy-constructed cuff per source element; a null element becomes a cuff with a null
      // Name and no skills.
      List<CuffData> listCuff = new List<CuffData>();
      foreach (CuffData c in listSrc)
      {
        listCuff.Add(new CuffData(c));
      }
      return listCuff;
    }
  }
}
