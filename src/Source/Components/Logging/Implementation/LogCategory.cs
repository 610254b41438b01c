/*
 * String constants for the category argument of Log and ILogger, which Log places inside the
 * bracketed category prefix. The default category Log uses, "General", is not among these
 * constants, and no shown code checks a category against them.
 */
namespace Maps.Logging
{
    public class LogCategory
    {
        public const string All = "All";
        public const string Communication = "Communication";
        public const string Configuration = "Configuration";
        public const string Developer1 = "Developer1";
        public const string Developer2 = "Developer2";
        public const string Hardware = "Hardware";
        public const string InternalError = "InternalError";
        public const string MethodInvocation = "MethodInvocation";
        public const string Notification = "Notification";
        public const string Parameter = "Parameter";
        public const string Service = "Service";
        public const string Startup = "Startup";
        public const string StateChange = "StateChange";
        public const string Synchronization = "Synchronization";
    }
}
