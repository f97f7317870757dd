/*
 * Builds a patient's biofeedback trainings by joining two stored sources: the patient's
 * operations, grouped into runs by their DateTime text, and the patient's training XML.
 * GetAllBiofeedbackTrainings matches each run to a Training element by its position number and
 * creates the element when absent. Load then rebuilds the games, uses and levels already recorded
 * there, and the run's operations add any missing ones and fill in level scores. Every training
 * from one call holds the same XDocument, so Save or Remove on any one writes the whole document,
 * including other trainings' pending changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GarvoRio_Manager;
using RM;

public partial class RM_BiofeedbackTraining
{
    private RM.Hardware _hardwareUsed;
    private int _idTraining;
    private string _trainingName;
    private bool _isEvaluation;
    private int _idPatient;

    public RM.Hardware HardwareUsed { get { return _hardwareUsed; } set { _hardwareUsed = value; } }

    public RM_BiofeedbackTraining(int idTraining, bool isEvaluation)
    {
        _idTraining = idTraining;
        _isEvaluation = isEvaluation;
        // The hardware comes from the configuration current when the object is built, not from the
        // stored data.
        _hardwareUsed = RM_Config.HardwareType;
        _biofeedbackGamesGlobal = new List<RM_BiofeedbackGameGlobal>();
    }

    /// <summary>
    /// The trainings of the patient's stored results: each training run (the operations stored at
    /// the end of one run) has a Training in the patient's training XML, and each game and level
    /// played in it a BiofeedbackGlobal, BiofeedbackUse and BiofeedbackLevel there, which keep what
    /// was added to them (notes). Each call hands back a fresh list, so a caller can change it
    /// without touching another caller's copy.
    /// </summary>
    public static List<RM_BiofeedbackTraining> GetAllBiofeedbackTrainings(int idPatient)
    {
        XDocument xml = RM_PackageOperator.ReadPatientBiofeedback(idPatient);
        List<RM_BiofeedbackTraining> trainings = new List<RM_BiofeedbackTraining>();
        // GroupBy keeps groups in the order their keys first appear, so run i is the i-th distinct
        // DateTime. Reordering the stored operations changes which Training element each run maps
        // to.
        var runs = RM_PackageOperator.ReadPatient_operation(idPatient).GroupBy(o => (string)o.Element("DateTime")).ToList();
        for (int i = 0; i < runs.Count; i++)
        {
            // Ids start at 1. A run counts as an evaluation when any of its operations has a
            // nonzero EvaluationId.
            RM_BiofeedbackTraining training = new RM_BiofeedbackTraining(i + 1, runs[i].Any(o => (int)o.Element("EvaluationId") != 0))
            {
                IdPatient = idPatient,
                TrainingName = runs[i].Key,
                Xml = xml
            };
            // SingleOrDefault throws if two Training elements share this Id.
            XElement element = xml.Root.Elements("Training").SingleOrDefault(t => t.Element("Id").Value == training.Name);
            if (element == null)
                xml.Root.Add(element = new XElement("Training", new XElement("Id", training.Name), new XElement("BiofeedbackGlobalDetails")));
            training.Load(element);

            foreach (XElement operation in runs[i])
            {
                int idGame = (int)operation.Element("GlobalId");
                XElement result = operation.Element("GameDetails").Element("Result");
                // Operations with no Result, or a Result without Level, are grouped under level 0.
                int level = result == null || result.Element("Level") == null ? 0 : (int)result.Element("Level");

                // Lookup is by GlobalId, so operations of the same game across the run merge into
                // one entry; a duplicate entry already loaded from XML would make SingleOrDefault
                // throw.
                RM_BiofeedbackGameGlobal gameGlobal = training.BiofeedbackGamesGlobal.SingleOrDefault(g => g.IdGameGlobal == idGame);
                if (gameGlobal == null)
                    training.BiofeedbackGamesGlobal.Add(gameGlobal = training.CreateBiofeedbackGameGlobal(idGame));
                RM_BiofeedbackGameUse gameUse = gameGlobal.BiofeedbackGameUses.SingleOrDefault(u => u.IdGame == idGame);
                if (gameUse == null)
                    gameGlobal.BiofeedbackGameUses.Add(gameUse = gameGlobal.CreateBiofeedbackGameUse(idGame));
                RM_BiofeedbackLevel biofeedbackLevel = gameUse.BiofeedbackLevels.FirstOrDefault(l => l.Level == level);
                if (biofeedbackLevel == null)
                    gameUse.BiofeedbackLevels.Add(biofeedbackLevel = gameUse.CreateBiofeedbackLevel(level));
                // Score is read as a double and then truncated, so a stored 87.6 becomes 87;
                // casting the element straight to int would throw on a decimal text. A later
                // operation at the same level overwrites an earlier score.
                if (result != null && result.Element("Score") != null)
                    biofeedbackLevel.Result = (int)(double)result.Element("Score");
            }
            trainings.Add(training);
        }
        return trainings;
    }

    // The game entries the training XML holds already for this training.
    private void Load(XElement element)
    {
        // Rebuilds the tree stored for this training; the caller merges the run's operations in
        // afterwards.
        foreach (XElement global in element.Element("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal"))
        {
            RM_BiofeedbackGameGlobal gameGlobal = new RM_BiofeedbackGameGlobal((int)global.Element("Id"), this);
            gameGlobal.GameName = RM_Game.GetGameByIdV3(gameGlobal.IdGameGlobal).Name;
            gameGlobal.BiofeedbackGameUses = new List<RM_BiofeedbackGameUse>();
            foreach (XElement use in global.Element("BiofeedbackUseDetails").Elements("BiofeedbackUse"))
            {
                RM_BiofeedbackGameUse gameUse = new RM_BiofeedbackGameUse((int)use.Element("GameId"), gameGlobal);
                gameUse.BiofeedbackLevels = use.Element("BiofeedbackLevelDetails").Elements("BiofeedbackLevel")
                    .Select(l => new RM_BiofeedbackLevel((int)l.Element("Level"), (int)l.Element("Id"), gameUse)).ToList();
                gameGlobal.BiofeedbackGameUses.Add(gameUse);
            }
            _biofeedbackGamesGlobal.Add(gameGlobal);
        }
    }

    public int IdTraining { get { return _idTraining; } set { _idTraining = value; } }

    /// <summary>The Id of the training in the training XML.</summary>
    public string Name { get { return _idTraining.ToString(); } }

    public string TrainingName { get { return _trainingName; } set { _trainingName = value; } }

    public bool IsEvaluation { get { return _isEvaluation; } set { _isEvaluation = value; } }

    public int IdPatient { get { return _idPatient; } set { _idPatient = value; } }

    /// <summary>The patient's training XML, shared by all the patient's trainings.</summary>
    public XDocument Xml { get; set; }

    /// <summary>Stores the patient's training XML.</summary>
    public void Save()
    {
        RM_PackageOperator.WritePatientBiofeedback(IdPatient, Xml);
    }

    public void Remove()
    {
        // Removes every Training element with this Id and then writes the file. The list of games
        // held by this object is left unchanged.
        Xml.Root.Elements("Training").Where(t => t.Element("Id").Value == Name).Remove();
        Save();
    }

    public override string ToString()
    {
        return TrainingName;
    }
}
