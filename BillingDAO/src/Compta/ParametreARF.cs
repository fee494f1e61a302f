/*
 * Reads and writes the per-dossier row of the ParametreARF table, which stores a set of integer
 * sizes keyed by a dossier code. A caller sets vszPrfCodeDossier and calls Exists, which looks the
 * row up and, when found, loads every size into the fields; Insert writes the same fields as a new
 * row. Both methods build their column list from GetListFieldsInsert, so the reader indices in
 * Exists and the parameter order in Insert both depend on that one string.
 */
using BillingDAO.Libraries;
using System.Data;
using System.Data.OleDb;

namespace BillingDAO.Compta
{
    public class ParametreARF
    {
        /// <summary>
        /// Filled only by Exists, from column 0; Insert does not write it.
        /// </summary>
        public int? vlPrfNoEnreg;
        public string vszPrfCodeDossier { get; set; }
        public int? vlPrfTailleCodeJournal;
        public int? vlPrfTailleLibelleJournal;
        public int? vlPrfTailleLibelleLigne;
        public int? vlPrfTailleCodeCompteAux;
        public int? vlPrfTailleCodeCompte;
        public int? vlPrfTailleLibelleCompte;
        public int? vlPrfTailleCodeSectAna;
        public int? vlPrfTailleLibelleSectAna;
        public int? vlPrfTailleNumeroPiece;

        private OleDbConnection MyConnection { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ParametreARF(OleDbConnection myConnection, ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            MyConnection = myConnection;
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public bool Exists()
        {
            var vCommand = MyConnection.CreateCommand();
            // Column 0 is prfNoEnreg and columns 1 to 10 follow GetListFieldsInsert in order, so
            // index 10 is prfCodeDossier; reordering that list without changing the reads below
            // would put values into the wrong fields.
            vCommand.CommandText = "SELECT prfNoEnreg, " + GetListFieldsInsert() + " FROM ParametreARF Where prfCodeDossier = @A";
            // The dossier code must be set before the call, as it is the only filter.
            vCommand.Parameters.Add("@A", OleDbType.VarChar).Value = vszPrfCodeDossier;
            var VDR = vCommand.ExecuteReader();
            if(VDR.HasRows)
            {
                // Only the first matching row is read, and any further rows for the same dossier
                // are ignored. GetInt32 does no conversion, so each size column must hold a 32-bit
                // integer or the read throws.
                VDR.Read();
                vlPrfNoEnreg = VDR.IsDBNull(0) ? (int?)null : VDR.GetInt32(0);
                vlPrfTailleCodeJournal = VDR.IsDBNull(1) ? (int?)null : VDR.GetInt32(1);
                vlPrfTailleLibelleJournal = VDR.IsDBNull(2) ? (int?)null : VDR.GetInt32(2);
                vlPrfTailleLibelleLigne = VDR.IsDBNull(3) ? (int?)null : VDR.GetInt32(3);
                vlPrfTailleCodeCompteAux = VDR.IsDBNull(4) ? (int?)null : VDR.GetInt32(4);
                vlPrfTailleCodeCompte = VDR.IsDBNull(5) ? (int?)null : VDR.GetInt32(5);
                vlPrfTailleLibelleCompte = VDR.IsDBNull(6) ? (int?)null : VDR.GetInt32(6);
                vlPrfTailleCodeSectAna = VDR.IsDBNull(7) ? (int?)null : VDR.GetInt32(7);
                vlPrfTailleLibelleSectAna = VDR.IsDBNull(8) ? (int?)null : VDR.GetInt32(8);
                vlPrfTailleNumeroPiece = VDR.IsDBNull(9) ? (int?)null : VDR.GetInt32(9);
                // Replaces the dossier code with the stored value after a match.
                vszPrfCodeDossier = VDR.IsDBNull(10) ? (string)null : VDR.GetString(10);
                VDR.Close();
                vCommand.Dispose();
                return true;
            }
            // When no row matches, every field keeps the value it had before the call.
            VDR.Close();
            vCommand.Dispose();
            return false;
        }

        /// <summary>
        /// Returns the 10 columns shared by Exists and Insert; the leading spaces in the fragments
        /// only add extra whitespace to the SQL.
        /// </summary>
        private string GetListFieldsInsert()
        {
            return "prfTailleCodeJournal, prfTailleLibelleJournal, " +
                                " prfTailleLibelleLigne, prfTailleCodeCompteAux, prfTailleCodeCompte, " +
                                " prfTailleLibelleCompte, prfTailleCodeSectAna, prfTailleLibelleSectAna, " +
                                " prfTailleNumeroPiece, prfCodeDossier";
        }

        /// <summary>
        /// OLE DB matches the 10 positional placeholders by order, so the AddWithValue calls must
        /// follow the order of GetListFieldsInsert, and MyConnection must already be open.
        /// </summary>
        public void Insert()
        {
            //On ajoute l'enregistrement
            var vCommand = new OleDbCommand
            {
                CommandType = CommandType.Text,
                CommandText = "Insert Into ParametreARF (" + GetListFieldsInsert() + ") Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)"
            };

            vCommand.Parameters.AddWithValue("@prfTailleCodeJournal", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleCodeJournal));
            vCommand.Parameters.AddWithValue("@prfTailleLibelleJournal", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleLibelleJournal));
            vCommand.Parameters.AddWithValue("@prfTailleLibelleLigne", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleLibelleLigne));
            vCommand.Parameters.AddWithValue("@prfTailleCodeCompteAux", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleCodeCompteAux));
            vCommand.Parameters.AddWithValue("@prfTailleCodeCompte", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleCodeCompte));
            vCommand.Parameters.AddWithValue("@prfTailleLibelleCompte", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleLibelleCompte));
            vCommand.Parameters.AddWithValue("@prfTailleCodeSectAna", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleCodeSectAna));
            vCommand.Parameters.AddWithValue("@prfTailleLibelleSectAna", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleLibelleSectAna));
            vCommand.Parameters.AddWithValue("@prfTailleNumeroPiece", ClassesDAO.CopyLibrary.GetValueFieldIntForParameter(vlPrfTailleNumeroPiece));
            vCommand.Parameters.AddWithValue("@prfCodeDossier", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszPrfCodeDossier, 255));

            vCommand.Connection = MyConnection;
            vCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Shallow copy: the fields are strings or nullable ints, so the copy's values are
        /// independent, but it shares the connection and DAO objects.
        /// </summary>
        public ParametreARF Clone()
        {
            var vParametreARF = (ParametreARF)MemberwiseClone();

            return vParametreARF;
        }
    }
}
