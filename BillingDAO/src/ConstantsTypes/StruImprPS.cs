/*
 * Holds the state for building a PostScript file from a source template: source name and path,
 * file contents, a StringBuilder, parallel arrays of argument strings and substitution variables,
 * and a destination file stream. Initialize must run before RazTableauxImprPS, because it
 * allocates both arrays that the reset fills.
 */
using System.IO;
using System.Text;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Structure impression des feuilles styles postscriptum
    /// </summary>
    public class StruImprPS
    {
        public string szFileNamePSOrigine;
        public string szPathPSOrigine;
        public string szContenuFilePS;
        public StringBuilder objString;
        [VBFixedArray(101)]
        public string[] szTabArg;
        [VBFixedArray(101)]
        public StruVarSubstitueePS[] strVarSubstitueePS;
        public string szPathFileNamePSDestination;
        public FileStream objFilePSDestination;
        public bool bOpenFilePSDestination;

        public void Initialize()
        {
            // Both arrays get 103 slots, indexed 0 through 102.
            this.szTabArg = new string[0 + 103];
            this.strVarSubstitueePS = new StruVarSubstitueePS[0 + 103];
            this.objString = new StringBuilder(string.Empty);
        }
        public void RazTableauxImprPS()
        {
            // Starts at 1 and stops once the index passes 101, so 101 slots are reset and slots 0
            // and 102 stay null.
            int lIndice = 1;
            bool bLoopFor = false;

            while (!bLoopFor)
            {
                // Each slot gets a fresh object, so no two slots share state.
                StruVarSubstitueePS stTemp = new StruVarSubstitueePS();
                stTemp.Initialize();
                stTemp.RazAttributs();
                this.strVarSubstitueePS[lIndice] = stTemp;
                this.szTabArg[lIndice] = "";

                lIndice += 1;
                if (lIndice > 101)
                    bLoopFor = true;
            }
        }
    }
}
