/*
 * Keeps a process-wide undo/redo history of command groups for one VBSolution. Commands passed to
 * Compute are executed at once and, when they succeed, appended to the current group.
 * NewCommandGroup first drops any undone groups above currentIndex. Undo reverses the current
 * group and steps back one position; Redo steps forward and runs the next group again. Initialize
 * loads saved groups, and GetSaveCommandList trims the history to the groups flagged for saving.
 * Several members act on the static Instance while others act on this, so they are meant to be
 * called on Instance.
 */
using System.Collections.Generic;
using Zenletia.VBUMKernel.Interfaces;
using System;
using System.Xml.Serialization;
namespace Zenletia.VBUMKernel.SolutionManagement
{
	public class TUser
	{
        #region Private members
        /// <summary>
        /// Created lazily by the Instance getter; the setter can replace it.
        /// </summary>
        private static TUser instance = null;
        private List<TCommandGroup> commandGroupList = new List<TCommandGroup>();
        /// <summary>
        /// Position of the current group in commandGroupList; -1 after everything has been undone.
        /// Groups above it can be redone.
        /// </summary>
        private int currentIndex = 0;
        /// <summary>
        /// The group that receives new commands and that Undo reverses; null when there is nothing
        /// to undo.
        /// </summary>
        private TCommandGroup currentCommandGroup;
        #endregion Private members

        public VBSolution GVBUpgradeSolution;

        #region Properties

        #region Public properties
        [XmlIgnore]
        public TCommandGroup CurrentCommandGroup
        {
            get
            {
                return currentCommandGroup;
            }
            set
            {
                currentCommandGroup = value;
            }
        }
        #endregion Public properties

		public List<TCommandGroup> CommandGroupList
		{
			get
			{
				return commandGroupList;
			}
			set
			{
				commandGroupList = value;
			}
		}
		public static TUser Instance
		{
			get
			{
                if (instance == null)
                    instance = new TUser();
				return instance;
			}
			set
			{
				instance = value;
			}

		}
        #endregion Properties

		public void Initialize(VBSolution solution)
		{
			// Loaded groups count as already applied: the last one becomes current, so Undo starts
			// there and there is nothing to redo.
			Instance.GVBUpgradeSolution = solution;
			Instance.CurrentCommandGroup = null;
			Instance.CommandGroupList.Clear();
			if (solution.CommandGroupList.Count >= 1)
			{
				Instance.CommandGroupList.AddRange(solution.CommandGroupList);
				Instance.currentIndex = Instance.CommandGroupList.Count - 1;
				Instance.CurrentCommandGroup = Instance.CommandGroupList[Instance.currentIndex];
			}
		}

		public void NewCommandGroup(string description, bool save)
		{
            // Drops the redo branch first; with five groups and currentIndex 2, groups 3 and 4 are
            // removed and the new group takes index 3.
            this.RemoveOnesInFront();

			currentCommandGroup = new TCommandGroup(description, save);
            this.commandGroupList.Add(currentCommandGroup);
            this.currentIndex = this.commandGroupList.Count - 1;
		}
        
		public bool Undo()
		{
			if (currentCommandGroup != null)
			{
				// After the current group is undone, the one before it becomes current; undoing
				// index 0 leaves index -1 and no current group, so the next Undo logs "cannot
				// undo".
				currentCommandGroup.UnExecute(Instance.GVBUpgradeSolution);

                if (this.currentIndex > -1)
                    this.currentIndex--;

                if (this.currentIndex > -1 && this.currentIndex < this.commandGroupList.Count)
                    this.currentCommandGroup = this.commandGroupList[this.currentIndex];
                else
                    this.currentCommandGroup = null;
				return true;
			}
			Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "cannot undo");
			return false;
		}

