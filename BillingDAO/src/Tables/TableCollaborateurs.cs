/*
 * Holds one row as public nullable fields and copies it with Clone. References appear as int?
 * NoEnreg and string RefGuid pairs with matching suffixes (Dos, Prd, PrdSiteNam), and nothing here
 * keeps the two halves in step.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableCollaborateurs
    {

        public int? vlColNoEnreg;
        public string vszColCodeCollabo;
        public int? vlColNoEnregDos;
        public string vszColRefGuidDos;
        public string vszColNomCollabo;
        public string vszColPassWord;
        public DateTime? vColDateVerrou;
        public string vszColProfilCollaborateur;
        public string vszColAdresseEmail;
        public string vszColNumeroCollaborateur;
        public int? viColEstBloque;
        public int? viColAffichagePlanningHeureMinEnReel;
        public int? vlColNoEnregPrd;
        public string vszColRefGuidPrd;
        public string vszColGuid;
        public DateTime? vColTimeStamp;
        public int? vlColNoEnregPrdSiteNam;
        public string vszColRefGuidPrdSiteNam;
        /// <summary>
        /// The four color values and the flag after them are plain int? fields, and this class does
        /// no conversion to a color type.
        /// </summary>
        public int? vlColColorGridZoneEditableForListeWithClickDroit;
        public int? vlColColorGridZoneWithClickDroitSeul;
        public int? vlColColorGridZoneEditableWithClickDroit;
        public int? vlColColorGridZoneEditableSeule;
        public int? viColColorsGridSetDefaultFromWindows;

        public TableCollaborateurs Clone()
        {
            // A shallow copy is enough for independence here, since no field holds a mutable
            // reference.
            return (TableCollaborateurs)this.MemberwiseClone();

        }

    }

}
