/*
 * Holds one patient's record and moves it between this object and the patient's package through
 * RM_PackageOperator. GetPatient fills a new object from the stored data and details, and Commit
 * writes the same fields back, so both sides follow DataFields. AddTest appends session results as
 * operation elements, which the game and date queries and ExportToExcel read back; ExportToExcel
 * turns biofeedback operations into tab-separated rows. Notes live in a database table reached
 * through RM_DataContext, while Export and Import move package parts through the single file at
 * ExportPath. The notes and trainings lists start null and must be loaded or set before anything
 * adds to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Timers;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Sylelor.RuleMaster.DataAccess;

namespace RM
{

	/// <summary>
	/// A patient loaded with GetPatient or created with AddPatient; m_idPatient is the key for
	/// every package read and write below.
	/// </summary>
	public class RM_Patient : RM_User
	{
		/// <summary>
		/// A string identifier exposed through Id, kept apart from the numeric package key
		/// m_idPatient.
		/// </summary>
		private string m_id = null;
		/// <summary>
		/// Stays -1 until GetPatient or AddPatient sets it.
		/// </summary>
		private int m_idPatient = -1;
		/// <summary>
		/// MinValue means no birth date is known; DateBirthday turns it into null.
		/// </summary>
		private DateTime m_birthdate = DateTime.MinValue;
		private string m_sex = null;
		/// <summary>
		/// One patient shared through a static field, set and read outside this class.
		/// </summary>
		public static RM_Patient actualPatient = null;
		private string m_diagnosis = null;
		private RM_BiofeedbackTraining m_recentTrainingBiofeedback = null;
		private List<RM_Training> m_trainings = null;
		private List<RM_NotePatient> notes = null;
		/// <summary>
		/// Numeric category ids, kept apart from the category names in m_categories; IdCategory
		/// reads only the first.
		/// </summary>
		private List<int> m_categoryIds = null;
		private string m_avatarPath;
		private List<RM_BiofeedbackTraining> m_biofeedbackTrainings = null;
		/// <summary>
		/// Category names that GetPatient reads from "Category" elements and Commit writes back.
		/// </summary>
		private List<string> m_categories = new List<string>();

		// The fields the edit screen writes beside name, birth date, sex and diagnosis, stored under
		// these names in the patient's package.
		static readonly string[] DataFields = { "NameFirst", "NameLast", "PatientId", "Address", "City", "Zip", "PhoneHome", "PhoneWork", "PhoneMobile", "Email" };

		public DateTime Birthdate
		{
			get { return m_birthdate; }
			set { m_birthdate = value; }
		}

		public string Sex
		{
			get { return m_sex; }
			set { m_sex = value; }
		}

		/// <summary>
		/// Leaves the id at -1, so GetPatient or AddPatient has to set it before any package call.
		/// </summary>
		public RM_Patient()
		{
		}

		public static RM_Patient GetPatient(int idPatient)
		{
			RM_Patient rm_patient = new RM_Patient();
			rm_patient.m_idPatient = idPatient;

			// Name, birth date, sex and diagnosis come straight into the fields as out arguments.
			RM_PackageOperator.ReadPatientData(idPatient, out rm_patient.m_name, out rm_patient.m_birthdate, out rm_patient.m_sex, out rm_patient.m_diagnosis);
			XElement data = RM_PackageOperator.ReadPatientDetails(idPatient);
			// Each name must be a public property of this class or its base type, or the
			// reflection lookup fails. A missing element turns into null through the
			// XElement-to-string conversion.
			foreach (string field in DataFields)
				typeof(RM_Patient).GetProperty(field).SetValue(rm_patient, (string)data.Element(field));
			rm_patient.m_categories = data.Elements("Category").Select(c => c.Value).ToList();

			return rm_patient;
		}

		/// <summary>Stores every field of the patient; the full name is made of the first and last names.</summary>
		public bool Commit()
		{
			// Rebuilds the stored full name on every commit, e.g. NameFirst "Ann" and NameLast
			// null give "Ann " and, once trimmed, "Ann".
			m_name = (NameFirst + " " + NameLast).Trim();
			return RM_PackageOperator.WritePatientData(m_idPatient, m_name, m_birthdate, m_sex, m_diagnosis,
				DataFields.Select(field => new XElement(field, typeof(RM_Patient).GetProperty(field).GetValue(this)))
					.Concat(m_categories.Select(c => new XElement("Category", c))));
		}

		/// <summary>Commits the patient and stores the webcam picture of its photo, when there is one, as its avatar.</summary>
		public RM_Patient Save()
		{
			// Commit's result is not checked, and the avatar is written only when both photo and
			// its webcam bitmap are set.
			Commit();
			if (photo != null && photo.webcam != null)
				using (MemoryStream png = new MemoryStream())
				{
					photo.webcam.Save(png, ImageFormat.Png);
					RM_PackageOperator.WritePatientAvatar(m_idPatient, png.ToArray());
				}
			return this;
		}

		public RM_Photo photo { get; set; }

		/// <summary>The full name, as stored by the last Commit.</summary>
		public string Name
		{
			get { return m_name; }
		}

		/// <summary>The number the clinic gives the patient.</summary>
		public string PatientId { get; set; }

		/// <summary>The names of all patient categories.</summary>
		public static List<string> DataCategories
		{
			get { return RM_PatientCategory.GetAllCategories().Select(c => c.Name).ToList(); }
		}

		/// <summary>The names of the categories the patient belongs to.</summary>
		public List<string> Categories
		{
			get { return m_categories; }
		}

		/// <summary>
		/// Matches the name exactly, case included, against the loaded list.
		/// </summary>
		public bool ContainsCategory(string name)
		{
			return m_categories.Contains(name);
		}

		public bool Remove()
		{
			return RM_PackageOperator.RemovePatientData(m_idPatient);
		}

		/// <summary>
		/// Reserves a new id only; nothing is stored until Commit or Save runs.
		/// </summary>
		public static RM_Patient AddPatient()
		{
			RM_Patient rm_patient = new RM_Patient();

			rm_patient.m_idPatient = RM_PackageOperator.GenerateNewPatientId();

			return rm_patient;
		}

		public RM_Training AddTraining(bool manuallyChooseTemplate = false)
		{
			RM_Training rm_training = RM_Training.AddTraining(m_idPatient, true, manuallyChooseTemplate);
			// Trainings starts null and must be set before this call.
			Trainings.Add(rm_training);

			return rm_training;
		}

		/// <summary>
		/// Stores the results of a training that ended: one operation a game, in the order played.
		/// </summary>
		public void AddTest(RM_Training training)
		{
			// One timestamp and one session id serve every game of the training, so all its
			// operations group under one session.
			DateTime now = DateTime.Now;
			string dateTime = now.ToString(RM_PackageOperator.DateTimeFormat, CultureInfo.InvariantCulture);
			int idSession = new ApplicationController().AddSession(m_idPatient, now);
			// EvaluationId is the training's id only for an evaluation and 0 otherwise; a game
			// with no Result gets an empty GameDetails element.
			RM_PackageOperator.AddPatient_operation(m_idPatient, training.Games.Select(game => new XElement("operation",
				new XElement("IdSession", idSession),
				new XElement("GlobalId", game.IdGame),
				new XElement("DateTime", dateTime),
				new XElement("EvaluationId", training.IsEvaluation ? training.IdTraining : 0),
				new XElement("GameDetails", game.Result == null ? null : XElement.Parse(game.Result)),
				new XElement("Parameters", game.XmlData))).ToList());
		}

		public RM_NotePatient AddNote(string body)
		{

			RM_NotePatient rm_notePatient = RM_NotePatient.AddNotePatient(IdPatient, body);
			// notes must be loaded by ListNotes or set through Notes first. The sort keeps the
			// list newest first, like ListNotes.
			notes.Add(rm_notePatient);
			notes.Sort(delegate(RM_NotePatient note1, RM_NotePatient note2)
			{ return DateTime.Compare(note2.LastModified, note1.LastModified); });
			return rm_notePatient;
		}

		// The patient's notes from the notes' table, newest first
		public List<RM_NotePatient> ListNotes()
		{
			// Replaces the cached list with a fresh query each call.
			notes = new RM_DataContext().RM_NotesPatient.Where(note => note.IdPatient == IdPatient).OrderByDescending(note => note.LastModified).ToList();
			return notes;
		}

		public void RemoveNote(RM_Note note)
		{
			RM_DataContext context = new RM_DataContext();
			// The cast throws InvalidCastException for any note that is not an RM_NotePatient.
			context.RM_NotesPatient.DeleteOnSubmit((RM_NotePatient)note);
			context.SubmitChanges();
			notes.Remove((RM_NotePatient)note);
		}

		#region the patient's data as the report names it
		public string FullName
		{
			// Falls back to joining first and last names when no full name has been committed yet.
			get { return string.IsNullOrEmpty(m_name) ? (NameFirst + " " + NameLast).Trim() : m_name; }
		}

		public DateTime? DateBirthday
		{
			// Maps the MinValue marker to null, so an unknown birth date shows as empty.
			get { return m_birthdate == DateTime.MinValue ? (DateTime?)null : m_birthdate; }
		}

		public string ZIP
		{
			get { return Zip; }
		}

		public int IdCategory
		{
			// Gives 0 when there are no category ids, otherwise the first one.
			get { return m_categoryIds == null || m_categoryIds.Count == 0 ? 0 : m_categoryIds[0]; }
		}

		public string FileNr { get; set; }

		public string ReferredByProvider { get; set; }
		#endregion

		public string Diagnosis
		{
			get
			{
				return m_diagnosis;
			}
			set
			{
				m_diagnosis = value;
			}
		}

		public List<DateTime> GetDatesGamePlayed(int idGameGlobal)
		{
			List<DateTime> dates = new List<DateTime>();
			IEnumerable<XElement> operations = RM_PackageOperator.ReadPatient_operation(m_idPatient);

			// GlobalId has to be a numeric string, or Convert.ToInt32 throws.
			IEnumerable<XElement> selected = from d in operations where (Convert.ToInt32(d.Element("GlobalId").Value) == idGameGlobal) select d;

			DateTime date;

			// Dates come back in stored operation order, one for each time the game was played.
			foreach (XElement element in selected)
			{
				date = RM_PackageOperator.ConvertFromString(element.Element("DateTime").Value);
				dates.Add(date);
			}

			return dates;
		}

		public List<RM_Game> GetGamesPlayed()
		{
			List<RM_Game> games = new List<RM_Game>();
			IEnumerable<XElement> operations = RM_PackageOperator.ReadPatient_operation(m_idPatient);

			// Sorting lets duplicates sit side by side, so comparing with the previous id adds
			// each game once: ids 3, 1, 3, 2 become 1, 2, 3, 3 and give games 1, 2 and 3.
			var idGames =
				from d in operations
				orderby Convert.ToInt32(d.Element("GlobalId").Value) ascending
				select Convert.ToInt32(d.Element("GlobalId").Value);
			// Starting at 0 means operations whose GlobalId is 0 add no game.
			int prevId = 0;
			foreach (int id in idGames)
			{
				if (id != prevId)
				{
					RM_Game game = RM_Game.GetGameByIdV3(id);
					games.Add(game);
					prevId = id;
				}
			}

			return games;
		}

		public List<RM_Game> GetGamesPlayed(int idEvaluation)
		{
			List<RM_Game> games = new List<RM_Game>();
			IEnumerable<XElement> operations = RM_PackageOperator.ReadPatient_operation(m_idPatient);

			// An idEvaluation of 0 matches every non-evaluation operation, since AddTest stores 0
			// for those.
			IEnumerable<XElement> selected = from d in operations where (Convert.ToInt32(d.Element("EvaluationId").Value) == idEvaluation) select d;

			var idGames =
				from d in selected
				orderby Convert.ToInt32(d.Element("GlobalId").Value) ascending
				select Convert.ToInt32(d.Element("GlobalId").Value);
			// No duplicates are dropped here, so a game played twice in the evaluation appears
			// twice.
			foreach (int id in idGames)
			{
				RM_Game game = RM_Game.GetGameByIdV3(id);
				games.Add(game);
			}

			return games;
		}

		public int IdPatient
		{
			get { return m_idPatient; }
		}

		public BitmapImage Avatar
		{
			get
			{
				// Read from the package on each get, with no caching.
				return RM_PackageOperator.GetPatientAvatar(IdPatient);
			}
		}

		public string AvatarPath
		{
			get { return m_avatarPath; }
		}

		public RM_BiofeedbackTraining RecentTrainingBiofeedback
		{
			get { return m_recentTrainingBiofeedback; }
			set { m_recentTrainingBiofeedback = value; }
		}

		public List<RM_Training> Trainings
		{
			get { return m_trainings; }
			set { m_trainings = value; }
		}

		public List<RM_NotePatient> Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		#region statistics
		internal List<RM_Statistic> GetStatisticParameters(int value)
		{
			var retVal = new List<RM_Statistic>();
			return retVal;
		}

		#endregion

		public List<RM_Training> GetEvaluations()
		{
			var xElem = RM_PackageOperator.ReadPatientEvaluation(m_idPatient);
			List<RM_Training> trainings = new List<RM_Training>();

			foreach (var s in xElem)
			{
				int id = Int32.Parse(s.Element("id").Value);
				// DateTime.Parse uses the current culture, so the stored date must match it.
				DateTime startTime = DateTime.Parse(s.Element("date").Value);

				RM_Training t = new RM_Training(id, m_idPatient, startTime);

				trainings.Add(t);
			}
			// Newest evaluation first.
			trainings.Sort(delegate(RM_Training train1, RM_Training train2)
						 { return DateTime.Compare(train2.StartTime, train1.StartTime); });

			return trainings;
		}

		public List<int> CategoryIds
		{
			get { return m_categoryIds; }
			set { m_categoryIds = value; }
		}

		public string Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		/// <summary>The trainings of the patient's stored results, read once.</summary>
		public List<RM_BiofeedbackTraining> BiofeedbackTrainings
		{
			get
			{
				// Loaded on the first get only; setting null makes the next get load it again.
				if (m_biofeedbackTrainings == null)
					m_biofeedbackTrainings = RM_BiofeedbackTraining.GetAllBiofeedbackTrainings(m_idPatient);
				return m_biofeedbackTrainings;
			}
			set { m_biofeedbackTrainings = value; }
		}

		/// <summary>Stores the training XML the patient's trainings share.</summary>
		public bool SaveBiofeedback()
		{
			// Only the first training is saved, since they share the XML. The result is true
			// whether or not anything was saved.
			if (BiofeedbackTrainings.Count > 0)
				BiofeedbackTrainings[0].Save();
			return true;
		}

		/// <summary>
		/// The file a patient is exported to and imported from.
		/// </summary>
		private static string ExportPath
		{
			get
			{
				// The file sits on the configured desktop for that hardware type and in the temp
				// folder otherwise; Export writes it and Import reads it.
				if (RM_Config.HardwareType == RM.Hardware.GARVORIO_MAGIC_BOX)
					return RM_Resources.GetString("GARVORIO_Desktop") + @"\GarvoRioPatient_Export.package";
				else return Path.GetTempPath() + @"GarvoRioPatient_Export.package";
			}
		}

		public void Export()
		{
			#region SFD

			string sourcePath = ExportPath;

			try
			{
				// Any failure to delete is ignored; FileMode.Create below replaces the file
				// anyway.
				File.Delete(sourcePath);
			}
			catch (Exception) { }

			Package resultPackage = ZipPackage.Open(sourcePath, FileMode.Create);

			string patientPath = RM_PackageOperator.GetPatientPackagePath(m_idPatient);
			// Source and target share this part URI, so the export keeps the patient's own part
			// names.
			Uri patientUri = PackUriHelper.CreatePartUri(new Uri(patientPath, UriKind.Relative));
			Package patientPackage = RM_PackageOperator.GetPackage(patientPath);

			RM_PackageOperator.CopyPackageParts(patientPackage, resultPackage, patientUri, patientUri);

			// Closing the zip package is what flushes the copied parts to the file.
			resultPackage.Close();
			patientPackage.Close();

			#endregion
		}

		/// <summary>
		/// Takes the exported patient's data, results and trainings into this patient.
		/// </summary>
		public void Import()
		{
			#region SFD
			string sourcePath = ExportPath;

			Package sourcePackage = RM_PackageOperator.GetPackage(sourcePath);

			string targetPath = RM_PackageOperator.GetPatientPackagePath(m_idPatient);
			Uri targetUri = PackUriHelper.CreatePartUri(new Uri(targetPath, UriKind.Relative));
			Package targetPackage = RM_PackageOperator.GetPackage(targetPath);

			string[] trainings;

			// Export kept the patient's own part names, so they are copied under the same names.
			RM_PackageOperator.CopyPackageParts(sourcePackage, targetPackage, targetUri, targetUri);
			sourcePackage.Close();
			targetPackage.Close();

			// The training package list is read from the exported patient's training folder.
			trainings = RM_PackageOperator.GetTrainingPackagePackages(RM_PackageOperator.GetPatientTrainingDirPath((int)RM_PackageOperator.ReadPatientDetails(m_idPatient).Element("Id")));
			//copy Training packages
			foreach (string s in trainings)
			{
				sourcePackage = RM_PackageOperator.GetPackage(s);
				Uri sourceUri = PackUriHelper.CreatePartUri(new Uri(s, UriKind.Relative));

				// Each training package keeps its file name but moves under this patient's
				// training folder.
				targetPath = RM_PackageOperator.GetPatientTrainingDirPath(m_idPatient) + "/" + Path.GetFileName(s);
				targetUri = PackUriHelper.CreatePartUri(new Uri(targetPath, UriKind.Relative));
				targetPackage = RM_PackageOperator.GetPackage(targetPath);

				RM_PackageOperator.CopyPackageParts(sourcePackage, targetPackage, sourceUri, targetUri);
				sourcePackage.Close();
				targetPackage.Close();
			}
			// The copied data still names the exported patient; stored again, it names this one.
			GetPatient(m_idPatient).Commit();
			#endregion
		}

		/// <summary>
		/// Copies one file of the same name between two folders in chunks of
		/// IMPORT_COPY_BUFFER_SIZE bytes; File.Create overwrites any existing target.
		/// </summary>
		private void CopyFile(string sourcePath, string pathDestination, string fileName)
		{
			FileStream input;
			FileStream output;

			input = File.OpenRead(sourcePath + "/" + fileName);
			output = File.Create(pathDestination + "/" + fileName);
			byte[] buffer = new byte[RM_Config.IMPORT_COPY_BUFFER_SIZE];
			int bytesRead;

			while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
				output.Write(buffer, 0, bytesRead);

			output.Close();
			input.Close();
		}

		private string GetAvatarFileName()
		{
			string fileName = AvatarPath;
			int begIndex = fileName.LastIndexOf("/");
			// For "a/b/c.png", begIndex is 3 and endIndex is 8 - 3 = 5, so Substring(4, 5) gives
			// "c.png". With no slash, begIndex is -1 and the whole string is returned.
			int endIndex = (fileName.Length - 1) - begIndex;
			fileName = fileName.Substring(begIndex + 1, endIndex);

			return fileName;
		}

		/// <summary>Writes the measures of the biofeedback game's operations to the file, one tab-separated row an operation.</summary>
		public bool ExportToExcel(string path)
		{
			IEnumerable<XElement> operations = RM_PackageOperator.ReadPatient_operation(m_idPatient);
			List<string> rows = new List<string>();

			foreach (XElement element in operations)
			{
				// Only operations of the game with GlobalId 1 give rows. The readers are tried in
				// order, and the first whose level element exists writes the row.
				if ((int)(element.Element("GlobalId")) == 1)
				{
					if (ReadGliderData(element, RM_BiofeedbackLevel.visualisation_glider, rows))
						continue;

					if (ReadFishData(element, RM_BiofeedbackLevel.visualisation_fish, rows))
						continue;

					if (ReadWaveformData(element, RM_BiofeedbackLevel.visualisation_waveform, rows))
						continue;

					if (ReadLandscapeData(element, RM_BiofeedbackLevel.visualisation_landscape, rows))
						continue;
				}
			}

			// Overwrites the file. An operation that matches no level adds no row, and rows differ
			// in column count by visualisation type.
			File.WriteAllLines(path, rows);
			return true;
		}

		private bool ReadGliderData(XElement element, RM_BiofeedbackLevel lvl, List<string> rows)
		{
			// The element name is "Level" followed by the enum value's name. GameDetails must
			// exist, which AddTest ensures by always writing it.
			if (element.Element("GameDetails").Element("Level" + lvl) != null)
			{
				var t = RM_PackageOperator.ReadMeasureDataFromOperation(m_idPatient, element);

				// Glider columns: redo, recovery, exhale, error, order, successes, failures,
				// overshoots.
				string data = GetWithProperSeparator(t.redo) + "\t";
				data += GetWithProperSeparator(t.recovery) + "\t";
				data += GetWithProperSeparator(t.exhale) + "\t";
				data += GetWithProperSeparator(t.error) + "\t";
				data += GetWithProperSeparator(t.order) + "\t";
				data += GetWithProperSeparator(t.successes) + "\t";
				data += GetWithProperSeparator(t.failures) + "\t";
				data += GetWithProperSeparator(t.overshoots);
				rows.Add(data);
				return true;
			}
			return false;
		}

		private bool ReadFishData(XElement element, RM_BiofeedbackLevel lvl, List<string> rows)
		{
			if (element.Element("GameDetails").Element("Level" + lvl) != null)
			{
				var t = RM_PackageOperator.ReadMeasureDataFromOperation(m_idPatient, element);

				// Fish columns: redo, head movement, latency, missed, order, right, wrong.
				string data = GetWithProperSeparator(Convert.ToString(t.redo)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.headMovement)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.latency)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.missed)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.order)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.right)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.wrong));
				rows.Add(data);
				return true;
			}
			return false;
		}

		private bool ReadWaveformData(XElement element, RM_BiofeedbackLevel lvl, List<string> rows)
		{
			if (element.Element("GameDetails").Element("Level" + lvl) != null)
			{
				var t = RM_PackageOperator.ReadMeasureDataFromOperation(m_idPatient, element);

				// Waveform columns: amplitude coverage, redo, amplitude error, order, period
				// coverage, period error.
				string data = GetWithProperSeparator(t.amplitude_coverage) + "\t";
				data += GetWithProperSeparator(t.redo) + "\t";
				data += GetWithProperSeparator(t.amplitude_error) + "\t";
				data += GetWithProperSeparator(t.order) + "\t";
				data += GetWithProperSeparator(t.period_coverage) + "\t";
				data += GetWithProperSeparator(t.period_error);
				rows.Add(data);
				return true;
			}

			return false;
		}

		private bool ReadLandscapeData(XElement element, RM_BiofeedbackLevel lvl, List<string> rows)
		{
			if (element.Element("GameDetails").Element("Level" + lvl) != null)
			{
				var t = RM_PackageOperator.ReadMeasureDataFromOperation(m_idPatient, element);

				// Landscape columns: bush access, gate access, gate passed, order, redo, signpost
				// disruption, signpost error.
				string data = GetWithProperSeparator(Convert.ToString(t.bush_access)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.gate_access)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.gate_passed)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.order)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.redo)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.signpost_disruption)) + "\t";
				data += GetWithProperSeparator(Convert.ToString(t.signpost_error));
				rows.Add(data);
				return true;
			}

			return false;
		}

		public string GetWithProperSeparator(string input)
		{
			// A null or empty value becomes "-" so its column is never blank, e.g. null gives "-"
			// and "12" stays "12".
			if ((input == null) || (input == ""))
				return "-";
			else return input;
		}
	}

	/// <summary>The values of the patient's sex as stored.</summary>
	public static class EnumSex
	{
		/// <summary>
		/// The strings stored in Sex.
		/// </summary>
		public const string Male = "male";
		public const string Female = "female";
	}

	/// <summary>A picture of the patient: the part of a webcam frame chosen in WindowFotolab.</summary>
	public class RM_Photo
	{
		/// <summary>
		/// Save writes this bitmap as PNG bytes for the patient's avatar.
		/// </summary>
		public Bitmap webcam;
	}
}
