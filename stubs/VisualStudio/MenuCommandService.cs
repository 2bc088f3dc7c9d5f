// Stand-in for Visual Studio, which can't be had here. This file holds the menu command service a
// package registers its commands with; the runner lists and invokes them.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace VisualStudio.StandIn
{
    public sealed class StandInMenuCommandService : IMenuCommandService
    {
        readonly List<MenuCommand> commands = new List<MenuCommand>();
        readonly DesignerVerbCollection verbs = new DesignerVerbCollection();

        /// <summary>
        /// The commands in the order they were added.
        /// </summary>
        public IList<MenuCommand> Commands
        {
            get { return this.commands; }
        }

        public DesignerVerbCollection Verbs
        {
            get { return this.verbs; }
        }

        /// <summary>
        /// A second command with the same id throws, as in Visual Studio.
        /// </summary>
        public void AddCommand(MenuCommand command)
        {
            if (this.FindCommand(command.CommandID) != null)
            {
                throw new InvalidOperationException("A command with the id " + command.CommandID + " is already registered.");
            }

            this.commands.Add(command);
        }

        public void RemoveCommand(MenuCommand command)
        {
            this.commands.Remove(command);
        }

        public MenuCommand FindCommand(CommandID commandID)
        {
            return this.commands.Find(c => c.CommandID.Equals(commandID));
        }

        public bool GlobalInvoke(CommandID commandID)
        {
            var command = this.FindCommand(commandID);
            if (command == null)
            {
                return false;
            }

            command.Invoke();
            return true;
        }

        /// <summary>
        /// There are no menus to show; the request is reported.
        /// </summary>
        public void ShowContextMenu(CommandID menuID, int x, int y)
        {
            Console.WriteLine("[Context menu] " + menuID);
        }

        public void AddVerb(DesignerVerb verb)
        {
            this.verbs.Add(verb);
        }

        public void RemoveVerb(DesignerVerb verb)
        {
            this.verbs.Remove(verb);
        }
    }
}
