// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>Base presenter: keeps its view.</summary>
    public abstract class Presenter<TView> where TView : class, IView
    {
        protected Presenter()
        {
        }

        protected Presenter(TView view)
        {
            View = view;
        }

        public TView View { get; protected set; }
    }
}
