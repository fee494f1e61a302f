using System.Drawing;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Default background colours of the grid zones (a collaborator may choose others, kept in his
    /// row of the collaborators table).
    /// </summary>
    public class DataGridViewColors
    {
        public Color colorCouleurZoneEditableForListeWithClickDroit()
        {
            return Color.FromArgb(255, 255, 192);
        }

        public Color colorCouleurZoneWithClickDroitSeul()
        {
            return Color.FromArgb(192, 255, 255);
        }

        public Color colorCouleurZoneEditableWithClickDroit()
        {
            return Color.FromArgb(192, 255, 192);
        }

        public Color colorCouleurZoneEditableSeule()
        {
            return Color.FromArgb(255, 224, 192);
        }
    }
}
