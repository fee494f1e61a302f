using System.Collections.Generic;
using CalneLia.MireVan.Controls;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Helpers on the document manager's commands.</summary>
    internal class GedCommandLibrary
    {
        /// <summary>Each command checks again whether its item(s) still allow it (the folder's content may have changed).</summary>
        public void RefreshInterfaceGed(Dictionary<GedCommandName, ICommand> commands)
        {
            foreach (var command in commands.Values)
            {
                if (command is GedItemCommand itemCommand)
                {
                    itemCommand.Item = itemCommand.Item;
                }
                else if (command is GedItemsCommand itemsCommand)
                {
                    itemsCommand.Items = itemsCommand.Items;
                }
            }
        }
    }
}
