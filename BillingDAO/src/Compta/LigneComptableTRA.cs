/*
 * Holds one accounting line as public nullable fields and writes it as a new row of the
 * LigneComptableTRA table through OLE DB. A caller builds the object with the three-argument
 * constructor so that MyConnection is set, fills the fields, then calls Insert. Insert converts
 * each field with a ClassesDAO.CopyLibrary helper and runs one parameterised INSERT on that
 * connection. Clone gives a field-by-field copy, so shared values can be filled once and the rest
 * varied per line before each Insert.
 */
using BillingDAO.Libraries;
using System;
using System.Data;
using System.Data.OleDb;

namespace BillingDAO.Compta
{
    public class LigneComptableTRA
    {
        /// <summary>
        /// Not in the insert column list, so Insert neither writes this value nor reads it back.
        /// </summary>
        public int? vlArlNoEnreg;
        public DateTime? vArlDate;
        public string vszArlCodeJournal;
        public string vszArlCodeDossier;
        public string vszArlNumeroCompte;
        public string vszArlNumeroCompteAuxTra;
        public int? viArlExisteAnalytiqueTra;
        public string vszArlSectionAnalytiqueTra;
        public string vszArlNumeroPieceTra;
        public string vszArlLibelleEcritureTra;
        public double? vlfArlMontantDebitTra;
        public double? vlfArlMontantCreditTra;
        public string vszArlLettrageTra;
        public string vszArlSensDebitCredit;
        public int? viArlLignePriseEnCompte;
        public double? vlfArlQuantite;
        public string vszArlUnite;
        public string vszArlTiers;
        public int? vlArlNumeroEcriture;
        public string vszArlNomBaliseImport;
        public int? vlArlNumeroLigneImport;
        public double? vlfArlPourMilleSectAnalyt;
        public string vszArlSectionsFormatees;
        public string vszArlCommentaire;
        public string vszArlLibelleJournal;
        public string vszArlLibelleCompte;
        public string vszArlLibelleSectAna;
        public DateTime? vArlDateEcheance;

