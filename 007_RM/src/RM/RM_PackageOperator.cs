using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace RM
{
    /// <summary>
    /// The patient store: one package a patient, Patients/&lt;id&gt;.package in RM_Config.DataFolder, with a
    /// part for the patient's data, one for the operations (the games played) and one for the avatar.
    /// Package paths are relative to the data folder, so they also serve as part names.
    /// </summary>
    public static class RM_PackageOperator
    {
        internal const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        static readonly Uri PatientPart = new Uri("/patient.xml", UriKind.Relative);
        static readonly Uri OperationsPart = new Uri("/operations.xml", UriKind.Relative);
        static readonly Uri AvatarPart = new Uri("/avatar.png", UriKind.Relative);
        static readonly Uri BiofeedbackPart = new Uri("/biofeedback.xml", UriKind.Relative);

        /// <summary>The measures a biofeedback game reports in the details of an operation.</summary>
        public class MeasureData
        {
            public string redo, recovery, exhale, error, order, successes, failures, overshoots,
                headMovement, latency, missed, right, wrong,
                amplitude_coverage, amplitude_error, period_coverage, period_error,
                bush_access, gate_access, gate_passed, signpost_disruption, signpost_error;
        }

        public static string GetPatientPackagePath(int idPatient)
        {
            return "Patients/" + idPatient + ".package";
        }

        public static string GetPatientTrainingDirPath(int idPatient)
        {
            return "Trainings/" + idPatient;
        }

        /// <summary>The training packages in the folder, as paths relative to the data folder.</summary>
        public static string[] GetTrainingPackagePackages(string trainingDirPath)
        {
            string dir = Path.Combine(RM_Config.DataFolder, trainingDirPath);
            if (!Directory.Exists(dir))
                return new string[0];
            return Directory.GetFiles(dir, "*.package").Select(f => trainingDirPath + "/" + Path.GetFileName(f)).ToArray();
        }

        /// <summary>Opens the package, creating it when it is not there yet.</summary>
        public static Package GetPackage(string path)
        {
            return Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Copies every part of source into target, moved from under sourceUri to under targetUri; a
        /// part target already has is replaced.
        /// </summary>
        public static void CopyPackageParts(Package source, Package target, Uri sourceUri, Uri targetUri)
        {
            foreach (PackagePart part in source.GetParts().ToList())
            {
                Uri uri = PackUriHelper.ResolvePartUri(targetUri, PackUriHelper.GetRelativeUri(sourceUri, part.Uri));
                if (target.PartExists(uri))
                    target.DeletePart(uri);
                using (Stream input = part.GetStream(FileMode.Open, FileAccess.Read))
                using (Stream output = target.CreatePart(uri, part.ContentType, CompressionOption.Normal).GetStream())
                    input.CopyTo(output);
            }
        }

        public static int GenerateNewPatientId()
        {
            return GetPatientIds().DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>The ids of the stored patients.</summary>
        public static List<int> GetPatientIds()
        {
            string dir = Path.Combine(RM_Config.DataFolder, "Patients");
            if (!Directory.Exists(dir))
                return new List<int>();
            int id;
            return Directory.GetFiles(dir, "*.package")
                .Select(f => int.TryParse(Path.GetFileNameWithoutExtension(f), out id) ? id : 0)
                .Where(i => i > 0).OrderBy(i => i).ToList();
        }

        /// <summary>Writes the patient's data; the details are further elements of it, each stored under its name.</summary>
        public static bool WritePatientData(int idPatient, string name, DateTime birthdate, string sex, string diagnosis, IEnumerable<XElement> details = null)
        {
            using (Package package = GetPackage(GetPatientPackagePath(idPatient)))
                WritePart(package, PatientPart, new XElement("Patient",
                    new XElement("Id", idPatient),
                    new XElement("Name", name),
                    new XElement("Birthdate", birthdate.ToString(DateTimeFormat, CultureInfo.InvariantCulture)),
                    new XElement("Sex", sex),
                    new XElement("Diagnosis", diagnosis),
                    details));
            return true;
        }

        /// <summary>The patient's data as stored, with its details; throws when the patient is not stored.</summary>
        public static XElement ReadPatientDetails(int idPatient)
        {
            using (Package package = Open(GetPatientPackagePath(idPatient), FileMode.Open, FileAccess.Read))
                return ReadPart(package, PatientPart);
        }

        /// <summary>Throws when the patient is not stored.</summary>
        public static void ReadPatientData(int idPatient, out string name, out DateTime birthdate, out string sex, out string diagnosis)
        {
            XElement patient = ReadPatientDetails(idPatient);
            name = (string)patient.Element("Name");
            birthdate = ConvertFromString((string)patient.Element("Birthdate"));
            sex = (string)patient.Element("Sex");
            diagnosis = (string)patient.Element("Diagnosis");
        }

        /// <summary>Deletes the patient's package and training folder; false when the patient is not stored.</summary>
        public static bool RemovePatientData(int idPatient)
        {
            string path = Path.Combine(RM_Config.DataFolder, GetPatientPackagePath(idPatient));
            if (!File.Exists(path))
                return false;
            File.Delete(path);
            string trainings = Path.Combine(RM_Config.DataFolder, GetPatientTrainingDirPath(idPatient));
            if (Directory.Exists(trainings))
                Directory.Delete(trainings, true);
            return true;
        }

        /// <summary>The patient's "operation" elements, one a game played; none when no game was stored yet.</summary>
        public static IEnumerable<XElement> ReadPatient_operation(int idPatient)
        {
            using (Package package = Open(GetPatientPackagePath(idPatient), FileMode.Open, FileAccess.Read))
                return package.PartExists(OperationsPart) ? ReadPart(package, OperationsPart).Elements("operation").ToList() : new List<XElement>();
        }

        /// <summary>Adds the "operation" elements to the patient's package.</summary>
        public static void AddPatient_operation(int idPatient, IEnumerable<XElement> operations)
        {
            using (Package package = GetPackage(GetPatientPackagePath(idPatient)))
            {
                XElement stored = package.PartExists(OperationsPart) ? ReadPart(package, OperationsPart) : new XElement("Operations");
                stored.Add(operations);
                WritePart(package, OperationsPart, stored);
            }
        }

        /// <summary>The patient's training XML (root Trainings); an empty one when none was stored yet.</summary>
        public static XDocument ReadPatientBiofeedback(int idPatient)
        {
            using (Package package = Open(GetPatientPackagePath(idPatient), FileMode.Open, FileAccess.Read))
                return new XDocument(package.PartExists(BiofeedbackPart) ? ReadPart(package, BiofeedbackPart) : new XElement("Trainings"));
        }

        public static void WritePatientBiofeedback(int idPatient, XDocument trainings)
        {
            using (Package package = GetPackage(GetPatientPackagePath(idPatient)))
                WritePart(package, BiofeedbackPart, trainings.Root);
        }

        /// <summary>The evaluations the patient played: the id and the date of the first operation of each.</summary>
        public static IEnumerable<XElement> ReadPatientEvaluation(int idPatient)
        {
            return ReadPatient_operation(idPatient)
                .Where(o => (int)o.Element("EvaluationId") != 0)
                .GroupBy(o => (int)o.Element("EvaluationId"))
                .Select(g => new XElement("evaluation",
                    new XElement("id", g.Key),
                    new XElement("date", ConvertFromString((string)g.First().Element("DateTime")).ToString())))
                .ToList();
        }

        public static DateTime ConvertFromString(string value)
        {
            return DateTime.ParseExact(value, DateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>Each measure is the first element of its name in the operation's GameDetails, or null.</summary>
        public static MeasureData ReadMeasureDataFromOperation(int idPatient, XElement operation)
        {
            MeasureData data = new MeasureData();
            foreach (FieldInfo field in typeof(MeasureData).GetFields())
                field.SetValue(data, (string)operation.Element("GameDetails").Descendants(field.Name).FirstOrDefault());
            return data;
        }

        /// <summary>The patient's picture; null when none is stored.</summary>
        public static BitmapImage GetPatientAvatar(int idPatient)
        {
            using (Package package = Open(GetPatientPackagePath(idPatient), FileMode.Open, FileAccess.Read))
            {
                if (!package.PartExists(AvatarPart))
                    return null;
                BitmapImage image = new BitmapImage();
                using (Stream stream = package.GetPart(AvatarPart).GetStream(FileMode.Open, FileAccess.Read))
                {
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                }
                return image;
            }
        }

        /// <summary>Stores the picture, a PNG image, as the patient's avatar.</summary>
        public static void WritePatientAvatar(int idPatient, byte[] png)
        {
            using (Package package = GetPackage(GetPatientPackagePath(idPatient)))
            {
                if (package.PartExists(AvatarPart))
                    package.DeletePart(AvatarPart);
                using (Stream stream = package.CreatePart(AvatarPart, "image/png", CompressionOption.Normal).GetStream())
                    stream.Write(png, 0, png.Length);
            }
        }

        static Package Open(string path, FileMode mode, FileAccess access)
        {
            string fullPath = Path.Combine(RM_Config.DataFolder, path);
            if (mode != FileMode.Open)
                Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            return Package.Open(fullPath, mode, access);
        }

        static XElement ReadPart(Package package, Uri part)
        {
            using (Stream stream = package.GetPart(part).GetStream(FileMode.Open, FileAccess.Read))
                return XElement.Load(stream);
        }

        static void WritePart(Package package, Uri part, XElement content)
        {
            PackagePart packagePart = package.PartExists(part) ? package.GetPart(part) : package.CreatePart(part, "text/xml", CompressionOption.Normal);
            using (Stream stream = packagePart.GetStream(FileMode.Create, FileAccess.Write))
                content.Save(stream);
        }
    }
}
