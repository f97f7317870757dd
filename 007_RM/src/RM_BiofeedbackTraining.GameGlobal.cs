using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GarvoRio_Manager;

// The game list of RM_BiofeedbackTraining.
public partial class RM_BiofeedbackTraining
{
    private List<RM_BiofeedbackGameGlobal> _biofeedbackGamesGlobal;

    public List<RM_BiofeedbackGameGlobal> BiofeedbackGamesGlobal { get { return _biofeedbackGamesGlobal; } set { _biofeedbackGamesGlobal = value; } }

    /// <summary>
    /// Adds a global entry for the game to the training and saves. Each call yields a new instance.
    /// </summary>
    public RM_BiofeedbackGameGlobal CreateBiofeedbackGameGlobal(int idGameGlobal)
    {
        Xml.Root.Elements("Training").Single(t => t.Element("Id").Value == Name).Element("BiofeedbackGlobalDetails")
            .Add(new XElement("BiofeedbackGlobal", new XElement("Id", idGameGlobal), new XElement("BiofeedbackUseDetails")));
        Save();

        return new RM_BiofeedbackGameGlobal(idGameGlobal, this)
        {
            GameName = RM_Game.GetGameByIdV3(idGameGlobal).Name,
            BiofeedbackGameUses = new List<RM_BiofeedbackGameUse>()
        };
    }
}
