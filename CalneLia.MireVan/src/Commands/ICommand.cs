using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.MireVan.Controls;

namespace CalneLia.MireVan.Commands
{
	/// <summary>
	/// Parameterless command bound to a toolbar or menu item. Its state changes are raised through
	/// INotifyPropertyChanged so controls can refresh.
	/// </summary>
	public interface ICommand : INotifyPropertyChanged
	{
		void Execute();
		void Unsubscribe();
		
		//Command state are based on user right, current active form, etc.
		bool IsEnabled { set; get; }

		/// <summary>
		/// Null means the command has no checked state, as opposed to false, which means unchecked.
		/// </summary>
		bool? IsChecked { set; get; }

		Image Icon
		{
			set;
			get;
		}

		string ToolTip
		{
			set;
			get;
		}

		Keys ShortcutKey
		{
			set;
			get;
		}

        /// <summary>
        /// Commands belonging to the GED actions, keyed by action name.
        /// </summary>
        Dictionary<GedCommandName, ICommand> CommandsGed { set; get; }
	}

	/// <summary>
	/// Command that exposes the outcome of its last Execute call.
	/// </summary>
	internal interface ICommandWithResult<T> : ICommand
	{
		T Result { get; }
	}

    /// <summary>
    /// Same contract as ICommand, but Execute takes an argument and there is no checked state or
    /// Unsubscribe.
    /// </summary>
    public interface ICommand<T> : INotifyPropertyChanged
	{
		void Execute(T args);

        //Command state are based on user right, current active form, etc.
        bool IsEnabled { set; get; }

        Image Icon
		{
			set;
			get;
		}

		string ToolTip
		{
			set;
			get;
		}

		Keys ShortcutKey
		{
			set;
			get;
		}

        Dictionary<GedCommandName, ICommand> CommandsGed { set; get; }
	}
}
