/*
 * Represents one BiofeedbackGlobal entry of a training and adds game uses to it in the XML
 * document held by the parent RM_BiofeedbackTraining. CreateBiofeedbackGameUse finds the entry by
 * the training's Name and this IdGameGlobal, appends a BiofeedbackUse element, saves through the
 * parent and returns the matching in-memory use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GarvoRio_Manager
{
    public class RM_BiofeedbackGameGlobal
    {
        private string gameName;
        private List<RM_BiofeedbackGameUse> biofeedbackGameUses;
        private RM_BiofeedbackTraining parent;
        private int idGameGlobal;

        /// <summary>
        /// GameName and BiofeedbackGameUses stay null until the caller sets them.
        /// </summary>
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

        public RM_BiofeedbackGameUse CreateBiofeedbackGameUse(int idGame)
        {
            XDocument xmlTarget = Parent.Xml; 

            // The same idGame fills both Id and GameId, so idGame 7 gives Id 7 and GameId 7. A
            // second call with 7 adds a second use with that GameId, and later Single lookups on
            // it then throw.
            XElement nouveauItemParent = new XElement("BiofeedbackUse",
                           new XElement("Id", idGame.ToString()),
                           new XElement("GameId", idGame.ToString()),
                           new XElement("BiofeedbackLevelDetails")); 

            // The new use goes into the BiofeedbackUseDetails of the global entry, beside the uses there.
            XElement monItemQuiVaChanger = xmlTarget.Elements("Trainings").Elements("Training").Where(e=>e.Element("Id").Value==Parent.Name).Single().Element("BiofeedbackGlobalDetails").Elements("BiofeedbackGlobal").Where(n=>n.Elements("Id").Single().Value==IdGameGlobal.ToString()).Single().Element("BiofeedbackUseDetails");
            monItemQuiVaChanger.Add(nouveauItemParent);

            Parent.Save();

            // The returned use starts with an empty level list and is not added to
            // BiofeedbackGameUses.
            return new RM_BiofeedbackGameUse(idGame, this) { BiofeedbackLevels = new List<RM_BiofeedbackLevel>() };
        }
    }
}
