/*
 * Partial Library class of helpers for building SQL text, reading separated parameter strings,
 * checking values and showing message boxes. The Ajout* helpers change a ref string in place and
 * mostly add a separator (comma, semicolon, And, Or, Where, line break) only when that string
 * already has text, so the first term of a list or clause gets no leading joiner. The
 * szAjoutField*ClauseWhere builders return a new WHERE text, each adding one "And"-joined
 * predicate through AjoutAndSqlWhereFrm; the WithAlias forms prefix the field through
 * szConcatAliasAndField first. vszRechArgChainePipe extracts one field of a delimited string and
 * is the base of bRechArgInChainePipe and ChargeTableauByChainePipe. The decimal-count getters
 * refresh ArgumentsDAO.StruDecimalisation through SetCodePaysAndDecimalesForMonnaie before reading
 * it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Libraries
{
    public partial class Library
    {

        #region "Fichiers temporaires
        /// <summary>
        /// Sets the last-write time of strFile and returns true only when a date is given and the
        /// file exists; a null date or a missing file returns false without touching anything, and
        /// any exception is reported through AfficherDialogBoxErrorWithException with the file name
        /// before false is returned.
        /// </summary>
        public bool bSetFileModifiedDate
            (
            string strFile,
            DateTime? dteNewDate
            )
        {
            bool Result = false;

            try
            {
                if ( dteNewDate.HasValue )
                {
                    // FileInfo.Exists returns false instead of throwing for a missing file, so the
                    // missing case skips SetLastWriteTime rather than going through the error
                    // dialog.
                    var fileInfo = new FileInfo( strFile );
                    if ( fileInfo.Exists )
                    {
                        File.SetLastWriteTime( strFile, dteNewDate.Value );
                        Result = true;
                    }
                }

            }
            catch ( Exception ex )
            {
                Result = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bSetFileModifiedDate", strFile, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }

            return Result;

        }
        #endregion

        #region "Rubriques générales"

        #region "Accès Chemins Windows "

        public string szRenvPathTemporaryWindows()
        {
            return Path.GetTempPath();
        }
        #endregion

        #region "Constructions Chaines Requêtes SQL"

        /// <summary>
        /// Appends ", " to a non-empty list such as SET assignments, so that callers can append the
        /// next item unconditionally; an empty or null string is left as it is.
        /// </summary>
        public void AjoutVirguleUpdateSql(  ref string szOrderByArg )
        {
            if ( Strings.Len( szOrderByArg ) != 0 )
            {
                szOrderByArg += "," + Strings.Space( 1 );
            }
        }

        public void AjoutVirguleOrderByFrm( ref string szOrderByArg)
        {
            if ( Strings.Len( szOrderByArg ) != 0 )
            {
                szOrderByArg += "," + Strings.Space( 1 );
            }
        }

        /// <summary>
        /// Unlike the other joiners, this one reassigns the argument: a non-empty string gets ";"
        /// (plus a space when asked), while an empty or null string comes back as "", e.g. "Code"
        /// with true gives "Code; ".
        /// </summary>
        public void AjoutPointVirgule(ref string szOrderByArg, bool bWithSpaceArg )
        {
            string Result = "";

            if ( Strings.Len( szOrderByArg ) != 0 )
            {
                Result = szOrderByArg + ";";
                if ( bWithSpaceArg )
                {
                    Result += Strings.Space( 1 );
                }
            }
            szOrderByArg = Result;
        }

        /// <summary>
        /// Adds a comma, with an optional space, only after existing text; e.g. "Nom" becomes
        /// "Nom," or "Nom, ", and "" stays "".
        /// </summary>
        public void AjoutVirguleChaineLstSql(ref string szLstArg, bool bWithSpaceArg)
        {
            //Pour créer des listes de noms de champs ou d'affichage

            if ( Strings.Len( szLstArg ) != 0 )
            {
                szLstArg += ",";
                if ( bWithSpaceArg )
                {
                    szLstArg += Strings.Space( 1 );
                }
            }
        }

        /// <summary>
        /// Appends " Where " only when the string already holds text, so an empty string stays
        /// empty instead of becoming a bare keyword.
        /// </summary>
        public void AjoutWhereSqlWhereFrm(ref string szWhereSqlArg)
        {
            if ( Strings.Len( szWhereSqlArg ) != 0 )
            {
                szWhereSqlArg += Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
            }
        }
        /// <summary>
        /// Adds szStringForAddingArg only when LenNullVide finds it non-empty; a line break goes in
        /// front of it only when both the target already has text and bAddCRLFArg is set, so the
        /// first line never starts with a break.
        /// </summary>
        public void AjoutCRLFAndStringFrm( ref string szStringArg, string szStringForAddingArg, bool bAddCRLFArg)
        {
            if ( ClassesDAO.CopyLibrary.LenNullVide( szStringForAddingArg ) > 0 )
            {
                if ( Strings.Len( szStringArg ) != 0 )
                {
                    if ( bAddCRLFArg )
                    {
                        szStringArg += "\r\n";
                    }
                }
                szStringArg += szStringForAddingArg;
            }
        }

        /// <summary>
        /// Same as the overload above with the line break always wanted: e.g. "A" plus "B" gives
        /// "A\r\nB", and "" plus "B" gives "B".
        /// </summary>
        public void AjoutCRLFAndStringFrm( ref string szStringArg, string szStringForAddingArg )
        {
            if ( ClassesDAO.CopyLibrary.LenNullVide( szStringForAddingArg ) > 0 )
            {
                if ( Strings.Len( szStringArg ) != 0 )
                {
                    szStringArg += "\r\n";
                }
                szStringArg += szStringForAddingArg;
            }
        }

        /// <summary>
        /// Adds " \r\n " after existing text when asked; the spaces around the break keep the SQL
        /// tokens on either side from touching.
        /// </summary>
        public void AjoutCRLFSqlWhereFrm( ref string szWhereSqlArg,bool bAddCRLFArg)
        {
            if (Strings.Len(szWhereSqlArg) != 0)
            {
                if ( bAddCRLFArg )
                {
                    szWhereSqlArg += Strings.Space(1) + "\r\n" + Strings.Space(1);
                }
            }
        }

        /// <summary>
        /// And-joins a supplemental condition: e.g. "X = 1" with "Y = 2" gives "X = 1 And Y = 2";
        /// with an empty base the supplement becomes the whole clause, and an empty supplement
        /// leaves the base unchanged.
        /// </summary>
        public void AjoutAndSqlWhereWithSupplFrm( ref string szWhereSqlArg, string szWhereSupplArg )
        {
            if (ClassesDAO.CopyLibrary.LenNullVide(szWhereSupplArg) != 0)
            {
                AjoutAndSqlWhereFrm( ref szWhereSqlArg);
                szWhereSqlArg += szWhereSupplArg;
            }
        }

        /// <summary>
        /// The joiner used by every szAjoutField* builder below; it adds " And " only when
        /// LenNullVide reports content, so the first predicate of a clause has no leading And.
        /// </summary>
        public void AjoutAndSqlWhereFrm(ref string szWhereSqlArg)
        {
            if ( ClassesDAO.CopyLibrary.LenNullVide(szWhereSqlArg) != 0 )
            {
                szWhereSqlArg += Strings.Space( 1 ) + "And" + Strings.Space( 1 );
            }
        }

        public void AjoutOrSqlWhereFrm(ref string szWhereSqlArg)
        {
            if (ClassesDAO.CopyLibrary.LenNullVide(szWhereSqlArg) != 0)
            {
                szWhereSqlArg += Strings.Space(1) + "Or" + Strings.Space(1) ;
            }
        }

        /// <summary>
        /// Appends " field " then either "is Null" when bTesteIsNull holds for the value, or "= "
        /// followed by the szRenvChaineSQL form of the value; it adds no And/Or joiner, so the
        /// caller must add one first when the clause already has terms.
        /// </summary>
        public void AjoutEgalOrIsNullFieldStringClauseWhere(ref string szWhereSqlArg, string vszValArg, string vszFieldNameArg)
        {
            szWhereSqlArg += Strings.Space(1) + vszFieldNameArg + Strings.Space(1);
            if ( ClassesDAO.CopyLibrary.bTesteIsNull( vszValArg ))
            {
                szWhereSqlArg += "is Null";
            }
            else
            {
                szWhereSqlArg += "=" + Strings.Space( 1 );
                szWhereSqlArg += szRenvChaineSQL( vszValArg,false);
            }
        }

        /// <summary>
        /// Date version of the equality-or-null test; the non-null value is written through
        /// szRenvDateSQLSqlSrvr, which gives it the SQL Server date form.
        /// </summary>
        public void AjoutEgalOrIsNullFieldDateTimeClauseWhere(ref string szWhereSqlArg, DateTime? vDateValArg, string vszFieldNameArg)
        {
            szWhereSqlArg += Strings.Space(1) + vszFieldNameArg + Strings.Space(1);
            if ( ClassesDAO.CopyLibrary.bTesteIsNull( vDateValArg ))
            {
                szWhereSqlArg += "is Null";
            }
            else
            {
                szWhereSqlArg += "=" + Strings.Space( 1 );
                szWhereSqlArg += szRenvDateSQLSqlSrvr(vDateValArg, false);
            }
        }
        /// <summary>
        /// Integer version; the non-null value goes through szRenvNbreSQLInteger, e.g. field "Id"
        /// with 5 gives " Id = " followed by that method's text for 5.
        /// </summary>
        public void AjoutEgalOrIsNullFieldIntegerClauseWhere(ref string szWhereSqlArg, int? vlValArg, string vszFieldNameArg)
        {
            szWhereSqlArg += Strings.Space(1) + vszFieldNameArg + Strings.Space(1);
            if ( ClassesDAO.CopyLibrary.bTesteIsNull( vlValArg ))
            {
                szWhereSqlArg += "is Null";
            }
            else
            {
                szWhereSqlArg += "=" + Strings.Space( 1 );
                szWhereSqlArg += szRenvNbreSQLInteger(vlValArg, false);
            }
        }

        /// <summary>
        /// Chr(34) is the double-quote character, so abc becomes "abc"; quotes already inside the
        /// argument are not escaped.
        /// </summary>
        public string szEntourerChaineWithGuillemets(string szCommandeArg)
        {
            return new string(Strings.Chr(34),1) + szCommandeArg +  new string(Strings.Chr(34), 1);
        }
        #endregion

        #region "Fichier Erreur"

        /// <summary>
        /// Builds the error log file name as "erreurs_", then the action name and "_" when it is
        /// not blank, then today's date from szRenvoieDateAAAAMMJJ and "_", then the user id from
        /// strArgArg, then ".log"; e.g. action "Export" gives
        /// erreurs_Export_&lt;date&gt;_&lt;user&gt;.log, and a blank action drops that part.
        /// </summary>
        public string szRenvFileErreursLogForTemporaireTxt( StruArg strArgArg , string actionNameArg )
        {

            string szRetour = "erreurs_";

            if ( !string.IsNullOrWhiteSpace( actionNameArg ) )
            {
                szRetour += actionNameArg + "_";
            }
            szRetour += ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ
                ( ClassesDAO.CopyLibrary.vDateJour() ) + "_";
            szRetour += ClassesDAO.CopyLibrary.szNullVide( strArgArg.GetUserIdCoalaFrm() );
            szRetour += ".log";

            return szRetour;
        }
        #endregion
        #endregion

        /// <summary>
        /// Is connected to the internet
        /// </summary>
        /// <returns></returns>
        public bool IsConnectedToInternet()
        {
            // The connection flags written to Desc are discarded; only the Boolean result of
            // InternetGetConnectedState is returned.
            int Desc;
            return InternetGetConnectedState( out Desc, 0 );
        }


        #region "MsgBox"
        /// <summary>
        /// Shows a Yes/No/Cancel question box and writes the choice into the ref argument; when
        /// bDialogBoxArg is false no box is shown and the answer is Yes, so silent runs proceed as
        /// if confirmed.
        /// </summary>
        public void DialogMessYesNoCancel(bool bDialogBoxArg,string szMessArg ,string szTitreMsgBoxArg , EnumDefaultButtonMsgBoxYesNoCancel enumDefaultButtonMsgBoxYesNoCancelArg,ref EnumResultMsgBoxYesNoCancel enumResultMsgBoxYesNoCancelArg)
        {
            // Button1 is the fallback when the default-button enum holds a value not handled in
            // the switch below.
            MessageBoxDefaultButton enmBout = MessageBoxDefaultButton.Button1;

            if (bDialogBoxArg)
            {
                switch ( enumDefaultButtonMsgBoxYesNoCancelArg )
                {
                    case EnumDefaultButtonMsgBoxYesNoCancel.Yes:
                        enmBout = MessageBoxDefaultButton.Button1;
                        break;
                    case EnumDefaultButtonMsgBoxYesNoCancel.No:
                        enmBout = MessageBoxDefaultButton.Button2;
                        break;
                    case EnumDefaultButtonMsgBoxYesNoCancel.Cancel:
                        enmBout = MessageBoxDefaultButton.Button3;
                        break;
                }
                switch (MessageBox.Show(szMessArg,szTitreMsgBoxArg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, enmBout))
                {
                    case DialogResult.Yes:
                        enumResultMsgBoxYesNoCancelArg = EnumResultMsgBoxYesNoCancel.Yes;
                        break;
                    case DialogResult.No:
                        enumResultMsgBoxYesNoCancelArg = EnumResultMsgBoxYesNoCancel.No;
                        break;
                    case DialogResult.Cancel:
                        enumResultMsgBoxYesNoCancelArg = EnumResultMsgBoxYesNoCancel.Cancel;
                        break;
                    // Any other dialog result is treated as Cancel, so an unexpected result never
                    // counts as a Yes.
                    default:
                        enumResultMsgBoxYesNoCancelArg = EnumResultMsgBoxYesNoCancel.Cancel;
                        break;
                }
            }
            else
            {
                enumResultMsgBoxYesNoCancelArg = EnumResultMsgBoxYesNoCancel.Yes;
            }
        }

        public void AffDialogBoxPasLesDroits()
        {
            ClassesDAO.CopyLibrary.DialogMess(true, "Vous n'avez pas les droits.", "Sage Gestion Cabinet Experts");
        }


        /// <summary>
        /// Asks the fixed confirmation question with Yes preselected; it returns true when the user
        /// does not answer No.
        /// </summary>
        public bool bRechConfirmationTraitementWithDialogBox()
        { 

            string szMessage = "Confirmez-vous le lancement du traitement ?";

            return bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes);

        }
        /// <summary>
        /// Returns false only when the user picks No; any other result, or a call with
        /// bDialogBoxArg false, returns true. Default button is Yes unless No is passed.
        /// </summary>
        public bool bDialogMess(bool bDialogBoxArg, string szMessArg, string szTitreMsgBoxArg = CalneLia.BillingCore.FileCopier.ConstantsLib.cszTitreMsgBoxGestionCabinet, EnumDefaultButtonMsgBoxYesNo enumDefaultButtonMsgBoxYesNoArg = EnumDefaultButtonMsgBoxYesNo.Yes)
        {
            bool Result;

            if (bDialogBoxArg)
            {
                MessageBoxDefaultButton enmBouton = MessageBoxDefaultButton.Button1;
                if (enumDefaultButtonMsgBoxYesNoArg == EnumDefaultButtonMsgBoxYesNo.No)
                {
                    enmBouton = MessageBoxDefaultButton.Button2;
                }
                else
                {
                    enmBouton = MessageBoxDefaultButton.Button1;
                }
                if (MessageBox.Show(szMessArg, szTitreMsgBoxArg, MessageBoxButtons.YesNo, MessageBoxIcon.Question, enmBouton) == DialogResult.No)
                    Result = false;
                else
                    Result = true;
            }
            else
            {
                Result = true;
            }
            return Result;
        }
        #endregion


        #region "Chaines ou valeurs provenant des saisies formulaires"
        #region "Gestion des chaînes tirées de la table des paramètres"
        /// <summary>
        /// Returns field number lNoArg, counted from 0, of vszChaineArg split on the character
        /// whose code is iCarSepArg, after passing it through vszRenvoieVariantChaine. It gives
        /// null for an empty input, a negative index or an index past the last field; e.g. "A|B|C"
        /// with index 1 and code 124 gives "B", and index 3 gives null.
        /// </summary>
        public string vszRechArgChainePipe( string vszChaineArg, int lNoArg , int iCarSepArg )
        {
            string Result = null;
            if ( Strings.Len( ClassesDAO.CopyLibrary.szNullVide( vszChaineArg )) > 0 
                && lNoArg >= 0)
            {

                // Shortcut for a string without any separator asked for field 0: the whole string
                // is the answer; any other index on such a string falls through to the split and
                // finds no field, so it returns null.
                if ( Strings.InStr(vszChaineArg,new string(Strings.Chr(iCarSepArg),1), CompareMethod.Binary ) == 0
                    && lNoArg == 0)
                {
                    Result = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine( vszChaineArg, true );
                }
                else
                {

                    bool bTrouve = false;
                    char[] Sep = { Strings.Chr(iCarSepArg) };
                    // A limit of -1 means no limit on the number of pieces, so empty fields
                    // between two separators keep their positions.
                    string[] szTab = Strings.Split(vszChaineArg, new string(Sep), -1, CompareMethod.Binary);

                    int i = 0;

                    // UBound(szTab, 1) is the last index, so the loop visits indexes 0 through
                    // Length - 1 and stops early once the wanted index is reached.
                    while ( i <= Information.UBound( szTab,1)  && !bTrouve)
                    {
                        if ( lNoArg == i )
                        {
                            Result = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine( szTab[i] , true );
                            bTrouve = true;
                        }
                        i = i + 1;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Tells whether szArg equals one of the delimited fields, comparing each field after
        /// szNullVide with an ordinal, case-sensitive ==. The field count is lNbreCharInString plus
        /// one, and at least field 0 is checked; e.g. "A|B" searched for "B" fails on index 0 and
        /// succeeds on index 1.
        /// </summary>
        public bool bRechArgInChainePipe( string vszChaineArg, string szArg, int iCarSepArg )
        {
            int lNbre = lNbreCharInString( vszChaineArg, iCarSepArg ) + 1;
            bool bTrouve;
            int lC;
            bool bReussite = false;


            bTrouve = false;
            lC = 0 ;
            while ( !( bTrouve == true ) )
            {
                if ( ClassesDAO.CopyLibrary.szNullVide( vszRechArgChainePipe( vszChaineArg, lC, iCarSepArg )) == szArg)
                {
                    bTrouve = true;
                    bReussite = true;
                }
                lC = lC + 1;
                if ( lC >= lNbre )
                    bTrouve= true;
            }

                return bReussite;
        }

        /// <summary>
        /// Loads the delimited fields into strListSitesArg.szTabNameSite, adding one slot per field
        /// and filling only the non-empty ones, while lNbreSites counts only those filled. E.g.
        /// "S1||S3" adds "S1", "" and "S3" and sets lNbreSites to 2. Positions match field indexes
        /// only when the list starts empty, since writes use lC.
        /// </summary>
        public void ChargeTableauByChainePipe(string vszChaineArg,ref StruListSites strListSitesArg)
        {
            int lNbre = lNbreCharInString( vszChaineArg, strListSitesArg.iCarSep ) + 1;
            bool bTrouve;
            int lC;
            string szChaine;
 
	        bTrouve = false ;
	        lC = 0 ;
	        // The count is reset but the list is not cleared, so entries added by an earlier call
	        // remain.
	        strListSitesArg.lNbreSites = 0 ;
	        while ( !( bTrouve == true ) ) 
            {
		        // An empty slot is added before the lookup so that index lC exists when the field
		        // is written back below.
		        strListSitesArg.szTabNameSite.Add( "");
		        szChaine = vszRechArgChainePipe( vszChaineArg, lC, strListSitesArg.iCarSep);
		        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szChaine)) > 0 )
                {
			        strListSitesArg.szTabNameSite[ lC] = szChaine;
			        strListSitesArg.lNbreSites = strListSitesArg.lNbreSites + 1;
		        }
		        lC = lC + 1;
		        if ( lC >= lNbre )
				        bTrouve= true;
	        }
        }

        /// <summary>
        /// Maps a Boolean to the keywords ON or OFF, the form SQL SET options use.
        /// </summary>
        public string szRenvOnOffWithBoolean(bool bValeurArg)
        {
	        string szChExp;

	        if ( bValeurArg )
		        szChExp = "ON";
	        else
		        szChExp = "OFF";

            return szChExp;
        }

        public string szRenvUpperTrueFalseWithBoolean(bool bValeurArg)
        {
	        string szChExp;

	        if ( bValeurArg )
		        szChExp = "TRUE";
	        else
		        szChExp = "FALSE";

            return szChExp;
        }

        public string szRenvTrueFalseWithBoolean(bool bValeurArg)
        {
	        string szChExp;

	        if ( bValeurArg )
		        szChExp = "True";
	        else
		        szChExp = "False";

            return szChExp;
        }
        #endregion
        #region "Testes et sécurisation valeurs variant"


        /// <summary>
        /// Null stays null; a year outside 1900 to 2100 becomes null when
        /// bNullDateSiYearAberranteArg is set, otherwise the date is moved to the current year
        /// keeping month and day. E.g. 0001-03-15 becomes the current year's March 15. DateSerial
        /// rolls Feb 29 over to Mar 1 in a non-leap year.
        /// </summary>
        public DateTime? vDateRenvTesteDateAberrante(DateTime? vDateArg,bool bNullDateSiYearAberranteArg)
        {
	        DateTime? vDateExp;


	        if ( ClassesDAO.CopyLibrary.bTesteIsNull( vDateArg) )
	        {
			vDateExp = null;
	        }
	        else
	        {
			if ( ClassesDAO.CopyLibrary.lAnneeDate( vDateArg) > 2100 || ClassesDAO.CopyLibrary.lAnneeDate( vDateArg) < 1900 )
			{
				if ( bNullDateSiYearAberranteArg )
				{
					vDateExp = null;
				}
				else
				{
					vDateExp = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour()), ClassesDAO.CopyLibrary.lMoisDate( vDateArg), ClassesDAO.CopyLibrary.lJourDate( vDateArg));
				}
			}
			else
			{
				vDateExp = vDateArg;
			}
	        }

            return vDateExp;

        }
        /// <summary>
        /// Divides after passing both operands through lfNullZero; a denominator that comes out as
        /// 0 gives null instead of a division by zero, e.g. 10 / 4 gives 2.5 and 10 / 0 gives null.
        /// When bNullArg is set, a zero quotient such as 0 / 5 also becomes null.
        /// </summary>
        public double? vlfRenvDivision2Numbers( double? vlfNumerateurArg, double? vlfDenominateurArg, bool bNullArg)
        {
	        double? vlfNbrExp;

	        if ( ClassesDAO.CopyLibrary.lfNullZero( vlfDenominateurArg) == 0 )
	        {
			vlfNbrExp = null;
	        }
	        else
	        {
			vlfNbrExp = ClassesDAO.CopyLibrary.lfNullZero( vlfNumerateurArg) / (double) ClassesDAO.CopyLibrary.lfNullZero( vlfDenominateurArg);
	        }
	        if ( bNullArg && ClassesDAO.CopyLibrary.lfNullZero( vlfNbrExp) == 0 )
	        {
		        vlfNbrExp = null;
	        }

            return vlfNbrExp;

        }

        /// <summary>
        /// Null stays null; a value beyond plus or minus 99,999,999 becomes 0.0 rather than null,
        /// e.g. 1e9 gives 0.0 and -5 stays -5.
        /// </summary>
        public double? vlfRenvTesteNbreAberrant( double? vlfNbreArg)
        {

	        double? vlfExp = null;
	        double lfPlaceDispTxt ;

	        if ( ClassesDAO.CopyLibrary.bTesteIsNull( vlfNbreArg ))
	        {
			vlfExp = null;
	        }
	        else
	        {
			lfPlaceDispTxt = (double) ClassesDAO.CopyLibrary.lfNullZero( vlfNbreArg);
			if ( lfPlaceDispTxt > 99999999 ||  lfPlaceDispTxt < - 99999999)
			{
				vlfExp = 0.0;
			}
			else
			{
				vlfExp = ClassesDAO.CopyLibrary.lfNullZero( vlfNbreArg);
			}
	        }

            return vlfExp;


        }

        #region "Décimalisation des monnaies et des pourcentages"
        /// <summary>
        /// Refreshes the country code and decimal settings in ArgumentsDAO, then copies the whole
        /// StruDecimalisation into the caller's struct.
        /// </summary>
        public void SetCodePaysAndDecimalesForMonnaieDec(ref StruDecimalisation strDecimalisationArg )
        {

                ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();
                strDecimalisationArg = ArgumentsDAO.StruDecimalisation ;
        }

        /// <summary>
        /// Each of these getters calls SetCodePaysAndDecimalesForMonnaie first so the field it
        /// reads from StruDecimalisation comes from that refresh; reading the field without the
        /// call would return whatever was stored before.
        /// </summary>
        public int lRenvNbreDecimalesForMonnaie()
        {


                ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();

            return ( ArgumentsDAO.StruDecimalisation.lNbreDecimalesForMonnaie);

        }
        public int lRenvNbreDecimalesForMonnaiePrixUnitaire()
        {

                ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();

	        return (ArgumentsDAO.StruDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire )  ;


        }
        public int lRenvNbreDecimalesForMonnaieTroisForPU()
        {


                ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();

	        return ( ArgumentsDAO.StruDecimalisation.lNbreDecimalesForMonnaieTroisForPU);


        }

        public int lRenvNbreDecimalesForMonnaieTauxKM()
        {
                ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();

            return (ArgumentsDAO.StruDecimalisation.lNbreDecimalesForMonnaieTauxKM)  ;

        }

        /// <summary>
        /// The percentage and conversion-rate decimal counts are fixed values that do not depend on
        /// the country settings.
        /// </summary>
        public int lRenvNbreDecimalesForPourcentage()
        {
	        return 2;
        }

        public int lRenvNbreDecimalesForTauxConversionDevise()
        {
	        return 3;
        }

        public int iTroisDecimalesMonnaie()
        {
	        return 3;
        }

        public int iDeuxDecimalesMonnaie()
        {
	        return 2;
        }

        /// <summary>
        /// Falls back to "FR" when the code is empty after szNullVide; any other value, even one
        /// with spaces only, is returned unchanged.
        /// </summary>
        public string szTesteRenvCodePays( string szCodePaysArg)
        {
	        string szExp;

	        if ( Strings.Len( ClassesDAO.CopyLibrary.szNullVide( szCodePaysArg )) == 0 )
	        {
			szExp = "FR";
	        }
	        else
	        {
			szExp = szCodePaysArg;
	        }
	        return szExp;
        }
        /// <summary>
        /// Turns a decimal count into a .NET numeric format string: 0 gives "F0" (no decimals), 3
        /// gives the custom "0.000", and 2 or any other count gives "c", the current culture's
        /// currency format; e.g. 1234.5 with "0.000" shows as 1234.500.
        /// </summary>
        public string szRenvFormatDtgMonnaieTauxKMDefinition(int lNbreDecimalesForMonnaiePrixUnitaireArg)
        {
	        string szExp;
	        switch ( lNbreDecimalesForMonnaiePrixUnitaireArg )
	        {
		        case 0 :
			        szExp = "F0";
			        break;
		        case 2 :
			        szExp = "c";
			        break;
		        case 3 :
			        szExp = "0.000";
		        break;
		        default :
			        szExp = "c";
			        break;
	        }
	        return szExp;
        }

        public string szRenvFormatDtgMonnaieTroisForPUDefinition(int lNbreDecimalesForMonnaiePrixUnitaireArg)
        {
	        string szExp;
	        switch (lNbreDecimalesForMonnaiePrixUnitaireArg)
	        {
		        case 0 :
			        szExp = "F0";
			        break;
		        case 2 :
			        szExp = "c";
			        break;
		        case 3 :
			        szExp = "0.000";
			        break;
		        default :
			        szExp = "c";
			        break;
	        }
	        return szExp;
        }

        /// <summary>
        /// Unlike the two methods above this one has no case for 3, so a count of 3 also maps to
        /// the currency format "c".
        /// </summary>
        public string szRenvFormatDtgMonnaiePrixUnitaireDefinition(int lNbreDecimalesForMonnaiePrixUnitaireArg)
        {
	        string szExp;
	        switch (lNbreDecimalesForMonnaiePrixUnitaireArg)
	        {
		        case 0 :
			        szExp = "F0";
			        break;
		        case 2 :
			        szExp = "c";
			        break;
		        default :
			        szExp = "c";
			        break;
	        }
	        return szExp;
        }
        #endregion

        /// <summary>
        /// True only when connected mode is on and the SQL Server user id, database name and server
        /// name all have text; any one empty value makes it false.
        /// </summary>
        public bool bTesterExistenceBaseSqlSrvrSiteFacturation( StruArg strArgArg)
        {
	        bool bExp;

	        if ( !strArgArg.strArgConst.bModeDeconnecteFrm && Strings.Len(strArgArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm) > 0 && Strings.Len(strArgArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) > 0 && Strings.Len(strArgArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) > 0 )
	        {
		        bExp = true;
	        }
	        else
	        {
		        bExp = false;
	        }
	        return bExp;
        }

        #region "Renvoyer chaines avec logique prédéterminées"
        /// <summary>
        /// Returns the first string when it has non-space text, otherwise the second; the chosen
        /// value is returned untrimmed, e.g. ("  ", "X") gives "X" and (" A ", "X") gives " A ".
        /// </summary>
        public string szRenvChaineWith2Chaines(string szCh1Arg, string szCh2Arg)
        {
	        string szExp;

	        if ( Strings.Len(Strings.Trim(szCh1Arg)) > 0 )
	        {
		        szExp = szCh1Arg;
	        }
	        else
	        {
		        szExp = szCh2Arg;
	        }

            return szExp;
        }

        /// <summary>
        /// Same rule over three strings: the first with non-space text wins, and the third is
        /// returned without any check.
        /// </summary>
        public string szRenvChaineWith3Chaines( string szCh1Arg, string szCh2Arg , string szCh3Arg )
        {
	        string szExp;

	        if ( Strings.Len(Strings.Trim(szCh1Arg)) > 0 )
	        {
		        szExp = szCh1Arg;
	        }
	        else if (Strings.Len(Strings.Trim(szCh2Arg)) > 0 )
	        {
		        szExp = szCh2Arg;
	        }
	        else
	        {
		        szExp = szCh3Arg;
	        }

            return szExp;
        }
        #endregion

        /// <summary>
        /// Rebuilds the string one character at a time, replacing every CR and every LF with CRLF,
        /// so lone LF or CR breaks become Windows breaks. An existing CRLF pair is doubled:
        /// "a\r\nb" becomes "a\r\n\r\nb". Null input returns null.
        /// </summary>
        public string vszFormateChaineWithCRLF(string vszChaineArg)
        {
	        string szCouranTxt;
	        string vszExp = null;
	        string szChCour;

	        if ( !ClassesDAO.CopyLibrary.bTesteIsNull(vszChaineArg) )
	        {
		        int lNbre = Strings.Len( vszChaineArg);
		        vszExp = "";
		        for (int lC = 1 ; lC <= lNbre ;lC++)
		        {
			        szCouranTxt = Strings.Mid( vszChaineArg , lC, 1);
			        if ( Strings.Asc(szCouranTxt) == 10 || Strings.Asc(szCouranTxt) == 13 )
			        {
				        vszExp = vszExp + "\r\n";
			        }
			        else
			        {
				        vszExp = vszExp + szCouranTxt;
			        }
		        }
	        }
	        else
	        {
		        vszExp = null;
	        }

            return vszExp;
        }

        /// <summary>
        /// Prefixes the field with "alias." only when the alias is non-empty after szNullVide and
        /// bWithAliasArg is true; e.g. ("T", "Code", true) gives "T.Code" and ("", "Code", true)
        /// gives "Code".
        /// </summary>
        public string szConcatAliasAndField( string szAliasNameArg, string szFieldNameArg, bool  bWithAliasArg)
        {
	        string szExp;

	        if ( ClassesDAO.CopyLibrary.szNullVide( szAliasNameArg) != "" && bWithAliasArg != false)
	        {
		        szExp = szAliasNameArg + "." + szFieldNameArg;
	        }
	        else
	        {
		        szExp = szFieldNameArg;
	        }
	        return szExp;
        }

        #region "Requete SQL Where des fields texte,date,boolean,long"
        /// <summary>
        /// Alias form of szAjoutFieldStringClauseWhere; note its operator defaults to "&lt;&gt;"
        /// while the plain method defaults to "=".
        /// </summary>
        public string szAjoutFieldStringClauseWhereWithAlias( string szClauseWhereSqlArg , string szAliasNameArg, string szFieldNameArg, string vszContenuFieldArg, string szOperateurArg = "<>", bool bTestNullArg = true, bool bSqlServerArg = true, bool bWithAliasArg = true)
        {
	        return szAjoutFieldStringClauseWhere( szClauseWhereSqlArg, szConcatAliasAndField( szAliasNameArg, szFieldNameArg, bWithAliasArg), vszContenuFieldArg, szOperateurArg, bTestNullArg, bSqlServerArg);
        }
        /// <summary>
        /// Returns the clause with one And-joined string predicate. With bTestNullArg false the
        /// predicate is added even for an empty value; with it true an empty value after szNullVide
        /// adds nothing. For SQL Server the field is wrapped in IsNull(field, '') so NULL columns
        /// compare as empty text, e.g. "" with Nom, "=", "Dupont" gives "IsNull(Nom, '') = " plus
        /// the szRenvChaineSQL text.
        /// </summary>
        public string szAjoutFieldStringClauseWhere( string szClauseWhereSqlArg, string szFieldNameArg, string vszContenuFieldArg, string szOperateurArg = "=", bool bTestNullArg = true, bool bSqlServerArg = true)
        {
	        string szExp = szClauseWhereSqlArg;

	        if ( !bTestNullArg )
	        {
		        AjoutAndSqlWhereFrm( ref szExp);
		        if ( bSqlServerArg )
		        {
			        szExp = szExp + "IsNull(" + szFieldNameArg + ", '') ";
		        }
		        else
		        {
			        // Without SQL Server no space separates field and operator, so the operator
			        // text must form valid SQL directly after the name, e.g. "Nom=".
			        szExp = szExp + szFieldNameArg;
		        }
		        szExp = szExp + szOperateurArg + Strings.Space(1) + szRenvChaineSQL( vszContenuFieldArg, false);
	        }
	        else if ( ClassesDAO.CopyLibrary.szNullVide( vszContenuFieldArg) != "" )
	        {
		        AjoutAndSqlWhereFrm(  ref szExp);
		        if ( bSqlServerArg )
		        {
			        szExp = szExp + "IsNull(" + szFieldNameArg + ", '') ";
		        }
		        else
		        {
			        szExp = szExp + szFieldNameArg;
		        }
		        szExp = szExp + szOperateurArg + Strings.Space(1) + szRenvChaineSQL( vszContenuFieldArg, false);
	        }

            return szExp;
        }

        public string szAjoutFieldDateClauseWhereWithAlias(string szClauseWhereSqlArg, string szAliasNameArg, string szFieldNameArg, DateTime? vContenuFieldArg, string szOperateurArg, bool bTestNullArg, bool bSqlServerArg, bool bWithAliasArg)
        {
	        return szAjoutFieldDateClauseWhere( szClauseWhereSqlArg, szConcatAliasAndField( szAliasNameArg, szFieldNameArg, bWithAliasArg ), vContenuFieldArg, szOperateurArg, bTestNullArg, bSqlServerArg);
        }
        /// <summary>
        /// Date predicate built the same way as the string one, but the field is never wrapped in
        /// IsNull; bSqlServerArg only selects the literal format from szRenvDateSQL. With
        /// bTestNullArg true a null date adds nothing.
        /// </summary>
        public string szAjoutFieldDateClauseWhere( string szClauseWhereSqlArg, string szFieldNameArg, DateTime? vContenuFieldArg, string szOperateurArg, bool bTestNullArg, bool bSqlServerArg)
        {
	        string szExp = szClauseWhereSqlArg;

	        if ( !bTestNullArg )
	        {
		        AjoutAndSqlWhereFrm( ref szExp);
		        szExp = szExp + szFieldNameArg + szOperateurArg + Strings.Space(1) + szRenvDateSQL( vContenuFieldArg, bSqlServerArg, false);
	        }
	        else if ( !ClassesDAO.CopyLibrary.bTesteIsNull( vContenuFieldArg) )
	        {
		        AjoutAndSqlWhereFrm(ref szExp);
		        szExp = szExp + szFieldNameArg + szOperateurArg + Strings.Space(1) + szRenvDateSQL( vContenuFieldArg, bSqlServerArg, false);
	        }

            return szExp;
        }
        public string szAjoutFieldBooleanClauseWhereWithAlias( string szClauseWhereSqlArg , string szAliasNameArg, string szFieldNameArg, bool  bContenuFieldArg, string szOperateurArg, bool bSqlServerArg, bool  bWithAliasArg)
        {
	        return szAjoutFieldBooleanClauseWhere( szClauseWhereSqlArg, szConcatAliasAndField( szAliasNameArg, szFieldNameArg, bWithAliasArg), bContenuFieldArg, szOperateurArg, bSqlServerArg);
        }

        /// <summary>
        /// Always adds one predicate. For SQL Server it compares IsNull(field, 0) with the integer
        /// iRenvIntegerWithBoolean gives for the value. Otherwise a false value becomes "(field Is
        /// Null Or field = 0) " and ignores szOperateurArg, while a true value compares the bare
        /// field.
        /// </summary>
        public string szAjoutFieldBooleanClauseWhere(string szClauseWhereSqlArg, string szFieldNameArg, bool  bContenuFieldArg, string szOperateurArg = "=", bool bSqlServerArg = true)
        {
	        string szExp = szClauseWhereSqlArg;
	        // Cleared only for the false, non-SQL Server case, whose predicate is already complete
	        // and must not get an operator and value appended.
	        bool bConstruireOperationHh = true;

	        AjoutAndSqlWhereFrm( ref szExp);
	        if ( bSqlServerArg )
	        {
		        szExp = szExp + "IsNull(" + szFieldNameArg + ", 0) ";
	        }
	        else if ( Convert.ToBoolean(bContenuFieldArg) == false )
	        {
		        szExp = szExp + "(" + szFieldNameArg + " Is Null Or " + szFieldNameArg + " = 0) ";
		        bConstruireOperationHh = false;
	        }
	        else
	        {
		        szExp = szExp + szFieldNameArg;
	        }
	        if ( bConstruireOperationHh )
	        {
		        szExp = szExp + szOperateurArg + Strings.Space(1) + System.Convert.ToString(iRenvIntegerWithBoolean(bContenuFieldArg));
	        }
            return szExp;
        }
        public string szAjoutFieldLongClauseWhereWithAlias(string szClauseWhereSqlArg, string szAliasNameArg, string szFieldNameArg, int? vlContenuFieldArg, string szOperateurArg, bool bSqlServerArg, bool bWithAliasArg)
        {
	        return szAjoutFieldLongClauseWhere( szClauseWhereSqlArg, szConcatAliasAndField( szAliasNameArg, szFieldNameArg, bWithAliasArg), vlContenuFieldArg, szOperateurArg, bSqlServerArg);
        }
        /// <summary>
        /// Always adds a predicate; a null value is passed through lNullZero before being written,
        /// so a missing value still produces a comparison. For SQL Server the field is wrapped in
        /// IsNull(field, 0).
        /// </summary>
        public string szAjoutFieldLongClauseWhere( string szClauseWhereSqlArg,  string szFieldNameArg, int? lContenuFieldArg, string szOperateurArg = "=", bool bSqlServerArg = true)
        {
	        string szExp = szClauseWhereSqlArg;

	        AjoutAndSqlWhereFrm(ref szExp);
	        if ( bSqlServerArg )
	        {
		        szExp = szExp + "IsNull(" + szFieldNameArg + ", 0) ";
	        }
	        else
	        {
		        szExp = szExp + szFieldNameArg;
	        }
	        szExp = szExp + szOperateurArg + Strings.Space(1) + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero( lContenuFieldArg));
            return szExp;
        }
        /// <summary>
        /// Adds a predicate only when the value is not null; the number is written by
        /// szRenvNbreSQLDouble with lNbreDecArg decimals, rounding as bArrondiArg says.
        /// </summary>
        public string szAjoutFieldDoubleNullClauseWhere( string szClauseWhereSqlArg,string szFieldNameArg,double? vlfContenuFieldArg,int lNbreDecArg,bool bArrondiArg, string szOperateurArg,bool bSqlServerArg)
        {
	        string szExp = szClauseWhereSqlArg;

	        if (!ClassesDAO.CopyLibrary.bTesteIsNull( vlfContenuFieldArg))
	        {
		        AjoutAndSqlWhereFrm( ref szExp);
		        if ( bSqlServerArg )
		        {
			        szExp = szExp + "IsNull(" + szFieldNameArg + ", 0) ";
		        }
		        else
		        {
			        szExp = szExp + szFieldNameArg;
		        }
		        szExp = szExp + szOperateurArg + Strings.Space(1) + szRenvNbreSQLDouble( vlfContenuFieldArg, lNbreDecArg, false, bArrondiArg);
	        }

            return szExp;
        }
        public string szAjoutFieldDoubleNullClauseWhereWithAlias(string szClauseWhereSqlArg, string szAliasNameArg, string szFieldNameArg, double? vlfContenuFieldArg, int lNbreDecArg, bool bArrondiArg, string szOperateurArg, bool bSqlServerArg, bool bWithAliasArg)
        {
	        return szAjoutFieldDoubleNullClauseWhere( szClauseWhereSqlArg, szConcatAliasAndField( szAliasNameArg, szFieldNameArg, bWithAliasArg), vlfContenuFieldArg, lNbreDecArg, bArrondiArg, szOperateurArg, bSqlServerArg);
        }
        /// <summary>
        /// Alias form that prefixes the field through szConcatAliasAndField before handing off to
        /// szAjoutFieldIntegerNullClauseWhere.
        /// </summary>
        public string szAjoutFieldIntegerNullClauseWhereWithAlias( string szClauseWhereSqlArg, string szAliasNameArg, string szFieldNameArg, int? vlContenuFieldArg,string szOperateurArg = "=", bool bSqlServerArg = true, bool bWithAliasArg = true)
        {
	        return szAjoutFieldIntegerNullClauseWhere( szClauseWhereSqlArg, szConcatAliasAndField( szAliasNameArg, szFieldNameArg, bWithAliasArg), vlContenuFieldArg, szOperateurArg, bSqlServerArg);
        }
        #endregion
        #endregion
        #endregion
    }
}
