/*
 * Holds the enabled state, icon, tooltip and shortcut of a command that takes an argument of type
 * T, and raises PropertyChanged through Set whenever one of them changes. Subclasses implement
 * Execute(T) and receive the argument on each call rather than through properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Controls;

namespace CalneLia.MireVan.Commands.Billing
{
    /// <summary>Base of the commands that take an argument: keeps their state and raises PropertyChanged when it changes.</summary>
    public abstract class CommandBase<T> : ICommand<T>
    {
        private bool isEnabled = true;
        private Image icon;
        private string toolTip;
        private Keys shortcutKey;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract void Execute(T args);

        public bool IsEnabled { get => isEnabled; set => Set(ref isEnabled, value); }
        public Image Icon { get => icon; set => Set(ref icon, value); }
        public string ToolTip { get => toolTip; set => Set(ref toolTip, value); }
        public Keys ShortcutKey { get => shortcutKey; set => Set(ref shortcutKey, value); }
        public Dictionary<GedCommandName, ICommand> CommandsGed { get; set; }

        /// <summary>
        /// Stores the value and raises PropertyChanged with the calling property's name only when
        /// the default equality comparer finds it different. Setting IsEnabled to false twice
        /// raises one event.
        /// </summary>
        protected void Set<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<TValue>.Default.Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
