// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>A view handled by a presenter: the window events the presenters listen to.</summary>
    public interface IView
    {
        event EventHandler Load;
        event KeyEventHandler KeyDown;
        event KeyEventHandler KeyUp;
        void BringToFront();
    }
}
