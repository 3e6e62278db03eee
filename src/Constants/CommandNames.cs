namespace HomeTrading.SystemManagement.Constants
{
    /// <summary>
    /// This class provides the list of the commands associated with the System Management module.
    /// </summary>
    public class CommandNames: Interface.Constants.CommandNames
    {
        /// <summary>
        /// Handlers in ModuleController match these values by string, so renaming one unhooks its
        /// invokers.
        /// </summary>
        public const string Exit = "Exit";
        public const string Options = "Options";

        public const string Logout = "Logout";
        public const string Lock = "Lock";
      
        public const string Changepass = "Changepass";
        public const string Restart = "Restart";
    }
}
