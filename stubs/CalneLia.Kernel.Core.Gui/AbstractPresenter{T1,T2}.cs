// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>Base presenter whose view knows it: keeps its view.</summary>
    public abstract class AbstractPresenter<TView, TPresenter> : Presenter<TView>
    where TView : class, IView
    where TPresenter : AbstractPresenter<TView, TPresenter>
    {
        protected AbstractPresenter()
        {
        }

        protected AbstractPresenter(TView view)
        {
            View = view;
        }

        /// <summary>The view; a view that knows its presenter is given this one.</summary>
        public new TView View
        {
            get { return base.View; }
            protected set
            {
                base.View = value;
                if (value is IView<TPresenter> view)
                {
                    view.Presenter = (TPresenter)this;
                }
            }
        }
    }
}
