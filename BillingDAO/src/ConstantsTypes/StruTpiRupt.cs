/*
 * Describes the break columns applied while reading rows from a table: table, alias, ordering,
 * filter and select clauses as strings, loop state flags, a row limit, a nested break structure,
 * an array of per-column break definitions, and a recordset. Initialize sets the defaults and then
 * fills the whole break array through RazTableauStruTpiRuptTab.
 */
using ADODB;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// représente toutes les ruptures sur la colonne de la table pt1
    /// </summary>
    public class StruTpiRupt
    {
        public string szCodeAffRuptTpi;
        public string szMessRechAffLigneStatus;
        public string szTableName;
        public string szAliasName;
        public string szOrderBy;
        public string szQryWhereAll;
        public string szQryWhereRupt;
        public string szQrySelect;
        public string szLstDictinct;
        public string szLstFieldsForSelect;
        public bool bDebBcle;
        public bool bFinBcle;
        public bool bSousBoucleWithStruRuptBclePro;
        public bool bBoucleActivee;
        public int lLimiteSupBorneMax;
        public int lNbreEnregInTable;
        public StruRuptBclePro strRuptBclePro;
        public StruTpiRuptTab[] strTpiRuptTab;
        public int lNbreTpiRupt;
        public Recordset rcdTpi;

        public void Initialize()
        {
            this.szCodeAffRuptTpi = "";
            this.szMessRechAffLigneStatus = "Rechercher les données";
            this.szTableName = "";
            this.szAliasName = "";
            this.szOrderBy = "";
            this.szQryWhereAll = "";
            this.szQryWhereRupt = "";
            this.szQrySelect = "";
            this.szLstDictinct = "";
            this.szLstFieldsForSelect = "";
            // A fresh structure starts at the beginning of its loop, not at the end.
            this.bDebBcle = true;
            this.bFinBcle = false;
            this.bSousBoucleWithStruRuptBclePro = false;
            this.bBoucleActivee = false;
            // Default upper limit of 30000.
            this.lLimiteSupBorneMax = 30000;
            this.lNbreEnregInTable = 0;
            this.strRuptBclePro = new StruRuptBclePro();
            this.strRuptBclePro.Initialize();
            // 102 slots, indexed 0 through 101.
            this.strTpiRuptTab = new StruTpiRuptTab[0 + 102];
            this.lNbreTpiRupt = 0;
            this.rcdTpi = new Recordset();
            // Must come after the array is allocated, because the reset writes into every slot.
            this.RazTableauStruTpiRuptTab();
        }
        public void RazTableauStruTpiRuptTab()
        {
            // Starts at 0 and stops once the index passes 101, so all 102 slots are filled.
            int lIndRuptTpi = 0;
            bool bLoopFor = false;

            while (!bLoopFor)
            {
                // Each slot gets a fresh object with an empty field name, type 0 and both flags
                // false.
                StruTpiRuptTab strTpiRuptTabTemp = new StruTpiRuptTab();
                strTpiRuptTabTemp.Initialize();
                strTpiRuptTabTemp.RazAttributs();
                this.strTpiRuptTab[lIndRuptTpi] = strTpiRuptTabTemp;

                lIndRuptTpi++;
                if (lIndRuptTpi > 101) bLoopFor = true;
            }
        }
    }
}
