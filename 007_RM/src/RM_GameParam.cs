using System;
using RM;
using System.Xml;
using System.Xml.Linq;


using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// ゲームのパラメーターを表します。
/// </summary>
public class RM_GameParam : INotifyPropertyChanged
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
        set
        {
            _ParamValue = value;
            if (EventParamValueChanged != null)
                EventParamValueChanged(this, EventArgs.Empty);
        }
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

    /// <summary>A parameter as a game's report lists it: its name and value as text.</summary>
    public RM_GameParam(string name, string value, string dataType, string valueChanges)
    {
        Name = _name = name;
        _value = value;
    }

    // The name and value of a parameter read from a report
    public string _name;
    public string _value;

    /// <summary>
    /// 指定したグローバル設定からパラメーターを読み込みます。
    /// </summary>
    public RM_GameParam(int idParam, int idGameGlobal)
    {

        var param = RM_Game.CurrentFileData
                .Descendants("Globals")
                .First(g => (int)g.Attribute("idGameGlobal") == idGameGlobal)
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
        // Only the first match is used, and null is returned when none matches. The value is the
        // one stored for the game, if any.
        var param =
            game.XmlData
                .Descendants("param")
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
                    ParentGame = game,
                }).FirstOrDefault();
        string stored = param == null ? null : ManagerSettings.Default.getProperty(param.Key);
        if (stored != null)
            param.ParamValue = Convert.ToInt64(stored);
        if (param != null)
        {
            string storedUi = ManagerSettings.Default.getProperty(param.Key + ".UICONFIGURATION");
            XElement ui = param.XmlData.Element("UICONFIGURATION");
            param.UICONFIGURATION = storedUi != null ? XElement.Parse(storedUi) : ui == null ? null : new XElement(ui);
        }
        return param;
    }

    /// <summary>
    /// Stores the value for the game (App.Settings), where GetParam and the game's Parameters text read it.
    /// </summary>
    public bool Commit()
    {
        ManagerSettings.Default.setProperty(Key, ParamValue.ToString());
        if (UICONFIGURATION != null)
            ManagerSettings.Default.setProperty(Key + ".UICONFIGURATION", UICONFIGURATION.ToString(SaveOptions.DisableFormatting));
        HasChanged = false;
        return true;
    }

    /// <summary>The key of the stored value: "PR.Game_" + game id + ".param_" + IdName.</summary>
    public string Key
    {
        get { return "PR.Game_" + ParentGame.gameID + ".param_" + IdName; }
    }

    #region values the editors write
    // One value, under the names the editors use; each change marks the parameter changed.
    public long nowVal
    {
        get { return ParamValue; }
        set
        {
            ParamValue = value;
            HasChanged = true;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("nowVal"));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The editor's own configuration (the param XML's UICONFIGURATION, such as the VMall's
    /// UIScenariosVmall); stored with the value and sent to the game inside its param; null when the
    /// parameter has none.
    /// </summary>
    public XElement UICONFIGURATION { get; set; }

    /// <summary>Whether the clinician sets the parameter in the game (attribute clinicianActivity, else 0).</summary>
    public int ClinicianActivity { get { return XmlData == null || XmlData.Attribute("clinicianActivity") == null ? 0 : (int)XmlData.Attribute("clinicianActivity"); } }

    /// <summary>The id the value stands for, such as the shopping centre chosen.</summary>
    public int IdValue { get { return (int)ParamValue; } }

    public double Value { get { return nowVal; } set { nowVal = (long)Math.Round(value); } }

    public long value { get { return nowVal; } set { nowVal = value; } }

    public long RequestedValue { get { return nowVal; } set { nowVal = value; } }

    public long CurValue { get { return nowVal; } }

    public int Value_Int { get { return (int)nowVal; } set { nowVal = value; } }

    public double Value_Double { get { return Value; } set { Value = value; } }

    public bool HasChanged { get; set; }

    /// <summary>What an editor keeps with the parameter, such as a slider's position while it is off.</summary>
    public object Tag { get; set; }

    /// <summary>The scene's nodes a bones selector includes (an ObservableCollection of CRY.TransformationNode); none here.</summary>
    public object AxisToInclude { get; set; }

    public string Title { get { return Name; } }

    public string Caption { get { return Name; } }

    /// <summary>The colour of a balance target, "#AARRGGBB" (attribute targetColor, else red).</summary>
    public string TargetColor { get { return XmlData == null || XmlData.Attribute("targetColor") == null ? "#FFFF0000" : (string)XmlData.Attribute("targetColor"); } }

    /// <summary>The converter an editor shows the value with (its resource valueConverter); none unless set.</summary>
    public object ConverterType { get; set; }

    public double RangeMin { get { return MinValue; } }

    public double RangeMax { get { return MaxValue; } }

    public double min { get { return MinValue; } }

    public double Max { get { return MaxValue; } }

    /// <summary>The resource key of the brush that marks the parameter.</summary>
    public string MarkerColor { get { return "ParamMarkerBrush"; } }

    /// <summary>The choices of a list parameter: the texts of its item elements.</summary>
    public object GetData { get { return XmlData.Elements("item").Select(i => (object)i.Value).ToArray(); } }

    /// <summary>The width of an angle sector, in tenths of a degree (attribute step, else 30 degrees).</summary>
    public int Step { get { return XmlData == null || XmlData.Attribute("step") == null ? 300 : (int)XmlData.Attribute("step"); } }

    private List<int> angles;

    /// <summary>The angles chosen, in degrees; the value keeps a bit an angle of 30 degrees (bit 1 is 30).</summary>
    public List<int> Angles
    {
        get
        {
            if (angles == null)
                angles = Enumerable.Range(0, 12).Where(i => (ParamValue & (1L << i)) != 0).Select(i => i * 30).ToList();
            return angles;
        }
    }

    public string ValueAsString { get { return string.Join(", ", Angles); } }

    /// <summary>Takes the changed angles into the value and tells the listeners; from and to are the counts before and after (-100: not known).</summary>
    public void RaiseParamChangedEvent(long from, long to, RM_GameParamChangedReason reason)
    {
        // Setting the value tells the listeners.
        nowVal = Angles.Sum(a => 1L << (a / 30));
    }

    public bool IsSlider()
    {
        return RenderType == (int)RM.ParamRenderType.Slider;
    }
    #endregion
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

namespace RM
{
    public enum RM_GameParamChangedReason
    {
        AddAngle,
        RemoveAngle
    }
}
