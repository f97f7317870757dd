using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GarvoRio_Manager
{
    /// <summary>
    /// One game used within a global biofeedback entry, holding its difficulty levels and notes.
    /// </summary>
    public class RM_BiofeedbackGameUse
    {
        private RM_BiofeedbackGameGlobal parent;
        private List<RM_BiofeedbackLevel> biofeedbackLevels;
        private int idGame;
        private List<RM_NoteGame> notes;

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
            set { idGame = value;}
        }

        public List<RM_NoteGame> Notes
        {
            get { return notes; }

            set { notes = value; }
        }

        /// <summary>
        /// Adds a level with the next Id and saves; returns the model for it.
        /// </summary>
        public RM_BiofeedbackLevel CreateBiofeedbackLevel(int level)
        {
            XDocument xmlTarget = Parent.Parent.Xml;
            XElement nouveauItemParent;

            var query = from c in xmlTarget.Elements("Trainings").Elements("Training").Where(n => n.Elements("Id").Single().Value == Parent.Parent.Name).Single().Elements("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(a=>a.Elements("Id").Single().Value==Parent.IdGameGlobal.ToString()).Single().Element("BiofeedbackUseDetails").Elements("BiofeedbackUse").Where(n=>n.Element("GameId").Value==IdGame.ToString()).Single().Element("BiofeedbackLevelDetails").Elements()
                       select c;
            // The new Id is the last level's Id plus one, so Ids follow document order, not the
            // maximum: levels with Ids 0,1,4 give 5, but 4,1 gives 2. With no levels the Id is
            // "0".
            if (query.Count() != 0)
            {
                // Convert.ToInt32 throws if the last child has no numeric Id.
                nouveauItemParent = new XElement("BiofeedbackLevel",
                               new XElement("Id", (Convert.ToInt32(query.Last().Element("Id").Value) + 1).ToString()));
            }
            else
            {
                nouveauItemParent = new XElement("BiofeedbackLevel",
                               new XElement("Id", "0"));
            }
            nouveauItemParent.Add(new XElement("Level", level.ToString()));

            // The same path is queried again so the element to append to can be chosen.
            query = xmlTarget.Elements("Trainings").Elements("Training").Where(n => n.Elements("Id").Single().Value == Parent.Parent.Name).Single().Elements("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(n => n.Elements("Id").Single().Value == Parent.IdGameGlobal.ToString()).Single(). Element("BiofeedbackUseDetails").Elements("BiofeedbackUse").Where(n => n.Element("GameId").Value == IdGame.ToString()).Single().Element("BiofeedbackLevelDetails").Elements();

            // With no level yet, the target falls back to the BiofeedbackLevelDetails element;
            // otherwise the new level is added inside the last existing level.
            if (query.Count() == 0)
            {
               
                query = from c in xmlTarget.Elements("Trainings").Elements("Training").Where(n => n.Elements("Id").Single().Value == Parent.Parent.Name).Single().Elements("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(a=>a.Elements("Id").Single().Value==Parent.IdGameGlobal.ToString()).Single().Element("BiofeedbackUseDetails").Elements("BiofeedbackUse").Where(n=>n.Element("GameId").Value==IdGame.ToString()).Single().Elements("BiofeedbackLevelDetails").ToList()  
                        select c;
            }

            XElement monItemQuiVaChanger = query.Last();
            monItemQuiVaChanger.Add(nouveauItemParent);

            Parent.Parent.Parent.Manager.Save();

            return new RM_BiofeedbackLevel(level, Convert.ToInt32(nouveauItemParent.Element("Id").Value), this);
        }

        /// <summary>
        /// Removes a BiofeedbackLevelDetails whose Id matches the name four levels up and saves.
        /// </summary>
        public void Remove()
        {
            // Single requires exactly one BiofeedbackUseDetails in the whole document and exactly
            // one matching level section; otherwise it throws.
            this.Parent.Parent.Parent.Parent.Xml.Descendants("BiofeedbackGlobalDetails").Descendants("BiofeedbackUseDetails").Single().Descendants("BiofeedbackLevelDetails")
               .Select(n => new
               {
                   idParent = Convert.ToInt32(n.Element("Id").Value),
                   parent = n
               })

               .Where(n => n.idParent == Convert.ToInt32(this.Parent.Parent.Name)).Single().parent.Remove();

            this.Parent.Parent.Parent.Parent.Manager.Save();

        }
    }  

}
