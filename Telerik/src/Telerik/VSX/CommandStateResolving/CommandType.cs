namespace Telerik.VSX.CommandStateResolving
{
    /// <summary>
    /// Where a command stands: in the product's main menu or in the solution explorer's context menu.
    /// </summary>
    public enum CommandPosition
    {
        Main,
        Context
    }

    /// <summary>
    /// The commands every product offers. A product's own commands derive from this class; each
    /// value is one instance, compared by reference.
    /// </summary>
    public class CommandType
    {
        protected CommandType()
        {
        }

        public CommandPosition CommandPosition { get; protected set; }

        public static readonly CommandType ConfigureMain = new CommandType { CommandPosition = CommandPosition.Main };
        public static readonly CommandType ConfigureContext = new CommandType { CommandPosition = CommandPosition.Context };
        public static readonly CommandType ConvertMain = new CommandType { CommandPosition = CommandPosition.Main };
        public static readonly CommandType ConvertContext = new CommandType { CommandPosition = CommandPosition.Context };
        public static readonly CommandType UpgradeMain = new CommandType { CommandPosition = CommandPosition.Main };
        public static readonly CommandType UpgradeContext = new CommandType { CommandPosition = CommandPosition.Context };
        public static readonly CommandType CreateScenarioMain = new CommandType { CommandPosition = CommandPosition.Main };
        public static readonly CommandType CreateScenarioContext = new CommandType { CommandPosition = CommandPosition.Context };
    }

    public class CommandState
    {
        public bool Enabled { get; set; }

        public bool Visible { get; set; }
    }
}
