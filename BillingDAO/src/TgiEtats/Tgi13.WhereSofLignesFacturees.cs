/*
 * PR_2020_000058 - Création génération etat Tgi 2020 v1.0.1
 * 02/12/2019
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.TgiEtats
{
    public partial class Tgi13
    {
        /// <summary>
        ///     Créé la partie where de la requête Sql de la colonne fróntale 'Lignes non facturées'.
        /// </summary>
        /// <remarks>
        ///     02/07/2020, PR_2020_000224 - Génération generic 2020 =>
        ///         Squelette - Where - Filtres -
        ///         Lignes non Facturées, puis Pas de Ligne, puis Ligne à Facturer, Lignes Déjà Facturées
        /// </remarks>
        private void CreeQryWhereFrmSofLignesNonFacturees(
            ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            #region Lignes non facturées.

            // Both tests must pass before anything is written. bOk gates every builder in this
            // file, and if bTesteIsNull reports the group value as null, none of the five WHERE
            // strings changes.
            if (strFiltrePrcp01Arg.strWhSof.bOk && !this.ClassesDAO.CopyLibrary.bTesteIsNull(
                    strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm))
            {
                // Only the values 1 and 2 are handled. Any other value matches no case and adds no
                // condition, so a new option needs its own case that updates all five strings.
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm)
                {
                    // Value 1 appends proLigneNonFacturee's neighbour field proNoEnregLfa = 0 to
                    // every query. Each query puts its own table prefix in front of that field.
                    case 1:
                        #region Non, soit = 0.

                        // Each WHERE string is handed to AjoutAndSqlWhereFrm immediately before
                        // its condition is appended. Keep that pairing for every string, so the
                        // new condition is joined to whatever earlier filters have already written
                        // into it.
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The balance des livres string uses szChampQryFrmSofBalLivWithNz, which
                        // takes no table name, while the other four strings name their table
                        // explicitly. The helper receives the field and the operator, and the
                        // literal from szRenvNbreSQLInteger(0, false) is appended after its
                        // result.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                            this.szChampQryFrmSofBalLivWithNz(
                                ref strFiltrePrcp01Arg, "proNoEnregLfa", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        // The miss query is qualified with reqSofGrdLivreMiss01. The field,
                        // operator and value must match the other four strings, or the five
                        // queries would keep different rows for the same choice.
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // The arguments are the table name, then the field, then the comparison
                        // operator.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proNoEnregLfa", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        // The collectivité string follows the same pattern under
                        // reqSofGrdLivreColl01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proNoEnregLfa", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // The Production string is qualified by the table name Production itself.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "Production", "proNoEnregLfa", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        // viewEtatsTeb01 qualifies the balance des comptes 03 string. Every filter
                        // in this file updates the five strings in the order BalLiv, Miss, Coll,
                        // Prod, Bal03.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proNoEnregLfa", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        #endregion
                        break;

                    // Value 2 mirrors case 1: the same five appends are made with "<>" in place of
                    // "=". For example, a row whose proNoEnregLfa is 15 is kept here and dropped
                    // under case 1.
                    case 2:
                        #region Oui, soit <> 0.

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The operator is the only difference from the matching append in case 1;
                        // field and value stay the same.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                            this.szChampQryFrmSofBalLivWithNz(
                                ref strFiltrePrcp01Arg, "proNoEnregLfa", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // Miss string, same field and "<>" operator, under the
                        // reqSofGrdLivreMiss01 prefix.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proNoEnregLfa", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        // Collectivité string, qualified by reqSofGrdLivreColl01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proNoEnregLfa", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // Production string, qualified by Production.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "Production", "proNoEnregLfa", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        // Balance des comptes 03 string, qualified by viewEtatsTeb01. With this
                        // append, all five strings carry the same "<>" 0 test.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proNoEnregLfa", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        #endregion
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        ///     Créé la partie where de la requête Sql de la colonne fróntale 'LAF à facturer'.
        /// </summary>
        /// <remarks>
        ///     02/07/2020, PR_2020_000224 - Génération generic 2020 =>
        ///         Squelette - Where - Filtres -
        ///         Lignes non Facturées, puis Pas de Ligne, puis Ligne à Facturer, Lignes Déjà Facturées
        /// </remarks>
        private void CreeQryWhereFrmSofLignesFacturables(
            ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            #region Lignes à facturer.

            // This is the same guard as the previous filter, but it reads
            // viGrpNonFacturablesLigProd02Frm and compares proLigneNonFacturable.
            if (strFiltrePrcp01Arg.strWhSof.bOk && !this.ClassesDAO.CopyLibrary.bTesteIsNull(
                    strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm))
            {
                // As above, only 1 and 2 produce a condition; any other non-null value leaves the
                // five strings as they were.
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm)
                {
                    // Value 1 appends proLigneNonFacturable = 0 to each of the five strings, using
                    // the same helper and table for each string as the other filters.
                    case 1:
                        #region Oui, sois ligne non facturable.

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The balance des livres string again goes through the helper without a
                        // table argument.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                            this.szChampQryFrmSofBalLivWithNz(
                                ref strFiltrePrcp01Arg, "proLigneNonFacturable", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // The field name sits on its own line here, but the argument order is
                        // unchanged: table, field, operator.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01",
                                "proLigneNonFacturable", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        // Collectivité string under reqSofGrdLivreColl01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01",
                                "proLigneNonFacturable", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // Production string, qualified by Production.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "Production", "proLigneNonFacturable", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        // Bal03 string under viewEtatsTeb01, the last of the five for this case.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proLigneNonFacturable", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        #endregion
                        break;

                    // Value 2 appends proLigneNonFacturable <> 0. For any row whose field is not
                    // null, cases 1 and 2 select complementary sets.
                    case 2:
                        #region Non,sois ligne facturable.

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // Apart from the "<>" operator, this is the same append as in case 1.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                            this.szChampQryFrmSofBalLivWithNz(
                                ref strFiltrePrcp01Arg, "proLigneNonFacturable", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // Miss string with "<>", qualified by reqSofGrdLivreMiss01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01",
                                "proLigneNonFacturable", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        // Collectivité string with "<>", qualified by reqSofGrdLivreColl01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01",
                                "proLigneNonFacturable", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // Production string with "<>".
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "Production", "proLigneNonFacturable", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        // Bal03 string with "<>" under viewEtatsTeb01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proLigneNonFacturable", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        #endregion
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        ///     Créé la partie where de la requête Sql de la colonne fróntale 'Lignes déjà facturées'.
        /// </summary>
        /// <remarks>
        ///     02/07/2020, PR_2020_000224 - Génération generic 2020 =>
        ///         Squelette - Where - Filtres -
        ///         Lignes non Facturées, puis Pas de Ligne, puis Ligne à Facturer, Lignes Déjà Facturées
        /// </remarks>
        private void CreeQryWhereFrmSofLignesDejaFacturees(
            ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            #region Lignes déjà facturées.

            // The third switch reads viGrpDejaFactureesLigProd02Frm and compares proLigneFacturee.
            // As with the other two, it is skipped when bOk is false or the value tests as null.
            if (strFiltrePrcp01Arg.strWhSof.bOk && !this.ClassesDAO.CopyLibrary.bTesteIsNull(
                    strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm))
            {
                // Values other than 1 and 2 add nothing.
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm)
                {
                    // Value 1 appends proLigneFacturee = 0 under each of the five table prefixes.
                    case 1:
                        #region Oui, soit vrai.

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The balance des livres string uses the helper without a table argument,
                        // as in the other switches.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                            this.szChampQryFrmSofBalLivWithNz(
                                ref strFiltrePrcp01Arg, "proLigneFacturee", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // Miss string, qualified by reqSofGrdLivreMiss01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proLigneFacturee", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        // Collectivité string, qualified by reqSofGrdLivreColl01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proLigneFacturee", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // Production string, qualified by Production.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "Production", "proLigneFacturee", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        // Bal03 string, qualified by viewEtatsTeb01.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proLigneFacturee", "=") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        #endregion
                        break;

                    // Value 2 appends proLigneFacturee <> 0. For example, a row holding 1 is kept
                    // here and dropped under case 1.
                    case 2:
                        #region Non, soit faux.

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);
                        // The operator is the only change from the case 1 append.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                            this.szChampQryFrmSofBalLivWithNz(
                                ref strFiltrePrcp01Arg, "proLigneFacturee", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);
                        // Miss string with "<>".
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01", "proLigneFacturee", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);
                        // Collectivité string with "<>".
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlColl +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01", "proLigneFacturee", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);
                        // Production string with "<>".
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlProd +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "Production", "proLigneFacturee", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                            ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
                        // Bal03 string with "<>", the last append of this filter.
                        strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                            strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 +
                            this.szChampQryFrmSofBalLivWithNzAndTable(
                                ref strFiltrePrcp01Arg, "viewEtatsTeb01", "proLigneFacturee", "<>") +
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        #endregion
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        ///     Créé la partie where d'une des table qryLfa pour la requête Sql de l'onglet FiltrePro.
        /// </summary>
        /// <remarks>
        ///     02/07/2020, PR_2020_000224 - Génération generic 2020 =>
        ///         Squelette - Where - Filtres FiltrePro, via les boutons 3 états -
        ///         PFI, puis RAN, ainsi que avec FiltreProMailingOn et FiltreProTraiteOn.
        /// </remarks>
        private void CreeQryWhereOneTableFiltreProLfa(
            ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szNameTableProArg, ref string szQryArg)
        {
            // One buffer serves both fragments. Each fragment is appended before the next builder
            // call overwrites it.
            string szSqlBuffer;

            // The builder receives the whole filter structure and the table name to qualify with.
            // Its result is appended only if it is not empty once passed through szNullVide.
            szSqlBuffer =
                this.ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProLfa(
                    ref strFiltrePrcp01Arg, szNameTableProArg);
            // If the fragment is empty, szQryArg is left unchanged and AjoutAndSqlWhereFrm is not
            // called either.
            if (this.ClassesDAO.CopyLibrary.szNullVide(szSqlBuffer) != "")
            {
                // szQryArg is a ref to a field inside the structure passed as strFiltrePrcp01Arg,
                // so this write is visible through that structure at once, including to the second
                // builder call below.
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryArg);
                szQryArg = szQryArg + szSqlBuffer;
            }

            // The reprise AN fragment is built second, so when both fragments exist it follows the
            // LFA fragment in the WHERE text.
            szSqlBuffer =
                this.ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProRepriseAN(ref strFiltrePrcp01Arg,
                    szNameTableProArg);
            // Each fragment is checked on its own, so zero, one or both may be appended to a given
            // string.
            if (this.ClassesDAO.CopyLibrary.szNullVide(szSqlBuffer) != "")
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryArg);
                szQryArg = szQryArg + szSqlBuffer;
            }
        }

        /// <summary>
        ///     Créé la partie where des requêtes Sql de l'onglet FiltrePro.
        /// </summary>
        /// <remarks>
        ///     02/07/2020, PR_2020_000224 - Génération generic 2020 =>
        ///         Squelette - Where - Filtres FiltrePro, via les boutons 3 états -
        ///         PFI, puis RAN, ainsi que avec FiltreProMailingOn et FiltreProTraiteOn.
        /// </remarks>
        private void CreeQryWhereFrmSofFiltreProLfa(
            ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            #region Filtre sur LFA.

            // When bOk is false none of the five strings is touched. Otherwise each string is
            // passed by ref with its own table name, so the helper writes directly into the
            // structure's field.
            if (strFiltrePrcp01Arg.strWhSof.bOk)
            {
                // The balance des livres query is passed the table name held in szNomTableWhSof,
                // matching the way its other conditions are qualified.
                this.CreeQryWhereOneTableFiltreProLfa(
                    ref strFiltrePrcp01Arg, strFiltrePrcp01Arg.strWhSof.szNomTableWhSof,
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);

                // Each of the remaining four calls pairs a WHERE string with the table its other
                // conditions use: Miss with reqSofGrdLivreMiss01, then Coll with
                // reqSofGrdLivreColl01.
                this.CreeQryWhereOneTableFiltreProLfa(
                    ref strFiltrePrcp01Arg, "reqSofGrdLivreMiss01",
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);

                this.CreeQryWhereOneTableFiltreProLfa(
                    ref strFiltrePrcp01Arg, "reqSofGrdLivreColl01",
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);

                // Prod is paired with Production.
                this.CreeQryWhereOneTableFiltreProLfa(
                    ref strFiltrePrcp01Arg, "Production", ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);

                // Bal03 is paired with viewEtatsTeb01.
                this.CreeQryWhereOneTableFiltreProLfa(
                    ref strFiltrePrcp01Arg, "viewEtatsTeb01",
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);
            }
            #endregion
        }

        /// <summary>
        ///     Créé la partie where des requêtes Sql de l'onglet FiltrePro
        ///         pour les lignes non facturées en cas d'arrêté de facturation.
        ///         Celles qui sont au statut 'FM', avec un produit 'COMMENTAIRE'
        ///             feront exception.
        /// </summary>
        /// <remarks>
        ///     02/07/2020, PR_2020_000224 - Génération generic 2020 =>
        ///         Squelette - Where - Filtres FiltrePro, via les boutons 3 états -
        ///         PFI, puis RAN, ainsi que avec FiltreProMailingOn et FiltreProTraiteOn.
        /// </remarks>
        private void CreeQryWhereFrmSofSansLigneCommentaireFM(
            ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            #region Filtre 'sans Ligne Commentaire FM'.

            // This runs only when bOk is set and bSansLigneCommentaireFM is true. A false flag
            // leaves all five strings untouched; no opposite condition is written.
            if (strFiltrePrcp01Arg.strWhSof.bOk &&
                strFiltrePrcp01Arg.strFiltreDatasEntete.bSansLigneCommentaireFM)
            {
                #region SQL balance des livres.

                // As elsewhere, AjoutAndSqlWhereFrm is called on the target string before the
                // fragment is appended.
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);

                string szQryBuffer;

                // This fragment is built from szNomTableWhSof, so it follows whatever table name
                // the structure holds; the other four fragments use literal names. IsNull maps a
                // null prdCodeProduit to '', which passes the product test. A null
                // cafCodeCategorie makes both category comparisons unknown in SQL, so that row is
                // not kept. For example, category 'FM' with product 'COMMENTAIRE' fails the first
                // branch on its category and the second on its product, so it is excluded.
                // Category 'FD' with product 'X' passes the first branch. Strings.Space(1)
                // supplies the single space on each side of Or.
                szQryBuffer =
                    "((" +
                    strFiltrePrcp01Arg.strWhSof.szNomTableWhSof + ".cafCodeCategorie <> 'FM' And " +
                    "IsNull(" + strFiltrePrcp01Arg.strWhSof.szNomTableWhSof +
                    ".prdCodeProduit, '') <> 'COMMENTAIRE')" +
                    Strings.Space(1) + "Or" + Strings.Space(1) + "(" +
                    strFiltrePrcp01Arg.strWhSof.szNomTableWhSof + ".cafCodeCategorie = 'FM' And " +
                    "IsNull(" + strFiltrePrcp01Arg.strWhSof.szNomTableWhSof +
                    ".prdCodeProduit, '') <> 'COMMENTAIRE'" +
                    "))";

                // The outer double parentheses keep the Or grouped when later filters join more
                // conditions after it.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv + szQryBuffer;
                #endregion

                #region SQL miss.

                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);

                // This is the same expression with the literal prefix reqSofGrdLivreMiss01.
                // szQryBuffer is overwritten for each table, so each fragment is built just before
                // its own append.
                szQryBuffer =
                    "((" +
                    "reqSofGrdLivreMiss01.cafCodeCategorie <> 'FM' And " +
                    "IsNull(reqSofGrdLivreMiss01.prdCodeProduit, '') <> 'COMMENTAIRE')" +
                    Strings.Space(1) + "Or" + Strings.Space(1) + "(" +
                    "reqSofGrdLivreMiss01.cafCodeCategorie = 'FM' And " +
                    "IsNull(reqSofGrdLivreMiss01.prdCodeProduit, '') <> 'COMMENTAIRE'" +
                    "))";

                // Appends the miss fragment to szWhereSqlMiss.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + szQryBuffer;
                #endregion

                #region SQL collectivité.

                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlColl);

                // Same expression, with reqSofGrdLivreColl01 as the prefix.
                szQryBuffer =
                    "((" +
                    "reqSofGrdLivreColl01.cafCodeCategorie <> 'FM' And " +
                    "IsNull(reqSofGrdLivreColl01.prdCodeProduit, '') <> 'COMMENTAIRE')" +
                    Strings.Space(1) + "Or" + Strings.Space(1) + "(" +
                    "reqSofGrdLivreColl01.cafCodeCategorie = 'FM' And " +
                    "IsNull(reqSofGrdLivreColl01.prdCodeProduit, '') <> 'COMMENTAIRE'" +
                    "))";

                strFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlColl + szQryBuffer;
                #endregion

                #region SQL Production.

                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlProd);

                // Same expression for the Production table.
                szQryBuffer =
                    "((" +
                    "Production.cafCodeCategorie <> 'FM' And " +
                    "IsNull(Production.prdCodeProduit, '') <> 'COMMENTAIRE')" +
                    Strings.Space(1) + "Or" + Strings.Space(1) + "(" +
                    "Production.cafCodeCategorie = 'FM' And " +
                    "IsNull(Production.prdCodeProduit, '') <> 'COMMENTAIRE'" +
                    "))";

                strFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlProd + szQryBuffer;
                #endregion

                #region SQL Balance des comptes 03.

                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                    ref strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);

                // Same expression under viewEtatsTeb01.
                szQryBuffer =
                    "((" +
                    "viewEtatsTeb01.cafCodeCategorie <> 'FM' And " +
                    "IsNull(viewEtatsTeb01.prdCodeProduit, '') <> 'COMMENTAIRE')" +
                    Strings.Space(1) + "Or" + Strings.Space(1) + "(" +
                    "viewEtatsTeb01.cafCodeCategorie = 'FM' And " +
                    "IsNull(viewEtatsTeb01.prdCodeProduit, '') <> 'COMMENTAIRE'" +
                    "))";

                // After this append, each of the five strings has gained exactly one copy of the
                // expression while the flag is set.
                strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                    strFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + szQryBuffer;
                #endregion
            }
            #endregion
        }

        /// <summary>
        ///     Créé la partie where des requêtes Sql de l'onglet FiltrePro
        ///         pour les catégories sélectionnées
        ///         pour les produits en fonction du choix de l'utilisateur
        ///         (exemple : FD, BU, TP, FAE, ...)
        /// </summary>
        /// <remarks>
        ///     02/07/2020, PR_2020_000224 - Génération generic 2020 =>
        ///         Squelette - Where - Filtres selection des catégories (NsdProduit), FiltrePro -
        ///         FD, puis TP, ..., FAE et puis AN.
        /// </remarks>
        private void CreeQryWhereFrmSofLinesProdCat(
            ref StruFiltrePrcp01 StrFiltrePrcp01Arg)
        {
            #region Produits de catégories sélectionnés en fonction du choix de l'utilisateur.

            // If bOk is false, no category condition is written.
            if (StrFiltrePrcp01Arg.strWhSof.bOk)
            {
                // The category condition is added only if at least one of the eight selection
                // flags is set. With none set, no IN test is written and every category stays in
                // the results.
                if (StrFiltrePrcp01Arg.strSelProdCat.bSelProdFD ||
                    StrFiltrePrcp01Arg.strSelProdCat.bSelProdTP ||
                    StrFiltrePrcp01Arg.strSelProdCat.bSelProdBU ||
                    StrFiltrePrcp01Arg.strSelProdCat.bSelProdLI ||
                    StrFiltrePrcp01Arg.strSelProdCat.bSelProdFM ||
                    StrFiltrePrcp01Arg.strSelProdCat.bSelProdKM ||
                    StrFiltrePrcp01Arg.strSelProdCat.bSelProdFAE ||
                    StrFiltrePrcp01Arg.strSelProdCat.bSelProdAN)
                {
                    #region SQL balance des livres.

                    // The list is built once, with the second argument true, and shared by all
                    // five strings, so they always test the same set of categories. Only
                    // strSelProdCat is passed, not the whole filter structure.
                    string szBufWhereInLstSelProdCat =
                        this.ClassesDAO.ElementsFacturation01.szQryWhereInLstSelProdCat(
                            ref StrFiltrePrcp01Arg.strSelProdCat, true);

                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                        ref StrFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv);

                    // The balance des livres string goes through szChampQryFrmSofBalLiv with "In",
                    // a helper different from the WithNz variant used by the earlier filters. The
                    // shared list text follows it directly.
                    StrFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv =
                        StrFiltrePrcp01Arg.strWhSof.szWhereSqlBalLiv +
                        this.szChampQryFrmSofBalLiv(ref StrFiltrePrcp01Arg, "cafCodeCategorie", "In") +
                        szBufWhereInLstSelProdCat;
                    #endregion

                    #region SQL miss.

                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                        ref StrFiltrePrcp01Arg.strWhSof.szWhereSqlMiss);

                    // The other four strings spell out the bracketed column and " In " literally,
                    // with spaces on both sides because nothing else supplies them.
                    StrFiltrePrcp01Arg.strWhSof.szWhereSqlMiss =
                        StrFiltrePrcp01Arg.strWhSof.szWhereSqlMiss + "[reqSofGrdLivreMiss01].[cafCodeCategorie]" +
                        " In " + szBufWhereInLstSelProdCat;
                    #endregion

                    #region SQL collectivité.

                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                        ref StrFiltrePrcp01Arg.strWhSof.szWhereSqlColl);

                    // Collectivité string, with the column bracketed under reqSofGrdLivreColl01.
                    StrFiltrePrcp01Arg.strWhSof.szWhereSqlColl =
                        StrFiltrePrcp01Arg.strWhSof.szWhereSqlColl + "[reqSofGrdLivreColl01].[cafCodeCategorie]" +
                        " In " + szBufWhereInLstSelProdCat;
                    #endregion

                    #region SQL Production.

                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                        ref StrFiltrePrcp01Arg.strWhSof.szWhereSqlProd);

                    // Production string, with the column bracketed under Production.
                    StrFiltrePrcp01Arg.strWhSof.szWhereSqlProd =
                        StrFiltrePrcp01Arg.strWhSof.szWhereSqlProd + "[Production].[cafCodeCategorie]" +
                        " In " + szBufWhereInLstSelProdCat;
                    #endregion

                    #region SQL balance des comptes 03.

                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(
                        ref StrFiltrePrcp01Arg.strWhSof.szWhereSqlBal03);

                    // Bal03 string under viewEtatsTeb01. All five strings now share the same
                    // category list.
                    StrFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 =
                        StrFiltrePrcp01Arg.strWhSof.szWhereSqlBal03 + "[viewEtatsTeb01].[cafCodeCategorie]" +
                        " In " + szBufWhereInLstSelProdCat;
                    #endregion
                }
            }
            #endregion
        }
    }
}
