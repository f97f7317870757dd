using System;
using System.Xml;
using System.Xml.Linq;


using System.Linq;

/// <summary>
/// ゲームのパラメーターを表します。
/// </summary>
public class RM_GameParam
{
    #region Fields
    private string _Description;
    private int _IdParam;
    private long _MaxValue;
    private long _MinValue;
    private string _Name;
    private string _IdName;
    private long _ParamValue;
    private XElement _XmlData;

    private int _IsDynamic;
    // Renderコントロールのタイプを表します。
    private int _RenderType;
    private int _IdType;
    #endregion

    #region Properties
    public string Description
    {
        get { return _Description; }
        set { _Description = value; }
    }

    public int IdParam
    {
        get { return _IdParam; }
        set { _IdParam = value; }
    }

    public long MaxValue
    {
        get { return _MaxValue; }
        set { _MaxValue = value; }
    }

    public long MinValue
    {
        get { return _MinValue; }
        set { _MinValue = value; }
    }

    public string Name
    {
        get { return _Name; }
        set { _Name = value; }
    }

    /// <summary>
    /// XML形式で、この値がどんな、IDで維持されているかを表します。デバッグ向け。
    /// </summary>
    public string IdName
    {
        get { return _IdName; }
        set { _IdName = value; }
    }

    /// <summary>
    /// この値が、実際に持つ現在値を表します。
    /// </summary>
    public long ParamValue
    {
        get { return _ParamValue; }
        set { _ParamValue = value; }
    }

    /// <summary>
    /// XMLを表現します。XElementに詰めて返します。
    /// </summary>
    public System.Xml.Linq.XElement XmlData
    {
        get { return _XmlData; }
        set { _XmlData = value; }
    }

    /// <summary>
    /// この値が動的なパラメーターであるBITを持ちます。
    /// </summary>
    public int IsDynamic
    {
        get { return _IsDynamic; }
        set { _IsDynamic = value;}
    }

    /// <summary>
    /// RenderTypeを指定します。この値をもとに、UIが構築/生成されます。
    /// </summary>
    public int RenderType
    {
        get { return _RenderType; }
        set { _RenderType = value; }
    }
    /// <summary>
    /// IdTypeを指定します。ここで言うIdTypeとは、Paramのデータ型を指しています。
    /// </summary>
    public int IdType
    {
        get { return _IdType; }
        set { _IdType = value; }
    }
    #endregion

    #region Constructor
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public RM_GameParam()
    {
    }

    /// <summary>
    /// 指定したグローバル設定からパラメーターを読み込みます。
    /// </summary>
    public RM_GameParam(int idParam, int idGameGlobal)
    {

        // Globals sections are picked by position: idGameGlobal is a zero-based index into every
        // Globals element in RM_Game.CurrentFileData, and an index past the end throws. A param
        // without an idParam attribute throws during the match.
        var param = RM_Game.CurrentFileData
                .Descendants("Globals")
                .ToArray()[idGameGlobal]
                .Descendants("param")
                .Where(p => p.Attribute("idParam").Value == idParam.ToString())
                .FirstOrDefault();

        // When no param has a matching idParam, the object is left with default values: zero
        // numbers and null strings and XmlData.
        if (param != null)
        {
            // All listed attributes are required. A missing one throws a null reference, and a
            // non-numeric value throws a format error, so the object may be left partly filled.
            IdParam = Convert.ToInt32(param.Attribute("idParam").Value);
            MaxValue = Convert.ToInt64(param.Attribute("maxValue").Value);
            MinValue = Convert.ToInt64(param.Attribute("minValue").Value);
            Description = param.Attribute("description").Value;
            IdName = param.Attribute("idName").Value;
            Name = param.Attribute("name").Value;
            ParamValue = Convert.ToInt64(param.Attribute("value").Value);
            XmlData = param;
            // IdType is never read from XML here, so it stays zero unless it is set later.
            IsDynamic = Convert.ToInt32(param.Attribute("isDynamic").Value);
            RenderType = Convert.ToInt32(param.Attribute("renderType").Value);
        }
    }

    #endregion

    static public RM_GameParam GetParam(int idParam, RM_Game game)
    {
        // This searches the game's own XML for "Param" elements with a capital P, while the
        // Globals constructor looks for lowercase "param". Only the first match is used, and null
        // is returned when none matches.
        var param =
            game.XmlData
                .Descendants("Param")
                .Where(p => p.Attribute("idParam").Value.Equals(idParam.ToString()))
                .Select(p => new RM_GameParam
                {
                    IdParam = Convert.ToInt32(p.Attribute("idParam").Value),
                    MaxValue = Convert.ToInt64(p.Attribute("maxValue").Value),
                    MinValue = Convert.ToInt64(p.Attribute("minValue").Value),
                    Description = p.Attribute("description").Value,
                    IdName = p.Attribute("idName").Value,
                    Name = p.Attribute("name").Value,
                    ParamValue = Convert.ToInt64(p.Attribute("value").Value),
                    XmlData = p,
                    IsDynamic = Convert.ToInt32(p.Attribute("isDynamic").Value),
                    RenderType = Convert.ToInt32(p.Attribute("renderType").Value),
                }).FirstOrDefault();
        return param;
    }

    /// <summary>
    /// This always returns true and changes nothing.
    /// </summary>
    public bool Commit()
    {
        return true;
    }
    #region param value changed

    /// <summary>
    /// イベントを設定するための一文
    /// </summary>
    public event EventHandler EventParamValueChanged;

    /// <summary>
    /// このパラメーターがぶら下がっているゲーム。
    /// 親が何かってことを調べるのはdescendant使えばいいんだけど
    /// めんどくさいので勝手つくりました
    /// </summary>
    public RM_Game ParentGame { get; set; }
    #endregion

    /// <summary>
    /// This is a shallow copy. XmlData, ParentGame and any EventParamValueChanged subscribers are
    /// shared with the original, so editing the XElement through the copy changes the original too.
    /// </summary>
    public RM_GameParam Clone()
    {
        return this.MemberwiseClone() as RM_GameParam;
    }

}
