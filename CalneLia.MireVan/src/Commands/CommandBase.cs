/*
 * Stores the shared state of argument-less commands (enabled, checked, icon, tooltip and shortcut)
 * and raises a change notification each time a value actually changes. Property setters go through
 * Set, which calls the virtual OnPropertyChanged, so a subclass can react to its own state changes
 * by overriding it. Execute is left to each command, and Unsubscribe is an empty hook that
 * subclasses may override.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalneLia.MireVan.Controls;

namespace CalneLia.MireVan.Commands
{
    /// <summary>
    /// Base of the commands: keeps their state and raises PropertyChanged with the property's name
    /// when it changes, so the buttons bound to them follow.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        private bool isEnabled = true;
        private bool? isChecked;
        private Image icon;
        private string toolTip;
        private Keys shortcutKey;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract void Execute();

        public virtual void Unsubscribe()
        {
        }

        public bool IsEnabled { get => isEnabled; set => Set(ref isEnabled, value); }

        /// <summary>
        /// Nullable, so a command can be neither checked nor unchecked.
        /// </summary>
        public bool? IsChecked { get => isChecked; set => Set(ref isChecked, value); }

        public Image Icon { get => icon; set => Set(ref icon, value); }

        public string ToolTip { get => toolTip; set => Set(ref toolTip, value); }

        public Keys ShortcutKey { get => shortcutKey; set => Set(ref shortcutKey, value); }

        public Dictionary<GedCommandName, ICommand> CommandsGed { get; set; }

        /// <summary>
        /// Compares with the default equality comparer, so an unchanged value raises nothing.
        /// </summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
