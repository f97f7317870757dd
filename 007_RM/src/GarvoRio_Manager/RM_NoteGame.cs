/*
 * Represents a note attached to one biofeedback level and stored as a Note element in that level's
 * NoteDetails. It reaches the XML document through four Parent steps, from the level up to the
 * training, so Parent must be set first. Commit writes the note's Id, FileName, Comment, UserId
 * and Date and saves. Remove and the read properties find the Note again by matching its Id to
 * Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GarvoRio_Manager
{
    public class RM_NoteGame:RM_Note
    {
        private RM_BiofeedbackLevel parent;
        public RM_BiofeedbackLevel Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public RM_NoteGame(RM_BiofeedbackLevel parent)
            : base()
        {
            this.parent = parent;

        }
        /// <summary>
        /// Leaves Parent null, so Commit, Remove and the read properties throw
        /// NullReferenceException until Parent is assigned.
        /// </summary>
        public RM_NoteGame():base()
        {

        }

          public bool Remove()
        {
            // Searches notes under every training, so a Name shared by two notes anywhere makes
            // Single throw. The match is the Id element, and its parent, the Note, is what gets
            // removed.
            this.Parent.Parent.Parent.Parent.Xml.Descendants("BiofeedbackGlobalDetails").Elements().Descendants("BiofeedbackUseDetails").Elements().Descendants("BiofeedbackLevelDetails").Elements().Descendants("NoteDetails").Elements().Descendants()
                 .Where(n => n.Name == "Id" && n.Value == Name).Single().Parent.Remove();

          this.Parent.Parent.Parent.Parent.Save();


            // Always true; a failed lookup surfaces as an exception instead.
            return true;
        }
        /// <summary>
        /// Appends this note to its level's NoteDetails and saves; each Single throws if the
        /// training, global entry or level is missing or duplicated.
        /// </summary>
        public bool Commit()
        {
            XDocument xmlTarget = Parent.Parent.Parent.Parent.Xml;

            // Uses with the same GameId are not narrowed by Single, so their levels are pooled
            // before the Single on the level Id runs.
            var query = xmlTarget.Descendants("Trainings").Elements("Training").Where(n => n.Elements("Id").Single().Value == Parent.Parent.Parent.Parent.Name).Single()
                .Elements("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(n => n.Elements("Id").Single().Value == Parent.Parent.Parent.IdGameGlobal.ToString()).Single()
               .Elements("BiofeedbackUseDetails").Elements("BiofeedbackUse").Where(n => n.Elements("GameId").Single().Value == Parent.Parent.IdGame.ToString())
            .Elements("BiofeedbackLevelDetails").Elements("BiofeedbackLevel").Where(n => n.Elements("Id").Single().Value == Parent.Id.ToString()).Single().Elements("NoteDetails");

            XElement nouveauItemParent = new XElement("Note");
            nouveauItemParent.Add(new XElement("Id", Name));
            nouveauItemParent.Add(new XElement("FileName", FilePath));
            nouveauItemParent.Add(new XElement("Comment", Comment));
            nouveauItemParent.Add(new XElement("UserId", Convert.ToString(User)));
            nouveauItemParent.Add(new XElement("Date", NoteDate));

            // The NoteDetails element must already exist, or Last throws.
            XElement last = query.Last();
            last.Add(nouveauItemParent);

            Parent.Parent.Parent.Parent.Save();
            return true;
        }

        // The note as stored, read by the report: its file name is the title, its comment the body.
        private XElement Stored
        {
            // Each read runs this document-wide lookup again. It throws before Commit, or if two
            // notes share the Name.
            get { return Parent.Parent.Parent.Parent.Xml.Descendants("Note").Single(n => n.Elements("Id").Single().Value == Name); }
        }

        public IEnumerable<XElement> NoteTitles
        {
            get { return Stored.Elements("FileName"); }
        }

        public IEnumerable<XElement> NoteBody
        {
            get { return Stored.Elements("Comment"); }
        }

        public DateTime GameStartedAt
        {
            get { return NoteDate; }
        }
    }
}
