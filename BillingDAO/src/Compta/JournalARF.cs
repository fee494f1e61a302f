using BillingDAO.Libraries;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// Accès aux datas pour la table JournalARF.
/// </summary>
namespace BillingDAO.Compta
{
    /// <summary>
    /// One journal row of a case file, identified by its code together with its case file code.
    /// </summary>
    public class JournalARF
    {
        public int? vlJonNoEnreg;
        public string vszJonCode { get; set; }
        public string vszJonLibelle { get; set; }
        public string vszJonCommentaire { get; set; }
        public string vszJonCodeDossier { get; set; }
        private OleDbConnection MyConnection { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Constructeur de la class JournalARF.
        /// </summary>
        /// <param name="myConnection">Valeur d'argument.</param>
        /// <param name="myArgumentsDAO">Valeur d'argument.</param>
        /// <param name="myClassesDAO">Valeur d'argument.</param>
        public JournalARF(OleDbConnection myConnection, ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            MyConnection = myConnection;
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Exists.
        /// </summary>
        /// <returns>True si tout se passe bien.</returns>
        public bool Exists()
        {
            var Commande = MyConnection.CreateCommand();
            Commande.CommandText = "SELECT * FROM JournalARF WHERE jonCode = @A And jonCodeDossier = @B";

            //Add Parameters to Command Parameters collection
            Commande.Parameters.Add("@A", OleDbType.VarChar).Value = vszJonCode;
            Commande.Parameters.Add("@B", OleDbType.VarChar).Value = vszJonCodeDossier;

            //Create an instance of DataReader to read data from Database.
            var reader = Commande.ExecuteReader();

            // add rows to the data table by using values from the datareader
            DataTable myDataTable = new DataTable();
            // load the data into the Data.DataTable with rows from the Data.IDataReader reader
            myDataTable.Load(reader);

            // True when at least one row matches the code and case file.
            if (myDataTable.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Insert.
        /// </summary>
        public void Insert()
        {
            var CommandInsert = new OleDbCommand
            {
                // set CommandType to Text and pass query string to the CommandText property
                CommandType = CommandType.Text,
                CommandText = "Insert Into JournalARF ([jonCode], [jonLibelle], jonCommentaire, jonCodeDossier) values (?, ?, ?, ?)"
            };
            // Use Parameters.AddWithValue to add parameters and values.
            CommandInsert.Parameters.AddWithValue("@jonCode", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszJonCode, 255));
            CommandInsert.Parameters.AddWithValue("@jonLibelle", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszJonLibelle, 255));
            CommandInsert.Parameters.AddWithValue("@jonCommentaire", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszJonCommentaire, null));
            CommandInsert.Parameters.AddWithValue("@jonCodeDossier", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszJonCodeDossier, 255));
            // use the command object's connection property to assign the connection object
            CommandInsert.Connection = MyConnection;
            // execute command
            CommandInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>JournalARF.</returns>
        public JournalARF Clone()
        {
            // Shallow copy that shares the connection.
            return (JournalARF)this.MemberwiseClone();
        }
    }
}
