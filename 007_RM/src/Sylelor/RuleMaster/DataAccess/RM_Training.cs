using RM.Common.DotNetCommon.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RM.Common.DotNetCommon;
using Ipc;
using Sylelor.RuleMaster.RulesCommon;
using RM;





using System.Windows.Threading;

namespace Sylelor.RuleMaster.DataAccess
{
    /// <summary>
    /// Represents a training session of one patient.
    /// </summary>
    public class RM_Training
    {

        #region Private fields.

        /// <summary>
        /// ID from DB.
        /// </summary>
        private int _id = 0;

        /// <summary>
        /// Time in SECONDS that the user needs to get in position in the game any game of the training.
        /// </summary>
        private int _positioningTime = 0;

        /// <summary>
        /// Current task of the training.
        /// </summary>
        private string task = null;

        /// <summary>
        /// References to the event triggered when the training has finished.
        /// </summary>
        private EventHandler trainingEnded = null;

        private EventHandler nextGameExecuted = null;

        /// <summary>
        /// Is used to force the stop of the training when something like if we are in the middle of
        /// a Position validation from the health checkup.
        /// </summary>
        private static bool _forcedStop = false;

        /// <summary>
        /// Reference to the event trigger when the training has started.
        /// </summary>
        private EventHandler eventTrainingStarted = null;

        /// <summary>
        /// The list containing the games that are planned to be played in this training.
        /// This are template games.
        /// </summary>
        private List<RM_Game> _games = null;

        /// <summary>
        /// Reference to the parent patient of this game.
        /// </summary>
        private RM_Patient _parent = null;

        /// <summary>
        /// True when this is an Evaluation training. False when it is a Rehabilitation training.
        /// </summary>
        private bool _isEvaluation = false;

        /// <summary>
        /// Since this a class with static fields, we need to check if the training
        /// is running before starting to avoid running two instances of the training at the same time.
        /// </summary>
        private static bool _isTrainingRunning = false;

        /// <summary>
        /// Bool flag to know if the learning should be done in AUTO Mode instead of semi-auto.
        /// </summary>
        private bool _colorLearningAuto = false;

        /// <summary>
        /// The name given in memory; null until one is set or stored.
        /// </summary>
        private string _name = null;
        #endregion

        #region Public properties

        /// <summary>
        /// Time in SECONDS that the user needs to get in position in the game any game of the training.
        /// </summary>
        public int PositioningTime
        {
            get { return _positioningTime; }
            set { _positioningTime = value; }
        }

        /// <summary>
        /// ID from DB.
        /// </summary>
        public int IdTraining
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Is used to force the stop of the training when something like if we are in the middle of
        /// a Position validation from the health checkup.
        /// </summary>
        public static bool ForcedStop
        {
            get { return _forcedStop; }
            set { _forcedStop = value; }
        }

