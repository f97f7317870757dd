using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GarvoRio_Manager
{
    /// <summary>
    /// A global biofeedback entry in a training, grouping the game uses created under it.
    /// </summary>
    public class RM_BiofeedbackGameGlobal
    {
        private string gameName;
        private List<RM_BiofeedbackGameUse> biofeedbackGameUses;
        private RM_BiofeedbackTraining parent;
        private int idGameGlobal;

        public RM_BiofeedbackGameGlobal(int idGameGlobal, RM_BiofeedbackTraining parent)
        {
            this.idGameGlobal = idGameGlobal;
            this.parent = parent;
        }
        
        public string GameName
        {
            get { return gameName; }
            set { gameName = value; }
        }

        public List<RM_BiofeedbackGameUse> BiofeedbackGameUses
        {
            get { return biofeedbackGameUses; }
            set { biofeedbackGameUses = value; }
        }
        
        public RM_BiofeedbackTraining Parent
        {
            get { return parent ; }
        }

        public int IdGameGlobal
        {
            get { return idGameGlobal; }
            set { idGameGlobal = value; }
        }

        /// <summary>
        /// Adds a game use whose Id and GameId both equal idGame and saves; no duplicate check is
        /// made, so a repeated idGame makes later Single lookups on GameId throw.
        /// </summary>
        public RM_BiofeedbackGameUse CreateBiofeedbackGameUse(int idGame)
        {
            XDocument xmlTarget = Parent.Parent.Xml; 

            XElement nouveauItemParent = new XElement("BiofeedbackUse",
                           new XElement("Id", idGame.ToString()),
                           new XElement("GameId", idGame.ToString())); 

            var query = from c in xmlTarget.Elements("Trainings").Elements("Training").Where(e=>e.Element("Id").Value==Parent.Parent.Name).Single().Element("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(n=>n.Elements("Id").Single().Value==IdGameGlobal.ToString()).Single().Element("BiofeedbackUseDetails").Elements()
                       select c;

            // With no use yet, the target is the BiofeedbackUseDetails element; otherwise the new
            // use is added inside the last existing use.
            if (query.Count() == 0)
            {
                // Element above returns the first BiofeedbackUseDetails; this fallback takes the
                // last of them.
                query = from c in xmlTarget.Elements("Trainings").Elements("Training").Where(e => e.Element("Id").Value == Parent.Parent.Name).Single().Element("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(n => n.Elements("Id").Single().Value == IdGameGlobal.ToString()).Single().Elements("BiofeedbackUseDetails").ToList()
                        select c;
            }

            XElement monItemQuiVaChanger = query.Last();
            monItemQuiVaChanger.Add(nouveauItemParent);

            Parent.Parent.Manager.Save();

            return new RM_BiofeedbackGameUse(idGame, this);
        }
    }
}