		public bool Redo()
		{
			// Needs a group above currentIndex; with index -1 and two groups, Redo runs group 0
			// again and makes it current.
			if (this.currentIndex + 1 < this.commandGroupList.Count)
			{
                this.currentIndex++;

                if (this.currentIndex > -1 && this.currentIndex < this.commandGroupList.Count)
                    this.currentCommandGroup = this.commandGroupList[this.currentIndex];
                else
                    this.currentCommandGroup = null;

                if (currentCommandGroup != null)
                {
                    currentCommandGroup.Execute(Instance.GVBUpgradeSolution);
                    return true;
                }
			}
			Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "cannot redo");
			return false;
		}

        /// <summary>
        /// Each Compute overload wraps its arguments in a command and hands it to
        /// ExecuteNewCommand.
        /// </summary>
        public void Compute(ActionType action, IReference iRef, string projectPath)
        {
            ICommand command = new TReferenceCommand(action, iRef, projectPath);
            this.ExecuteNewCommand(command);
        }

        public void Compute(ActionType action, string info, string projectPath)
        {
            ICommand command = new TSolutionCommand(action, info, projectPath);
            this.ExecuteNewCommand(command);
        }

        public void Compute(ActionType action, IReference iRef, string projectPath, string resRef)
        {
            ICommand command = new TReferenceCommand(action, iRef, projectPath, resRef);
            this.ExecuteNewCommand(command);
        }

        private void ExecuteNewCommand(ICommand command)
        {
            // A command is recorded only if Execute returns true. With no current group, one is
            // created with save set to false, which also drops any redo groups, and
            // GetSaveCommandList will later discard it.
            if (command.Execute(Instance.GVBUpgradeSolution))
            {
                if (this.currentCommandGroup == null)
                    this.NewCommandGroup("Forced define group", false);
                this.currentCommandGroup.Commands.Add(command);
            }
        }

		public List<TCommandGroup> GetSaveCommandList()
		{
            // Redo groups are dropped first; then each group not flagged Save is removed. The
            // counter advances only past kept groups, because RemoveAt shifts later groups down;
            // removing an earlier group lowers currentIndex to keep it on the same group. If the
            // current group is removed, RemoveCurrentCommandGroup makes the last remaining group
            // current.
            this.RemoveOnesInFront();

            int commandGroupListIndex = 0;
            while (commandGroupListIndex < this.commandGroupList.Count)
            {
                if (!this.commandGroupList[commandGroupListIndex].Save)
                {
                    if (this.currentCommandGroup.Equals(this.commandGroupList[commandGroupListIndex]))
                    {
                        this.RemoveCurrentCommandGroup();
                    }
                    else
                    {
                        this.commandGroupList.RemoveAt(commandGroupListIndex);
                        if (commandGroupListIndex < this.currentIndex)
                            this.currentIndex--;
                    }
                }
                else
                {
                    commandGroupListIndex++;
                }
            }

			return commandGroupList;
		}

        private void RemoveOnesInFront()
        {
            // Index -1 means everything was undone, so the whole list goes; otherwise everything
            // after the index is removed, for example count 4 and index 1 give RemoveRange(2, 2).
            if (this.currentIndex == -1)
            {
                this.commandGroupList.Clear();
            }
            else
            {
                if (currentIndex < this.commandGroupList.Count - 1)
                    this.commandGroupList.RemoveRange(currentIndex + 1, this.commandGroupList.Count - (currentIndex + 1));
            }
        }
        
		public string GetNextUndoDescription()
		{
			// The group Undo would reverse; an empty string when there is none.
			if (currentCommandGroup != null)
			{
				return currentCommandGroup.Description;
			}
			return "";
			}

		public string GetNextRedoDescription()
		{
			// Returns the group Redo would run; with three groups and currentIndex 1, this is
			// group 2.
			if (this.currentIndex + 1  < this.commandGroupList.Count && this.currentIndex + 1 > -1 && this.currentIndex + 1 < this.commandGroupList.Count)
            {
                return this.commandGroupList[this.currentIndex + 1].Description;
			}
			return "";
		}

		public void ApplyIgnoreWarnings()
		{
			// Runs again only ignoreWarning commands, from the first group up to and including the
			// current one, so undone groups are skipped; nothing runs when there is no current
			// group. ApplyAllCommands covers every other action.
			if (Instance.CurrentCommandGroup != null)
			{
				foreach (TCommandGroup commandGroup in Instance.CommandGroupList)
				{
					foreach (ICommand command in commandGroup.Commands)
					{
						if (command.Action == ActionType.ignoreWarning)
						{
                            Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "Command " + command.Action.ToString() + " being applied to " + command.Target);
                            command.Execute(Instance.GVBUpgradeSolution);
						}
					}
					if (commandGroup == Instance.CurrentCommandGroup)
						break;
				}
			}
		}

		public void Clear()
		{
			CommandGroupList.Clear();
			GVBUpgradeSolution = null;
			CurrentCommandGroup = null;
		}

		/// <summary>
		/// After removal, the current group becomes the last one in the list, not the one before
		/// it. currentIndex moves to that last position.
		/// </summary>
		public void RemoveCurrentCommandGroup()
		{
			//remove the commands from the list
			try
			{
				// After removal, currentIndex points at the last remaining group, or -1 when the
				// list is empty.
				CommandGroupList.Remove(CurrentCommandGroup);
				this.currentIndex = CommandGroupList.Count - 1;
				CurrentCommandGroup = null;
				if (CommandGroupList.Count > 0)
				{
					this.CurrentCommandGroup = CommandGroupList[this.commandGroupList.Count - 1];
				}
			}
		    catch (Exception e)
		    {
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception removing current command group. " + e.Message);
            }
		}

		public void RemoveCommandsOfProject(String remove)
		{
			// Removes every command whose Target matches ignoring case. j-- and i-- keep the loops
			// on the item that shifted into the removed slot. A group left empty is removed; if it
			// was the current group, the group before it becomes current, or none when it was
			// first.
			for (int i = 0; i < CommandGroupList.Count; i++)
			{
				for (int j = 0; j < CommandGroupList[i].Commands.Count; j++)
				{
					if (CommandGroupList[i].Commands[j].Target.Equals(remove, StringComparison.OrdinalIgnoreCase))
					{
						CommandGroupList[i].Commands.RemoveAt(j);
						j--;
					}
				}
				if (CommandGroupList[i].Commands.Count == 0)
				{
					CommandGroupList.RemoveAt(i);
					if (CurrentCommandGroup != null && CommandGroupList.Contains(CurrentCommandGroup))
					{
						this.currentIndex = CommandGroupList.IndexOf(CurrentCommandGroup);
					}
					else if (CurrentCommandGroup != null)
					{
						this.currentIndex = i - 1;
						CurrentCommandGroup = i > 0 ? CommandGroupList[i - 1] : null;
					}
					i--;
				}
			}
		}
		public void ApplyAllCommands()
		{
			// Replays all commands except ignoreWarning in list order up to and including the
			// current group, logging each one at DEBUG; nothing runs when there is no current
			// group.
			if (Instance.CurrentCommandGroup == null)
				return;
			foreach (TCommandGroup commandGroup in Instance.CommandGroupList)
			{
				foreach (ICommand command in commandGroup.Commands)
				{
					if (command.Action != ActionType.ignoreWarning)
					{
						Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, "Command " + command.Action.ToString() + " being applied to " + command.Target);
						command.Execute(Instance.GVBUpgradeSolution);
					}
				}
				if (commandGroup == Instance.CurrentCommandGroup)
					break;
			}
		}
	}

}