        private OleDbConnection MyConnection { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public LigneComptableTRA(OleDbConnection myConnection, ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            MyConnection = myConnection;
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Leaves MyConnection null, so an object built this way can be filled or cloned but cannot
        /// run Insert: ExecuteNonQuery throws when the command has no connection.
        /// </summary>
        public LigneComptableTRA(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Expects MyConnection to be open already, since nothing here opens it. OLE DB binds '?'
        /// placeholders by position, not by the names given to AddWithValue. The 27 parameters
        /// below must therefore stay in the same order as the 27 columns in the column list, or
        /// values of compatible types would be stored in the wrong columns without any error.
        /// </summary>
        public void Insert()
        {
            //On ajoute l'enregistrement
            var vCommand = new OleDbCommand
            {
                CommandType = CommandType.Text,
                CommandText = "Insert Into LigneComptableTRA (arlDate, arlCodeDossier, arlCodeJournal, arlNumeroCompte, arlNumeroCompteAuxTra, arlExisteAnalytiqueTra, arlSectionAnalytiqueTra, arlNumeroPieceTra, arlLibelleEcritureTra, arlMontantDebitTra, arlMontantCreditTra, arlLettrageTra, arlSensDebitCredit, arlLignePriseEnCompte, arlQuantite, arlUnite, arlTiers, arlNumeroEcriture, arlNomBaliseImport, arlNumeroLigneImport, arlPourMilleSectAnalyt, arlSectionsFormatees, arlLibelleJournal, arlLibelleCompte, arlLibelleSectAna, arlDateEcheance, arlCommentaire) " +
                              "Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)"
            };

            // String fields pass 255 as the helper's second argument, except
            // vszArlSectionsFormatees and vszArlCommentaire, which pass null; dates, ints and
            // doubles each go through their own typed helper.
            vCommand.Parameters.AddWithValue("@arlDate", ClassesDAO.CopyLibrary.GetValueFieldDateTimeForParameter(vArlDate));
            // The column list puts arlCodeDossier before arlCodeJournal, unlike the field
            // declarations, and the parameter order follows the column list.
            vCommand.Parameters.AddWithValue("@arlCodeDossier", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlCodeDossier, 255));
            vCommand.Parameters.AddWithValue("@arlCodeJournal", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlCodeJournal, 255));
            vCommand.Parameters.AddWithValue("@arlNumeroCompte", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlNumeroCompte, 255));
            vCommand.Parameters.AddWithValue("@arlNumeroCompteAuxTra", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlNumeroCompteAuxTra, 255));
            vCommand.Parameters.AddWithValue("@arlExisteAnalytiqueTra", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(viArlExisteAnalytiqueTra));
            vCommand.Parameters.AddWithValue("@arlSectionAnalytiqueTra", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlSectionAnalytiqueTra, 255));
            vCommand.Parameters.AddWithValue("@arlNumeroPieceTra", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlNumeroPieceTra, 255));
            vCommand.Parameters.AddWithValue("@arlLibelleEcritureTra", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlLibelleEcritureTra, 255));
            vCommand.Parameters.AddWithValue("@arlMontantDebitTra", ClassesDAO.CopyLibrary.GetValueFieldDoubleForParameter(vlfArlMontantDebitTra));
            vCommand.Parameters.AddWithValue("@arlMontantCreditTra", ClassesDAO.CopyLibrary.GetValueFieldDoubleForParameter(vlfArlMontantCreditTra));
            vCommand.Parameters.AddWithValue("@arlLettrageTra", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlLettrageTra, 255));
            vCommand.Parameters.AddWithValue("@arlSensDebitCredit", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlSensDebitCredit, 255));
            vCommand.Parameters.AddWithValue("@arlLignePriseEnCompte", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(viArlLignePriseEnCompte));
            vCommand.Parameters.AddWithValue("@arlQuantite", ClassesDAO.CopyLibrary.GetValueFieldDoubleForParameter(vlfArlQuantite));
            vCommand.Parameters.AddWithValue("@arlUnite", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlUnite, 255));
            vCommand.Parameters.AddWithValue("@arlTiers", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlTiers, 255));
            vCommand.Parameters.AddWithValue("@arlNumeroEcriture", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlArlNumeroEcriture));
            vCommand.Parameters.AddWithValue("@arlNomBaliseImport", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlNomBaliseImport, 255));
            vCommand.Parameters.AddWithValue("@arlNumeroLigneImport", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlArlNumeroLigneImport));
            vCommand.Parameters.AddWithValue("@arlPourMilleSectAnalyt", ClassesDAO.CopyLibrary.GetValueFieldDoubleForParameter(vlfArlPourMilleSectAnalyt));
            vCommand.Parameters.AddWithValue("@arlSectionsFormatees", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlSectionsFormatees, null));
            vCommand.Parameters.AddWithValue("@arlLibelleJournal", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlLibelleJournal, 255));
            vCommand.Parameters.AddWithValue("@arlLibelleCompte", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlLibelleCompte, 255));
            vCommand.Parameters.AddWithValue("@arlLibelleSectAna", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlLibelleSectAna, 255));
            vCommand.Parameters.AddWithValue("@arlDateEcheance", ClassesDAO.CopyLibrary.GetValueFieldDateTimeForParameter(vArlDateEcheance));
            vCommand.Parameters.AddWithValue("@arlCommentaire", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszArlCommentaire, null));

            // The command is created without a connection, so this assignment is the only place it
            // is linked to MyConnection.
            vCommand.Connection = MyConnection;
            vCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// MemberwiseClone copies every field shallowly. Strings are immutable and the nullable
        /// numbers and dates are value types, so changing the copy's fields leaves the source
        /// unchanged. Both objects still share the same connection, ArgumentsDAO and ClassesDAO
        /// instances.
        /// </summary>
        public LigneComptableTRA Clone()
        {
            var vLigneComptable = (LigneComptableTRA)MemberwiseClone();

            return vLigneComptable;
        }
    }
}
