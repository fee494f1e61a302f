/*
 * Numbers the commands the main window can run, grouped in numeric ranges by area: workgroup,
 * entity, company, LinkUp, times, Sage links, administration sites and marketplace applications.
 */
namespace CalneLia.MireVan.Forms
{
    internal enum MireVanCommandType
    {
        // ReSharper disable InconsistentNaming

        // Workgroup // Groupe de travail
        OpenCompany = 0,
        /// <summary>
        /// Value 1 is not assigned between OpenCompany and OpenCompanies.
        /// </summary>
        OpenCompanies = 2,
        OpenSfa = 3,

        // Entity
        OpenEntity = 700, // Prédossier

        // Company
        CloseCompany = 600,
        /// <summary>
        /// Company commands run from 2001 to 2021 with 2016 skipped; the locked variants below
        /// reuse these numbers negated.
        /// </summary>
        OpenCompanyCard = 2001,
        OpenAccounts = 2002,
        OpenImmobilization = 2003,
        OpenPay = 2004,
        OpenRevision = 2005,
        OpenGed = 2006,
        OpenAnalytic = 2007,
        OpenContacts = 2008,
        OpenDossierForm = 2009,
        OpenFactEntity = 2010,
        OpenBudgetsDesTemps = 2011,
        OpenConseils = 2012,
        OpenPlanning = 2013,
        OpenAlertesPlannings = 2014,
        OpenParameter = 2015,        
        OpenLinkUpExpertDossier = 2017,
        OpenReminder = 2018,
        OpenMarketPlace = 2019,
        OpenFinancialOutStanding = 2020,
        OpenCompanySfa = 2021,

        //Dossier verrouillé
        OpenCompanyCardLocked = -OpenCompanyCard,
        OpenAccountsLocked = -OpenAccounts,
        OpenImmobilizationLocked = -OpenImmobilization,
        OpenPayLocked = -OpenPay,
        OpenRevisionLocked = -OpenRevision,
        OpenAnalyticLocked = -OpenAnalytic,
        OpenContactsLocked = -OpenContacts,
        OpenFactEntityLocked = -OpenFactEntity,
        OpenBudgetsDesTempsLocked = -OpenBudgetsDesTemps,
        OpenConseilsLocked = -OpenConseils,

        // LinkUp
        OpenSuperviseurEDI = 3002,
        OpenSuperviseurCool = 3003,
        OpenLinkup = 3005,
        OpenSuperviseurEDICompany = 3006,
        OpenCentreAideEnLigneCompany = 3007,
        OpenParametrageMarketPlace = 3008,
        OpenCompanyActivation = 3009,
        OpenAutomEvoicingCabinet = 3010,
        OpenQonto = 3011,

        // Times
        OpenTimes = 4001,

        // Sage
        OpenSageMarketPlace = 5000,
        OpenSageUniversity = 5001,
        OpenSageAdvice = 5002,
        OpenSageSolutions = 5003,

        // Administration
        OpenDGFIPPortal = 5004,
        OpenFiscalCalendar = 5005,
        OpenNetEntreprise = 5006,
        OpenDsn = 5007,
        OpenUrssaf = 5008,

        //Market - place
        OpenMarketPlaceApplication = 6001,
        OpenMarketPlaceApplication2 = 6002,
        OpenMarketPlaceApplication3 = 6003,
        OpenMarketPlaceApplication4 = 6004,
        OpenMarketPlaceApplication5 = 6005,
        OpenMarketPlaceApplication6 = 6006,
        OpenMarketPlaceApplication7 = 6007,
        OpenMarketPlaceApplication8 = 6008,
        OpenMarketPlaceApplication9 = 6009,
        OpenMarketPlaceApplication10 = 6010,
        OpenMarketPlaceApplication11 = 6011,
        OpenMarketPlaceApplication12 = 6012,
    }
}
