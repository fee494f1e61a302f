/*
 * Checks for and inserts rows of the SectAnaARF table, keyed by a code together with a dossier
 * code. A caller sets vszSenCode and vszSenCodeDossier and calls Exists, then can call Insert to
 * add the row with its label and comment. Exists only reports whether a match exists and fills no
 * fields.
 */
using System.Data;
using System.Data.OleDb;
using BillingDAO.Libraries;

namespace BillingDAO.Compta
{
    public class SectAnaARF
    {
        public int? vlSenNoEnreg;
        public string vszSenCode { get; set; }
        public string vszSenLibelle { get; set; }
        public string vszSenCommentaire { get; set; }
        public string vszSenCodeDossier { get; set; }

        private OleDbConnection MyConnection { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public SectAnaARF(OleDbConnection myConnection, ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            MyConnection = myConnection;
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public bool Exists()
        {
            var vCmd = MyConnection.CreateCommand();
            vCmd.CommandText = "SELECT * FROM SectAnaARF WHERE senCode = @A And senCodeDossier = @B";
            vCmd.Parameters.Add("@A", OleDbType.VarChar).Value = vszSenCode;
            vCmd.Parameters.Add("@B", OleDbType.VarChar).Value = vszSenCodeDossier;
            var VDR = vCmd.ExecuteReader();
            var vDt = new DataTable();
            vDt.Load(VDR);
            if (vDt.Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Positional insert of four columns. The comment passes null as the helper's second
        /// argument where the other strings pass 255. vlSenNoEnreg is not written.
        /// </summary>
        public void Insert()
        {
            //On ajoute l'enregistrement
            var VCommand = new OleDbCommand
            {
                CommandType = CommandType.Text,
                CommandText = "Insert Into SectAnaARF ([senCode], [senLibelle], senCommentaire, senCodeDossier) values (?, ?, ?, ?)"
            };

            VCommand.Parameters.AddWithValue("@senCode", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszSenCode, 255));
            VCommand.Parameters.AddWithValue("@senLibelle", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszSenLibelle, 255));
            VCommand.Parameters.AddWithValue("@senCommentaire", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszSenCommentaire, null));
            VCommand.Parameters.AddWithValue("@senCodeDossier", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszSenCodeDossier, 255));

            VCommand.Connection = MyConnection;
            VCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Shallow copy that shares the connection and DAO objects; the string fields are
        /// immutable, so editing the copy's values leaves the source unchanged.
        /// </summary>
        public SectAnaARF Clone()
        {
            var vSectAnaARF = (SectAnaARF)MemberwiseClone();

            return vSectAnaARF;
        }
    }
}
