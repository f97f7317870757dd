/*
 * Represents one BiofeedbackUse element under a global entry and reaches the XML document through
 * Parent.Parent, which is the training. Each method finds its element again by walking from the
 * training's Name to the global entry's IdGameGlobal and then to this GameId, so those values must
 * match the document. CreateBiofeedbackLevel appends a level with the next Id and Remove deletes
 * the use; both save through the training.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RM;

namespace GarvoRio_Manager
{
    public partial class RM_BiofeedbackGameUse
    {
        private RM_BiofeedbackGameGlobal parent;
        private List<RM_BiofeedbackLevel> biofeedbackLevels;
        private int idGame;

        public RM_BiofeedbackGameUse(int idGame, RM_BiofeedbackGameGlobal parent)
        {
            this.idGame = idGame;
            this.parent = parent;
        }
       
        public RM_BiofeedbackGameGlobal Parent
        {
            get { return parent; }
        }

        public List<RM_BiofeedbackLevel> BiofeedbackLevels
        {
            get { return biofeedbackLevels; }
            set { biofeedbackLevels = value; }
        }

        public int IdGame
        {
            get { return idGame; }
            // Changing IdGame only changes the lookup key and the document keeps the old GameId,
            // so later lookups no longer find the stored use unless the two match.
            set { idGame = value;}
        }

        public RM_BiofeedbackLevel CreateBiofeedbackLevel(int level)
        {
            XDocument xmlTarget = Parent.Parent.Xml;
            XElement nouveauItemParent;

            // The query is deferred, so Count and Last each run the whole walk again.
            var query = from c in xmlTarget.Elements("Trainings").Elements("Training").Where(n => n.Elements("Id").Single().Value == Parent.Parent.Name).Single().Elements("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(a=>a.Elements("Id").Single().Value==Parent.IdGameGlobal.ToString()).Single().Element("BiofeedbackUseDetails").Elements("BiofeedbackUse").Where(n=>n.Element("GameId").Value==IdGame.ToString()).Single().Element("BiofeedbackLevelDetails").Elements()
                       select c;
            // The new Id is one more than the Id of the last level in document order, not the
            // largest: levels 0, 1 and 4 give 5, and no levels give 0. A non-numeric Id makes
            // Convert.ToInt32 throw.
            if (query.Count() != 0)
            {
                nouveauItemParent = new XElement("BiofeedbackLevel",
                               new XElement("Id", (Convert.ToInt32(query.Last().Element("Id").Value) + 1).ToString()));
            }
            else
            {
                nouveauItemParent = new XElement("BiofeedbackLevel",
                               new XElement("Id", "0"));
            }
            // NoteDetails is created empty so that RM_NoteGame.Commit has a place to append notes.
            nouveauItemParent.Add(new XElement("Level", level.ToString()), new XElement("NoteDetails"));

            // The new level goes into the BiofeedbackLevelDetails of the use, beside the levels there.
            XElement monItemQuiVaChanger = xmlTarget.Elements("Trainings").Elements("Training").Where(n => n.Elements("Id").Single().Value == Parent.Parent.Name).Single().Elements("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(a=>a.Elements("Id").Single().Value==Parent.IdGameGlobal.ToString()).Single().Element("BiofeedbackUseDetails").Elements("BiofeedbackUse").Where(n=>n.Element("GameId").Value==IdGame.ToString()).Single().Element("BiofeedbackLevelDetails");
            monItemQuiVaChanger.Add(nouveauItemParent);

            Parent.Parent.Save();

            // The returned level is not added to BiofeedbackLevels.
            return new RM_BiofeedbackLevel(level, Convert.ToInt32(nouveauItemParent.Element("Id").Value), this);
        }

        /// <summary>
        /// Removes this game use from its global entry and saves.
        /// </summary>
        public void Remove()
        {
            // Where with Remove deletes every use with this GameId and does nothing if none
            // matches, but Single still throws if the training or global entry is missing or
            // duplicated.
            this.Parent.Parent.Xml.Root.Elements("Training").Single(n => n.Element("Id").Value == this.Parent.Parent.Name)
                .Element("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Single(n => n.Element("Id").Value == this.Parent.IdGameGlobal.ToString())
                .Element("BiofeedbackUseDetails").Elements("BiofeedbackUse").Where(n => n.Element("GameId").Value == IdGame.ToString()).Remove();

            this.Parent.Parent.Save();
        }

        /// <summary>The elements played at the use's level.</summary>
        public List<RM_BiofeedbackElement> BiofeedbackElements { get; set; }

        /// <summary>The level the use was played at last.</summary>
        public RM_BiofeedbackLevel BiofeedbackLevel
        {
            // Null when the list is unset or empty.
            get { return biofeedbackLevels == null ? null : biofeedbackLevels.LastOrDefault(); }
        }
    }  

}
