//
// JewelData
//   珠データを管理
//
using System;
using System.Collections.Generic;

namespace MHGS {
/// <summary>
/// Holds one jewel's record: name, job, rarity, slot count, class and a list of SkillData, plus
/// three search counters (match count, valid and invalid points). Ordering, equality and hashing
/// all look at Name alone, so two records with the same name are equal and sort together even when
/// other fields differ. Copying comes in three forms: the copy constructor copies every field and
/// rebuilds each SkillData, Copy makes a memberwise clone that shares the skill list, and DeepCopy
/// applies the copy constructor across a list. ComparisonByHidenName is a Comparison-style method
/// that puts names containing any of four listed substrings first.
/// </summary>
public class JewelData : IComparable<JewelData>, IComparer<string>, IComparer<JewelData>, IEquatable<JewelData> {
    /// <summary>
    /// 珠の名称
    /// </summary>
    private string _name;
    /// <summary>
    /// 使用可能な職階
    /// </summary>
    private string _job;
    /// <summary>
    /// レアリティ
    /// </summary>
    private int _rare;
    /// <summary>
    /// 空きスロット数
    /// </summary>
    private int _slot;
    /// <summary>
    /// 珠の種類
    /// </summary>
    private string _class;
    /// <summary>
    /// 珠の合致数
    /// </summary>
    /// <remarks>
    /// 検索用。
    /// 取得されたデータに対しての処理のため、データコピー時は 0 に初期化される。
    /// </remarks>
    private int _match;
    /// <summary>
    /// 有効ポイント
    /// </summary>
    /// <remarks>
    /// 検索用。
    /// 取得されたデータに対しての処理のため、データコピー時は 0 に初期化される。
    /// </remarks>
    private int _pointValid;
    /// <summary>
    /// 無効ポイント
    /// </summary>
    /// <remarks>
    /// 検索用。
    /// 取得されたデータに対しての処理のため、データコピー時は 0 に初期化される。
    /// </remarks>
    private int _pointInvalid;
    /// <summary>
    /// スキル・必要ポイント
    /// </summary>
    private List<SkillData> _listSkillData;

    /// <summary>
    /// 有効ポイント
    /// </summary>
    public int PointValid {
        get { return _pointValid; }
        set { _pointValid = value; }
    }

    /// <summary>
    /// 無効ポイント
    /// </summary>
    public int PointInvalid {
        get { return _pointInvalid; }
        set { _pointInvalid = value; }
    }

    /// <summary>
    /// 名称の取得/設定
    /// </summary>
    public string Name {
        get { return _name; }
        set { _name = value; }
    }
    /// <summary>
    /// 職階名の取得/設定
    /// </summary>
    public string Job {
        get { return _job; }
        set { _job = value; }
    }
    /// <summary>
    /// レア度の取得/設定
    /// </summary>
    public int Rare {
        get { return _rare; }
        set { _rare = value; }
    }
    /// <summary>
    /// スロット数の取得/設定
    /// </summary>
    public int Slot {
        get { return _slot; }
        set { _slot = value; }
    }
    /// <summary>
    /// 種類の取得/設定
    /// </summary>
    public string Class {
        get { return _class; }
        set { _class = value; }
    }
    /// <summary>
    /// 一致スキル数の取得/設定
    /// </summary>
    public int Match {
        get { return _match;}
        set { _match = value; }
    }
    /// <summary>
    /// スキルリストの参照
    /// </summary>
    /// <returns>スキルリスト</returns>
    public List<SkillData> ListSkillData {
        get { return _listSkillData; }
    }

    /// <summary>
    /// A null argument sorts before this instance, so this returns 1. Otherwise the two names are
    /// compared with string.CompareTo, which is culture-sensitive.
    /// </summary>
    public int CompareTo(JewelData o) {
        if( o == null)
            return 1;
        return Name.CompareTo(o.Name);
    }

    /// <summary>
    /// Nulls sort first: two nulls are equal, and a null x against a non-null y gives -1.
    /// </summary>
    public int Compare(string x, string y) {
        if( x == null ) {
            if( y == null ) {
                return 0;
            } else {
                return -1;
            }
        } else if( y == null ) {
            return 1;
        }
        return x.CompareTo(y);
    }

    /// <summary>
    /// Uses the same null ordering as the string overload, then compares records by Name only.
    /// </summary>
    public int Compare(JewelData x, JewelData y) {
        if( x == null ) {
            if( y == null ) {
                return 0;
            } else {
                return -1;
            }
        } else if( y == null ) {
            return 1;
        }
        return x.Name.CompareTo(y.Name);
    }

    /// <summary>
    /// Only Name decides equality. GetHashCode below also hashes only Name, so hash-based
    /// collections treat same-named records as one key.
    /// </summary>
    public bool Equals(JewelData j) {
        if( j == null ) return false;
        return Name == j.Name;
    }

    public override int GetHashCode() {
        return Name.GetHashCode();
    }

    public override string ToString() {
        return Name;
    }

    /// <summary>
    /// 珠データを空で初期化します
    /// </summary>
    public JewelData() {
        // Strings start empty rather than null so that the Name-based compare, equality and hash
        // methods can be called on a fresh instance. The match and point counters keep the int
        // default of 0.
        _name = "";
        _job = "";
        _rare = 0;
        _slot = 0;
        _class = "";
        _listSkillData = new List<SkillData>();
    }

    /// <summary>
    /// 珠データのコピーを作る
    /// </summary>
    /// <param name="j">珠データ</param>
    public JewelData(JewelData j) {
        _name = j.Name;
        _job = j.Job;
        _rare = j.Rare;
        _slot = j.Slot;
        _class = j.Class;
        // The search counters are copied along with the other fields.
        _match = j.Match;
        _pointValid = j.PointValid;
        _pointInvalid = j.PointInvalid;
        // A new list of new SkillData objects built from each source entry means the copy shares
        // neither the list nor its elements with the source.
        _listSkillData = new List<SkillData>();
        foreach(SkillData sd in j.ListSkillData) {
            _listSkillData.Add(new SkillData(sd));
        }
    }

    /// <summary>
    /// 浅いコピー
    /// </summary>
    /// <returns>Object</returns>
    public JewelData Copy() {
        // MemberwiseClone copies only the fields, so the clone and the original share one
        // _listSkillData. Adding or removing skills through either one affects both.
        return (JewelData)this.MemberwiseClone();
    }

    /// <summary>
    /// リストのディープコピー
    /// </summary>
    public static List<JewelData> DeepCopy(List<JewelData> listSrc) {
        // The result has the same count and order as listSrc, and each element is built with the
        // copy constructor. An empty input gives an empty list.
        List<JewelData> listReturn = new List<JewelData>();
        foreach(JewelData j in listSrc) {
            listReturn.Add(new JewelData(j));
        }
        return listReturn;
    }

    public static int ComparisonByHidenName(JewelData a, JewelData b) {
        string[] ajname = { "朱雀", "白虎", "玄武", "青龍" };
        // Array.Find returns null when none of the substrings occurs in the name, so the flag is
        // true only on a match. For example, a flagged a against an unflagged b returns -1 and a
        // comes first. When both or neither are flagged, the order falls back to the name.
        bool isHidenA = Array.Find(ajname, (string x) => a.Name.IndexOf(x) >= 0) != null;
        bool isHidenB = Array.Find(ajname, (string x) => b.Name.IndexOf(x) >= 0) != null;
        if( isHidenA && ! isHidenB ) return -1;
        else if( !isHidenA && isHidenB ) return 1;
        return a.Name.CompareTo(b.Name);
    }
}

}
