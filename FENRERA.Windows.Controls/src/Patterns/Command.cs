using System.Windows.Forms;

namespace FENRERA.Windows.Patterns
{
    /// <summary>An action that menu items and buttons run through ToolStripItemCommander.</summary>
    public class Command
    {
        public delegate void Action();

        private readonly Action _action;

        public Command(Action action)
        {
            _action = action;
        }

        public void Execute()
        {
            _action();
        }
    }

    public static class ToolStripItemCommander
    {
        /// <summary>Clicking the item executes the command.</summary>
        public static void Connect(ToolStripItem item, Command command)
        {
            item.Click += delegate { command.Execute(); };
        }
    }
}
