/*
 * Groups up to five equipment pieces, an optional cuff and any number of jewels, and totals their
 * skills. CompileSkill merges every skill by name into fresh copies, and ActSkillCount counts the
 * merged skills for which GetActSkillData returns a non-null value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MHGS
{
  public class EquipSet
  {
    private EquipData[] _equips;
    private CuffData _cuff;
    private List<JewelData> _listJewel;

    public int ActSkillCount
    {
      get { return CompileSkill().Where(s => s.GetActSkillData() != null).Count(); }
    }
    public EquipData[] Equips
    {
      get { return _equips; }
    }
    public CuffData Cuff
    {
      set { _cuff = value; }
      get { return _cuff; }
    }
    public List<JewelData> ListJewel
    {
      set { _listJewel = value; }
      get { return _listJewel; }
    }

    public EquipSet()
    {
      // Fixed five slots; an empty slot stays null and is skipped by CompileSkill and the copy
      // constructor.
      _equips = new EquipData[5];
      _cuff = null;
      _listJewel = new List<JewelData>();
    }
    /// <summary>
    /// Rebuilds every piece, the cuff and each jewel through their copy constructors; a null source
    /// or a null jewel list throws.
    /// </summary>
    public EquipSet(EquipSet equipSet)
    {
      _equips = new EquipData[5];
      _listJewel = new List<JewelData>();
      for (int i = 0; i < 5; i++)
      {
        if (equipSet.Equips[i] != null)
        {
          _equips[i] = new EquipData(equipSet.Equips[i]);
        }
      }
      if (equipSet.Cuff != null)
      {
        _cuff = new CuffData(equipSet.Cuff);
      }
      foreach (JewelData j in equipSet.ListJewel)
      {
        _listJewel.Add(new JewelData(j));
      }
    }

    public List<SkillData> CompileSkill()
    {
      List<SkillData> listSkill = new List<SkillData>();
      Dictionary<string, SkillData> combined = new Dictionary<string, SkillData>();
      for (int i = 0; i < 5; i++)
      {
        if (_equips[i] != null)
        {
          listSkill.AddRange(_equips[i].ListSkillData);
        }
      }
      foreach (JewelData j in _listJewel)
      {
        listSkill.AddRange(j.ListSkillData);
      }
      if (_cuff != null)
      {
        listSkill.AddRange(_cuff.ListSkillData);
      }
      SkillData value;
      foreach (SkillData s in listSkill)
      {
        if (combined.TryGetValue(s.Name, out value))
        {
          value.Point += s.Point;
        }
        else
        {
          // The first skill with a given name is copied before later points are added to it, so
          // the source items keep their own points. Example: a piece with Attack 3 and a jewel
          // with Attack 2 give one Attack entry with Point 5.
          combined.Add(s.Name, new SkillData(s));
        }
      }
      return combined.Values.ToList();
    }
  }
}
