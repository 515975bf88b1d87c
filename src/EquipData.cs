/*
 * Describes one equipment piece with sex, job, class, slot count, Match and valid and invalid
 * point counters, plus its skill list. Ordering, equality and hashing all use Name alone, and the
 * class also serves as a comparer for strings and for other EquipData, both placing null first.
 * The copy constructor duplicates every field and rebuilds the skill list, while Copy is a shallow
 * clone.
 */
using System;
using System.Collections.Generic;

namespace MHGS
{
  public class EquipData : IComparable<EquipData>, IComparer<string>, IComparer<EquipData>, IEquatable<EquipData>
  {
    private string _name;
    private string _sex;
    private string _job;
    private int _rare;
    private string _class;
    private int _slot;
    private int _match;
    private int _pointValid ;
    private int _pointInvalid;
    private List<SkillData> _listSkillData;
    public int PointValid
    {
      set { _pointValid = value; }
      get { return _pointValid; }
    }
    public int PointInvalid
    {
      set { _pointInvalid = value; }
      get { return _pointInvalid; }
    }
    public string Name
    {
      set { _name = value; }
      get { return _name; }
    }
    public string Sex
    {
      set { _sex = value; }
      get { return _sex; }
    }
    public string Job
    {
      set { _job = value; }
      get { return _job; }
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
    public List<SkillData> ListSkillData
    {
      get { return _listSkillData; }
    }

    public int CompareTo(EquipData e)
    {
      // A null argument returns 1, so null sorts before this piece.
      if (e == null) { return 1; }
      return Name.CompareTo(e.Name);
    }
    public int Compare(string x, string y)
    {
      if (x == null)
      {
        // Two nulls compare equal and null sorts before any string; otherwise the strings' own
        // CompareTo decides.
        if (y == null) { return 0; }
        else { return -1; }
      }
      if (y == null) { return 1; }
      return x.CompareTo(y);
    }
    public int Compare(EquipData x, EquipData y)
    {
      // Uses the same null ordering as the string comparer, then compares names.
      if (x == null)
      {
        if (y == null) { return 0; }
        else { return -1; }
      }
      if (y == null) { return 1; }
      return x.Name.CompareTo(y.Name);
    }
    public bool Equals(EquipData e)
    {
      if (e == null) { return false; }
      return Name == e.Name;
    }

    public override int GetHashCode()
    {
      // Hashing on Name agrees with Equals, so pieces with equal names share a hash; a null Name
      // would throw here.
      return Name.GetHashCode();
    }
    public override string ToString()
    {
      return Name;
    }

    public EquipData()
    {
      _name = "";
      _sex = "";
      _job = "";
      _rare = 0;
      _class = "";
      _slot = 0;
      _match = 0;
      _pointInvalid = 0;
      _pointValid = 0;
      _listSkillData = new List<SkillData>();
    }
    public EquipData(EquipData e)
    {
      // A null source throws here, unlike the CuffData copy constructor.
      _name = e.Name;
      _sex = e.Sex;
      _job = e.Job;
      _rare = e.Rare;
      _class = e.Class;
      _slot = e.Slot;
      _match = e.Match;
      _pointInvalid = e._pointInvalid;
      _pointValid = e.PointValid;
      _listSkillData = new List<SkillData>();
      foreach (SkillData s in e.ListSkillData)
      {
        // Each skill is rebuilt through the SkillData copy constructor, so the new piece gets its
        // own list.
        _listSkillData.Add(new SkillData(s));
      }
    }
    public EquipData Copy()
    {
      // The clone shares the skill list, so adding to either piece's list changes both.
      return (EquipData)MemberwiseClone();
    }
  }
}
