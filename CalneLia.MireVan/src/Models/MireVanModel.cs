using System;
using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>
    /// What the main window's page shows: its name (the page's fragment), the tile groups, the
    /// commands and the open companies. It is handed to the page as its "external" host object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MireVanModel : IDisposable
    {
        public string Name { get; set; }

        public bool isEntity { get; set; }

        public MireVanGroups Groups { get; } = new MireVanGroups();

        public MireVanCommands Commands { get; } = new MireVanCommands();

        public MireVanCompanies Companies { get; } = new MireVanCompanies();

        /// <summary>The SFA part of the page.</summary>
        public MireVanSfa MilaNixs { get; } = new MireVanSfa();

        /// <summary>The network part of the page.</summary>
        public MireVanNetwork Network { get; } = new MireVanNetwork();

        /// <summary>Runs when the page selects another tab, with the tab's name.</summary>
        [ComVisible(false)]
        public Action<string> Action { get; set; }

        public void SelectModel(string name)
        {
            Action?.Invoke(name);
        }

        /// <summary>Tells whether the page shows the tab of the given name.</summary>
        [ComVisible(false)]
        public Func<string, bool> CheckTabVisibilityFunction { get; set; }

        public bool IsTabVisible(string tabName)
        {
            return CheckTabVisibilityFunction == null || CheckTabVisibilityFunction(tabName);
        }

        /// <summary>Runs the command of the given id, as a click on its tile.</summary>
        public void Execute(int commandId)
        {
            Commands.Find(c => Convert.ToInt32(c.Id) == commandId)?.Action?.Invoke();
        }

        /// <summary>Raised when the page asks for a named value; the handler sets it.</summary>
        public event EventHandler<Events.ValueEventArgs> ValueNeeded;

        /// <summary>Raised when the page hands over a named value.</summary>
        public event EventHandler<Events.ValueEventArgs> ValuePushed;

        public object GetValue(string name)
        {
            var e = new Events.ValueEventArgs(name);
            ValueNeeded?.Invoke(this, e);
            return e.Value;
        }

        public void PushValue(string name, object value)
        {
            ValuePushed?.Invoke(this, new Events.ValueEventArgs(name, value));
        }

        public void Dispose()
        {
            Groups.Clear();
            Commands.Clear();
            Companies.Clear();
        }
    }
}
