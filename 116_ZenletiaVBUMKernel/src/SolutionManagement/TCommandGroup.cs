using System.Collections.Generic;
using System.Xml.Serialization;

using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// This is the node that maps into the Command tag in XML.
    /// It contains the Description of the command (what kind of command it is, ie: "Add Reference To Project") and all the individual commands needed to execute
    /// the operations.
    /// </summary>
    public class TCommandGroup
    {
        public TCommandGroup()
        {
        }
        /// <summary>
        /// The save flag is kept only in memory; it is marked XmlIgnore, so a group read back from
        /// XML always has it false.
        /// </summary>
        public TCommandGroup(string description, bool save)
        {
            this.Description = description;
            this.Save = save;
        }

        [XmlAttribute]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private List<ICommand> commands = new List<ICommand>();
        /// <summary>
        /// Each command is written as a SolutionCommand or ReferenceCommand element according to
        /// its runtime type, so a new command type needs its own XmlElement entry here to
        /// round-trip.
        /// </summary>
        [XmlElement("SolutionCommand", typeof(TSolutionCommand))]
        [XmlElement("ReferenceCommand", typeof(TReferenceCommand))]
        [XmlElement("TCommand", typeof(ICommand))]
        public List<ICommand> Commands
        {
            get { return commands; }
            set { commands = value; }
        }

        private bool save = false;
        [XmlIgnore]
        public bool Save
        {
            get { return save; }
            set { save = value; }
        }

        private string description = "";

        /// <summary>
        /// Executes all individual sub-commands
        /// </summary>
        public void Execute(VBSolution solution)
        {
            foreach (ICommand iCommand in commands)
            {
                iCommand.Execute(solution);
            }
        }

        /// <summary>
        /// UnExecutes each individual command starting with the last.
        /// </summary>
        public void UnExecute(VBSolution solution)
        {
            // Commands are undone in reverse order so that each one sees the state its own Execute
            // left behind; an empty group does nothing.
            if (commands.Count > 0)
            {
                if (commands.Count == 1)
                    commands[0].UnExecute(solution);
                else
                    for (int i = commands.Count - 1; i >= 0; i--)
                        commands[i].UnExecute(solution);
            }
        }
    }
}
