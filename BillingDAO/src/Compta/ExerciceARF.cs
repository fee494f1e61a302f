using BillingDAO.Libraries;
using System;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// Accès aux datas pour la table ExerciceARF.
/// </summary>
namespace BillingDAO.Compta
{
    /// <summary>
    /// One fiscal year of a case file, identified by its start date, end date and case file code.
    /// </summary>
    public class ExerciceARF
    {
        public int? vlExaNoEnreg;
        public DateTime? vExaDateDebut;
        public DateTime? vExaDateFin;
        public string vszExaCodeDossier;

        private OleDbConnection MyConnection { get; set; }
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Constructeur de la class ExerciceARF.
        /// </summary>
        /// <param name="myConnection">Valeur d'argument.</param>
        /// <param name="myArgumentsDAO">Valeur d'argument.</param>
        /// <param name="myClassesDAO">Valeur d'argument.</param>
        public ExerciceARF(OleDbConnection myConnection, ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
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
            var CommandRead = MyConnection.CreateCommand();

            // The shared field list fixes the column ordinals read back below: 0 is the key, then
            // start date, end date and case file code.
            CommandRead.CommandText = "SELECT exaNoEnreg, " + GetListFieldsInsert() + " FROM ExerciceARF WHERE exaDateDebut = @A And exaDateFin = @B And exaCodeDossier = @C";

            // Add Parameters to Command Parameters collection
            CommandRead.Parameters.Add("@A", OleDbType.DBDate).Value = vExaDateDebut;
            CommandRead.Parameters.Add("@B", OleDbType.DBDate).Value = vExaDateFin;
            CommandRead.Parameters.Add("@C", OleDbType.VarChar).Value = vszExaCodeDossier;

            // Create an instance of DataReader to read data from Database.
            var reader = CommandRead.ExecuteReader();

            // When a row is found, only the first one is loaded, and it overwrites all four fields
            // of this instance, the dates included.
            if (reader.HasRows)
            {
                reader.Read();

                vlExaNoEnreg = reader.IsDBNull(0) ? (int?)null : reader.GetInt32(0);
                vExaDateDebut = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1);
                vExaDateFin = reader.IsDBNull(2) ? (DateTime?)null : reader.GetDateTime(2);
                vszExaCodeDossier = reader.IsDBNull(3) ? null : reader.GetString(3);

                reader.Close();
                CommandRead.Dispose();
                return true;
            }
            reader.Close();
            CommandRead.Dispose();
            // As you are returning in the above if, no need for 'else'
            return false;
        }

        /// <summary>
        /// GetListFieldsInsert.
        /// </summary>
        /// <returns>List des champs.</returns>
        private string GetListFieldsInsert()
        {
            // Used both by the select in Exists and by the insert. Its order must match the reads
            // by ordinal and the order of the insert parameters.
            return "exaDateDebut, exaDateFin, exaCodeDossier";
        }

        /// <summary>
        /// Insert.
        /// </summary>
        public void Insert()
        {
            var CommandInsert = new OleDbCommand
            {
                //set CommandType to Text and pass query string to the CommandText property
                CommandType = CommandType.Text,
                CommandText = "Insert Into ExerciceARF (" + GetListFieldsInsert() + ") Values (?, ?, ?)"
            };

            //Use Parameters.AddWithValue to add parameters and values.
            CommandInsert.Parameters.AddWithValue("@exaDateDebut", ClassesDAO.CopyLibrary.GetValueFieldDateTimeForParameter(vExaDateDebut));
            CommandInsert.Parameters.AddWithValue("@exaDateFin", ClassesDAO.CopyLibrary.GetValueFieldDateTimeForParameter(vExaDateFin));
            CommandInsert.Parameters.AddWithValue("@exaCodeDossier", ClassesDAO.CopyLibrary.GetValueFieldStringForParameter(vszExaCodeDossier, 255));
            //use the command object's connection property to assign the connection object
            CommandInsert.Connection = MyConnection;
            //execute command
            CommandInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>ExerciceARF.</returns>
        public ExerciceARF Clone()
        {
            // Shallow copy that shares the connection.
            return (ExerciceARF)this.MemberwiseClone();
        }
    }
}
