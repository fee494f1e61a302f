using System;

namespace CalneLia.MireVan.Models
{
    /// <summary>A model behind one page of the main window.</summary>
    public interface IBaseModel
    {
        MireVanModel Model { get; }

        event EventHandler Changed;
    }
}
