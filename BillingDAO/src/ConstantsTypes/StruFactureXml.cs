/*
 * Bundles the writers and paths used to emit invoice data as JSON through Newtonsoft's
 * JsonTextWriter, alongside a StringBuilder, a StringWriter and a StreamWriter, plus six
 * StruFactureJson trackers. Initialize builds and resets the trackers but opens no writer, so all
 * writer fields stay null until a caller creates them.
 */
using BillingDAO.Libraries;
using Newtonsoft.Json;
using System.IO;
using System.Text;

namespace BillingDAO.ConstantsTypes
{
    public class StruFactureXml
    {
        public StringBuilder                objStringBuilder;
        public StringWriter                 objStringWriter;

        public StreamWriter                 objStreamWriter;

        public JsonTextWriter               objJsonTextWriter;

        public string                       szPathFileNameJson;
        
        public bool                         bInitialisationFileJson;
        
        public string                   	szPathFileNameListeModelesJson;

        public bool                         bWriteFileConfigXmlForHttp;
        
        public StruFactureJson              strFactureJsonEntetePiedFacture;
      
        public StruFactureJson              strFactureJsonLigneAnnexe;
      
        public StruFactureJson              strFactureJsonLigneEcheancier;
      
        public StruFactureJson              strFactureJsonLigneTVA;
      
        public StruFactureJson              strFactureJsonLigneFacture;
       
        public StruFactureJson              strFactureJsonListeModeles;

        /// <summary>
        /// Replaces all six trackers with fresh ones, dropping any count or flag left from an
        /// earlier use, then clears bWriteFileConfigXmlForHttp. bInitialisationFileJson and both
        /// paths keep their current values.
        /// </summary>
        public void Initialize()
        {
            strFactureJsonEntetePiedFacture = new StruFactureJson();

            strFactureJsonLigneAnnexe = new StruFactureJson();

            strFactureJsonLigneEcheancier = new StruFactureJson();

            strFactureJsonLigneTVA = new StruFactureJson();

            strFactureJsonLigneFacture = new StruFactureJson();

            strFactureJsonListeModeles = new StruFactureJson();

            strFactureJsonEntetePiedFacture.Initialize();
            strFactureJsonLigneAnnexe.Initialize();
            strFactureJsonLigneEcheancier.Initialize();
            strFactureJsonLigneTVA.Initialize();
            strFactureJsonLigneFacture.Initialize();
            strFactureJsonListeModeles.Initialize();

            bWriteFileConfigXmlForHttp = false;
        }
    }
}
