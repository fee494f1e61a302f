using BillingDAO.Libraries;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// Accès aux datas pour la table ErreurARF.
/// </summary>
namespace BillingDAO.Compta
{
    /// <summary>
    /// One import error row, tied to the import line number and the case file.
    /// </summary>
    public class ErreurARF
    {
        public int? vlEraNoEnreg;

        public int? vlEraNumeroLigneImport { get; set; }
        public string vszEraLibelle { get; set; }
        public string vszEraCodeDossier { get; set; }

        private OleDbConnection MyConnection { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Constructeur de la class ErreurARF.
        /// </summary>
        /// <param name="myConnection">Valeur d'argument.</param>
        /// <param name="myArgumentsDAO">Valeur d'argument.</param>
        /// <param name="myClassesDAO">Valeur d'argument.</param>
        public ErreurARF(OleDbConnection myConnection, ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            MyConnection = myConnection;
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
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
                CommandText = "Insert Into ErreurARF ([eraNumeroLigneImport], [eraLibelle], eraCodeDossier) values (?, ?, ?)"
            };
            // Use Parameters.AddWithValue to add parameters and values.
            CommandInsert.Parameters.AddWithValue("@eraNumeroLigneImport", (object)vlEraNumeroLigneImport ?? System.DBNull.Value);
            CommandInsert.Parameters.AddWithValue("@eraLibelle", (object)vszEraLibelle ?? System.DBNull.Value);
            CommandInsert.Parameters.AddWithValue("@eraCodeDossier", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszEraCodeDossier, 255));
            // use the command object's connection property to assign the connection object
            CommandInsert.Connection = MyConnection;
            // execute command
            CommandInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>ErreurARF.</returns>
        public ErreurARF Clone()
        {
            // Shallow copy that shares the connection.
            return (ErreurARF)this.MemberwiseClone();
        }
    }
}
