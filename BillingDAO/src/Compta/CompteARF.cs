using BillingDAO.Libraries;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// Accès aux datas pour la table CompteARF.
/// </summary>
namespace BillingDAO.Compta
{
    /// <summary>
    /// One account row of a case file. Each instance holds one connection and is filled through its
    /// public fields before Exists or Insert is called.
    /// </summary>
    public class CompteARF
    {
        public int? vlCopNoEnreg;
        public string vszCopNumero { get; set; }
        public string vszCopLibelle { get; set; }
        public string vszCopCommentaire { get; set; }
        public string vszCopCodeDossier { get; set; }

        private OleDbConnection MyConnection { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Constructeur de la class CompteARF.
        /// </summary>
        /// <param name="myConnection">Valeur d'argument.</param>
        /// <param name="myArgumentsDAO">Valeur d'argument.</param>
        /// <param name="myClassesDAO">Valeur d'argument.</param>
        public CompteARF(OleDbConnection myConnection, ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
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
            // An account is identified by its number together with its case file code.
            Commande.CommandText = "SELECT * FROM CompteARF WHERE copNumero = @A And copCodeDossier = @B";

            // Add Parameters to Command Parameters collection
            Commande.Parameters.Add("@A", OleDbType.VarChar).Value = vszCopNumero;
            Commande.Parameters.Add("@B", OleDbType.VarChar).Value = vszCopCodeDossier;

            //Create an instance of DataReader to read data from Database.
            var reader = Commande.ExecuteReader();

            // add rows to the data table by using values from the datareader
            DataTable myDataTable = new DataTable();
            // load the data into the Data.DataTable with rows from the Data.IDataReader reader
            myDataTable.Load(reader);

            // True when at least one row matches, whatever the other columns hold.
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
            // OLE DB parameters bind by position to the question marks, so the order of the
            // AddWithValue calls must follow the column list. The names are ignored.
            var CommandInsert = new OleDbCommand
            {
                // set CommandType to Text and pass query string to the CommandText property
                CommandType = CommandType.Text,
                CommandText = "Insert Into CompteARF ([copNumero], [copLibelle], copCommentaire, copCodeDossier) values (?, ?, ?, ?)"
            };
            // Use Parameters.AddWithValue to add parameters and values.
            CommandInsert.Parameters.AddWithValue("@copNumero", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszCopNumero, 255));
            // Number, label and case file code go through the 255-length helper, while the comment
            // goes through the helper without a length.
            CommandInsert.Parameters.AddWithValue("@copLibelle", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszCopLibelle, 255));
            CommandInsert.Parameters.AddWithValue("@copCommentaire", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszCopCommentaire, null));
            CommandInsert.Parameters.AddWithValue("@copCodeDossier", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszCopCodeDossier, 255));
            // use the command object's connection property to assign the connection object
            CommandInsert.Connection = MyConnection;
            // execute command
            CommandInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>CompteARF.</returns>
        public CompteARF Clone()
        {
            // Shallow copy: the clone shares the same connection and helper objects.
            return (CompteARF)this.MemberwiseClone();
        }
    }
}
