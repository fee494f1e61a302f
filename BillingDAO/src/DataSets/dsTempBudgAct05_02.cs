/*
 * Defines the column layout of one typed table. InitClass creates 610 columns in a fixed order,
 * adds each one to the table, and then declares a three-column primary key and length limits. The
 * columns fall into seven name-prefix groups: tbu, tgg, tgt, tge, tgh, tgi and tgj. They hold
 * identifiers, labels, dates, string totals, single-precision amounts and short values, repeated
 * per quarter (Trim01 to Trim04 plus TotalGen) and per level (Niv00 to Niv08). Creation order
 * fixes every ordinal, so code that reads cells by position depends on it. The key and the limits
 * apply to every row added after InitClass runs.
 */
namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct05_02 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class viewTempBudgAct05_02DataTable : global::System.Data.TypedTableBase<viewTempBudgAct05_02Row> {
            
            /// <summary>
            /// Builds the whole schema of the table in three phases: create and add all 610
            /// columns, add the primary-key constraint over the first three, then set the null and
            /// length rules. Each column object is assigned to its own field before Columns.Add, so
            /// the field and the collection refer to the same instance. The attribute lets a
            /// debugger set to Just My Code step over the method. A second call on the same table
            /// would try to add names that already exist, and DataColumnCollection.Add throws
            /// DuplicateNameException for that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Ordinal 0, counting this column as the first. It is also the first part of the
                // primary key declared after all columns exist. A null expression keeps the column
                // a stored value rather than a computed one. MappingType.Element makes WriteXml
                // emit the value as a child element of the row element, in ordinal order.
                // AllowDBNull false and MaxLength 100 are set near the end of the method.
                this.columntbuNoPoste = new global::System.Data.DataColumn("tbuNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                // Adding the column to base.Columns is what makes it belong to this table. The
                // UniqueConstraint built later may only cover columns of the table whose
                // Constraints collection receives it, so this Add has to come before that
                // constraint.
                base.Columns.Add(this.columntbuNoPoste);
                // Ordinal 1 and the only Int32 column in the table; it is the second part of the
                // key. An unset int cell holds DBNull, not 0. Because AllowDBNull is turned off
                // for it further down, adding a row with this cell left empty throws
                // NoNullAllowedException.
                this.columntbuNoEnreg = new global::System.Data.DataColumn("tbuNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuNoEnreg);
                // Ordinal 2, the third and last key part. Together with the two columns before it,
                // every row added must carry a (tbuNoPoste, tbuNoEnreg, tbuCodeApplication)
                // combination that no existing row has. Its MaxLength of 42 is the only limit of
                // that size in the table.
                this.columntbuCodeApplication = new global::System.Data.DataColumn("tbuCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeApplication);
                // Ordinals 3 to 6 are four optional strings, each later capped at 100 characters.
                // Unlike the three key columns before them, they keep the default AllowDBNull of
                // true, so a row can leave any of them as DBNull.
                this.columntbuCodeEntite = new global::System.Data.DataColumn("tbuCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeEntite);
                // Ordinal 4. It has the same type and the same 100-character cap as the column
                // before it, and no relation or expression links the two.
                this.columntbuCodeDossier = new global::System.Data.DataColumn("tbuCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuCodeDossier);
                // Ordinal 5. It is capped at 100 characters like the code columns at ordinals 3
                // and 4, so a 101-character value is refused here as well.
                this.columntbuLibelleEntite = new global::System.Data.DataColumn("tbuLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleEntite);
                // Ordinal 6, the last of the four optional descriptor strings. The DateTime pair
                // that follows starts at ordinal 7.
                this.columntbuLibelleDossier = new global::System.Data.DataColumn("tbuLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuLibelleDossier);
                // Ordinal 7, one of only two DateTime columns; its partner follows at ordinal 8.
                // Neither receives a MaxLength or a null rule, so either may stay DBNull. The
                // table itself does not compare the two values with each other.
                this.columntbuDateDebFrm = new global::System.Data.DataColumn("tbuDateDebFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuDateDebFrm);
                // Ordinal 8. Because it is typed DateTime, a string assigned to the cell must
                // convert to a DateTime when it is set, or the assignment fails.
                this.columntbuDateFinFrm = new global::System.Data.DataColumn("tbuDateFinFrm", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuDateFinFrm);
                // Ordinals 9 to 13 are five strings: one per quarter from Trim01 to Trim04, then
                // one TotalGen. Each is capped at 10 characters further down. They are typed as
                // text, so the table performs no arithmetic on them, and a caller that needs
                // numbers must parse them itself.
                this.columntbuTrim01HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim01HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01HourMinChaineTotal);
                // Ordinal 10, the Trim02 string. It has the same 10-character cap and no link to
                // the Trim01 value before it.
                this.columntbuTrim02HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim02HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02HourMinChaineTotal);
                // Ordinal 11, the Trim03 string, with the same rules as its neighbours.
                this.columntbuTrim03HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim03HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03HourMinChaineTotal);
                // Ordinal 12, the Trim04 string and the last of the four quarter strings in the
                // tbu group.
                this.columntbuTrim04HourMinChaineTotal = new global::System.Data.DataColumn("tbuTrim04HourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04HourMinChaineTotal);
                // Ordinal 13, the only TotalGen string among the tbu columns. It has no
                // expression, so it does not add up the four quarter strings before it; whatever
                // is stored is kept as is.
                this.columntbuTotalGenHourMinChaineTotal = new global::System.Data.DataColumn("tbuTotalGenHourMinChaineTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenHourMinChaineTotal);
                // Ordinals 14 to 25 repeat a float triple for each of the four quarters:
                // PrixVente, PrixRevient and EcartPrixVentePrixRevient. float is System.Single
                // with a 24-bit significand, so whole numbers stay exact only up to 16,777,216.
                // Storing 16,777,217 reads back as 16,777,216.
                this.columntbuTrim01PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim01PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01PrixVenteTotal);
                // Ordinal 15. An unset float cell holds DBNull rather than 0, and
                // Convert.ToSingle(DBNull.Value) throws InvalidCastException, so readers must test
                // for DBNull first.
                this.columntbuTrim01PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim01PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01PrixRevientTotal);
                // Ordinal 16. The null expression means this column is not derived from the two
                // before it. The table keeps whatever value a caller assigns, whether or not it
                // equals PrixVente minus PrixRevient.
                this.columntbuTrim01EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim01EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01EcartPrixVentePrixRevientTotal);
                // Ordinals 17 to 19 form the Trim02 triple. It has the same types and order as
                // Trim01; only the quarter number in each name differs.
                this.columntbuTrim02PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim02PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02PrixVenteTotal);
                // Ordinal 18. Single precision keeps about seven significant digits: 123456.78 is
                // held as 123456.78125, the nearest value a float can represent.
                this.columntbuTrim02PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim02PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02PrixRevientTotal);
                // Ordinal 19, the Trim02 difference column. Like its Trim01 counterpart, it is
                // stored rather than computed.
                this.columntbuTrim02EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim02EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02EcartPrixVentePrixRevientTotal);
                // Ordinals 20 to 22 form the Trim03 triple, following the same PrixVente,
                // PrixRevient, Ecart order.
                this.columntbuTrim03PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim03PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03PrixVenteTotal);
                // Ordinal 21. It has the same float type and no length or null rule, so DBNull and
                // any Single value are accepted.
                this.columntbuTrim03PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim03PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03PrixRevientTotal);
                // Ordinal 22, the Trim03 difference column.
                this.columntbuTrim03EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim03EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03EcartPrixVentePrixRevientTotal);
                // Ordinals 23 to 25 form the Trim04 triple, the last of the four quarter triples
                // in the tbu group.
                this.columntbuTrim04PrixVenteTotal = new global::System.Data.DataColumn("tbuTrim04PrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04PrixVenteTotal);
                // Ordinal 24. Its position relative to the PrixVente column at ordinal 23 is the
                // same as in every other quarter triple, which keeps positional reads regular.
                this.columntbuTrim04PrixRevientTotal = new global::System.Data.DataColumn("tbuTrim04PrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04PrixRevientTotal);
                // Ordinal 25, the last quarter amount column of the tbu group.
                this.columntbuTrim04EcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTrim04EcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04EcartPrixVentePrixRevientTotal);
                // Ordinals 26 to 28 hold the same triple with a TotalGen prefix and a Total
                // suffix. The table computes none of them from the quarter columns at ordinals 14
                // to 25.
                this.columntbuTotalGenPrixVenteTotal = new global::System.Data.DataColumn("tbuTotalGenPrixVenteTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixVenteTotal);
                // Ordinal 27. It is a float like the others, so adding four quarter values may
                // give a slightly different result depending on the order of the additions.
                this.columntbuTotalGenPrixRevientTotal = new global::System.Data.DataColumn("tbuTotalGenPrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixRevientTotal);
                // Ordinal 28, the TotalGen difference column with the Total suffix.
                this.columntbuTotalGenEcartPrixVentePrixRevientTotal = new global::System.Data.DataColumn("tbuTotalGenEcartPrixVentePrixRevientTotal", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenEcartPrixVentePrixRevientTotal);
                // Ordinals 29 to 31 repeat the TotalGen triple with a TotGen suffix instead of
                // Total. They are separate columns from those at 26 to 28, with no link between
                // them, so each set holds only what is written to it.
                this.columntbuTotalGenPrixVenteTotGen = new global::System.Data.DataColumn("tbuTotalGenPrixVenteTotGen", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixVenteTotGen);
                // Ordinal 30. Its name differs from the column at ordinal 27 only by the TotGen
                // suffix, so name-based lookups must use the exact suffix.
                this.columntbuTotalGenPrixRevientTotGen = new global::System.Data.DataColumn("tbuTotalGenPrixRevientTotGen", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenPrixRevientTotGen);
                // Ordinal 31, the last float column of the tbu group.
                this.columntbuTotalGenEcartPrixVentePrixRevientTotGen = new global::System.Data.DataColumn("tbuTotalGenEcartPrixVentePrixRevientTotGen", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTotalGenEcartPrixVentePrixRevientTotGen);
                // Ordinals 32 to 39 alternate a Nom string and an Annee string for each quarter,
                // capped at 100 and 20 characters. Annee is text, so comparisons on it are string
                // comparisons; for example, "9" sorts after "10".
                this.columntbuTrim01Nom = new global::System.Data.DataColumn("tbuTrim01Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01Nom);
                // Ordinal 33. Its 20-character cap is tighter than the 100 allowed for the Nom
                // column before it.
                this.columntbuTrim01Annee = new global::System.Data.DataColumn("tbuTrim01Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim01Annee);
                // Ordinal 34, the Trim02 Nom string.
                this.columntbuTrim02Nom = new global::System.Data.DataColumn("tbuTrim02Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02Nom);
                // Ordinal 35, the Trim02 Annee string, capped at 20 characters.
                this.columntbuTrim02Annee = new global::System.Data.DataColumn("tbuTrim02Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim02Annee);
                // Ordinal 36, the Trim03 Nom string.
                this.columntbuTrim03Nom = new global::System.Data.DataColumn("tbuTrim03Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03Nom);
                // Ordinal 37, the Trim03 Annee string.
                this.columntbuTrim03Annee = new global::System.Data.DataColumn("tbuTrim03Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim03Annee);
                // Ordinal 38, the Trim04 Nom string.
                this.columntbuTrim04Nom = new global::System.Data.DataColumn("tbuTrim04Nom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04Nom);
                // Ordinal 39, the last tbu column. The next column starts the tgg group at ordinal
                // 40.
                this.columntbuTrim04Annee = new global::System.Data.DataColumn("tbuTrim04Annee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntbuTrim04Annee);
                // The tgg group spans ordinals 40 to 135, which is 96 columns. It holds four
                // measures, a string total and three float amounts, each laid out the same way in
                // 24 columns. Niv00 to Niv02 have only a TotalGen column. Niv03 to Niv06 have
                // Trim01 to Trim04 plus TotalGen. Niv07 again has only TotalGen. That gives 3 +
                // 4×5 + 1 = 24 per measure.
                this.columntggTotalGenHourMinChaineNiv00 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv00);
                // Ordinal 41, the Niv01 TotalGen string. There is no quarter column at this level
                // in the tgg group.
                this.columntggTotalGenHourMinChaineNiv01 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv01);
                // Ordinal 42, the Niv02 TotalGen string and the last tgg level without quarter
                // columns.
                this.columntggTotalGenHourMinChaineNiv02 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv02);
                // Quarter columns start at Niv03. Ordinals 43 to 47 hold Trim01 to Trim04 and then
                // TotalGen for that level, in the quarter-then-total order every later level
                // repeats.
                this.columntggTrim01HourMinChaineNiv03 = new global::System.Data.DataColumn("tggTrim01HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01HourMinChaineNiv03);
                this.columntggTrim02HourMinChaineNiv03 = new global::System.Data.DataColumn("tggTrim02HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02HourMinChaineNiv03);
                this.columntggTrim03HourMinChaineNiv03 = new global::System.Data.DataColumn("tggTrim03HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03HourMinChaineNiv03);
                this.columntggTrim04HourMinChaineNiv03 = new global::System.Data.DataColumn("tggTrim04HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04HourMinChaineNiv03);
                // Ordinal 47, the Niv03 TotalGen string. Each later level adds five columns, so
                // Niv04 starts at 48, Niv05 at 53 and Niv06 at 58.
                this.columntggTotalGenHourMinChaineNiv03 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv03);
                // Ordinals 48 to 52 hold the Niv04 quarters and total for the string measure.
                this.columntggTrim01HourMinChaineNiv04 = new global::System.Data.DataColumn("tggTrim01HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01HourMinChaineNiv04);
                this.columntggTrim02HourMinChaineNiv04 = new global::System.Data.DataColumn("tggTrim02HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02HourMinChaineNiv04);
                this.columntggTrim03HourMinChaineNiv04 = new global::System.Data.DataColumn("tggTrim03HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03HourMinChaineNiv04);
                this.columntggTrim04HourMinChaineNiv04 = new global::System.Data.DataColumn("tggTrim04HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04HourMinChaineNiv04);
                this.columntggTotalGenHourMinChaineNiv04 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv04);
                // Ordinals 53 to 57 hold Niv05.
                this.columntggTrim01HourMinChaineNiv05 = new global::System.Data.DataColumn("tggTrim01HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01HourMinChaineNiv05);
                this.columntggTrim02HourMinChaineNiv05 = new global::System.Data.DataColumn("tggTrim02HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02HourMinChaineNiv05);
                this.columntggTrim03HourMinChaineNiv05 = new global::System.Data.DataColumn("tggTrim03HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03HourMinChaineNiv05);
                this.columntggTrim04HourMinChaineNiv05 = new global::System.Data.DataColumn("tggTrim04HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04HourMinChaineNiv05);
                this.columntggTotalGenHourMinChaineNiv05 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv05);
                // Ordinals 58 to 62 hold Niv06, the last tgg level with quarter strings.
                this.columntggTrim01HourMinChaineNiv06 = new global::System.Data.DataColumn("tggTrim01HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01HourMinChaineNiv06);
                this.columntggTrim02HourMinChaineNiv06 = new global::System.Data.DataColumn("tggTrim02HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02HourMinChaineNiv06);
                this.columntggTrim03HourMinChaineNiv06 = new global::System.Data.DataColumn("tggTrim03HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03HourMinChaineNiv06);
                this.columntggTrim04HourMinChaineNiv06 = new global::System.Data.DataColumn("tggTrim04HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04HourMinChaineNiv06);
                this.columntggTotalGenHourMinChaineNiv06 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv06);
                // Ordinal 63 closes the string measure with a single TotalGen column at Niv07. No
                // tggTrim0xHourMinChaineNiv07 column exists, so the Columns indexer returns null
                // for such a name.
                this.columntggTotalGenHourMinChaineNiv07 = new global::System.Data.DataColumn("tggTotalGenHourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenHourMinChaineNiv07);
                // The PrixVente measure starts at ordinal 64. It is float-typed and follows the
                // same 24-column level pattern as the string measure above. No expression or
                // relation ties these columns to the string columns.
                this.columntggTotalGenPrixVenteNiv00 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv00);
                // Ordinal 65, the Niv01 TotalGen amount.
                this.columntggTotalGenPrixVenteNiv01 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv01);
                // Ordinal 66, the Niv02 TotalGen amount.
                this.columntggTotalGenPrixVenteNiv02 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv02);
                // Ordinal 67. The quarter columns carry a Total infix (Trim01PrixVenteTotal),
                // while the TotalGen columns do not (TotalGenPrixVente). A name cannot be built by
                // swapping Trim01 for TotalGen, so code that composes names must use both
                // spellings.
                this.columntggTrim01PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tggTrim01PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixVenteTotalNiv03);
                this.columntggTrim02PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tggTrim02PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixVenteTotalNiv03);
                this.columntggTrim03PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tggTrim03PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixVenteTotalNiv03);
                this.columntggTrim04PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tggTrim04PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixVenteTotalNiv03);
                // Ordinal 71, the Niv03 TotalGen amount. Its name lacks the Total infix used by
                // the four quarter columns just before it.
                this.columntggTotalGenPrixVenteNiv03 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv03);
                // Ordinals 72 to 76 hold the Niv04 PrixVente quarters and total.
                this.columntggTrim01PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tggTrim01PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixVenteTotalNiv04);
                this.columntggTrim02PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tggTrim02PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixVenteTotalNiv04);
                this.columntggTrim03PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tggTrim03PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixVenteTotalNiv04);
                this.columntggTrim04PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tggTrim04PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixVenteTotalNiv04);
                this.columntggTotalGenPrixVenteNiv04 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv04);
                // Ordinals 77 to 81 hold Niv05.
                this.columntggTrim01PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tggTrim01PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixVenteTotalNiv05);
                this.columntggTrim02PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tggTrim02PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixVenteTotalNiv05);
                this.columntggTrim03PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tggTrim03PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixVenteTotalNiv05);
                this.columntggTrim04PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tggTrim04PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixVenteTotalNiv05);
                this.columntggTotalGenPrixVenteNiv05 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv05);
                // Ordinals 82 to 86 hold Niv06.
                this.columntggTrim01PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tggTrim01PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixVenteTotalNiv06);
                this.columntggTrim02PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tggTrim02PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixVenteTotalNiv06);
                this.columntggTrim03PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tggTrim03PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixVenteTotalNiv06);
                this.columntggTrim04PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tggTrim04PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixVenteTotalNiv06);
                this.columntggTotalGenPrixVenteNiv06 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv06);
                // Ordinal 87, the single Niv07 PrixVente column. It keeps the same quarter-free
                // shape at Niv07 as the string measure.
                this.columntggTotalGenPrixVenteNiv07 = new global::System.Data.DataColumn("tggTotalGenPrixVenteNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixVenteNiv07);
                // The PrixRevient measure starts at ordinal 88, 24 columns after PrixVente. Each
                // PrixRevient column is the matching PrixVente column's ordinal plus 24.
                this.columntggTotalGenPrixRevientNiv00 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv00);
                // Ordinal 89, the Niv01 TotalGen cost amount.
                this.columntggTotalGenPrixRevientNiv01 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv01);
                // Ordinal 90, the Niv02 TotalGen cost amount.
                this.columntggTotalGenPrixRevientNiv02 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv02);
                // Ordinals 91 to 95 hold the Niv03 PrixRevient quarters and total. Quarter names
                // again carry the Total infix.
                this.columntggTrim01PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim01PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixRevientTotalNiv03);
                this.columntggTrim02PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim02PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixRevientTotalNiv03);
                this.columntggTrim03PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim03PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixRevientTotalNiv03);
                this.columntggTrim04PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim04PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixRevientTotalNiv03);
                this.columntggTotalGenPrixRevientNiv03 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv03);
                // Ordinals 96 to 100 hold Niv04.
                this.columntggTrim01PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim01PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixRevientTotalNiv04);
                this.columntggTrim02PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim02PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixRevientTotalNiv04);
                this.columntggTrim03PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim03PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixRevientTotalNiv04);
                this.columntggTrim04PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim04PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixRevientTotalNiv04);
                this.columntggTotalGenPrixRevientNiv04 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv04);
                // Ordinals 101 to 105 hold Niv05.
                this.columntggTrim01PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim01PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixRevientTotalNiv05);
                this.columntggTrim02PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim02PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixRevientTotalNiv05);
                this.columntggTrim03PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim03PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixRevientTotalNiv05);
                this.columntggTrim04PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim04PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixRevientTotalNiv05);
                this.columntggTotalGenPrixRevientNiv05 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv05);
                // Ordinals 106 to 110 hold Niv06.
                this.columntggTrim01PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim01PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01PrixRevientTotalNiv06);
                this.columntggTrim02PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim02PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02PrixRevientTotalNiv06);
                this.columntggTrim03PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim03PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03PrixRevientTotalNiv06);
                this.columntggTrim04PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim04PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04PrixRevientTotalNiv06);
                this.columntggTotalGenPrixRevientNiv06 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv06);
                // Ordinal 111, the Niv07 PrixRevient total.
                this.columntggTotalGenPrixRevientNiv07 = new global::System.Data.DataColumn("tggTotalGenPrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenPrixRevientNiv07);
                // The EcartPrixVentePrixRevient measure starts at ordinal 112, another 24 columns
                // on. Like every float here, it is stored as written rather than derived from the
                // PrixVente and PrixRevient columns.
                this.columntggTotalGenEcartPrixVentePrixRevientNiv00 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv00);
                // Ordinal 113, the Niv01 difference total.
                this.columntggTotalGenEcartPrixVentePrixRevientNiv01 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv01);
                // Ordinal 114, the Niv02 difference total.
                this.columntggTotalGenEcartPrixVentePrixRevientNiv02 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv02);
                // Ordinals 115 to 119 hold the Niv03 difference quarters and total.
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim01EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01EcartPrixVentePrixRevientTotalNiv03);
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim02EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02EcartPrixVentePrixRevientTotalNiv03);
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim03EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03EcartPrixVentePrixRevientTotalNiv03);
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tggTrim04EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04EcartPrixVentePrixRevientTotalNiv03);
                this.columntggTotalGenEcartPrixVentePrixRevientNiv03 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv03);
                // Ordinals 120 to 124 hold Niv04.
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim01EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01EcartPrixVentePrixRevientTotalNiv04);
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim02EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02EcartPrixVentePrixRevientTotalNiv04);
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim03EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03EcartPrixVentePrixRevientTotalNiv04);
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tggTrim04EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04EcartPrixVentePrixRevientTotalNiv04);
                this.columntggTotalGenEcartPrixVentePrixRevientNiv04 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv04);
                // Ordinals 125 to 129 hold Niv05.
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim01EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01EcartPrixVentePrixRevientTotalNiv05);
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim02EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02EcartPrixVentePrixRevientTotalNiv05);
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim03EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03EcartPrixVentePrixRevientTotalNiv05);
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tggTrim04EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04EcartPrixVentePrixRevientTotalNiv05);
                this.columntggTotalGenEcartPrixVentePrixRevientNiv05 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv05);
                // Ordinals 130 to 134 hold Niv06.
                this.columntggTrim01EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim01EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim01EcartPrixVentePrixRevientTotalNiv06);
                this.columntggTrim02EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim02EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim02EcartPrixVentePrixRevientTotalNiv06);
                this.columntggTrim03EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim03EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim03EcartPrixVentePrixRevientTotalNiv06);
                this.columntggTrim04EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tggTrim04EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTrim04EcartPrixVentePrixRevientTotalNiv06);
                this.columntggTotalGenEcartPrixVentePrixRevientNiv06 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv06);
                // Ordinal 135, the last tgg column. Its value, like the rest of this measure, is
                // whatever the caller stores.
                this.columntggTotalGenEcartPrixVentePrixRevientNiv07 = new global::System.Data.DataColumn("tggTotalGenEcartPrixVentePrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntggTotalGenEcartPrixVentePrixRevientNiv07);
                // The tgt group spans ordinals 136 to 159. It uses levels Niv03 to Niv08 instead
                // of Niv00 to Niv07 and has no quarter split. It holds six label strings capped at
                // 210 characters, six code-label strings capped at 230, and then twelve short
                // columns.
                this.columntgtLibelleRuptureNiv03 = new global::System.Data.DataColumn("tgtLibelleRuptureNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleRuptureNiv03);
                // Ordinal 137, the Niv04 label.
                this.columntgtLibelleRuptureNiv04 = new global::System.Data.DataColumn("tgtLibelleRuptureNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleRuptureNiv04);
                // Ordinal 138, the Niv05 label.
                this.columntgtLibelleRuptureNiv05 = new global::System.Data.DataColumn("tgtLibelleRuptureNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleRuptureNiv05);
                // Ordinal 139, the Niv06 label.
                this.columntgtLibelleRuptureNiv06 = new global::System.Data.DataColumn("tgtLibelleRuptureNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleRuptureNiv06);
                // Ordinal 140, the Niv07 label.
                this.columntgtLibelleRuptureNiv07 = new global::System.Data.DataColumn("tgtLibelleRuptureNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleRuptureNiv07);
                // Ordinal 141, the Niv08 label. Niv08 appears only in the tgt and tge groups.
                this.columntgtLibelleRuptureNiv08 = new global::System.Data.DataColumn("tgtLibelleRuptureNiv08", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleRuptureNiv08);
                // Ordinals 142 to 147 are the code-label strings. Each is allowed 20 more
                // characters (230) than the plain labels at 136 to 141 (210).
                this.columntgtLibelleCodeRuptureNiv03 = new global::System.Data.DataColumn("tgtLibelleCodeRuptureNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleCodeRuptureNiv03);
                // Ordinal 143, the Niv04 code label.
                this.columntgtLibelleCodeRuptureNiv04 = new global::System.Data.DataColumn("tgtLibelleCodeRuptureNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleCodeRuptureNiv04);
                // Ordinal 144, the Niv05 code label.
                this.columntgtLibelleCodeRuptureNiv05 = new global::System.Data.DataColumn("tgtLibelleCodeRuptureNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleCodeRuptureNiv05);
                // Ordinal 145, the Niv06 code label.
                this.columntgtLibelleCodeRuptureNiv06 = new global::System.Data.DataColumn("tgtLibelleCodeRuptureNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleCodeRuptureNiv06);
                // Ordinal 146, the Niv07 code label.
                this.columntgtLibelleCodeRuptureNiv07 = new global::System.Data.DataColumn("tgtLibelleCodeRuptureNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleCodeRuptureNiv07);
                // Ordinal 147, the Niv08 code label.
                this.columntgtLibelleCodeRuptureNiv08 = new global::System.Data.DataColumn("tgtLibelleCodeRuptureNiv08", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtLibelleCodeRuptureNiv08);
                // Ordinals 148 to 159 are the only Int16 columns. A short holds −32,768 to 32,767,
                // so a value such as 40,000 cannot be stored in them. An unfilled cell is DBNull,
                // and a direct cast to short on it throws InvalidCastException.
                this.columntgtAffTotalBugdRealDiffNiv03 = new global::System.Data.DataColumn("tgtAffTotalBugdRealDiffNiv03", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealDiffNiv03);
                // Ordinal 149, the Niv04 short with the Diff infix.
                this.columntgtAffTotalBugdRealDiffNiv04 = new global::System.Data.DataColumn("tgtAffTotalBugdRealDiffNiv04", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealDiffNiv04);
                // Ordinal 150, the Niv05 short.
                this.columntgtAffTotalBugdRealDiffNiv05 = new global::System.Data.DataColumn("tgtAffTotalBugdRealDiffNiv05", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealDiffNiv05);
                // Ordinal 151, the Niv06 short.
                this.columntgtAffTotalBugdRealDiffNiv06 = new global::System.Data.DataColumn("tgtAffTotalBugdRealDiffNiv06", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealDiffNiv06);
                // Ordinal 152, the Niv07 short.
                this.columntgtAffTotalBugdRealDiffNiv07 = new global::System.Data.DataColumn("tgtAffTotalBugdRealDiffNiv07", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealDiffNiv07);
                // Ordinal 153, the Niv08 short and the last of the Diff set.
                this.columntgtAffTotalBugdRealDiffNiv08 = new global::System.Data.DataColumn("tgtAffTotalBugdRealDiffNiv08", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealDiffNiv08);
                // Ordinals 154 to 159 form the second set of six shorts. It covers the same levels
                // Niv03 to Niv08 as the first set and differs only by lacking the Diff infix; each
                // column is its Diff counterpart's ordinal plus 6.
                this.columntgtAffTotalBugdRealNiv03 = new global::System.Data.DataColumn("tgtAffTotalBugdRealNiv03", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealNiv03);
                // Ordinal 155, the Niv04 short without Diff.
                this.columntgtAffTotalBugdRealNiv04 = new global::System.Data.DataColumn("tgtAffTotalBugdRealNiv04", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealNiv04);
                // Ordinal 156, the Niv05 short.
                this.columntgtAffTotalBugdRealNiv05 = new global::System.Data.DataColumn("tgtAffTotalBugdRealNiv05", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealNiv05);
                // Ordinal 157, the Niv06 short.
                this.columntgtAffTotalBugdRealNiv06 = new global::System.Data.DataColumn("tgtAffTotalBugdRealNiv06", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealNiv06);
                // Ordinal 158, the Niv07 short.
                this.columntgtAffTotalBugdRealNiv07 = new global::System.Data.DataColumn("tgtAffTotalBugdRealNiv07", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealNiv07);
                // Ordinal 159, the last tgt column.
                this.columntgtAffTotalBugdRealNiv08 = new global::System.Data.DataColumn("tgtAffTotalBugdRealNiv08", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgtAffTotalBugdRealNiv08);
                // The tge group is six strings at ordinals 160 to 165, one per level from Niv03 to
                // Niv08. Each is capped at 210 characters, like the tgt labels at 136 to 141, but
                // the two sets are independent columns.
                this.columntgeLibelleReduitRuptureNiv03 = new global::System.Data.DataColumn("tgeLibelleReduitRuptureNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgeLibelleReduitRuptureNiv03);
                // Ordinal 161, the Niv04 reduced label.
                this.columntgeLibelleReduitRuptureNiv04 = new global::System.Data.DataColumn("tgeLibelleReduitRuptureNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgeLibelleReduitRuptureNiv04);
                // Ordinal 162, the Niv05 reduced label.
                this.columntgeLibelleReduitRuptureNiv05 = new global::System.Data.DataColumn("tgeLibelleReduitRuptureNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgeLibelleReduitRuptureNiv05);
                // Ordinal 163, the Niv06 reduced label.
                this.columntgeLibelleReduitRuptureNiv06 = new global::System.Data.DataColumn("tgeLibelleReduitRuptureNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgeLibelleReduitRuptureNiv06);
                // Ordinal 164, the Niv07 reduced label.
                this.columntgeLibelleReduitRuptureNiv07 = new global::System.Data.DataColumn("tgeLibelleReduitRuptureNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgeLibelleReduitRuptureNiv07);
                // Ordinal 165, the Niv08 reduced label and the last tge column.
                this.columntgeLibelleReduitRuptureNiv08 = new global::System.Data.DataColumn("tgeLibelleReduitRuptureNiv08", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgeLibelleReduitRuptureNiv08);
                // The tgh group spans ordinals 166 to 313, which is 148 columns. Unlike tgg, every
                // level from Niv00 to Niv07 of the string measure has four quarter columns plus
                // TotalGen (8 × 5 = 40). Each float measure has Niv00 to Niv06 in full and only
                // TotalGen at Niv07 (7 × 5 + 1 = 36). That gives 40 + 3 × 36 = 148.
                this.columntghTrim01HourMinChaineNiv00 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv00);
                this.columntghTrim02HourMinChaineNiv00 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv00);
                this.columntghTrim03HourMinChaineNiv00 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv00);
                this.columntghTrim04HourMinChaineNiv00 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv00);
                // Ordinal 170, the Niv00 TotalGen string. In tgh the total comes after the four
                // quarters even at Niv00, where tgg has only the total.
                this.columntghTotalGenHourMinChaineNiv00 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv00);
                // Ordinals 171 to 175 hold the Niv01 strings.
                this.columntghTrim01HourMinChaineNiv01 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv01);
                this.columntghTrim02HourMinChaineNiv01 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv01);
                this.columntghTrim03HourMinChaineNiv01 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv01);
                this.columntghTrim04HourMinChaineNiv01 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv01);
                this.columntghTotalGenHourMinChaineNiv01 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv01);
                // Ordinals 176 to 180 hold Niv02.
                this.columntghTrim01HourMinChaineNiv02 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv02);
                this.columntghTrim02HourMinChaineNiv02 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv02);
                this.columntghTrim03HourMinChaineNiv02 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv02);
                this.columntghTrim04HourMinChaineNiv02 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv02);
                this.columntghTotalGenHourMinChaineNiv02 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv02);
                // Ordinals 181 to 185 hold Niv03.
                this.columntghTrim01HourMinChaineNiv03 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv03);
                this.columntghTrim02HourMinChaineNiv03 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv03);
                this.columntghTrim03HourMinChaineNiv03 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv03);
                this.columntghTrim04HourMinChaineNiv03 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv03);
                this.columntghTotalGenHourMinChaineNiv03 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv03);
                // Ordinals 186 to 190 hold Niv04.
                this.columntghTrim01HourMinChaineNiv04 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv04);
                this.columntghTrim02HourMinChaineNiv04 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv04);
                this.columntghTrim03HourMinChaineNiv04 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv04);
                this.columntghTrim04HourMinChaineNiv04 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv04);
                this.columntghTotalGenHourMinChaineNiv04 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv04);
                // Ordinals 191 to 195 hold Niv05.
                this.columntghTrim01HourMinChaineNiv05 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv05);
                this.columntghTrim02HourMinChaineNiv05 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv05);
                this.columntghTrim03HourMinChaineNiv05 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv05);
                this.columntghTrim04HourMinChaineNiv05 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv05);
                this.columntghTotalGenHourMinChaineNiv05 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv05);
                // Ordinals 196 to 200 hold Niv06.
                this.columntghTrim01HourMinChaineNiv06 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv06);
                this.columntghTrim02HourMinChaineNiv06 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv06);
                this.columntghTrim03HourMinChaineNiv06 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv06);
                this.columntghTrim04HourMinChaineNiv06 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv06);
                this.columntghTotalGenHourMinChaineNiv06 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv06);
                // Unlike the tgg group, Niv07 here has quarter columns for the string measure, at
                // ordinals 201 to 205. Only the float measures drop them at that level.
                this.columntghTrim01HourMinChaineNiv07 = new global::System.Data.DataColumn("tghTrim01HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01HourMinChaineNiv07);
                this.columntghTrim02HourMinChaineNiv07 = new global::System.Data.DataColumn("tghTrim02HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02HourMinChaineNiv07);
                this.columntghTrim03HourMinChaineNiv07 = new global::System.Data.DataColumn("tghTrim03HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03HourMinChaineNiv07);
                this.columntghTrim04HourMinChaineNiv07 = new global::System.Data.DataColumn("tghTrim04HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04HourMinChaineNiv07);
                // Ordinal 205, the last tgh string column. The float measures start immediately
                // after it.
                this.columntghTotalGenHourMinChaineNiv07 = new global::System.Data.DataColumn("tghTotalGenHourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenHourMinChaineNiv07);
                // PrixVente starts at ordinal 206. From Niv00 on, each level has four quarter
                // columns and a TotalGen, unlike tgg, where quarter columns begin at Niv03.
                this.columntghTrim01PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tghTrim01PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixVenteTotalNiv00);
                this.columntghTrim02PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tghTrim02PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixVenteTotalNiv00);
                this.columntghTrim03PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tghTrim03PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixVenteTotalNiv00);
                this.columntghTrim04PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tghTrim04PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixVenteTotalNiv00);
                // Ordinal 210, the Niv00 TotalGen amount. Its name drops the Total infix that the
                // quarter columns before it carry.
                this.columntghTotalGenPrixVenteNiv00 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv00);
                // Ordinals 211 to 215 hold the Niv01 amounts.
                this.columntghTrim01PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tghTrim01PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixVenteTotalNiv01);
                this.columntghTrim02PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tghTrim02PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixVenteTotalNiv01);
                this.columntghTrim03PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tghTrim03PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixVenteTotalNiv01);
                this.columntghTrim04PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tghTrim04PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixVenteTotalNiv01);
                this.columntghTotalGenPrixVenteNiv01 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv01);
                // Ordinals 216 to 220 hold Niv02.
                this.columntghTrim01PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tghTrim01PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixVenteTotalNiv02);
                this.columntghTrim02PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tghTrim02PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixVenteTotalNiv02);
                this.columntghTrim03PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tghTrim03PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixVenteTotalNiv02);
                this.columntghTrim04PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tghTrim04PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixVenteTotalNiv02);
                this.columntghTotalGenPrixVenteNiv02 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv02);
                // Ordinals 221 to 225 hold Niv03.
                this.columntghTrim01PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tghTrim01PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixVenteTotalNiv03);
                this.columntghTrim02PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tghTrim02PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixVenteTotalNiv03);
                this.columntghTrim03PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tghTrim03PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixVenteTotalNiv03);
                this.columntghTrim04PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tghTrim04PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixVenteTotalNiv03);
                this.columntghTotalGenPrixVenteNiv03 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv03);
                // Ordinals 226 to 230 hold Niv04.
                this.columntghTrim01PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tghTrim01PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixVenteTotalNiv04);
                this.columntghTrim02PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tghTrim02PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixVenteTotalNiv04);
                this.columntghTrim03PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tghTrim03PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixVenteTotalNiv04);
                this.columntghTrim04PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tghTrim04PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixVenteTotalNiv04);
                this.columntghTotalGenPrixVenteNiv04 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv04);
                // Ordinals 231 to 235 hold Niv05.
                this.columntghTrim01PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tghTrim01PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixVenteTotalNiv05);
                this.columntghTrim02PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tghTrim02PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixVenteTotalNiv05);
                this.columntghTrim03PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tghTrim03PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixVenteTotalNiv05);
                this.columntghTrim04PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tghTrim04PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixVenteTotalNiv05);
                this.columntghTotalGenPrixVenteNiv05 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv05);
                // Ordinals 236 to 240 hold Niv06, the last level with quarter amounts for this
                // measure.
                this.columntghTrim01PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tghTrim01PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixVenteTotalNiv06);
                this.columntghTrim02PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tghTrim02PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixVenteTotalNiv06);
                this.columntghTrim03PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tghTrim03PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixVenteTotalNiv06);
                this.columntghTrim04PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tghTrim04PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixVenteTotalNiv06);
                this.columntghTotalGenPrixVenteNiv06 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv06);
                // Ordinal 241. Only TotalGen exists at Niv07 for PrixVente, so the float measures
                // have 36 columns against 40 for the string measure. A
                // tghTrim01PrixVenteTotalNiv07 lookup finds no column.
                this.columntghTotalGenPrixVenteNiv07 = new global::System.Data.DataColumn("tghTotalGenPrixVenteNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixVenteNiv07);
                // PrixRevient starts at ordinal 242, 36 columns after PrixVente. Matching columns
                // of the two measures are therefore 36 ordinals apart.
                this.columntghTrim01PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim01PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixRevientTotalNiv00);
                this.columntghTrim02PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim02PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixRevientTotalNiv00);
                this.columntghTrim03PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim03PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixRevientTotalNiv00);
                this.columntghTrim04PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim04PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixRevientTotalNiv00);
                this.columntghTotalGenPrixRevientNiv00 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv00);
                // Ordinals 247 to 251 hold the Niv01 cost amounts.
                this.columntghTrim01PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim01PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixRevientTotalNiv01);
                this.columntghTrim02PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim02PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixRevientTotalNiv01);
                this.columntghTrim03PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim03PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixRevientTotalNiv01);
                this.columntghTrim04PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim04PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixRevientTotalNiv01);
                this.columntghTotalGenPrixRevientNiv01 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv01);
                // Ordinals 252 to 256 hold Niv02.
                this.columntghTrim01PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim01PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixRevientTotalNiv02);
                this.columntghTrim02PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim02PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixRevientTotalNiv02);
                this.columntghTrim03PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim03PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixRevientTotalNiv02);
                this.columntghTrim04PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim04PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixRevientTotalNiv02);
                this.columntghTotalGenPrixRevientNiv02 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv02);
                // Ordinals 257 to 261 hold Niv03.
                this.columntghTrim01PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim01PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixRevientTotalNiv03);
                this.columntghTrim02PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim02PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixRevientTotalNiv03);
                this.columntghTrim03PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim03PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixRevientTotalNiv03);
                this.columntghTrim04PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim04PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixRevientTotalNiv03);
                this.columntghTotalGenPrixRevientNiv03 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv03);
                // Ordinals 262 to 266 hold Niv04.
                this.columntghTrim01PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim01PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixRevientTotalNiv04);
                this.columntghTrim02PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim02PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixRevientTotalNiv04);
                this.columntghTrim03PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim03PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixRevientTotalNiv04);
                this.columntghTrim04PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim04PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixRevientTotalNiv04);
                this.columntghTotalGenPrixRevientNiv04 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv04);
                // Ordinals 267 to 271 hold Niv05.
                this.columntghTrim01PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim01PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixRevientTotalNiv05);
                this.columntghTrim02PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim02PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixRevientTotalNiv05);
                this.columntghTrim03PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim03PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixRevientTotalNiv05);
                this.columntghTrim04PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim04PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixRevientTotalNiv05);
                this.columntghTotalGenPrixRevientNiv05 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv05);
                // Ordinals 272 to 276 hold Niv06.
                this.columntghTrim01PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim01PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01PrixRevientTotalNiv06);
                this.columntghTrim02PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim02PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02PrixRevientTotalNiv06);
                this.columntghTrim03PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim03PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03PrixRevientTotalNiv06);
                this.columntghTrim04PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim04PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04PrixRevientTotalNiv06);
                this.columntghTotalGenPrixRevientNiv06 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv06);
                // Ordinal 277, the single Niv07 PrixRevient total.
                this.columntghTotalGenPrixRevientNiv07 = new global::System.Data.DataColumn("tghTotalGenPrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenPrixRevientNiv07);
                // The difference measure starts at ordinal 278. It is a stored float like the
                // others, not computed from the two measures before it.
                this.columntghTrim01EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim01EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01EcartPrixVentePrixRevientTotalNiv00);
                this.columntghTrim02EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim02EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02EcartPrixVentePrixRevientTotalNiv00);
                this.columntghTrim03EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim03EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03EcartPrixVentePrixRevientTotalNiv00);
                this.columntghTrim04EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tghTrim04EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04EcartPrixVentePrixRevientTotalNiv00);
                this.columntghTotalGenEcartPrixVentePrixRevientNiv00 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv00);
                // Ordinals 283 to 287 hold the Niv01 differences.
                this.columntghTrim01EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim01EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01EcartPrixVentePrixRevientTotalNiv01);
                this.columntghTrim02EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim02EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02EcartPrixVentePrixRevientTotalNiv01);
                this.columntghTrim03EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim03EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03EcartPrixVentePrixRevientTotalNiv01);
                this.columntghTrim04EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tghTrim04EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04EcartPrixVentePrixRevientTotalNiv01);
                this.columntghTotalGenEcartPrixVentePrixRevientNiv01 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv01);
                // Ordinals 288 to 292 hold Niv02.
                this.columntghTrim01EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim01EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01EcartPrixVentePrixRevientTotalNiv02);
                this.columntghTrim02EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim02EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02EcartPrixVentePrixRevientTotalNiv02);
                this.columntghTrim03EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim03EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03EcartPrixVentePrixRevientTotalNiv02);
                this.columntghTrim04EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tghTrim04EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04EcartPrixVentePrixRevientTotalNiv02);
                this.columntghTotalGenEcartPrixVentePrixRevientNiv02 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv02);
                // Ordinals 293 to 297 hold Niv03.
                this.columntghTrim01EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim01EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01EcartPrixVentePrixRevientTotalNiv03);
                this.columntghTrim02EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim02EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02EcartPrixVentePrixRevientTotalNiv03);
                this.columntghTrim03EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim03EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03EcartPrixVentePrixRevientTotalNiv03);
                this.columntghTrim04EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tghTrim04EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04EcartPrixVentePrixRevientTotalNiv03);
                this.columntghTotalGenEcartPrixVentePrixRevientNiv03 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv03);
                // Ordinals 298 to 302 hold Niv04.
                this.columntghTrim01EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim01EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01EcartPrixVentePrixRevientTotalNiv04);
                this.columntghTrim02EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim02EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02EcartPrixVentePrixRevientTotalNiv04);
                this.columntghTrim03EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim03EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03EcartPrixVentePrixRevientTotalNiv04);
                this.columntghTrim04EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tghTrim04EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04EcartPrixVentePrixRevientTotalNiv04);
                this.columntghTotalGenEcartPrixVentePrixRevientNiv04 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv04);
                // Ordinals 303 to 307 hold Niv05.
                this.columntghTrim01EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim01EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01EcartPrixVentePrixRevientTotalNiv05);
                this.columntghTrim02EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim02EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02EcartPrixVentePrixRevientTotalNiv05);
                this.columntghTrim03EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim03EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03EcartPrixVentePrixRevientTotalNiv05);
                this.columntghTrim04EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tghTrim04EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04EcartPrixVentePrixRevientTotalNiv05);
                this.columntghTotalGenEcartPrixVentePrixRevientNiv05 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv05);
                // Ordinals 308 to 312 hold Niv06.
                this.columntghTrim01EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim01EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim01EcartPrixVentePrixRevientTotalNiv06);
                this.columntghTrim02EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim02EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim02EcartPrixVentePrixRevientTotalNiv06);
                this.columntghTrim03EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim03EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim03EcartPrixVentePrixRevientTotalNiv06);
                this.columntghTrim04EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tghTrim04EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTrim04EcartPrixVentePrixRevientTotalNiv06);
                this.columntghTotalGenEcartPrixVentePrixRevientNiv06 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv06);
                // Ordinal 313, the last tgh column. The tgi group starts next with the same
                // layout.
                this.columntghTotalGenEcartPrixVentePrixRevientNiv07 = new global::System.Data.DataColumn("tghTotalGenEcartPrixVentePrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntghTotalGenEcartPrixVentePrixRevientNiv07);
                // The tgi group, at ordinals 314 to 461, copies the tgh layout column for column:
                // the same 148 columns, types, and measure and level order. Only the prefix
                // changes. A column at tgh ordinal n has its tgi counterpart at n + 148; for
                // example, tghTrim01PrixVenteTotalNiv00 is at 206 and tgiTrim01PrixVenteTotalNiv00
                // is at 354.
                this.columntgiTrim01HourMinChaineNiv00 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv00);
                this.columntgiTrim02HourMinChaineNiv00 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv00);
                this.columntgiTrim03HourMinChaineNiv00 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv00);
                this.columntgiTrim04HourMinChaineNiv00 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv00);
                this.columntgiTotalGenHourMinChaineNiv00 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv00);
                // Ordinals 319 to 323 hold the tgi Niv01 strings.
                this.columntgiTrim01HourMinChaineNiv01 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv01);
                this.columntgiTrim02HourMinChaineNiv01 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv01);
                this.columntgiTrim03HourMinChaineNiv01 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv01);
                this.columntgiTrim04HourMinChaineNiv01 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv01);
                this.columntgiTotalGenHourMinChaineNiv01 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv01);
                this.columntgiTrim01HourMinChaineNiv02 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv02);
                this.columntgiTrim02HourMinChaineNiv02 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv02);
                this.columntgiTrim03HourMinChaineNiv02 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv02);
                this.columntgiTrim04HourMinChaineNiv02 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv02);
                this.columntgiTotalGenHourMinChaineNiv02 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv02);
                // Ordinals 329 to 333 hold the tgi Niv03 strings.
                this.columntgiTrim01HourMinChaineNiv03 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv03);
                this.columntgiTrim02HourMinChaineNiv03 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv03);
                this.columntgiTrim03HourMinChaineNiv03 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv03);
                this.columntgiTrim04HourMinChaineNiv03 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv03);
                this.columntgiTotalGenHourMinChaineNiv03 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv03);
                this.columntgiTrim01HourMinChaineNiv04 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv04);
                this.columntgiTrim02HourMinChaineNiv04 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv04);
                this.columntgiTrim03HourMinChaineNiv04 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv04);
                this.columntgiTrim04HourMinChaineNiv04 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv04);
                this.columntgiTotalGenHourMinChaineNiv04 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv04);
                this.columntgiTrim01HourMinChaineNiv05 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv05);
                this.columntgiTrim02HourMinChaineNiv05 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv05);
                this.columntgiTrim03HourMinChaineNiv05 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv05);
                this.columntgiTrim04HourMinChaineNiv05 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv05);
                this.columntgiTotalGenHourMinChaineNiv05 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv05);
                this.columntgiTrim01HourMinChaineNiv06 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv06);
                this.columntgiTrim02HourMinChaineNiv06 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv06);
                this.columntgiTrim03HourMinChaineNiv06 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv06);
                this.columntgiTrim04HourMinChaineNiv06 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv06);
                this.columntgiTotalGenHourMinChaineNiv06 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv06);
                // Ordinals 349 to 353 are the tgi Niv07 quarters and total. As in tgh, the string
                // measure keeps its quarter columns at Niv07.
                this.columntgiTrim01HourMinChaineNiv07 = new global::System.Data.DataColumn("tgiTrim01HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01HourMinChaineNiv07);
                this.columntgiTrim02HourMinChaineNiv07 = new global::System.Data.DataColumn("tgiTrim02HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02HourMinChaineNiv07);
                this.columntgiTrim03HourMinChaineNiv07 = new global::System.Data.DataColumn("tgiTrim03HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03HourMinChaineNiv07);
                this.columntgiTrim04HourMinChaineNiv07 = new global::System.Data.DataColumn("tgiTrim04HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04HourMinChaineNiv07);
                this.columntgiTotalGenHourMinChaineNiv07 = new global::System.Data.DataColumn("tgiTotalGenHourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenHourMinChaineNiv07);
                // tgi PrixVente starts at ordinal 354, which is tgh's 206 plus 148.
                this.columntgiTrim01PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgiTrim01PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixVenteTotalNiv00);
                this.columntgiTrim02PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgiTrim02PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixVenteTotalNiv00);
                this.columntgiTrim03PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgiTrim03PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixVenteTotalNiv00);
                this.columntgiTrim04PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgiTrim04PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixVenteTotalNiv00);
                this.columntgiTotalGenPrixVenteNiv00 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv00);
                this.columntgiTrim01PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgiTrim01PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixVenteTotalNiv01);
                this.columntgiTrim02PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgiTrim02PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixVenteTotalNiv01);
                this.columntgiTrim03PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgiTrim03PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixVenteTotalNiv01);
                this.columntgiTrim04PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgiTrim04PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixVenteTotalNiv01);
                this.columntgiTotalGenPrixVenteNiv01 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv01);
                this.columntgiTrim01PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgiTrim01PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixVenteTotalNiv02);
                this.columntgiTrim02PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgiTrim02PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixVenteTotalNiv02);
                this.columntgiTrim03PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgiTrim03PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixVenteTotalNiv02);
                this.columntgiTrim04PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgiTrim04PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixVenteTotalNiv02);
                this.columntgiTotalGenPrixVenteNiv02 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv02);
                this.columntgiTrim01PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgiTrim01PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixVenteTotalNiv03);
                this.columntgiTrim02PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgiTrim02PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixVenteTotalNiv03);
                this.columntgiTrim03PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgiTrim03PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixVenteTotalNiv03);
                this.columntgiTrim04PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgiTrim04PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixVenteTotalNiv03);
                this.columntgiTotalGenPrixVenteNiv03 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv03);
                this.columntgiTrim01PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgiTrim01PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixVenteTotalNiv04);
                this.columntgiTrim02PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgiTrim02PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixVenteTotalNiv04);
                this.columntgiTrim03PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgiTrim03PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixVenteTotalNiv04);
                this.columntgiTrim04PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgiTrim04PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixVenteTotalNiv04);
                this.columntgiTotalGenPrixVenteNiv04 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv04);
                this.columntgiTrim01PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgiTrim01PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixVenteTotalNiv05);
                this.columntgiTrim02PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgiTrim02PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixVenteTotalNiv05);
                this.columntgiTrim03PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgiTrim03PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixVenteTotalNiv05);
                this.columntgiTrim04PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgiTrim04PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixVenteTotalNiv05);
                this.columntgiTotalGenPrixVenteNiv05 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv05);
                this.columntgiTrim01PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgiTrim01PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixVenteTotalNiv06);
                this.columntgiTrim02PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgiTrim02PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixVenteTotalNiv06);
                this.columntgiTrim03PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgiTrim03PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixVenteTotalNiv06);
                this.columntgiTrim04PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgiTrim04PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixVenteTotalNiv06);
                this.columntgiTotalGenPrixVenteNiv06 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv06);
                // Ordinal 389, the tgi Niv07 PrixVente total, the only PrixVente column at that
                // level.
                this.columntgiTotalGenPrixVenteNiv07 = new global::System.Data.DataColumn("tgiTotalGenPrixVenteNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixVenteNiv07);
                // tgi PrixRevient starts at ordinal 390.
                this.columntgiTrim01PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim01PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixRevientTotalNiv00);
                this.columntgiTrim02PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim02PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixRevientTotalNiv00);
                this.columntgiTrim03PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim03PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixRevientTotalNiv00);
                this.columntgiTrim04PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim04PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixRevientTotalNiv00);
                this.columntgiTotalGenPrixRevientNiv00 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv00);
                this.columntgiTrim01PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim01PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixRevientTotalNiv01);
                this.columntgiTrim02PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim02PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixRevientTotalNiv01);
                this.columntgiTrim03PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim03PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixRevientTotalNiv01);
                this.columntgiTrim04PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim04PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixRevientTotalNiv01);
                this.columntgiTotalGenPrixRevientNiv01 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv01);
                this.columntgiTrim01PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim01PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixRevientTotalNiv02);
                this.columntgiTrim02PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim02PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixRevientTotalNiv02);
                this.columntgiTrim03PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim03PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixRevientTotalNiv02);
                this.columntgiTrim04PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim04PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixRevientTotalNiv02);
                this.columntgiTotalGenPrixRevientNiv02 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv02);
                this.columntgiTrim01PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim01PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixRevientTotalNiv03);
                this.columntgiTrim02PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim02PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixRevientTotalNiv03);
                this.columntgiTrim03PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim03PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixRevientTotalNiv03);
                this.columntgiTrim04PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim04PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixRevientTotalNiv03);
                this.columntgiTotalGenPrixRevientNiv03 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv03);
                this.columntgiTrim01PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim01PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixRevientTotalNiv04);
                this.columntgiTrim02PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim02PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixRevientTotalNiv04);
                this.columntgiTrim03PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim03PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixRevientTotalNiv04);
                this.columntgiTrim04PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim04PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixRevientTotalNiv04);
                this.columntgiTotalGenPrixRevientNiv04 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv04);
                this.columntgiTrim01PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim01PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixRevientTotalNiv05);
                this.columntgiTrim02PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim02PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixRevientTotalNiv05);
                this.columntgiTrim03PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim03PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixRevientTotalNiv05);
                this.columntgiTrim04PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim04PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixRevientTotalNiv05);
                this.columntgiTotalGenPrixRevientNiv05 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv05);
                this.columntgiTrim01PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim01PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01PrixRevientTotalNiv06);
                this.columntgiTrim02PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim02PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02PrixRevientTotalNiv06);
                this.columntgiTrim03PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim03PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03PrixRevientTotalNiv06);
                this.columntgiTrim04PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim04PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04PrixRevientTotalNiv06);
                this.columntgiTotalGenPrixRevientNiv06 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv06);
                // Ordinal 425, the tgi Niv07 PrixRevient total.
                this.columntgiTotalGenPrixRevientNiv07 = new global::System.Data.DataColumn("tgiTotalGenPrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenPrixRevientNiv07);
                // The tgi difference measure starts at ordinal 426.
                this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim01EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv00);
                this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim02EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv00);
                this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim03EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv00);
                this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgiTrim04EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv00);
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv00 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv00);
                this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim01EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv01);
                this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim02EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv01);
                this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim03EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv01);
                this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgiTrim04EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv01);
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv01 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv01);
                this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim01EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv02);
                this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim02EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv02);
                this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim03EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv02);
                this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgiTrim04EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv02);
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv02 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv02);
                this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim01EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv03);
                this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim02EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv03);
                this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim03EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv03);
                this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgiTrim04EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv03);
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv03 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv03);
                this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim01EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv04);
                this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim02EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv04);
                this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim03EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv04);
                this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgiTrim04EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv04);
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv04 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv04);
                this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim01EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv05);
                this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim02EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv05);
                this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim03EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv05);
                this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgiTrim04EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv05);
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv05 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv05);
                this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim01EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim01EcartPrixVentePrixRevientTotalNiv06);
                this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim02EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim02EcartPrixVentePrixRevientTotalNiv06);
                this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim03EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim03EcartPrixVentePrixRevientTotalNiv06);
                this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgiTrim04EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTrim04EcartPrixVentePrixRevientTotalNiv06);
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv06 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv06);
                // Ordinal 461, the last tgi column.
                this.columntgiTotalGenEcartPrixVentePrixRevientNiv07 = new global::System.Data.DataColumn("tgiTotalGenEcartPrixVentePrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgiTotalGenEcartPrixVentePrixRevientNiv07);
                // The tgj group repeats the same layout again at ordinals 462 to 609, so a tgh
                // ordinal n maps to n + 296 here. For example, tgjTrim01PrixVenteTotalNiv00 is at
                // 502.
                this.columntgjTrim01HourMinChaineNiv00 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv00);
                this.columntgjTrim02HourMinChaineNiv00 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv00);
                this.columntgjTrim03HourMinChaineNiv00 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv00);
                this.columntgjTrim04HourMinChaineNiv00 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv00);
                this.columntgjTotalGenHourMinChaineNiv00 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv00", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv00);
                // Ordinals 467 to 471 hold the tgj Niv01 strings.
                this.columntgjTrim01HourMinChaineNiv01 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv01);
                this.columntgjTrim02HourMinChaineNiv01 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv01);
                this.columntgjTrim03HourMinChaineNiv01 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv01);
                this.columntgjTrim04HourMinChaineNiv01 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv01);
                this.columntgjTotalGenHourMinChaineNiv01 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv01", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv01);
                this.columntgjTrim01HourMinChaineNiv02 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv02);
                this.columntgjTrim02HourMinChaineNiv02 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv02);
                this.columntgjTrim03HourMinChaineNiv02 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv02);
                this.columntgjTrim04HourMinChaineNiv02 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv02);
                this.columntgjTotalGenHourMinChaineNiv02 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv02", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv02);
                this.columntgjTrim01HourMinChaineNiv03 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv03);
                this.columntgjTrim02HourMinChaineNiv03 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv03);
                this.columntgjTrim03HourMinChaineNiv03 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv03);
                this.columntgjTrim04HourMinChaineNiv03 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv03);
                this.columntgjTotalGenHourMinChaineNiv03 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv03", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv03);
                this.columntgjTrim01HourMinChaineNiv04 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv04);
                this.columntgjTrim02HourMinChaineNiv04 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv04);
                this.columntgjTrim03HourMinChaineNiv04 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv04);
                this.columntgjTrim04HourMinChaineNiv04 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv04);
                this.columntgjTotalGenHourMinChaineNiv04 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv04", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv04);
                this.columntgjTrim01HourMinChaineNiv05 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv05);
                this.columntgjTrim02HourMinChaineNiv05 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv05);
                this.columntgjTrim03HourMinChaineNiv05 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv05);
                this.columntgjTrim04HourMinChaineNiv05 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv05);
                this.columntgjTotalGenHourMinChaineNiv05 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv05", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv05);
                this.columntgjTrim01HourMinChaineNiv06 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv06);
                this.columntgjTrim02HourMinChaineNiv06 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv06);
                this.columntgjTrim03HourMinChaineNiv06 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv06);
                this.columntgjTrim04HourMinChaineNiv06 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv06);
                this.columntgjTotalGenHourMinChaineNiv06 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv06", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv06);
                // Ordinals 497 to 501 hold the tgj Niv07 quarter strings and total.
                this.columntgjTrim01HourMinChaineNiv07 = new global::System.Data.DataColumn("tgjTrim01HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01HourMinChaineNiv07);
                this.columntgjTrim02HourMinChaineNiv07 = new global::System.Data.DataColumn("tgjTrim02HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02HourMinChaineNiv07);
                this.columntgjTrim03HourMinChaineNiv07 = new global::System.Data.DataColumn("tgjTrim03HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03HourMinChaineNiv07);
                this.columntgjTrim04HourMinChaineNiv07 = new global::System.Data.DataColumn("tgjTrim04HourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04HourMinChaineNiv07);
                this.columntgjTotalGenHourMinChaineNiv07 = new global::System.Data.DataColumn("tgjTotalGenHourMinChaineNiv07", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenHourMinChaineNiv07);
                // tgj PrixVente starts at ordinal 502.
                this.columntgjTrim01PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgjTrim01PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixVenteTotalNiv00);
                this.columntgjTrim02PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgjTrim02PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixVenteTotalNiv00);
                this.columntgjTrim03PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgjTrim03PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixVenteTotalNiv00);
                this.columntgjTrim04PrixVenteTotalNiv00 = new global::System.Data.DataColumn("tgjTrim04PrixVenteTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixVenteTotalNiv00);
                this.columntgjTotalGenPrixVenteNiv00 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv00);
                this.columntgjTrim01PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgjTrim01PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixVenteTotalNiv01);
                this.columntgjTrim02PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgjTrim02PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixVenteTotalNiv01);
                this.columntgjTrim03PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgjTrim03PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixVenteTotalNiv01);
                this.columntgjTrim04PrixVenteTotalNiv01 = new global::System.Data.DataColumn("tgjTrim04PrixVenteTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixVenteTotalNiv01);
                this.columntgjTotalGenPrixVenteNiv01 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv01);
                this.columntgjTrim01PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgjTrim01PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixVenteTotalNiv02);
                this.columntgjTrim02PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgjTrim02PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixVenteTotalNiv02);
                this.columntgjTrim03PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgjTrim03PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixVenteTotalNiv02);
                this.columntgjTrim04PrixVenteTotalNiv02 = new global::System.Data.DataColumn("tgjTrim04PrixVenteTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixVenteTotalNiv02);
                this.columntgjTotalGenPrixVenteNiv02 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv02);
                this.columntgjTrim01PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgjTrim01PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixVenteTotalNiv03);
                this.columntgjTrim02PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgjTrim02PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixVenteTotalNiv03);
                this.columntgjTrim03PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgjTrim03PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixVenteTotalNiv03);
                this.columntgjTrim04PrixVenteTotalNiv03 = new global::System.Data.DataColumn("tgjTrim04PrixVenteTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixVenteTotalNiv03);
                this.columntgjTotalGenPrixVenteNiv03 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv03);
                this.columntgjTrim01PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgjTrim01PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixVenteTotalNiv04);
                this.columntgjTrim02PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgjTrim02PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixVenteTotalNiv04);
                this.columntgjTrim03PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgjTrim03PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixVenteTotalNiv04);
                this.columntgjTrim04PrixVenteTotalNiv04 = new global::System.Data.DataColumn("tgjTrim04PrixVenteTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixVenteTotalNiv04);
                this.columntgjTotalGenPrixVenteNiv04 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv04);
                this.columntgjTrim01PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgjTrim01PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixVenteTotalNiv05);
                this.columntgjTrim02PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgjTrim02PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixVenteTotalNiv05);
                this.columntgjTrim03PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgjTrim03PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixVenteTotalNiv05);
                this.columntgjTrim04PrixVenteTotalNiv05 = new global::System.Data.DataColumn("tgjTrim04PrixVenteTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixVenteTotalNiv05);
                this.columntgjTotalGenPrixVenteNiv05 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv05);
                this.columntgjTrim01PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgjTrim01PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixVenteTotalNiv06);
                this.columntgjTrim02PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgjTrim02PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixVenteTotalNiv06);
                this.columntgjTrim03PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgjTrim03PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixVenteTotalNiv06);
                this.columntgjTrim04PrixVenteTotalNiv06 = new global::System.Data.DataColumn("tgjTrim04PrixVenteTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixVenteTotalNiv06);
                this.columntgjTotalGenPrixVenteNiv06 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv06);
                // Ordinal 537, the tgj Niv07 PrixVente total.
                this.columntgjTotalGenPrixVenteNiv07 = new global::System.Data.DataColumn("tgjTotalGenPrixVenteNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixVenteNiv07);
                // tgj PrixRevient starts at ordinal 538.
                this.columntgjTrim01PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim01PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixRevientTotalNiv00);
                this.columntgjTrim02PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim02PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixRevientTotalNiv00);
                this.columntgjTrim03PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim03PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixRevientTotalNiv00);
                this.columntgjTrim04PrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim04PrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixRevientTotalNiv00);
                this.columntgjTotalGenPrixRevientNiv00 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv00);
                this.columntgjTrim01PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim01PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixRevientTotalNiv01);
                this.columntgjTrim02PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim02PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixRevientTotalNiv01);
                this.columntgjTrim03PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim03PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixRevientTotalNiv01);
                this.columntgjTrim04PrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim04PrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixRevientTotalNiv01);
                this.columntgjTotalGenPrixRevientNiv01 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv01);
                this.columntgjTrim01PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim01PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixRevientTotalNiv02);
                this.columntgjTrim02PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim02PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixRevientTotalNiv02);
                this.columntgjTrim03PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim03PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixRevientTotalNiv02);
                this.columntgjTrim04PrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim04PrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixRevientTotalNiv02);
                this.columntgjTotalGenPrixRevientNiv02 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv02);
                this.columntgjTrim01PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim01PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixRevientTotalNiv03);
                this.columntgjTrim02PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim02PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixRevientTotalNiv03);
                this.columntgjTrim03PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim03PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixRevientTotalNiv03);
                this.columntgjTrim04PrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim04PrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixRevientTotalNiv03);
                this.columntgjTotalGenPrixRevientNiv03 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv03);
                this.columntgjTrim01PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim01PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixRevientTotalNiv04);
                this.columntgjTrim02PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim02PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixRevientTotalNiv04);
                this.columntgjTrim03PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim03PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixRevientTotalNiv04);
                this.columntgjTrim04PrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim04PrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixRevientTotalNiv04);
                this.columntgjTotalGenPrixRevientNiv04 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv04);
                this.columntgjTrim01PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim01PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixRevientTotalNiv05);
                this.columntgjTrim02PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim02PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixRevientTotalNiv05);
                this.columntgjTrim03PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim03PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixRevientTotalNiv05);
                this.columntgjTrim04PrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim04PrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixRevientTotalNiv05);
                this.columntgjTotalGenPrixRevientNiv05 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv05);
                this.columntgjTrim01PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim01PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01PrixRevientTotalNiv06);
                this.columntgjTrim02PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim02PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02PrixRevientTotalNiv06);
                this.columntgjTrim03PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim03PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03PrixRevientTotalNiv06);
                this.columntgjTrim04PrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim04PrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04PrixRevientTotalNiv06);
                this.columntgjTotalGenPrixRevientNiv06 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv06);
                // Ordinal 573, the tgj Niv07 PrixRevient total.
                this.columntgjTotalGenPrixRevientNiv07 = new global::System.Data.DataColumn("tgjTotalGenPrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenPrixRevientNiv07);
                // The tgj difference measure starts at ordinal 574.
                this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim01EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv00);
                this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim02EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv00);
                this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim03EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv00);
                this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv00 = new global::System.Data.DataColumn("tgjTrim04EcartPrixVentePrixRevientTotalNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv00);
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv00 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv00", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv00);
                this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim01EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv01);
                this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim02EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv01);
                this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim03EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv01);
                this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv01 = new global::System.Data.DataColumn("tgjTrim04EcartPrixVentePrixRevientTotalNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv01);
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv01 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv01", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv01);
                this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim01EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv02);
                this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim02EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv02);
                this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim03EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv02);
                this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv02 = new global::System.Data.DataColumn("tgjTrim04EcartPrixVentePrixRevientTotalNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv02);
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv02 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv02", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv02);
                this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim01EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv03);
                this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim02EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv03);
                this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim03EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv03);
                this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv03 = new global::System.Data.DataColumn("tgjTrim04EcartPrixVentePrixRevientTotalNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv03);
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv03 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv03", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv03);
                this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim01EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv04);
                this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim02EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv04);
                this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim03EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv04);
                this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv04 = new global::System.Data.DataColumn("tgjTrim04EcartPrixVentePrixRevientTotalNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv04);
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv04 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv04", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv04);
                this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim01EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv05);
                this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim02EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv05);
                this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim03EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv05);
                this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv05 = new global::System.Data.DataColumn("tgjTrim04EcartPrixVentePrixRevientTotalNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv05);
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv05 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv05", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv05);
                this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim01EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim01EcartPrixVentePrixRevientTotalNiv06);
                this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim02EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim02EcartPrixVentePrixRevientTotalNiv06);
                this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim03EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim03EcartPrixVentePrixRevientTotalNiv06);
                this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv06 = new global::System.Data.DataColumn("tgjTrim04EcartPrixVentePrixRevientTotalNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTrim04EcartPrixVentePrixRevientTotalNiv06);
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv06 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv06", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv06);
                // Ordinal 609, the last column, which brings the total to 610. A row's ItemArray
                // therefore has 610 entries, each at its column's ordinal.
                this.columntgjTotalGenEcartPrixVentePrixRevientNiv07 = new global::System.Data.DataColumn("tgjTotalGenEcartPrixVentePrixRevientNiv07", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntgjTotalGenEcartPrixVentePrixRevientNiv07);
                // The constraint is added only after all three columns belong to the table. The
                // true argument makes it the primary key, so PrimaryKey becomes these three
                // columns in this order. Rows.Find expects key values in that same order. If a row
                // with ("A", 1, "X") exists, adding a second one with the same three values throws
                // ConstraintException, while ("A", 2, "X") is accepted. The name Constraint1 lets
                // Constraints["Constraint1"] retrieve it.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntbuNoPoste,
                                this.columntbuNoEnreg,
                                this.columntbuCodeApplication}, true));
                // Making these three columns the primary key already bars DBNull from them; these
                // lines also state it explicitly for each one. With MaxLength 100, a 100-character
                // value is accepted, and a 101-character value is rejected with an
                // ArgumentException when it is assigned.
                this.columntbuNoPoste.AllowDBNull = false;
                this.columntbuNoPoste.MaxLength = 100;
                // The int key column gets only the null rule. Throughout this method, length
                // limits are set on string columns only.
                this.columntbuNoEnreg.AllowDBNull = false;
                // The third key part is non-nullable like the other two, so a row lacking any key
                // value cannot be added.
                this.columntbuCodeApplication.AllowDBNull = false;
                // A 42-character code passes and a 43-character one is refused. This is the only
                // column with this limit.
                this.columntbuCodeApplication.MaxLength = 42;
                // The four optional descriptor strings share a 100-character limit. They keep
                // AllowDBNull true, so DBNull is accepted while a 101-character string is not.
                this.columntbuCodeEntite.MaxLength = 100;
                this.columntbuCodeDossier.MaxLength = 100;
                this.columntbuLibelleEntite.MaxLength = 100;
                this.columntbuLibelleDossier.MaxLength = 100;
                // Every HourMinChaine string in the table, here and in the tgg, tgh, tgi and tgj
                // groups, is capped at 10 characters. An 11-character value assigned to any of
                // them is rejected.
                this.columntbuTrim01HourMinChaineTotal.MaxLength = 10;
                this.columntbuTrim02HourMinChaineTotal.MaxLength = 10;
                this.columntbuTrim03HourMinChaineTotal.MaxLength = 10;
                this.columntbuTrim04HourMinChaineTotal.MaxLength = 10;
                // The TotalGen string of the tbu group gets the same 10-character cap as its four
                // quarter strings.
                this.columntbuTotalGenHourMinChaineTotal.MaxLength = 10;
                // Each quarter's Nom is capped at 100 and its Annee at 20. A 21-character Annee
                // value is rejected even though its Nom neighbour accepts up to 100.
                this.columntbuTrim01Nom.MaxLength = 100;
                this.columntbuTrim01Annee.MaxLength = 20;
                this.columntbuTrim02Nom.MaxLength = 100;
                this.columntbuTrim02Annee.MaxLength = 20;
                this.columntbuTrim03Nom.MaxLength = 100;
                this.columntbuTrim03Annee.MaxLength = 20;
                this.columntbuTrim04Nom.MaxLength = 100;
                // The last tbu limit. All 19 tbu string columns now have a MaxLength, and the tbu
                // int, DateTime and float columns have none.
                this.columntbuTrim04Annee.MaxLength = 20;
                // There are 24 lines here, one for each tgg string column from ordinal 40 to 63.
                // The tgg float columns at 64 to 135 have no length to limit.
                this.columntggTotalGenHourMinChaineNiv00.MaxLength = 10;
                this.columntggTotalGenHourMinChaineNiv01.MaxLength = 10;
                this.columntggTotalGenHourMinChaineNiv02.MaxLength = 10;
                // Niv03 is the first tgg level whose quarter strings get a limit, matching where
                // the quarter columns begin.
                this.columntggTrim01HourMinChaineNiv03.MaxLength = 10;
                this.columntggTrim02HourMinChaineNiv03.MaxLength = 10;
                this.columntggTrim03HourMinChaineNiv03.MaxLength = 10;
                this.columntggTrim04HourMinChaineNiv03.MaxLength = 10;
                this.columntggTotalGenHourMinChaineNiv03.MaxLength = 10;
                this.columntggTrim01HourMinChaineNiv04.MaxLength = 10;
                this.columntggTrim02HourMinChaineNiv04.MaxLength = 10;
                this.columntggTrim03HourMinChaineNiv04.MaxLength = 10;
                this.columntggTrim04HourMinChaineNiv04.MaxLength = 10;
                this.columntggTotalGenHourMinChaineNiv04.MaxLength = 10;
                this.columntggTrim01HourMinChaineNiv05.MaxLength = 10;
                this.columntggTrim02HourMinChaineNiv05.MaxLength = 10;
                this.columntggTrim03HourMinChaineNiv05.MaxLength = 10;
                this.columntggTrim04HourMinChaineNiv05.MaxLength = 10;
                this.columntggTotalGenHourMinChaineNiv05.MaxLength = 10;
                this.columntggTrim01HourMinChaineNiv06.MaxLength = 10;
                this.columntggTrim02HourMinChaineNiv06.MaxLength = 10;
                this.columntggTrim03HourMinChaineNiv06.MaxLength = 10;
                this.columntggTrim04HourMinChaineNiv06.MaxLength = 10;
                this.columntggTotalGenHourMinChaineNiv06.MaxLength = 10;
                // The single Niv07 tgg string gets the same cap, which completes the string
                // measure of that group.
                this.columntggTotalGenHourMinChaineNiv07.MaxLength = 10;
                // The tgt plain labels at ordinals 136 to 141 are limited to 210 characters.
                this.columntgtLibelleRuptureNiv03.MaxLength = 210;
                this.columntgtLibelleRuptureNiv04.MaxLength = 210;
                this.columntgtLibelleRuptureNiv05.MaxLength = 210;
                this.columntgtLibelleRuptureNiv06.MaxLength = 210;
                this.columntgtLibelleRuptureNiv07.MaxLength = 210;
                this.columntgtLibelleRuptureNiv08.MaxLength = 210;
                // The code labels allow 230 characters: a 230-character value passes and a
                // 231-character one fails. The 210 limit of the plain labels would have rejected
                // anything from 211 characters.
                this.columntgtLibelleCodeRuptureNiv03.MaxLength = 230;
                this.columntgtLibelleCodeRuptureNiv04.MaxLength = 230;
                this.columntgtLibelleCodeRuptureNiv05.MaxLength = 230;
                this.columntgtLibelleCodeRuptureNiv06.MaxLength = 230;
                this.columntgtLibelleCodeRuptureNiv07.MaxLength = 230;
                this.columntgtLibelleCodeRuptureNiv08.MaxLength = 230;
                // The tge reduced labels use the same 210 limit as the tgt plain labels. The tgt
                // shorts between them need no length rule.
                this.columntgeLibelleReduitRuptureNiv03.MaxLength = 210;
                this.columntgeLibelleReduitRuptureNiv04.MaxLength = 210;
                this.columntgeLibelleReduitRuptureNiv05.MaxLength = 210;
                this.columntgeLibelleReduitRuptureNiv06.MaxLength = 210;
                this.columntgeLibelleReduitRuptureNiv07.MaxLength = 210;
                this.columntgeLibelleReduitRuptureNiv08.MaxLength = 210;
                // These are the 40 limits for the tgh string measure, set in the same
                // level-then-quarter order in which the columns were created.
                this.columntghTrim01HourMinChaineNiv00.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv00.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv00.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv00.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv00.MaxLength = 10;
                this.columntghTrim01HourMinChaineNiv01.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv01.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv01.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv01.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv01.MaxLength = 10;
                this.columntghTrim01HourMinChaineNiv02.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv02.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv02.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv02.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv02.MaxLength = 10;
                this.columntghTrim01HourMinChaineNiv03.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv03.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv03.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv03.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv03.MaxLength = 10;
                this.columntghTrim01HourMinChaineNiv04.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv04.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv04.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv04.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv04.MaxLength = 10;
                this.columntghTrim01HourMinChaineNiv05.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv05.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv05.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv05.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv05.MaxLength = 10;
                this.columntghTrim01HourMinChaineNiv06.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv06.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv06.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv06.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv06.MaxLength = 10;
                // The Niv07 quarter strings of tgh also get their limits, since unlike tgg they
                // exist at that level.
                this.columntghTrim01HourMinChaineNiv07.MaxLength = 10;
                this.columntghTrim02HourMinChaineNiv07.MaxLength = 10;
                this.columntghTrim03HourMinChaineNiv07.MaxLength = 10;
                this.columntghTrim04HourMinChaineNiv07.MaxLength = 10;
                this.columntghTotalGenHourMinChaineNiv07.MaxLength = 10;
                // These are the 40 limits for the tgi strings, matching the tgh block one for one.
                this.columntgiTrim01HourMinChaineNiv00.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv00.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv00.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv00.MaxLength = 10;
                this.columntgiTotalGenHourMinChaineNiv00.MaxLength = 10;
                this.columntgiTrim01HourMinChaineNiv01.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv01.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv01.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv01.MaxLength = 10;
                this.columntgiTotalGenHourMinChaineNiv01.MaxLength = 10;
                this.columntgiTrim01HourMinChaineNiv02.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv02.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv02.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv02.MaxLength = 10;
                this.columntgiTotalGenHourMinChaineNiv02.MaxLength = 10;
                this.columntgiTrim01HourMinChaineNiv03.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv03.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv03.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv03.MaxLength = 10;
                this.columntgiTotalGenHourMinChaineNiv03.MaxLength = 10;
                this.columntgiTrim01HourMinChaineNiv04.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv04.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv04.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv04.MaxLength = 10;
                this.columntgiTotalGenHourMinChaineNiv04.MaxLength = 10;
                this.columntgiTrim01HourMinChaineNiv05.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv05.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv05.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv05.MaxLength = 10;
                this.columntgiTotalGenHourMinChaineNiv05.MaxLength = 10;
                this.columntgiTrim01HourMinChaineNiv06.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv06.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv06.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv06.MaxLength = 10;
                this.columntgiTotalGenHourMinChaineNiv06.MaxLength = 10;
                this.columntgiTrim01HourMinChaineNiv07.MaxLength = 10;
                this.columntgiTrim02HourMinChaineNiv07.MaxLength = 10;
                this.columntgiTrim03HourMinChaineNiv07.MaxLength = 10;
                this.columntgiTrim04HourMinChaineNiv07.MaxLength = 10;
                // The last tgi limit, for its Niv07 total at ordinal 353.
                this.columntgiTotalGenHourMinChaineNiv07.MaxLength = 10;
                // These are the 40 limits for the tgj strings, completing the same pattern a third
                // time.
                this.columntgjTrim01HourMinChaineNiv00.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv00.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv00.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv00.MaxLength = 10;
                this.columntgjTotalGenHourMinChaineNiv00.MaxLength = 10;
                this.columntgjTrim01HourMinChaineNiv01.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv01.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv01.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv01.MaxLength = 10;
                this.columntgjTotalGenHourMinChaineNiv01.MaxLength = 10;
                this.columntgjTrim01HourMinChaineNiv02.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv02.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv02.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv02.MaxLength = 10;
                this.columntgjTotalGenHourMinChaineNiv02.MaxLength = 10;
                this.columntgjTrim01HourMinChaineNiv03.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv03.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv03.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv03.MaxLength = 10;
                this.columntgjTotalGenHourMinChaineNiv03.MaxLength = 10;
                this.columntgjTrim01HourMinChaineNiv04.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv04.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv04.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv04.MaxLength = 10;
                this.columntgjTotalGenHourMinChaineNiv04.MaxLength = 10;
                this.columntgjTrim01HourMinChaineNiv05.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv05.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv05.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv05.MaxLength = 10;
                this.columntgjTotalGenHourMinChaineNiv05.MaxLength = 10;
                this.columntgjTrim01HourMinChaineNiv06.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv06.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv06.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv06.MaxLength = 10;
                this.columntgjTotalGenHourMinChaineNiv06.MaxLength = 10;
                this.columntgjTrim01HourMinChaineNiv07.MaxLength = 10;
                this.columntgjTrim02HourMinChaineNiv07.MaxLength = 10;
                this.columntgjTrim03HourMinChaineNiv07.MaxLength = 10;
                this.columntgjTrim04HourMinChaineNiv07.MaxLength = 10;
                // This is the last statement of InitClass. After it, each of the 181 string
                // columns has a MaxLength, and the other 429 columns (414 float, 12 short, 2
                // DateTime, 1 int) have none because they are not strings.
                this.columntgjTotalGenHourMinChaineNiv07.MaxLength = 10;
            }
        }
    }
}
