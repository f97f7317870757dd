/*
 * Backs the training template selector. On construction it reads every stored template into
 * Templates. The create command stores a new empty template, appends it to that list and selects
 * it. The save-and-exit command only broadcasts a SaveAndExitMessage through the default messenger
 * and leaves the handling to whatever is registered for that message.
 */
using System.Collections.ObjectModel;
using Acme.Common.Infrastructure;
using Acme.GarvoRio.GarvoRioManager.UI.Src.Main.Services;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RM.Targets;

namespace RM
{
    public class TrainingTemplateSelectorViewModel : ObservableObject
    {
        // training names
        private string templateName = null;
        public string TrainingName
        {
            get { return templateName; }
            set
            {
                templateName = value;
            }
        }        

        // commands
        private RelayCommand saveAndExitCommand;
        public RelayCommand SaveAndExitCommand
        {
            // The command is created on the first read and then reused, so bindings that read the
            // property repeatedly get the same instance.
            get { return saveAndExitCommand ?? (saveAndExitCommand = new RelayCommand(() => Messenger.Default.Send(new SaveAndExitMessage()))); }
            set { saveAndExitCommand = value; }
        }

        private RelayCommand createEmptyCommand;
        public RelayCommand CreateEmptyCommand
        {
            get { return createEmptyCommand ?? (createEmptyCommand = new RelayCommand(() => CreateTemplate())); }
            set { createEmptyCommand = value; }
        }

        /// <summary>
        /// Loading here means Templates is already filled before any command can run, and
        /// CreateTemplate appends to that list.
        /// </summary>
        public TrainingTemplateSelectorViewModel()
        {
            LoadTemplates();
        }        

        // loads list of training templates
        private void LoadTemplates()
        {
            Templates = new ObservableCollection<TrainingTemplate>(TrainingTemplate.GetTemplates());
        }
        
        // stores an empty template and selects it
        private void CreateTemplate()
        {
            // Add runs before the template joins the list, so the listed template already carries
            // the id returned by the insert. A new template keeps its defaults: evaluation and
            // default are both true, and it has no XData.
            TrainingTemplate template = new TrainingTemplate();
            template.Add();
            Templates.Add(template);
            SelectedTemplate = template;
        }

        private ObservableCollection<TrainingTemplate> templates = null;           
        public ObservableCollection<TrainingTemplate> Templates
        {
            get { return templates; }
            set { templates = value; }
        }
        

        private TrainingTemplate selectedTemplate = null;
        public TrainingTemplate SelectedTemplate
        {
            get { return selectedTemplate; }
            set { selectedTemplate = value; }
        }        

        // previewed training template, after save will be loaded
        private TrainingTemplate chosenTrainingTemplate = null;
        public TrainingTemplate ChosenTrainingTemplate
        {
            get { return chosenTrainingTemplate; }
            set { chosenTrainingTemplate = value; }
        }        
    }

}