        /// <summary>
        /// Since this a class with static fields, we need to check if the training
        /// is running before starting to avoid running two instances of the training at the same time.
        /// </summary>
        public static bool IsTrainingRunning
        {
            get { return _isTrainingRunning; }
            set { _isTrainingRunning = value; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Event is raised when the Training has finished.
        /// </summary>
        public event EventHandler EventTrainingEnded
        {
            // Handlers are added and removed under a lock on this instance, so concurrent
            // subscribers do not lose each other.
            add { lock (this) { trainingEnded += value; } }
            remove { lock (this) { trainingEnded -= value; } }
        }

        /// <summary>
        /// Event is raised when the Training has started.
        /// </summary>
        public event EventHandler EventTrainingStarted
        {
            add { lock (this) { eventTrainingStarted += value; } }
            remove { lock (this) { eventTrainingStarted -= value; } }
        }

        public event EventHandler EventNextGameExecuted
        {
            add { lock (this) { nextGameExecuted += value; } }
            remove { lock (this) { nextGameExecuted -= value; } }
        }

        #endregion

        #region Constructor Destructor.

        /// <summary>
        /// Constructor for this class. The training needs to know who
        /// is the patient training, since each training FORCIBLY is for a certain patient.
        /// So, each time we create a training, we need to know in advance the patient.
        /// The patient is passed as reference and we keep a reference to him inside the class, this in case
        /// that we need to update some info about the patient up to the date.
        /// The reference is readonly. A patient couldn't change along the time.
        /// </summary>
        /// <param name="idTraining"></param>
        /// <param name="patient"></param>
        public RM_Training(int idTraining, RM_Patient patient)
        {
            // The patient reference is required later by SaveInDB, GetInXml and the end of the
            // training. A null patient fails there rather than here.
            _parent = patient;
            _id = idTraining;
        }

        /// <summary>
        /// A new training with the default values; its patient is set through RM_Patient.
        /// </summary>
        public RM_Training()
        {
        }

        /// <summary>
        /// A training of the patient with this id, started at startTime.
        /// </summary>
        public RM_Training(int idTraining, int idPatient, DateTime startTime)
            : this(idTraining, RM_Patient.GetPatient(idPatient))
        {
            StartTime = startTime;
        }

        /// <summary>
        /// A new training of the patient, filled from the template chosen on the training's screen, or
        /// else from the default template; with commit it is written to the DB at once and gets its id.
        /// </summary>
        public static RM_Training AddTraining(int idPatient, bool commit, bool manuallyChooseTemplate)
        {
            RM_Training training = new RM_Training(0, RM_Patient.GetPatient(idPatient));
            TrainingTemplate template = manuallyChooseTemplate ? TrainingTemplate.Chosen : TrainingTemplate.GetTemplates().FirstOrDefault(t => t.IsDefault);
            if (template != null && template.XData != null)
                training.Fill(template.XData);
            if (commit)
                training.Commit();
            return training;
        }
        #endregion
        #region Public Methods.



        /// <summary>
        /// Adds a new game to the training session.
        /// </summary>
        /// <param name="gameToAdd"></param>
        /// <returns></returns>
        public bool AddGame(RM_Game gameToAdd)
        {
            // Adding the same game instance twice is ignored, and the method always returns true.
            // The back reference is set only for a game that was actually added.
            if (!Games.Contains(gameToAdd))
            {
                Games.Add(gameToAdd);

                // the new game added to the training must have a reference to this training.
                Games[Games.Count - 1].RunningTraining = this;
            }
            
            return true;
        }

        /// <summary>
        /// Moves the game at index one place up (step -1) or down (step 1) and stores the new order.
        /// </summary>
        public void MoveGame(int index, int step)
        {
            RM_Game game = Games[index];
            Games.RemoveAt(index);
            Games.Insert(index + step, game);
            Commit();
        }

        #region Private methods.

        /// <summary>
        /// Takes the name, the settings and the games of a training header as GetInXml writes it; each
        /// game is the one of the catalogue with its GameType.
        /// </summary>
        private void Fill(XElement header)
        {
            _name = (string)header.Element("TrainingName");
            _positioningTime = (int?)header.Element("PositioningTime") ?? 0;
            _isEvaluation = (bool?)header.Element("IsEvaluation") ?? false;
            _colorLearningAuto = (bool?)header.Element("ColorLearningAuto") ?? false;
            foreach (XElement game in header.Element("Games").Elements("Game").Where(g => g.HasElements).OrderBy(g => (int)g.Element("Order")))
                AddGame(new RM_Game((int)ReadHelper.GetRecordsFromTable("TabSoftwareGames", new TransactionCondition("GameType", (string)game.Element("GameType")), 1).Element("TabSoftwareGames").Element("IdSoftwareGame")));
        }

        /// <summary>
        /// Reads all the games included in the training from the DB.
        /// 
        /// </summary>
        /// <returns></returns>
        private List<RM_Game> ReadAllGamesInTraining()
        {
            List<RM_Game> tempList = new List<RM_Game>();

            #region SELECT statements.
            XElement qryResult = ReadHelper.GetRecordsFromTable("TabGamesInTraining", new TransactionCondition("IdTraining", _id.ToString()));

            var temp
                = qryResult.Elements("TabGamesInTraining").Select(p =>
                    new
                    {
                        IdGame = p.Element("IdGame").Value,
                        Order = p.Element("Order").Value,
                        IdGameType = p.Element("IdGameType").Value,
                        IdColor = p.Element("IdColor").Value,
                    }).ToList();

            #endregion
            if (temp != null && temp.Count > 0)
            {
                // The games come in the stored Order. Convert.ToInt32 throws on a non-numeric IdGame.
                // An empty link table returns an empty list.
                List<int> idGameList = temp.OrderBy(p => Convert.ToInt32(p.Order)).Select(p => Convert.ToInt32(p.IdGame)).ToList();

                List<XElement> gamesListFrDB = new List<XElement>();

                foreach (int id in idGameList)
                {
                    XElement singleGame = ReadHelper.GetRecordsFromTable("TabSoftwareGames", new TransactionCondition("IdSoftwareGame", id.ToString()));
                    // An IdGame with no matching row in TabSoftwareGames is silently left out, so
                    // the result can be shorter than the number of links.
                    if (singleGame.Element("TabSoftwareGames") != null)
                        gamesListFrDB.Add(singleGame.Element("TabSoftwareGames"));
                }

                foreach (XElement g in gamesListFrDB)
                {
                    int id = Convert.ToInt32(g.Element("IdSoftwareGame").Value);

                    tempList.Add(new RM_Game(id) { RunningTraining = this });
                }
            }


            return tempList;
        }
        #endregion

        /// <summary>
        /// Sets the new name on the DB.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool SetName(string name)
        {
            // Null or empty names are rejected. A valid name is written straight to the DB without
            // Commit.
            if (name == null || name.Equals(string.Empty))
                return false;
            _name = name;

            #region Save name to the DB.
            UpdatedFields fieldToUpdate = new UpdatedFields();
            fieldToUpdate.AddField("TabTrainings", "Name", name);

            TransactionCondition tc = new TransactionCondition("TrainingID", _id.ToString());

            Transaction dbAccess = new Transaction(new UpdateData("TabTrainings", fieldToUpdate, tc), true);
            #endregion
            return true;
        }

        /// <summary>
        /// Removes the training and its games from the DB.
        /// </summary>
        /// <returns></returns>
        public bool Remove()
        {
            // An id of zero or below was never stored, so there is nothing to delete.
            if (_id <= 0)
                return false;

            #region Delete from the DB.
            TransactionCondition tc = new TransactionCondition("TrainingID", _id.ToString());

            Transaction dbAccess = new Transaction(new DeleteData("TabTrainings", tc), true);
            new Transaction(new DeleteData("TabGamesInTraining", new TransactionCondition("IdTraining", _id.ToString())), true);
            #endregion
            return true;
        }

        public bool Delete()
        {
            return Remove();
        }

        /// <summary>
        /// Writes the update to the DB. It has to be call on every update made to the Training.
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            return SaveInDB();
        }

        /// <summary>
        /// Starts the training running, for this, it picks the first game, shows the first tutorial try..
        /// Then, when finished the last try, it chooses the next game to show the tutorial, and so on..
        /// </summary>
        public void Start()
        {
            // The flag is static and shared by every training, so it is set before the start event
            // is raised. An empty game list throws after the flag is already set.
            IsTrainingRunning = true;
            StartTime = DateTime.Now;

            // All training events are raised with a null sender, so handlers cannot tell which
            // training raised them.
            if (eventTrainingStarted != null)
                eventTrainingStarted.Invoke(null, EventArgs.Empty);

            // The first game is subscribed here; each later game is subscribed by OnEventGameEnded
            // when it is run by its position in Games.
            if (Games != null && Games.Count > 0)
                Games[0].EventGameEnded += OnEventGameEnded;
            else
                throw new NullReferenceException("The list of game in training is null.");

            if (Games[0] != null)
                Games[0].Run();
        }

        /// <summary>
        /// This is the game handler. When called, the next game is showed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGameEnded(object sender, EventArgs e)
        {
            ((RM_Game)sender).EventGameEnded -= OnEventGameEnded;

            if (nextGameExecuted != null)
                nextGameExecuted(null, EventArgs.Empty);

            #region When all the games have been played or the time has run out, we finish the training.
            // when all the games are finished.
            if (((RM_Game)sender).Order >= _games.Count - 1 || !CountDownWatch.Watch.childWatchRunning)
            {
                if (!CountDownWatch.Watch.childWatchRunning)
                    Console.WriteLine("Ending training for out of time.");

                task = "Finishing training...";

                if (trainingEnded != null)
                    trainingEnded(null, EventArgs.Empty);

                // The running flag is cleared after EventTrainingEnded has been raised, so
                // handlers of that event still see IsTrainingRunning as true. Parent.AddTest then
                // runs last.
                IsTrainingRunning = false;
                Parent.AddTest(this);

                if (_games != null && _games.Count > 0)
                    _games[0].EventGameEnded -= OnEventGameEnded;
                else
                    throw new NullReferenceException("The list of game in training is null.");
                return;
            }
            #endregion

            // Before a color learning game, learning is done in automatic mode and retried if it
            // fails. With count starting at 7, LearnTheColor.Start is called at most 8 times in
            // total.
            if (_games[((RM_Game)sender).Order + 1].Gametype == (int)Constants.RM_GameType.GameTypeColorLearning)
            {
                // change to auto color learning because the game does not show a screen for start. so this
                // fixes this issue and we are doing a auto color learning.
                uint count = 7;
                while (!LearnTheColor.Start(true) && count-- > 0)
                {
                    // This loop only spaces out the retries by printing a million numbers to the
                    // console. It holds the thread that raised EventGameEnded while it runs.
                    for (int i = 0; i < 1000000; i++)
                    {
                        Console.WriteLine(i);
                    }
                }
            }

            // The next game is taken by position, Order + 1.
            _games[((RM_Game)sender).Order + 1].EventGameEnded += OnEventGameEnded;
            _games[((RM_Game)sender).Order + 1].Run();
        }

        /// <summary>
        /// Returns the XElement with the header to be written to the DB,
        /// 
        /// </summary>
        /// <returns></returns>
        public XElement GetInXml()
        {
            XElement qryResult = ReadHelper.GetRecordsFromTable("TabGamesInTraining", new TransactionCondition("IdTraining", _id.ToString()));

            // The query is already filtered by IdTraining. The where clause keeps only rows whose
            // IdTraining text matches exactly.
            IEnumerable<XElement> gamesSelected = from dataCollectionContent in qryResult.Elements("TabGamesInTraining")
                                                  where dataCollectionContent.Element("IdTraining").Value == _id.ToString()
                                                  select dataCollectionContent;

            XElement item;
            if (gamesSelected != null && gamesSelected.Any())
            {
                item = new XElement("TabTrainings",
                                    new XElement("IdPatient", Parent.IdPatient),
                                    new XElement("TrainingName", Name),
                                    new XElement("PositioningTime", _positioningTime),
                                    new XElement("IsEvaluation", _isEvaluation),
                                    new XElement("ColorLearningAuto", _colorLearningAuto),
                                    new XElement("Games",
                                            from games in gamesSelected
                                            select new XElement("Game",
                                                   new XElement("TrainingID", _id),
                                                   new XElement("GameType", games.Element("IdGameType").Value),   // Redundancia es información para ayudar la sincronización
                                                   new XElement("Order", games.Element("Order").Value),
                                                   new XElement("Timing", "0"),
                                                   new XElement("Success", "0"),
                                                   new XElement("IdColor", games.Element("IdColor").Value)

                                            )));
            }
            else
            {
                // With no linked games the header still carries a Games element holding one empty
                // Game element.
                item = new XElement("TabTrainings",
                                    new XElement("IdPatient", Parent.IdPatient),
                                    new XElement("TrainingName", Name),
                                    new XElement("PositioningTime", _positioningTime),
                                    new XElement("IsEvaluation", _isEvaluation),
                                    new XElement("ColorLearningAuto", _colorLearningAuto),
                                    new XElement("Games", new XElement("Game")));
            }

            return item;
        }

        /// <summary>
        /// Save the header in DB.
        /// </summary>
        /// <returns></returns>
        private bool SaveInDB()
        {
            #region Write on DB.

            // A positive id means the row already exists and is updated. Zero or a negative id
            // inserts a new row and takes the id the stored procedure returns.
            if (!(_id <= 0))
            {
                UpdatedFields fieldToUpdate = new UpdatedFields();

                fieldToUpdate.AddField("TabTrainings", "IdPatient", Parent.IdPatient.ToString());
                fieldToUpdate.AddField("TabTrainings", "Name", Name);
                fieldToUpdate.AddField("TabTrainings", "TimeToGetInPosition", _positioningTime.ToString());
                // Booleans are written through ToString as "True" or "False", which
                // Convert.ToBoolean in GetAllTrainings reads back.
                fieldToUpdate.AddField("TabTrainings", "IsEvaluation", _isEvaluation.ToString());
                fieldToUpdate.AddField("TabTrainings", "ColorLearningAuto", _colorLearningAuto.ToString());

                TransactionCondition tc = new TransactionCondition("TrainingID", _id.ToString());
                Transaction dbAccess = new Transaction(new UpdateData("TabTrainings", fieldToUpdate, tc), true);
            }
            else
            {
                #region Add in DB.

                XElement data = new XElement("TabTrainings",
                new XElement("IdPatient", Parent.IdPatient.ToString()),
                new XElement("Name", Name),
                new XElement("Timing", 0),
                new XElement("Date", "0"),
                new XElement("Cancel", "False"),
                new XElement("Inconsistency", "False"),
                new XElement("TimeToGetInPosition", _positioningTime),
                new XElement("IsEvaluation", _isEvaluation),
                new XElement("ColorLearningAuto", _colorLearningAuto));

                    Transaction dbAccess = new Transaction(new InsertData("TabTrainings", data));
                    InsertDataUsingStorageProcedure dataInsertStored = new InsertDataUsingStorageProcedure();

                    dbAccess.AddTransactionObject(dataInsertStored);

                    int returnValue = Convert.ToInt32(dataInsertStored.LastInsertRowID);

                    // If the insert returns no id above zero, _id stays as it was, and the games
                    // below are committed with that unchanged id.
                    if (returnValue > 0)
                        _id = returnValue;
                #endregion
            }


            // Games are committed after the header so that a newly inserted training passes its
            // fresh id to each game.
            if (Games.Count > 0)
            {
                foreach (RM_Game game in Games)
                {
                    game.Commit(_id);
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// List all the games that the current training contains. You get all of them from the DB..
        /// </summary>
        public List<RM_Game> Games
        {
            get
            {
                // The DB is read the first time, or again after Games has been set to null.
                if (_games == null)
                {
                    _games = ReadAllGamesInTraining();
                }

                return _games;
            }
            set { _games = value; }
        }
        #endregion


        /// <summary>
        /// Reference to the parent patient of the training.
        /// </summary>
        public RM_Patient Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// The parent patient, under the name the trainings page uses.
        /// </summary>
        public RM_Patient RM_Patient
        {
            get { return Parent; }
            set { Parent = value; }
        }

        /// <summary>
        /// True when this is an Evaluation training. False when it is a Rehabilitation training.
        /// </summary>
        public bool IsEvaluation
        {
            get { return _isEvaluation; }
            set { _isEvaluation = value; }
        }

        public TrainingType type
        {
            get { return _isEvaluation ? TrainingType.Evaluation : TrainingType.Rehabilitation; }
        }

        /// <summary>
        /// The stored value is written by SaveInDB and exported by GetInXml.
        /// </summary>
        public bool ColorLearningAuto { get => _colorLearningAuto; set => _colorLearningAuto = value; }

        /// <summary>
        /// When the training was started.
        /// </summary>
        public DateTime StartTime { get; set; }

        public string Name
        {
            // A name set in memory is written by the next Commit, a new training's with its insert.
            set { _name = value; }
            get
            {
                if (_name != null)
                    return _name;
                // Else it queries TabTrainings for one row. It returns an empty string when the
                // training has no row, for example before the first Commit.
                XElement qryResult = ReadHelper.GetRecordsFromTable("TabTrainings", new TransactionCondition("TrainingID", _id.ToString()), 1);

                if (qryResult != null && qryResult.Element("TabTrainings") != null)
                    return qryResult.Element("TabTrainings").Element("Name").Value;

                return "";
            }
        }

        #region Static methods.
        /// <summary>
        /// Gets all the training from the DB for one patient.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static List<RM_Training> GetAllTrainings(RM_Patient parent)
        {
            List<RM_Training> trainings = new List<RM_Training>();

            #region SELECT from DB
            XElement qryResult = ReadHelper.GetRecordsFromTable("TabTrainings", new TransactionCondition("IdPatient", parent.IdPatient.ToString()));

            // A null query result yields an empty list. A row with a non-numeric TrainingID
            // throws.
            List<int> idList = qryResult != null ? qryResult.Elements("TabTrainings").Select(p =>
                    Convert.ToInt32(p.Element("TrainingID").Value)).ToList() : new List<int>();
            #endregion

            foreach (int idTraining in idList)
            {
                // The id, the positioning time and the two flags are loaded here. Games are read when
                // Games is first used.
                RM_Training rt = new RM_Training(idTraining, parent);

                XElement operationSuccessfull = qryResult.Elements("TabTrainings").
                            Where(t => Convert.ToInt32(t.Element("TrainingID").Value) == idTraining).FirstOrDefault();

                // An empty row leaves the default false. A missing IsEvaluation or
                // ColorLearningAuto element throws.
                if (operationSuccessfull != null && !operationSuccessfull.IsEmpty)
                    rt._isEvaluation = Convert.ToBoolean(operationSuccessfull.Element("IsEvaluation").Value);

                if (operationSuccessfull != null && !operationSuccessfull.IsEmpty)
                    rt._positioningTime = Convert.ToInt32(operationSuccessfull.Element("TimeToGetInPosition").Value);

                operationSuccessfull = qryResult.Elements("TabTrainings").
                            Where(t => Convert.ToInt32(t.Element("TrainingID").Value) == idTraining).FirstOrDefault();

                if (operationSuccessfull != null && !operationSuccessfull.IsEmpty)
                    rt._colorLearningAuto = Convert.ToBoolean(operationSuccessfull.Element("ColorLearningAuto").Value);

                trainings.Add(rt);
            }

            return trainings;
        }
        #endregion
    }

    public enum TrainingType
    {
        Rehabilitation,
        Evaluation
    }
}
