namespace CalneLia.MireVan.Models
{
    /// <summary>
    /// An application tile of a tab as the collaborator sets it up: its label, whether it is on
    /// (and shown), whether it may be greyed, its position and the command it runs.
    /// </summary>
    public class MireVanApplication
    {
        public MireVanApplication(string label, bool enable, bool canBeGrey, int position, int commandId)
        {
            Label = label;
            Enable = enable;
            Visible = enable;
            CanBeGrey = canBeGrey;
            Position = position;
            CommandId = commandId;
        }

        public string Label { get; set; }
        public bool Enable { get; set; }
        public bool Visible { get; set; }
        public bool CanBeGrey { get; set; }
        public int Position { get; set; }
        public int CommandId { get; set; }
    }
}
