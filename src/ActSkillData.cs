/*
 * Holds one activation tier of a skill, a Name and a Point value, which DatReader fills from an
 * Option element's Point attribute and its text.
 */
namespace MHGS
{
  public class ActSkillData
  {
    private string _name;
    private int _point;
    public string Name
    {
      set { _name = value; }
      get { return _name; }
    }
    public int Point
    {
      set { _point = value; }
      get { return _point; }
    }

    public override string ToString()
    {
      return Name;
    }

    public ActSkillData()
    {
      _name = "";
      _point = 0;
    }
    public ActSkillData(string name, int point)
    {
      _name = name;
      _point = point;
    }
    /// <summary>
    /// Copies both fields from the source; a null source throws when its Name is read.
    /// </summary>
    public ActSkillData(ActSkillData actSkillData)
    {
      _name = actSkillData.Name;
      _point = actSkillData.Point;
    }
  }
}
