/*
 * Builds the collaborators table for the migration wizard's grid, with one row per user in
 * enumeration order and ten columns the grid binds to by name.
 */
using System.Collections.Generic;
using System.Data;
using CalneLia.MireVan.Models;

namespace CalneLia.MireVan.Mappers
{
    /// <summary>Puts the collaborators in a table whose columns the migration wizard's grid binds to.</summary>
    internal class SolviVanUserDataTableMapper
    {
        public DataTable CreateTable(IEnumerable<SolviVanUserModel> users)
        {
            var table = new DataTable("Collaborators");
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("FirstName", typeof(string));
            table.Columns.Add("LastName", typeof(string));
            table.Columns.Add("Profile", typeof(string));
            table.Columns.Add("Entity", typeof(string));
            table.Columns.Add("IsAdministrator", typeof(bool));
            table.Columns.Add("Email", typeof(string));
            table.Columns.Add("HasCloudId", typeof(bool));
            table.Columns.Add("MigrationStatus", typeof(string));
            table.Columns.Add("MigrationError", typeof(string));
            foreach (var user in users)
            {
                // HasCloudId is true when CloudId is non-empty, and the id itself is not copied.
                // Status and error are stored as enum names, for example "Blocked" and
                // "DuplicatedEmail".
                table.Rows.Add(user.Code, user.FirstName, user.LastName, user.Profile, user.Entity, user.IsAdministrator,
                    user.Email, !string.IsNullOrEmpty(user.CloudId), user.MigrationStatus.ToString(), user.MigrationError.ToString());
            }
            return table;
        }
    }
}
