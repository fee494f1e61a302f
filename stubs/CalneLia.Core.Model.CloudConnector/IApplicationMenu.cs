// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
namespace CalneLia.Core.Model.CloudConnector
{
    public interface IApplicationMenu
    {
        string Name { get; set; }
        string Text { get; set; }
        string Tooltip { get; set; }
        Func<Task> Action { get; set; }
        Image Image { get; set; }
        IApplicationEntity Application { get; set; }
        List<IApplicationMenu> MenuItems { get; set; }
    }
}
