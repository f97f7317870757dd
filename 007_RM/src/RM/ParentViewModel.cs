using System.Collections.Generic;
using GalaSoft.MvvmLight.Command;

namespace RM
{
    /// <summary>
    /// What the pages share (App.ParentViewModel): TraningStateChanged runs with true when a training
    /// starts and with false when it has ended.
    /// </summary>
    public class ParentViewModel
    {
        public TrainingStateCommand TraningStateChanged = new TrainingStateCommand();
    }

    /// <summary>
    /// A command that runs the commands each page adds to it with +=.
    /// </summary>
    public class TrainingStateCommand : RelayCommand<bool>
    {
        private readonly List<RelayCommand<bool>> commands;

        public TrainingStateCommand() : this(new List<RelayCommand<bool>>())
        {
        }

        private TrainingStateCommand(List<RelayCommand<bool>> commands)
            : base(state => commands.ForEach(command => command.Execute(state)), true)
        {
            this.commands = commands;
        }

        public static TrainingStateCommand operator +(TrainingStateCommand all, RelayCommand<bool> command)
        {
            all.commands.Add(command);
            return all;
        }
    }
}
