/*
 * Forty free-text slots, vszZone1 to vszZone40, held as separate string fields rather than as an
 * array. A caller picks a slot by its name, and adding a slot means adding a field. Every slot
 * starts null, and Initialize leaves it that way. Clone makes a member-wise copy; because strings
 * are immutable, reassigning a slot on the copy leaves the original unchanged.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruZonesLibres
    {
        /// <summary>
        /// Slot numbering starts at 1, so there is no vszZone0.
        /// </summary>
        public string vszZone1;
        public string vszZone2;
        public string vszZone3;
        public string vszZone4;
        public string vszZone5;
        public string vszZone6;
        public string vszZone7;
        public string vszZone8;
        public string vszZone9;
        public string vszZone10;
        public string vszZone11;
        public string vszZone12;
        public string vszZone13;
        public string vszZone14;
        public string vszZone15;
        public string vszZone16;
        public string vszZone17;
        public string vszZone18;
        public string vszZone19;
        public string vszZone20;
        public string vszZone21;
        public string vszZone22;
        public string vszZone23;
        public string vszZone24;
        public string vszZone25;
        public string vszZone26;
        public string vszZone27;
        public string vszZone28;
        public string vszZone29;
        public string vszZone30;
        public string vszZone31;
        public string vszZone32;
        public string vszZone33;
        public string vszZone34;
        public string vszZone35;
        public string vszZone36;
        public string vszZone37;
        public string vszZone38;
        public string vszZone39;
        public string vszZone40;

        public void Initialize()
        {
        }

        public StruZonesLibres Clone()
        {
            return (StruZonesLibres)this.MemberwiseClone();
        }
    }
}
