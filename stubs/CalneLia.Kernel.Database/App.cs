// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Database
{
    /// <summary>The host application of the framework's firm explorer: Exit ends it.</summary>
    public class App
    {
        public static App Instance { get; } = new App();

        public void Exit()
        {
            Application.Exit();
        }
    }
}
