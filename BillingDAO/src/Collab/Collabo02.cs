using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using System;
using System.Data;
using Microsoft.VisualBasic;
using BillingDAO.Tables;

namespace BillingDAO.Collab
{
    public class Collabo02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        public Collabo02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #region  /*  - bConfirmationSuppressionCollabo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Confirmation.</summary>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private bool bConfirmationSuppressionCollabo(ref StruChgtMis strChgtMisArg)
        {
            bool bConfirmationSuppressionCollaboRet = true;
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                string szMessArg = "Confirmez-vous la suppression du collaborateur ? \r\n";
                szMessArg = szMessArg + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strCol.vszColNomCollabo);
                szMessArg = szMessArg + " (" + strChgtMisArg.strMaintSql.vszCodeCollaboSuppr + ")";
                if (ClassesDAO.Library.bDialogMess(true, szMessArg, "Suppression collaborateur"
                    , EnumDefaultButtonMsgBoxYesNo.No))
                {
                    
                }
                else
                {
                    bConfirmationSuppressionCollaboRet = false;
                }
            }
            return bConfirmationSuppressionCollaboRet;
        }
        #endregion  /*  - bConfirmationSuppressionCollabo
        #region  /*  - bDerniereConfirmationSuppressionCollabo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Confirmation avant suppression collaborateur.</summary>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private bool bDerniereConfirmationSuppressionCollabo(ref StruChgtMis strChgtMisArg
            , string szDebMessArg)
        {
            bool bDerniereConfirmationSuppressionProdRet = false;
            string szMessArg = szDebMessArg + "Dernier message de confirmation.\r\n";
            szMessArg = szMessArg + "Etes-vous sûr d'effacer le ou les collaborateurs ?";
            if (ClassesDAO.Library.bDialogMess(true , szMessArg
                , "Suppression collaborateur", EnumDefaultButtonMsgBoxYesNo.No))
            {
                bDerniereConfirmationSuppressionProdRet = true;
            }
            return bDerniereConfirmationSuppressionProdRet;
        }
        #endregion  /*  - bDerniereConfirmationSuppressionCollabo
        #region  /*  - szDebMessErrOneCollaboSuppr
        ///---------------------------------------------------------------------------------------
        ///<summary>   Début du message pour la suppression d'un collaborateur.</summary>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private string szDebMessErrOneCollaboSuppr(ref StruChgtMis strChgtMisArg)
        {
            string szDebMessErrFileMovedAndSupprOneProdRet;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeCollaboSuppr))
                > 0)
            {
                szDebMessErrFileMovedAndSupprOneProdRet = "Collaborateur ";
                szDebMessErrFileMovedAndSupprOneProdRet = szDebMessErrFileMovedAndSupprOneProdRet
                    + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strCol.vszColNomCollabo);
                szDebMessErrFileMovedAndSupprOneProdRet = szDebMessErrFileMovedAndSupprOneProdRet + " (" 
                    + strChgtMisArg.strMaintSql.vszCodeCollaboSuppr + ").\r\n";
            }
            else
            {
                szDebMessErrFileMovedAndSupprOneProdRet = "";
            }
            return szDebMessErrFileMovedAndSupprOneProdRet;
        }
        #endregion  /*  - szDebMessErrOneCollaboSuppr
        #region  /*  - TestApresEffacerDatasOneCollabo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Test après effacer datas un collaborateur.</summary>
        ///
        ///<remarks>   Column:62 Ligne:27 . 13/09/2019 11:38:20 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private void TestApresEffacerDatasOneCollabo(ref StruChgtMis strChgtMisArg)
        {
            string szMessArg;
            TableCollaborateurs myTableCollaborateurs = new TableCollaborateurs();
            myTableCollaborateurs.vszColCodeCollabo = strChgtMisArg.strMaintSql.vszCodeCollaboSuppr;
            if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strChgtMisArg.strArg
                , myTableCollaborateurs))
            {
                szMessArg = "Erreur lors de la suppression.\r\n";
                szMessArg = szMessArg + "Ce collaborateur existe toujours dans la base de données.";
            }
            else
            {
                szMessArg = "Ce collaborateur a été supprimé dans la base de données.";
            }
            szMessArg = szDebMessErrOneCollaboSuppr(ref strChgtMisArg) + szMessArg; 
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Sage Gestion Cabinet Experts");
            }
            else
            {
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                    , strChgtMisArg.szCodeAppliForErreur, szMessArg);
            }
        }
        #endregion  /*  - TestApresEffacerDatasOneCollabo
        #region  /*  - SupprimerOneCollaboWithoutDatas
        ///---------------------------------------------------------------------------------------
        ///<summary>   Supprimer un collaborateur without datas.</summary>
        ///
        ///<remarks>   Column:54 Ligne:27 . 13/09/2019 14:32:08 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private void SupprimerOneCollaboWithoutDatas(ref StruChgtMis strChgtMisArg)
        {
            string szSqlLocalVar = "EXECUTE procGISupprimerOneCollaborateur ";
            szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeCollaboSuppr, true);
            szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlLocalVar, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.Yes
                , EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            TestApresEffacerDatasOneCollabo(ref strChgtMisArg);
        }
        #endregion  /*  - SupprimerOneCollaboWithoutDatas
        #region  /*  - bGetFlagNauResultatOKSupprCollabo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Recup flag resultat ok nau for supprimer un collaborateur.</summary>
        ///
        ///<remarks>   Column:76 Ligne:27 . 17/09/2019 15:48:53 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private bool bGetFlagNauResultatOKSupprCollabo(ref StruChgtMis strChgtMisArg)
        {
            bool bGetFlagNauResultatOKSupprCollaboRet = true;
            string szMessArg;
            NumAutoUser01 myNumAutoUser01 = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            if (!myNumAutoUser01.bGetFlagNauResultatOK(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeAppliSupprEntGrpDosCol
                , 1))
            {
                bGetFlagNauResultatOKSupprCollaboRet = false;
                szMessArg = "Erreur SQL lors de la suppression des données.\r\n";
                szMessArg = szMessArg + "Certaines données n'ont pas été supprimées.";
                szMessArg = szDebMessErrOneCollaboSuppr(ref strChgtMisArg) + szMessArg;
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                        , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                }
            }
            return bGetFlagNauResultatOKSupprCollaboRet;
        }
        #endregion  /*  - bGetFlagNauResultatOKSupprCollabo
        #region  /*  - SupprimerOneCollaboWithDatas
        ///---------------------------------------------------------------------------------------
        ///<summary>   Appeler procGIDelAllDatasForOneCollabo.</summary>
        ///
        ///<remarks>   Column:54 Ligne:27 . 13/09/2019 14:32:08 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private void SupprimerOneCollaboWithDatas(ref StruChgtMis strChgtMisArg)
        {
            string szSqlLocalVar = "EXECUTE procGIDelAllDatasForOneCollabo ";
            szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql
                .szCodeAppliSupprEntGrpDosCol, true);
            szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeCollaboSuppr, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlLocalVar, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.Yes
                , EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            if (bGetFlagNauResultatOKSupprCollabo(ref strChgtMisArg))
            {
                TestApresEffacerDatasOneCollabo(ref strChgtMisArg);
            }
        }
        #endregion  /*  - SupprimerOneCollaboWithDatas
        #region  /*  - bTesterSiCollaboSupprimable
        ///---------------------------------------------------------------------------------------
        ///<summary>   Tester si le collaborateur est supprimable.</summary>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private bool bTesterSiCollaboSupprimable(ref StruChgtMis strChgtMisArg)
        {
            bool bTesterSiCollaboSupprimableRet = true;
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = strChgtMisArg.strMaintSql
                    .vszCodeCollaboSuppr;
                strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression = null;
                strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "colCodeCollabo";
                strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "Collaborateurs";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "collaborateur";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox 
                    = strChgtMisArg.strMaintSql.strCol.vszColNomCollabo;
                strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox 
                    = strChgtMisArg.strMaintSql.strCol.vszColCodeCollabo;
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "AlertesNonPlanifiees";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "BudgetsActivites";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CalendrierCollaborateur";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "EquipeCollabo";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "JournalRetrait";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "MissionsActivitesPrevues";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ModelesActivitesPrevues";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ModelesBudgetActivite";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ObligationLegale";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ObligationRealisee";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PlanningActiviteModif";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Production";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ProdModif";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "TachesCollaborateurs";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "TachesCollaborateursGlobal";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "FactureMail";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ReleveRelanceMail";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ProduitTer";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ProduitTer";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_ActivityCollabo";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_Contact";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_ContactBis";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_EmailAccount";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_EmailVisibleColl";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            // 24/04/2023 DEVIS LM 2023
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableMission";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableDimTrav";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableTemps";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PackLMTempsDetail";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisDateLM";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMDimTrav";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMRemises";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMMission";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (bTesterSiCollaboSupprimableRet)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLM";
                bTesterSiCollaboSupprimableRet = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            return bTesterSiCollaboSupprimableRet;
        }
        #endregion  /*  - bTesterSiCollaboSupprimable
        #region  /*  - bTesterCollaboExisteSupprCollabo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Tester si le collaborateur à supprimer existe.</summary>
        ///
        ///<remarks>   Column:58 Ligne:27 . 13/09/2019 14:25:31 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private bool bTesterCollaboExisteSupprCollabo(ref StruChgtMis strChgtMisArg)
        {
            bool bTesterProdExistSupprProdRet = true;
            string szMessArg;
            strChgtMisArg.strMaintSql.strCol.vszColCodeCollabo = strChgtMisArg.strMaintSql.vszCodeCollaboSuppr;
            if (!ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strChgtMisArg.strArg
                , strChgtMisArg.strMaintSql.strCol))
            {
                szMessArg = "Ce collaborateur n'existe pas. Code collaborateur : ";
                szMessArg = szMessArg + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeCollaboSuppr);
                szMessArg = szMessArg + ".";
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                        , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                }
                bTesterProdExistSupprProdRet = false;
            }
            return bTesterProdExistSupprProdRet;
        }
        #endregion  /*  - bTesterCollaboExisteSupprCollabo
        #region  /*  - LancerSuppressionOneCollaboWithStruChgtMis
        ///---------------------------------------------------------------------------------------
        ///<summary>   Supprimer un collaborateur with struct chgt mis.</summary>
        ///
        ///<param name="strChgtMisArg">
        ///  [in,out] .
        ///</param>
        ///<param name="bOpenDataBaseArg">
        ///  True to open data base argument.
        ///</param>
        ///<param name="bCloseDataBaseArg">
        ///  True to close data base argument.
        ///</param>
        ///---------------------------------------------------------------------------------------
        public void LancerSuppressionOneCollaboWithStruChgtMis(ref StruChgtMis strChgtMisArg
            , bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            bool bLancerSupprimerProdRet = true;
            if (bOpenDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI
                    , EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            }

            if (bLancerSupprimerProdRet)
            {
                bLancerSupprimerProdRet = bTesterCollaboExisteSupprCollabo(ref strChgtMisArg);
            }
            if (bLancerSupprimerProdRet)
            {
                bLancerSupprimerProdRet = bConfirmationSuppressionCollabo(ref strChgtMisArg);
            }
            if ((bLancerSupprimerProdRet)
                && (strChgtMisArg.strMaintSql.bSupprCollaboWithoutData))
            {
                bLancerSupprimerProdRet = bTesterSiCollaboSupprimable(ref strChgtMisArg);
            }
            if (bLancerSupprimerProdRet)
            {
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    bLancerSupprimerProdRet = bDerniereConfirmationSuppressionCollabo(ref strChgtMisArg, "");
                }
            }
            if (bLancerSupprimerProdRet)
            {
                if (strChgtMisArg.strMaintSql.bSupprCollaboWithoutData)
                {
                    SupprimerOneCollaboWithoutDatas(ref strChgtMisArg);
                }
                else
                {
                    SupprimerOneCollaboWithDatas(ref strChgtMisArg);
                }
            }
            if (bCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }
        #endregion  /*  - LancerSuppressionOneCollaboWithStruChgtMis
        #region  /*  - SupprInTcrCollabosWithTemps
        ///---------------------------------------------------------------------------------------
        ///<summary>   Supprimer in tcr collabos with temps.</summary>
        ///
        ///<remarks>   Column:63 Ligne:27 . 17/09/2019 17:46:23 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private void SupprInTcrCollabosWithTemps(ref StruChgtMis strChgtMisArg)
        {
            string szSqlLocalVar = "Delete From TempCtrlTemps";
            szSqlLocalVar = szSqlLocalVar + Strings.Space(1) + "Where" + Strings.Space(1);
            szSqlLocalVar = szSqlLocalVar + "tcrNoPoste = " + ClassesDAO.Library
                .szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), false);
            szSqlLocalVar = szSqlLocalVar + Strings.Space(1) + "And" + Strings.Space(1);
            szSqlLocalVar = szSqlLocalVar + "tcrCodeApplication = " + ClassesDAO.Library
                .szRenvChaineSQL(strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm
                , false);
            szSqlLocalVar = szSqlLocalVar + Strings.Space(1) + "And" + Strings.Space(1);
            szSqlLocalVar = szSqlLocalVar + "tcrNoEnregCol " + "In (Select proNoEnregCol From Production)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlLocalVar, strChgtMisArg.strArg.strTbaSql
                , EnumAffDialogException.Yes, EnumEndPrgException.Yes
                , ConstantsTypes.EnumQUOTED_IDENTIFIER.No); 
        }
        #endregion  /*  - SupprInTcrCollabosWithTemps
        #region  /*  - bRechCollabosInexistantsForSuppressionCollabos
        ///---------------------------------------------------------------------------------------
        ///<summary>   Calcul si collaborateurs inexistants for suppression.</summary>
        ///
        ///<remarks>   Column:77 Ligne:26 . 17/09/2019 18:00:21 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        public bool bRechCollabosInexistantsForSuppressionCollabos(ref StruChgtMis strChgtMisArg
            , bool bMessConfirmationArg, bool bCollabosSansTempsArg)
        {
            bool bCalculCollabosInexistantsFortCegRet = true;
            bCalculCollabosInexistantsFortCegRet = ClassesDAO.DossiersCoala02
                .bLancerTesteDialogBoxExistenceFichiersMajGiCollabos(ref strChgtMisArg.strArg);
            if (bCalculCollabosInexistantsFortCegRet)
            {
                bCalculCollabosInexistantsFortCegRet 
                    = ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML();
            }
            int lNbrCollabosAvecTemps = 0;
            string szMessArg;
            if (bCalculCollabosInexistantsFortCegRet)
            {
                ClassesDAO.Collabo01.LancerRechercherCollabosInexistantsInCoala(ref strChgtMisArg);
                if (strChgtMisArg.strMaintSql.lNbrCollabosInexistants == 0)
                {
                    szMessArg = "Tous les collaborateurs existent dans ";
                    szMessArg = szMessArg + "Sage Production Experts.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Sage Gestion Cabinet Experts");
                    bCalculCollabosInexistantsFortCegRet = false;
                }
                else
                {
                    if (bCollabosSansTempsArg)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI
                            , EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                        SupprInTcrCollabosWithTemps(ref strChgtMisArg);
                        if (ClassesDAO.RechEnregTablesTemp01.bRechEnregTempCtrlTemps(strChgtMisArg.strArg
                            , strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm
                            , ref lNbrCollabosAvecTemps) == false)
                        {
                            szMessArg = "Tous les collaborateurs qui n'existent pas dans ";
                            szMessArg = szMessArg + "Sage Production Experts, \r\n";
                            szMessArg = szMessArg + "ont des lignes de temps. Pas de suppression possible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Sage Gestion Cabinet Experts");
                            bCalculCollabosInexistantsFortCegRet = false;
                        }
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
                    }
                    else
                    {
                        lNbrCollabosAvecTemps = strChgtMisArg.strMaintSql.lNbrCollabosInexistants;
                    }
                    if (bMessConfirmationArg)
                    {
                        if (bCalculCollabosInexistantsFortCegRet)
                        {
                            bCalculCollabosInexistantsFortCegRet = false;
                            szMessArg = "Confirmez-vous le lancement du traitement ?\r\n";
                            szMessArg = szMessArg + "Cela concernera " + Convert.ToString(lNbrCollabosAvecTemps)
                                + " collaborateurs.";
                            if (ClassesDAO.Library.bDialogMess(true, szMessArg , "Sage Gestion Cabinet Experts"
                                , EnumDefaultButtonMsgBoxYesNo.No))
                            {
                                bCalculCollabosInexistantsFortCegRet = true;
                            }
                        }
                    }
                }
            }

            return bCalculCollabosInexistantsFortCegRet;
        }
        #endregion  /*  - bRechCollabosInexistantsForSuppressionCollabos
        #region  /*  - SupprimerCollabosWithTcr
        ///---------------------------------------------------------------------------------------
        ///<summary>   Supprimer collabos with tcr.</summary>
        ///
        ///<remarks>   Column:79 Ligne:27 . 13/09/2019 14:57:57 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private void SupprimerCollabosWithTcrBoucle(ref StruChgtMis strChgtMisArg)
        {
            ADODB.Recordset rs01 = new Recordset();
            StruQryForDtg strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO); 

            ArgumentsDAO.CacherControlesFrmMain01();
            ArgumentsDAO.SetTitleInFrmMain01("Suppression des collaborateurs");
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempCtrlTemps(strChgtMisArg.strArg, strQryForDtg
                , strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm);
            string szSqlLocalVar = strQryForDtg.szRenvQrySelect();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rs01, szSqlLocalVar, strChgtMisArg.strArg);
            if (rs01.RecordCount > 0)
            {
                rs01.MoveFirst();
                bool bLireLaProchaineLigne = false;
                while (!bLireLaProchaineLigne)
                {
                    if (!rs01.EOF)
                    {
                        strChgtMisArg.strMaintSql.vszCodeCollaboSuppr 
                            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rs01, "tcrCodeCollabo");
                        ArgumentsDAO.AffCompteurInFrmMain01("Supprimer le collaborateur " + ClassesDAO
                            .CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeCollaboSuppr));
                        LancerSuppressionOneCollaboWithStruChgtMis(ref strChgtMisArg, false, false);
                        rs01.MoveNext();
                    }
                    else
                    {
                        bLireLaProchaineLigne = true;
                    }
                }
            }
            rs01.Close();
            
        }
        ///---------------------------------------------------------------------------------------
        ///<summary>   Supprimer collabos with tcr.</summary>
        ///
        ///<remarks>   Column:79 Ligne:27 . 13/09/2019 14:57:57 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        public void LancerSupprimerCollabosWithTcr(ref StruChgtMis strChgtMisArg, bool bSupprTjoAndErrArg)
        {
            bool bDerniereConfirmationBooleanRet
                 = bDerniereConfirmationSuppressionCollabo(ref strChgtMisArg, "");
            if (bDerniereConfirmationBooleanRet)
            {
                if (bSupprTjoAndErrArg)
                {
                    SupprTjoAndErrForSupprCollabosProduits(ref strChgtMisArg);
                }
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI
                    , EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                SupprimerCollabosWithTcrBoucle(ref strChgtMisArg);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }
        #endregion  /*  - SupprimerCollabosWithTcr

        #region  /*  - LancerSupprimerCollabosWithTcrAndAffTjo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Lancer supprimer collabos with tcr and aff tjo.</summary>
        ///
        ///<remarks>   Column:64 Ligne:27 . 17/09/2019 18:05:23 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        public void LancerSupprimerCollabosWithTcrAndAffTjo(ref StruChgtMis strChgtMisArg, bool bSupprTjoAndErrArg)
        {
            LancerSupprimerCollabosWithTcr(ref strChgtMisArg, bSupprTjoAndErrArg);

            TempJournal01 myTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
            myTempJournal01.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg
                , strChgtMisArg.szCodeAppliForErreur, true, true);
        }
        #endregion  /*  - LancerSupprimerCollabosWithTcrAndAffTjo
        #region  /*  - szRenvOneCelluleExcelCollaboSupprimesInTcr
        ///---------------------------------------------------------------------------------------
        ///<summary>   Rend une cellule de la ligne Excel courante des collaborateurs à supprimer.</summary>
        ///
        ///<param name="strChgtMisArg">  [in,out] .</param>
        ///<param name="lIndiceColArg"> .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private string szRenvOneCelluleExcelCollaboSupprimesInTcr(ref StruChgtMis strChgtMisArg, int lIndiceColArg)
        {
            DataRow dcrLags01 = strChgtMisArg.strMaintSql.clsForDataComboXlsCollaboSuppr01.ObjetDataTableDbCombo.Rows[
                strChgtMisArg.strMaintSql.lNoLigneExcelCollaboSuppr01];
            return ClassesDAO.Library.vszRenvoieVariantChaineWithNull(dcrLags01[lIndiceColArg].ToString(), true);
        }
        #endregion  /*  - szRenvOneCelluleExcelCollaboSupprimesInTcr
        #region  /*  - TransfererAllCollabosSupprimesInTcr
        ///---------------------------------------------------------------------------------------
        ///<summary>   Transférer les codes collaborateurs du fichier Excel dans TempCtrlTemps.</summary>
        ///
        ///<remarks>   Column:77 Ligne:27 . 27/07/2022 09:37:26 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private void TransfererAllCollabosSupprimesInTcr(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI
                    , EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            ClassesDAO.SupprTablesTemp01.SupprTempCtrlTemps(strChgtMisArg.strArg, strChgtMisArg.strFiltrePrcp01
                .strFiltreCollabos.szCodeApplicationForTcrFrm);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTcr
                , strChgtMisArg.strArg);
            strChgtMisArg.strMaintSql.lNoEnregTcr = 0;
            strChgtMisArg.strMaintSql.lNoLigneExcelCollaboSuppr01 = 0;
            if (strChgtMisArg.strMaintSql.clsForDataComboXlsCollaboSuppr01.lRecordCount() > 0)
            {
                strChgtMisArg.strMaintSql.clsForDataComboXlsCollaboSuppr01.MoveFirst();
                bool bLireLaProchaineLigne = false;
                while (!bLireLaProchaineLigne)
                {
                    if (!strChgtMisArg.strMaintSql.clsForDataComboXlsCollaboSuppr01.EOF())
                    {
                        string szCodeProColArg = szRenvOneCelluleExcelCollaboSupprimesInTcr(ref strChgtMisArg, 0);
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeProColArg)) > 0)
                        {
                            strChgtMisArg.strMaintSql.lNoEnregTcr = strChgtMisArg.strMaintSql.lNoEnregTcr + 1;
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTcr
                                , strChgtMisArg.strArg);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql
                                .strRcdDestTcr.rcdDest, "tcrNoPoste", strChgtMisArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql
                                .strRcdDestTcr.rcdDest, "tcrCodeApplication"
                                , strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr
                                .rcdDest, "tcrNoEnreg", strChgtMisArg.strMaintSql.lNoEnregTcr);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTcr
                                .rcdDest, "tcrCodeCollabo", szCodeProColArg);
                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strChgtMisArg
                                .strMaintSql.strRcdDestTcr, strChgtMisArg.strArg);
                        }
                        strChgtMisArg.strMaintSql.lNoLigneExcelCollaboSuppr01 = strChgtMisArg.strMaintSql
                            .lNoLigneExcelCollaboSuppr01 + 1;
                        strChgtMisArg.strMaintSql.clsForDataComboXlsCollaboSuppr01.MoveNext();
                    }
                    else
                    {
                        bLireLaProchaineLigne = true;
                    }
                }
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTcr
                , strChgtMisArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql); 
        }
        #endregion  /*  - TransfererAllCollabosSupprimesInTcr
        #region  /*  - SupprTjoAndErrForSupprCollabosProduits
        public void SupprTjoAndErrForSupprCollabosProduits(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI
                , EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }
        #endregion  /*  - SupprTjoAndErrForSupprCollabosProduits
        #region  /*  - LancerSupprimerCollabosWithFileExcel
        ///---------------------------------------------------------------------------------------
        ///<summary>   Lancer supprimer collaborateurs with file excel.</summary>
        ///
        ///<remarks>   Column:29 Ligne:27 . 27/09/2019 20:33:51 </remarks>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        public void LancerSupprimerCollabosWithFileExcel(ref StruChgtMis strChgtMisArg)
        {
            bool bConfirmationBooleanRet;
            string szMessArg;
            ClsOpenXlsWithAdo01 myClsOpenXlsWithAdo01 = new ClsOpenXlsWithAdo01(ArgumentsDAO, ClassesDAO); 
            try
            {
                szMessArg = "Confirmez-vous le lancement du traitement ?\r\n";
                if (ClassesDAO.Library.bDialogMess(true, szMessArg, "Sage Gestion Cabinet Experts"
                    , EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bConfirmationBooleanRet = true;
                }
                else
                {
                    bConfirmationBooleanRet = false;
                }
                if (bConfirmationBooleanRet)
                {
                    SupprTjoAndErrForSupprCollabosProduits(ref strChgtMisArg);
                    myClsOpenXlsWithAdo01.gvszNameFeuilleExcelVpdFrm = strChgtMisArg.strMaintSql
                        .vszNameFeuilleExcelCollaboSuppr01;
                    myClsOpenXlsWithAdo01.gvszPathFileNameExcelVpdFrm = strChgtMisArg.strMaintSql
                        .vszPathFileNameExcelCollaboSuppr01;
                    myClsOpenXlsWithAdo01.PrepareConnAndCommand();
                    System.Data.SqlClient.SqlConnection objConnSql = null;
                    ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnSql, 3);
                    strChgtMisArg.strMaintSql.clsForDataComboXlsCollaboSuppr01.LoadDatas(objConnSql
                        , myClsOpenXlsWithAdo01.gszCommand
                        , strChgtMisArg.strMaintSql.vszNameFeuilleExcelCollaboSuppr01 + "$");
                    TransfererAllCollabosSupprimesInTcr(ref strChgtMisArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objConnSql);
                    if (strChgtMisArg.strMaintSql.lNoEnregTcr == 0)
                    {
                        szMessArg = "Aucun collaborateur n'existe dans le fichier Excel.";
                        if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                        {
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Sage Gestion Cabinet Experts");
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI
                                , EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                                , strChgtMisArg.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForTcrFrm, szMessArg);
                            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
                        }
                    }
                    else
                    {
                        LancerSupprimerCollabosWithTcr(ref strChgtMisArg, false);
                    }
                }
                TempJournal01 myTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
                myTempJournal01.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg
                , strChgtMisArg.szCodeAppliForErreur, true, true);
            }
            catch (Exception err)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(err, "LancerSupprimerCollabosWithFileExcel"
                    , "No ligne Excel " + Convert.ToString(strChgtMisArg.strMaintSql.lNoLigneExcelCollaboSuppr01));
            }
        }
        #endregion  /*  - LancerSupprimerCollabosWithFileExcel
        #region  /*  - bConfirmationChgtOneCodeCollabo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Confirmation.</summary>
        ///
        ///<param name="strChgtMisArg"> [in,out] .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        private bool bConfirmationChgtOneCodeCollabo(ref StruChgtMis strChgtMisArg)
        {
            bool bConfirmationSuppressionCollaboRet = true;
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                string szMessArg = "Confirmez-vous le changement de code collaborateur ? ";
                if (ClassesDAO.Library.bDialogMess(true, szMessArg, "Suppression collaborateur"
                    , EnumDefaultButtonMsgBoxYesNo.Yes))
                {

                }
                else
                {
                    bConfirmationSuppressionCollaboRet = false;
                }
            }
            return bConfirmationSuppressionCollaboRet;
        }
        public void ChangerOneCodeCollaboWithStruChgtMis(ref StruChgtMis strChgtMisArg
            , bool bWithNewCodeCollaboInexistsArg)
        {
            TableCollaborateurs myTableCollaborateurs = new TableCollaborateurs();
            bool bContinuerBooleanRet;
            string szMessArg = "Changement de code impossible.\r\n";
            bContinuerBooleanRet = bConfirmationChgtOneCodeCollabo(ref strChgtMisArg);
            string szCodeCollaboOldLocal;
            string szCodeCollaboNewLocal;
            if (bWithNewCodeCollaboInexistsArg)
            {
                szCodeCollaboOldLocal = strChgtMisArg.strMaintSql.vszCodeCollaboOld02;
                szCodeCollaboNewLocal = strChgtMisArg.strMaintSql.vszCodeCollaboNew02;
            }
            else
            {
                szCodeCollaboOldLocal = strChgtMisArg.strMaintSql.vszCodeCollaboOld01;
                szCodeCollaboNewLocal = strChgtMisArg.strMaintSql.vszCodeCollaboNew01;
            }
            if ((bContinuerBooleanRet)
                && (ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboOldLocal) == ""))
            {
                szMessArg = szMessArg + "L'ancien code collaborateur n'est pas renseigné.";
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Changement collaborateur");
                }
                else
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                        , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                }
                bContinuerBooleanRet = false;
            }
            if ((bContinuerBooleanRet)
                    && (ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboNewLocal) == ""))
            {
                szMessArg = szMessArg + "Le nouveau code collaborateur n'est pas renseigné.";
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Changement collaborateur");
                }
                else
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                        , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                }
                bContinuerBooleanRet = false;
            }
            if (bContinuerBooleanRet)
            {
                myTableCollaborateurs.vszColCodeCollabo = szCodeCollaboOldLocal;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strChgtMisArg.strArg
                    , myTableCollaborateurs))
                {
                    szMessArg = szMessArg + "L'ancien code collaborateur '";
                    szMessArg = szMessArg + szCodeCollaboOldLocal;
                    szMessArg = szMessArg + "' n'existe pas dans la table Collaborateurs.";
                    if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Changement collaborateur");
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                            , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                    }
                    bContinuerBooleanRet = false;
                }
            }
            if (bContinuerBooleanRet)
            {
                if (bWithNewCodeCollaboInexistsArg)
                {
                    myTableCollaborateurs.vszColCodeCollabo = szCodeCollaboNewLocal;
                    if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strChgtMisArg.strArg
                        , myTableCollaborateurs))
                    {
                        szMessArg = szMessArg + "Le nouveau code collaborateur '";
                        szMessArg = szMessArg + szCodeCollaboNewLocal;
                        szMessArg = szMessArg + "' existe déjà dans la base de données.";
                        if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                        {
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Changement collaborateur");
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                                , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                        }
                        bContinuerBooleanRet = false;
                    }
                }                
            }
            if (bContinuerBooleanRet)
            {
                // Lancer le traitement
                string szSqlLocalVar = "EXECUTE procGICorrigerMinusMajusCodeCollabo ";
                szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvChaineSQL(szCodeCollaboOldLocal, true);
                szSqlLocalVar = szSqlLocalVar + ClassesDAO.Library.szRenvChaineSQL(szCodeCollaboNewLocal, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlLocalVar, strChgtMisArg.strArg.strTbaSql
                    , EnumAffDialogException.Yes, EnumEndPrgException.Yes
                , ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            if (bContinuerBooleanRet)
            {
                if (bWithNewCodeCollaboInexistsArg)
                {
                    // Tester si le traitement est ok
                    myTableCollaborateurs.vszColCodeCollabo = szCodeCollaboNewLocal;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strChgtMisArg.strArg
                        , myTableCollaborateurs))
                    {
                        szMessArg = "Changement de code non réalisé.\r\n";
                        szMessArg = szMessArg + "Un collaborateur ayant le (nouveau) code '"
                            + szCodeCollaboNewLocal;
                        szMessArg = szMessArg
                            + "' n'existe pas dans la table Collaborateurs.";
                        if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                        {
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Changement collaborateur");
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                                , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                        }
                        bContinuerBooleanRet = false;
                        return;
                    }
                    szMessArg = "Changement de code réalisé.\r\n";
                    szMessArg = szMessArg + "Ancien code : " + szCodeCollaboOldLocal;
                    szMessArg = szMessArg + Strings.Space(1) + "/" + Strings.Space(1);
                    szMessArg = szMessArg + "Nouveau code : " + szCodeCollaboNewLocal + ".";
                    if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Changement collaborateur");
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg
                            , strChgtMisArg.szCodeAppliForErreur, szMessArg);
                    }
                }
            }
        }
        public void LancerChgtOneCodeCollaboWithStruChgtMis(ref StruChgtMis strChgtMisArg
            , bool bWithNewCodeCollaboInexistsArg)
        {
            SupprTjoAndErrForSupprCollabosProduits(ref strChgtMisArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI
                , EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            ChangerOneCodeCollaboWithStruChgtMis(ref strChgtMisArg, bWithNewCodeCollaboInexistsArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            TempJournal01 myTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
            myTempJournal01.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg
                , strChgtMisArg.szCodeAppliForErreur, true, true);
        }
        #endregion  /*  - LancerChgtOneCodeCollaboWithStruChgtMis
        #region  /*  - szRenvListeFieldsHistoCollabo
        ///---------------------------------------------------------------------------------------
        ///<summary>   Rend liste fields histo collaborateur.</summary>
        ///
        ///<param name="bWithCRLFArg"> .</param>
        ///
        ///<returns></returns>
        ///---------------------------------------------------------------------------------------
        public string szRenvListeFieldsHistoCollaborateur01(bool bWithCRLFArg)
        {
            string szListeFieldsListeRes =
                      "hcoNoEnreg, dosCodeDossier, dosNomDossier, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFieldsListeRes, bWithCRLFArg);
            szListeFieldsListeRes = szListeFieldsListeRes
+ "colCodeCollabo, colNomCollabo, colProfilCollaborateur, colAdresseEmail, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFieldsListeRes, bWithCRLFArg);
            szListeFieldsListeRes = szListeFieldsListeRes
+ "colCodeQualification, colLibelleQualification, colEstBloque, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFieldsListeRes, bWithCRLFArg);
            szListeFieldsListeRes = szListeFieldsListeRes
+ "hcoDateDebut, hcoDateFin, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFieldsListeRes, bWithCRLFArg);
            szListeFieldsListeRes = szListeFieldsListeRes
+ "hcoPrixRevientHoraire, hcoPrixVenteHoraire, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFieldsListeRes, bWithCRLFArg);
            szListeFieldsListeRes = szListeFieldsListeRes
+ "CodePuissanceFiscale, LibellePuissanceFiscale, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFieldsListeRes, bWithCRLFArg);
            szListeFieldsListeRes = szListeFieldsListeRes
+ "hcoPrixRevientKilometrique, hcoNumeroPoste, hcoCoefficientValorisation, ";
            ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFieldsListeRes, bWithCRLFArg);
            szListeFieldsListeRes = szListeFieldsListeRes
+ "hcoTypeVehicule, hcoNumeroMineralogique";
            return szListeFieldsListeRes;
        }
        #endregion  /*  - szRenvListeFieldsHistoCollabo
    }
}
