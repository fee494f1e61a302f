namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>
    /// One application of a company in the extraction list (permanent file, accounting, fixed
    /// assets, revision, payroll, budget, advice): its state, who holds it, whether it is broken, and
    /// whether its box is checked.
    /// </summary>
    public class Application
    {
        public ApplicationState State { get; set; } = ApplicationState.OTHER;

        /// <summary>The collaborator who extracted or locked it.</summary>
        public string Owner { get; set; }

        public EnumBoolean ApplicationBroken { get; set; } = EnumBoolean.FALSE;

        /// <summary>Whether its box is checked, to be extracted or reintegrated.</summary>
        public bool Checked { get; set; }

        public void SetValueAppliChecked(bool value)
        {
            Checked = value;
        }

        public bool IsApplicationExists()
        {
            return State != ApplicationState.UnknownLock;
        }

        public bool IsApplicationBroken()
        {
            return ApplicationBroken == EnumBoolean.TRUE;
        }

        /// <summary>
        /// Whether it may be extracted: free (or, for the revision, taken only in part), not broken,
        /// and checked when asked with Checked.
        /// </summary>
        public bool IsApplicationCanBeExtracted(EnumValueApplication value)
        {
            var free = State == ApplicationState.Libre
                || (State == ApplicationState.LockedByMyself && (value == EnumValueApplication.APPLI_REVISION || value == EnumValueApplication.APPLI_SEMI_LOCKED));
            return free && !IsApplicationBroken() && (value != EnumValueApplication.Checked || Checked);
        }

        /// <summary>
        /// Whether it may be reintegrated: extracted (or, for the revision, extracted in part), not
        /// broken, and checked when asked with Checked.
        /// </summary>
        public bool IsApplicationCanBeReintegrated(EnumValueApplication value)
        {
            var extracted = State == ApplicationState.Extracted
                || (State == ApplicationState.LockedByMyself && (value == EnumValueApplication.APPLI_REVISION || value == EnumValueApplication.APPLI_SEMI_LOCKED));
            return extracted && !IsApplicationBroken() && (value != EnumValueApplication.Checked || Checked);
        }
    }
}
