/*
 * Holds statistic definitions read from the XML text that ContentCipher.Decrypt returns for
 * ContentStore's key and file name, a patient's scores for one game, and a per-game result event.
 * GetStatistic picks a definition by level, statistic id and the long-term flag, and the text
 * getters then find the same id again in a fresh parse. Load pulls the patient's scores for
 * IdGameGlobal from RM_PackageOperator and pairs them with the axis texts in an RM_StatisticCurve.
 * GameResult subscribers sit in one static list shared by all instances, and RaiseGameResult hands
 * each parsed result to the subscribers of statistics with that game id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

/// <summary>Takes a result of a game: its level and score.</summary>
public delegate void ResultHandler(RM_BiofeedbackLevel level);

/// <summary>
/// Statistic definition for one exercise level. GetStatistic sets the ids, LongTherm,
/// IdCalculation, Group and IncludeInReport; every text and maximum property rereads and decrypts
/// the content file on each access, so reading several properties repeats the full parse each time.
/// </summary>
public class RM_Statistic {
    /// <summary>
    /// Holds the flag GetStatistic compared against each candidate's execute&lt;bool&gt;() when
    /// this instance was chosen.
    /// </summary>
    public bool LongTherm {
        get;
        set;
    }
    /// <summary>
    /// Selects both the scores Load reads and the GameResult calls this instance receives.
    /// </summary>
    public int IdGameGlobal {
        get;
        set;
    }
    /// <summary>
    /// Key for the text and maximum getters, matched against Header/idStatistic across every level
    /// of the document.
    /// </summary>
    public int IdStatistic {
        get;
        set;
    }
    public RM_Statistic() { 
    }

    // The listeners of every statistic, each with its statistic.
    private static readonly List<KeyValuePair<RM_Statistic, ResultHandler>> gameResultHandlers = new List<KeyValuePair<RM_Statistic, ResultHandler>>();

    /// <summary>
    /// Raised with each result the statistic's game reports while it runs.
    /// </summary>
    public event ResultHandler GameResult {
        // Each subscription is stored with this instance, so one delegate added to two statistics
        // with the same game id is called twice per result.
        add { lock (gameResultHandlers) gameResultHandlers.Add(new KeyValuePair<RM_Statistic, ResultHandler>(this, value)); }
        // RemoveAll drops every pair of this instance and an equal delegate, so a handler added
        // twice goes away with one unsubscribe, unlike a default event, which removes one copy.
        remove { lock (gameResultHandlers) gameResultHandlers.RemoveAll(h => h.Key == this && h.Value == value); }
    }

    /// <summary>
    /// Raises GameResult of the game's statistics with the level and score of its result
    /// (&lt;Result&gt;&lt;Score/&gt;&lt;Level/&gt;&lt;/Result&gt;).
    /// </summary>
    public static void RaiseGameResult(int idGameGlobal, string result) {
        // Handlers are copied under the lock and called after it is released, so a handler may
        // subscribe or unsubscribe during the call. Matching uses each statistic's IdGameGlobal at
        // raise time, not at subscription.
        List<ResultHandler> handlers;
        lock (gameResultHandlers)
            handlers = gameResultHandlers.Where(h => h.Key.IdGameGlobal == idGameGlobal).Select(h => h.Value).ToList();
        // With no listener the result text is not parsed at all; a null result is ignored as well.
        if (handlers.Count == 0 || result == null)
            return;
        XElement element = XElement.Parse(result);
        // A missing Level or Score element counts as 0; a Score of 7.9 becomes a Result of 7,
        // since the cast truncates. XElement.Parse throws on text that is not well-formed, and
        // every handler receives the same level object.
        RM_BiofeedbackLevel level = new RM_BiofeedbackLevel((int?)element.Element("Level") ?? 0, 0, null) {
            Result = (int)((double?)element.Element("Score") ?? 0)
        };
        foreach (ResultHandler handler in handlers)
            handler(level);
    }

    // The content file is not there to parse when it cannot be read; the definitions are then absent.
    private static XDocument Parse(string content) {
        // Only null content maps to null, which each getter turns into its empty default;
        // malformed text still throws from XDocument.Parse.
        return content == null ? null : XDocument.Parse(content);
    }

    /// <summary>The patient whose results the statistic holds.</summary>
    public int IdPatient { get; set; }

    /// <summary>The patient's results of the statistic, in the order played: the scores of its game.</summary>
    public List<double> Results { get; set; } = new List<double>();

    /// <summary>The results as a curve, filled by Load.</summary>
    public RM_StatisticCurve Curve { get; private set; }

    /// <summary>The results as the bar charts draw them.</summary>
    public RM.RM_StatisticResult ResultObject {
        get { return new RM.RM_StatisticResult(this); }
    }

    /// <summary>Reads the patient's scores in the statistic's game, and their curve.</summary>
    public void Load() {
        // Each operation needs a GlobalId element, and a matching one needs GameDetails. A missing
        // Result or Score only skips that operation.
        Results = RM.RM_PackageOperator.ReadPatient_operation(IdPatient)
            .Where(o => (int)o.Element("GlobalId") == IdGameGlobal)
            .Select(o => o.Element("GameDetails").Element("Result"))
            .Where(r => r != null && r.Element("Score") != null)
            .Select(r => (double)r.Element("Score")).ToList();
        // X values are the positions 1 to N; three scores give X = 1, 2, 3. ListAxisY is the same
        // list object as Results, and the three text getters here each parse the content again.
        Curve = new RM_StatisticCurve {
            ListAxisX = Enumerable.Range(1, Results.Count).Select(x => (double)x).ToList(),
            ListAxisY = Results,
            XAxisUnit = new RM_StatisticCurve.Unit { Name = XAxisDesc },
            YAxisUnit = new RM_StatisticCurve.Unit { Name = YAxisDesc },
            Description = Description
        };
    }

    /// <summary>The game the statistic belongs to.</summary>
    public RM_Game Category {
        // Looked up again on each access, so it follows any change to IdGameGlobal.
        get { return RM_Game.GetGameByIdV3(IdGameGlobal); }
    }

    public int YMin { get; set; }

    /// <summary>
    /// Defaults to 1, the same spacing Load uses between X values.
    /// </summary>
    public int XStep { get; set; } = 1;

    public bool ShowMaximumAndMinimumOnYAxis { get; set; }

    /// <summary>
    /// Returns the first statistic in document order that lies under a level element whose value
    /// attribute equals level, carries idStatistic in its Header, and whose Quintuple's
    /// execute&lt;bool&gt;() equals longTherm. Returns null when the content is missing or nothing
    /// matches.
    /// </summary>
    public static RM_Statistic GetStatistic(int idStatistic, int idGameGlobal, int level, bool longTherm) {
        string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

        var document = Parse(content);
        if (document == null)
            return null;
            var statistics = document
                .Descendants("level")
                .Where(l => {
                     // Every level element is parsed for its value, so a missing attribute or
                     // non-numeric value anywhere throws rather than being skipped.
                     return (Convert.ToInt32(l.Attribute("value").Value) == level);
                })
                .SelectMany(l => l.Descendants("Statistic")
                .Where(s => {
                    return (Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == idStatistic);
                })
                .Select(s => new Quintuple<int, int, int, int, int>(
                    Convert.ToInt32(s.Element("Header").Element("IdReport").Value),
                    Convert.ToInt32(s.Element("Header").Element("IdCalculation").Value),
                    Convert.ToInt32(s.Element("Config").Element("IdStatisticInner").Value),
                    Convert.ToInt32(s.Element("Config").Element("Group").Value),
                    Convert.ToInt32(s.Element("Config").Element("Visible").Value)
                    )).Where(s => {
                        return (s.execute<bool>() == longTherm);
                    })
                );

        // The query is deferred. This ToList only checks for a match, and the Select below
        // enumerates the query again over the same document, reaching the same first match.
        var sub = statistics.ToList();
        if (sub.Count > 0) {
            // The first match gives the calculation, the group and whether the report shows it.
            var result = statistics.Select(n => (new RM_Statistic() {
                LongTherm = longTherm,
                IdGameGlobal = idGameGlobal,
                IdStatistic = idStatistic,
                IdCalculation = n.Item2,
                Group = n.Item4,
                IncludeInReport = n.Item5 != 0
            })).ToList();

            // Visible becomes IncludeInReport as any nonzero value; for example, 2 gives true and
            // 0 gives false.
            return result[0];
        }

        return null;
    }

    /// <summary>
    /// Finds the first Statistic anywhere in the document whose Header idStatistic equals
    /// IdStatistic, whatever its level, and returns its Description value attribute. The result is
    /// empty when the content is missing or nothing matches, and a match lacking that element or
    /// attribute throws.
    /// </summary>
    public string Description
    {
        get
        {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var descriptions = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => s.Element("Description").Attribute("value").Value);
                var sub = descriptions.ToList();
                if (sub.Count > 0) {
                    return descriptions.ToList()[0];
                }

                return "";
            }
            
            return "";
        }
    }
    /// <summary>
    /// Same lookup as Description, reading the Name element's value attribute.
    /// </summary>
    public string Name {
        get {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var names = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => s.Element("Name").Attribute("value").Value);
                var sub = names.ToList();
                if (sub.Count > 0) {
                    return names.ToList()[0];
                }

                return "";
            }

            return "";
        }
    }
    /// <summary>
    /// Same lookup as Description, reading the XAxisDesc element; Load uses it as the curve's X
    /// unit name.
    /// </summary>
    public string XAxisDesc
    {
        get
        {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var descriptions = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => s.Element("XAxisDesc").Attribute("value").Value);
                var sub = descriptions.ToList();
                if (sub.Count > 0) {
                    return descriptions.ToList()[0];
                }

                return "";
            }

            return "";
        }
    }
    /// <summary>
    /// Same lookup as Description, reading the YAxisDesc element; Load uses it as the curve's Y
    /// unit name.
    /// </summary>
    public string YAxisDesc
    {
        get
        {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var descriptions = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => s.Element("YAxisDesc").Attribute("value").Value);
                var sub = descriptions.ToList();
                if (sub.Count > 0) {
                    return descriptions.ToList()[0];
                }

                return "";
            }

            return "";
        }
    }
    /// <summary>
    /// Comes from the matched Statistic's Config/Visible value; false on an instance built with the
    /// default constructor.
    /// </summary>
    public bool IncludeInReport {
        get;
        set;
    }
    /// <summary>
    /// Comes from the matched Statistic's Config/Group value.
    /// </summary>
    public int Group {
        get;
        set;
    }
    /// <summary>
    /// Comes from the matched Statistic's Header/IdCalculation value.
    /// </summary>
    public int IdCalculation {
        get;
        set;
    }
    /// <summary>
    /// Same lookup as Description, parsed as an integer. It gives 0 both when nothing matches and
    /// when the content is missing, so those cases look like a stored maximum of 0.
    /// </summary>
    public int ConstMax
    {
        get {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var maxima = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => Convert.ToInt32(s.Element("ConstMax").Attribute("value").Value));
                var sub = maxima.ToList();
                if (sub.Count > 0) {
                    return maxima.ToList()[0];
                }

                return 0;
            }

            return 0;
        }
    }
    /// <summary>
    /// Reads nothing from the content and is always empty.
    /// </summary>
    public string MathFunctionName {
        get {
            return "";
        }
    }
    /// <summary>
    /// Same lookup as Description, reading the Unite element's value attribute.
    /// </summary>
    public string Unite {
        get {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var units = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => s.Element("Unite").Attribute("value").Value);
                var sub = units.ToList();
                if (sub.Count > 0) {
                    return units.ToList()[0];
                }

                return "";
            }

            return "";
        }
    }
    /// <summary>
    /// Same lookup as Description, reading the XAxisDescEx element.
    /// </summary>
    public string XAxisDescEx {
        get {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var descriptions = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => s.Element("XAxisDescEx").Attribute("value").Value);
                var sub = descriptions.ToList();
                if (sub.Count > 0) {
                    return descriptions.ToList()[0];
                }

                return "";
            }

            return "";
        }
    }
    /// <summary>
    /// Same lookup as Description, reading the YAxisDescEx element.
    /// </summary>
    public string YAxisDescEx {
        get {
            string content = ContentCipher.Decrypt(
            ContentStore.ReadText(ContentStore.GetKey(), ContentStore.GetFileName()));

            var document = Parse(content);
            if (document != null) {
                var descriptions = document.Descendants("Statistic")
                    .Where(s => Convert.ToInt32(s.Element("Header").Element("idStatistic").Value) == IdStatistic)
                    .Select(s => s.Element("YAxisDescEx").Attribute("value").Value);
                var sub = descriptions.ToList();
                if (sub.Count > 0) {
                    return descriptions.ToList()[0];
                }

                return "";
            }

            return "";
        }
    }
}

/// <summary>
/// The curve of a statistic: its values over X, the units of both axes and its description.
/// </summary>
public class RM_StatisticCurve {
    /// <summary>
    /// Wraps only an axis name; Load sets it from XAxisDesc or YAxisDesc.
    /// </summary>
    public class Unit {
        public string Name { get; set; }
    }

    /// <summary>
    /// ListAxisX and ListAxisY pair up by index, and Load gives them equal counts.
    /// </summary>
    public List<double> ListAxisX { get; set; }
    public List<double> ListAxisY { get; set; }
    public Unit XAxisUnit { get; set; }
    public Unit YAxisUnit { get; set; }
    public string Description { get; set; }
}
