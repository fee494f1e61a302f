/*
 * Groups the row objects of one mission in public fields that callers read and fill directly.
 * Missions11 takes strMis.vlMisNoEnreg as the record number it hands to Missions10, and reads
 * strMic and strMim for its confirmation text. Until Initialize runs, the fields keep their
 * default values.
 */
namespace BillingDAO.Tables
{
    /// <summary>
    /// The rows of one mission: the mission tables, its file and its entity (each with their
    /// companion tables), its group and its address.
    /// </summary>
    public class StruTablesMission
    {
        public TableMissions strMis;
        public TableMissionAutre strMia;
        public TableMissionCode strMic;
        public TableMissionMillesime strMim;
        public TableMissionLibelle strMil;
        /// <summary>
        /// From here most table types come in pairs, one field for the file and one for the entity;
        /// only the field name tells the two apart.
        /// </summary>
        public TableDossiers strDosDossier;
        public TableDossiers strDosEntite;
        public TableDossierAutre strDodDossier;
        public TableDossierAutre strDodEntite;
        public TableDossierSuppl strDopDossier;
        public TableDossierSuppl strDopEntite;
        public TableDossierTer strDotDossier;
        public TableDossierTer strDotEntite;
        public TableDossierQuatre strDoqDossier;
        public TableDossierQuatre strDoqEntite;
        public TableDossierZonesLibres strDozDossier;
        public TableDossierZonesLibres strDozEntite;
        public TableGroupes strGrp;
        public TableGroupeAutre strGra;
        public TableAdresses strAdr;

        /// <summary>
        /// Sets all twenty fields to new objects and drops whatever rows they held, so a second
        /// call empties the mission rather than keeping its values. A field added to the class
        /// needs its line here too.
        /// </summary>
        public void Initialize()
        {
            strMis = new TableMissions();
            strMia = new TableMissionAutre();
            strMic = new TableMissionCode();
            strMim = new TableMissionMillesime();
            strMil = new TableMissionLibelle();
            strDosDossier = new TableDossiers();
            strDosEntite = new TableDossiers();
            strDodDossier = new TableDossierAutre();
            strDodEntite = new TableDossierAutre();
            strDopDossier = new TableDossierSuppl();
            strDopEntite = new TableDossierSuppl();
            strDotDossier = new TableDossierTer();
            strDotEntite = new TableDossierTer();
            strDoqDossier = new TableDossierQuatre();
            strDoqEntite = new TableDossierQuatre();
            strDozDossier = new TableDossierZonesLibres();
            strDozEntite = new TableDossierZonesLibres();
            strGrp = new TableGroupes();
            strGra = new TableGroupeAutre();
            strAdr = new TableAdresses();
        }
    }
}
