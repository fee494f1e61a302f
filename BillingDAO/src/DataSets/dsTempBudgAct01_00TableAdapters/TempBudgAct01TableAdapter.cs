/*
 * Writes one row through an OLE DB insert command. Insert takes one argument per column and copies
 * each into the InsertCommand parameter at the same position, so argument k always lands in
 * Parameters[k], from tbaNoPoste at index 0 to tbaAnpNonVisible at index 88. Two string arguments
 * are required and raise ArgumentNullException when null. Every other null string or valueless
 * nullable becomes DBNull. The command and its connection belong to the shared Adapter, and the
 * method closes that connection only when it found it closed, so a caller that opens it first
 * keeps it open across calls.
 */
using BillingDAO.DataSets;
using BillingDAO.DataSets.dsTempBudgAct01_00TableAdapters;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace BillingDAO.DataSets.dsTempBudgAct01_00TableAdapters
{
	/// <summary>
	///Represents the connection and commands used to retrieve and save data.
	///</summary>
	public partial class TempBudgAct01TableAdapter : global::System.ComponentModel.Component {

		/// <summary>
		/// Insert fills all 89 parameters of Adapter.InsertCommand before it touches the
		/// connection, so a missing required argument fails before any database work starts. The
		/// attributes mark it as the default insert method for design-time data binding and let the
		/// debugger step over it. Because it is virtual, a subclass can override it, but any
		/// override that still uses this command must keep the argument-to-index order. The result
		/// is the affected-row count from ExecuteNonQuery.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		public virtual int Insert(string tbaNoPoste, int tbaNoEnreg, string tbaCodeApplication, string tbaCodeEntite, string tbaCodeGroupe, string tbaCodeDossier, string tbaCodeMission, string tbaCodeMillesime, string tbaCodeProduit, string tbaTypeProduit, string tbaCodeCollabo, string tbaCodeRespDossier, string tbaCodeExpComptSign, string tbaCodePeriodicite, global::System.Nullable<int> tbaNoEnregMbu, global::System.Nullable<int> tbaNoEnregBua, global::System.Nullable<int> tbaNoEnregTag, global::System.Nullable<int> tbaNoEnregMis, global::System.Nullable<int> tbaNoEnregPam, global::System.Nullable<int> tbaNoEnregAnp, global::System.Nullable<int> tbaNoEnregBag, global::System.Nullable<int> tbaNoEnregTac, global::System.Nullable<int> tbaNoEnregPrd, global::System.Nullable<System.Guid> tbaRefGuidMbu, global::System.Nullable<System.Guid> tbaRefGuidBua, global::System.Nullable<System.Guid> tbaRefGuidTag, global::System.Nullable<System.Guid> tbaRefGuidMis, global::System.Nullable<System.Guid> tbaRefGuidPam, global::System.Nullable<System.Guid> tbaRefGuidAnp, global::System.Nullable<System.Guid> tbaRefGuidBag, global::System.Nullable<System.Guid> tbaRefGuidTac, global::System.Nullable<System.Guid> tbaRefGuidPrd, global::System.Nullable<short> tbaMbuPeriodicitePonctuelle, global::System.Nullable<short> tbaMbuPeriodiciteHebdomadaire, global::System.Nullable<short> tbaMbuPeriodiciteMensuelle, global::System.Nullable<short> tbaMbuPeriodiciteTrimestrielle, global::System.Nullable<short> tbaMbuPeriodiciteSemestrielle, global::System.Nullable<short> tbaMbuPeriodiciteAnnuelle, global::System.Nullable<short> tbaMbuPeriodiciteDefinieAutomatiquement, string tbaLibellePeriodicite, string tbaLibelleMission, string tbaLibelleEntite, string tbaLibelleGroupe, string tbaLibelleDossier, string tbaLibelleProduit, string tbaLibelleCollabo, string tbaLibelleRespDossier, string tbaLibelleExpComptSign, string tbaLibelleMissionMillesime, string tbaAnpLibelle, global::System.Nullable<System.DateTime> tbaDateDebFrm, global::System.Nullable<System.DateTime> tbaDateFinFrm, global::System.Nullable<System.DateTime> tbaDateDebBua, global::System.Nullable<System.DateTime> tbaDateFinBua, global::System.Nullable<float> tbaNbreMinutesBua, global::System.Nullable<float> tbaDureeMinutesTotal, global::System.Nullable<float> tbaHeureDecimaleTotal, global::System.Nullable<int> tbaQuantiemeBua, string tbcDureeMinutesBuaCh, global::System.Nullable<int> tbaNoPeriode, string tbaOrigData, global::System.Nullable<short> tbaDateDecaleeWithCongesPayes, global::System.Nullable<short> tbaActiviteNonFacturable, global::System.Nullable<short> tbaActiviteNonPrevue, global::System.Nullable<System.DateTime> tbaDateDebBuaCalc, global::System.Nullable<System.DateTime> tbaDateFinBuaCalc, global::System.Nullable<System.DateTime> tbaDateProdFact, global::System.Nullable<System.DateTime> tbaDatePourCumul, global::System.Nullable<float> tbaPrixVenteTotalProBua, global::System.Nullable<float> tbaMontantFacture, global::System.Nullable<float> tbaPrixRevientTotalProBua, global::System.Nullable<float> tbaPrixVenteUnitaireProBua, global::System.Nullable<float> tbaPrixRevientUnitaireProBua, global::System.Nullable<int> tbaNbreMinutesTag, global::System.Nullable<short> tbaTagFait, global::System.Nullable<short> tbaTagSaisieTemps, global::System.Nullable<int> tbaNbreMinutesTac, global::System.Nullable<short> tbaTacFait, global::System.Nullable<short> tbaTacSaisieTemps, global::System.Nullable<System.DateTime> tbaPamDate, string tbaPamCodeCollabo, string tbaPamLibelleCollabo, global::System.Nullable<short> tbaActiviteReporteeSurLeMoisDossier, global::System.Nullable<short> tbaActiviteReporteeSurLeMoisMission, global::System.Nullable<int> tbaCouleurProduit, string tbaTypeGestionBudgetMission, global::System.Nullable<short> tbaAnpFait, global::System.Nullable<short> tbaAnpSaisieTemps, global::System.Nullable<short> tbaAnpNonVisible) {
			// tbaNoPoste is mandatory: a null throws ArgumentNullException naming the argument.
			// Since this is the first step, nothing on the command has been changed yet when it
			// throws. An empty string is not null, so it passes this check and is written as is.
			if ((tbaNoPoste == null)) {
				throw new global::System.ArgumentNullException("tbaNoPoste");
			}
			else {
				this.Adapter.InsertCommand.Parameters[0].Value = ((string)(tbaNoPoste));
			}
			// tbaNoEnreg is a plain int, so this slot can never receive DBNull. A caller without a
			// value must still pass a real number, and 0 is stored as 0.
			this.Adapter.InsertCommand.Parameters[1].Value = ((int)(tbaNoEnreg));
			// This is the second required argument. Its check runs after parameters 0 and 1 were
			// already written, so a null here throws but leaves those two values on the shared
			// InsertCommand until a later call overwrites them.
			if ((tbaCodeApplication == null)) {
				throw new global::System.ArgumentNullException("tbaCodeApplication");
			}
			else {
				this.Adapter.InsertCommand.Parameters[2].Value = ((string)(tbaCodeApplication));
			}
			// From here on, a null string is not an error. It is written as DBNull.Value, which
			// the provider sends as SQL NULL, while a non-null string, including "", is sent
			// unchanged. Example: tbaCodeEntite = null puts DBNull in Parameters[3], and
			// tbaCodeEntite = "" puts an empty string there.
			if ((tbaCodeEntite == null)) {
				this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[3].Value = ((string)(tbaCodeEntite));
			}
			if ((tbaCodeGroupe == null)) {
				this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[4].Value = ((string)(tbaCodeGroupe));
			}
			if ((tbaCodeDossier == null)) {
				this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[5].Value = ((string)(tbaCodeDossier));
			}
			if ((tbaCodeMission == null)) {
				this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[6].Value = ((string)(tbaCodeMission));
			}
			// Every assignment uses a fixed index rather than a parameter name. Inserting or
			// removing an argument in the signature without shifting every later index would
			// silently send values into the wrong columns, as long as the types still convert.
			if ((tbaCodeMillesime == null)) {
				this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[7].Value = ((string)(tbaCodeMillesime));
			}
			if ((tbaCodeProduit == null)) {
				this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[8].Value = ((string)(tbaCodeProduit));
			}
			if ((tbaTypeProduit == null)) {
				this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[9].Value = ((string)(tbaTypeProduit));
			}
			if ((tbaCodeCollabo == null)) {
				this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[10].Value = ((string)(tbaCodeCollabo));
			}
			if ((tbaCodeRespDossier == null)) {
				this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[11].Value = ((string)(tbaCodeRespDossier));
			}
			if ((tbaCodeExpComptSign == null)) {
				this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[12].Value = ((string)(tbaCodeExpComptSign));
			}
			// Parameters[13] ends the run of optional code strings that began at index 3. Index 14
			// starts the nullable integer block.
			if ((tbaCodePeriodicite == null)) {
				this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[13].Value = ((string)(tbaCodePeriodicite));
			}
			// Nullable ints are tested with HasValue rather than against null. When HasValue is
			// true, the unwrapped int is written; otherwise DBNull is written. Example:
			// tbaNoEnregMbu = 7 gives Parameters[14] = 7, and tbaNoEnregMbu = null gives DBNull.
			// These blocks test for a value first, unlike the string blocks, but the effect is the
			// same.
			if ((tbaNoEnregMbu.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[14].Value = ((int)(tbaNoEnregMbu.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
			}
			if ((tbaNoEnregBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[15].Value = ((int)(tbaNoEnregBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
			}
			if ((tbaNoEnregTag.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[16].Value = ((int)(tbaNoEnregTag.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
			}
			if ((tbaNoEnregMis.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[17].Value = ((int)(tbaNoEnregMis.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
			}
			if ((tbaNoEnregPam.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[18].Value = ((int)(tbaNoEnregPam.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
			}
			if ((tbaNoEnregAnp.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[19].Value = ((int)(tbaNoEnregAnp.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
			}
			if ((tbaNoEnregBag.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[20].Value = ((int)(tbaNoEnregBag.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
			}
			if ((tbaNoEnregTac.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[21].Value = ((int)(tbaNoEnregTac.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
			}
			// Parameters[22] is the last of the nine nullable ints that run from index 14. The
			// next block switches to Guid values.
			if ((tbaNoEnregPrd.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[22].Value = ((int)(tbaNoEnregPrd.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
			}
			// Indexes 23 to 31 hold nullable Guid values under the same rule. Any Guid that is
			// present is written as that Guid, and only a missing one becomes DBNull.
			if ((tbaRefGuidMbu.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[23].Value = ((System.Guid)(tbaRefGuidMbu.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[24].Value = ((System.Guid)(tbaRefGuidBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidTag.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[25].Value = ((System.Guid)(tbaRefGuidTag.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidMis.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[26].Value = ((System.Guid)(tbaRefGuidMis.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidPam.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[27].Value = ((System.Guid)(tbaRefGuidPam.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidAnp.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[28].Value = ((System.Guid)(tbaRefGuidAnp.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidBag.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[29].Value = ((System.Guid)(tbaRefGuidBag.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidTac.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[30].Value = ((System.Guid)(tbaRefGuidTac.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
			}
			if ((tbaRefGuidPrd.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[31].Value = ((System.Guid)(tbaRefGuidPrd.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
			}
			// Indexes 32 to 38 hold nullable shorts. Nothing here checks a range, so any short is
			// accepted, including 0 and negative numbers, and is passed straight to the command.
			if ((tbaMbuPeriodicitePonctuelle.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[32].Value = ((short)(tbaMbuPeriodicitePonctuelle.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
			}
			if ((tbaMbuPeriodiciteHebdomadaire.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[33].Value = ((short)(tbaMbuPeriodiciteHebdomadaire.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
			}
			if ((tbaMbuPeriodiciteMensuelle.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[34].Value = ((short)(tbaMbuPeriodiciteMensuelle.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
			}
			if ((tbaMbuPeriodiciteTrimestrielle.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[35].Value = ((short)(tbaMbuPeriodiciteTrimestrielle.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
			}
			if ((tbaMbuPeriodiciteSemestrielle.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[36].Value = ((short)(tbaMbuPeriodiciteSemestrielle.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
			}
			if ((tbaMbuPeriodiciteAnnuelle.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[37].Value = ((short)(tbaMbuPeriodiciteAnnuelle.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
			}
			if ((tbaMbuPeriodiciteDefinieAutomatiquement.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[38].Value = ((short)(tbaMbuPeriodiciteDefinieAutomatiquement.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
			}
			// Indexes 39 to 49 are optional strings again. Null becomes DBNull, and any other
			// value is sent unchanged with no trimming or length check in this method.
			if ((tbaLibellePeriodicite == null)) {
				this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[39].Value = ((string)(tbaLibellePeriodicite));
			}
			if ((tbaLibelleMission == null)) {
				this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[40].Value = ((string)(tbaLibelleMission));
			}
			if ((tbaLibelleEntite == null)) {
				this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[41].Value = ((string)(tbaLibelleEntite));
			}
			if ((tbaLibelleGroupe == null)) {
				this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[42].Value = ((string)(tbaLibelleGroupe));
			}
			if ((tbaLibelleDossier == null)) {
				this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[43].Value = ((string)(tbaLibelleDossier));
			}
			if ((tbaLibelleProduit == null)) {
				this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[44].Value = ((string)(tbaLibelleProduit));
			}
			if ((tbaLibelleCollabo == null)) {
				this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[45].Value = ((string)(tbaLibelleCollabo));
			}
			if ((tbaLibelleRespDossier == null)) {
				this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[46].Value = ((string)(tbaLibelleRespDossier));
			}
			if ((tbaLibelleExpComptSign == null)) {
				this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[47].Value = ((string)(tbaLibelleExpComptSign));
			}
			if ((tbaLibelleMissionMillesime == null)) {
				this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[48].Value = ((string)(tbaLibelleMissionMillesime));
			}
			if ((tbaAnpLibelle == null)) {
				this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[49].Value = ((string)(tbaAnpLibelle));
			}
			// Indexes 50 to 53 hold DateTime values that are passed through unchanged. This method
			// does no time-zone or kind conversion. How much precision survives depends on the
			// OleDb type of each parameter on the command.
			if ((tbaDateDebFrm.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[50].Value = ((System.DateTime)(tbaDateDebFrm.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
			}
			if ((tbaDateFinFrm.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[51].Value = ((System.DateTime)(tbaDateFinFrm.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
			}
			if ((tbaDateDebBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[52].Value = ((System.DateTime)(tbaDateDebBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
			}
			if ((tbaDateFinBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[53].Value = ((System.DateTime)(tbaDateFinBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
			}
			// Nullable floats are unwrapped to float. Float keeps about seven significant digits,
			// so a caller converting 1234567.89 to float already holds 1234567.875 before this
			// line runs.
			if ((tbaNbreMinutesBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[54].Value = ((float)(tbaNbreMinutesBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
			}
			if ((tbaDureeMinutesTotal.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[55].Value = ((float)(tbaDureeMinutesTotal.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
			}
			if ((tbaHeureDecimaleTotal.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[56].Value = ((float)(tbaHeureDecimaleTotal.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
			}
			// tbaQuantiemeBua goes to index 57 as an int, unlike the float values just before it.
			if ((tbaQuantiemeBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[57].Value = ((int)(tbaQuantiemeBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
			}
			// This is the string slot at index 58. Null becomes DBNull, and any other value,
			// including "", is written as given.
			if ((tbcDureeMinutesBuaCh == null)) {
				this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[58].Value = ((string)(tbcDureeMinutesBuaCh));
			}
			// tbaNoPeriode is a nullable int at index 59. When it has no value, the slot receives
			// DBNull rather than 0.
			if ((tbaNoPeriode.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[59].Value = ((int)(tbaNoPeriode.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
			}
			// This is the string slot at index 60, with the same null-to-DBNull rule.
			if ((tbaOrigData == null)) {
				this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[60].Value = ((string)(tbaOrigData));
			}
			// Indexes 61 to 63 are nullable shorts written without interpretation. The method does
			// not treat them as booleans, so any short value reaches the command.
			if ((tbaDateDecaleeWithCongesPayes.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[61].Value = ((short)(tbaDateDecaleeWithCongesPayes.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
			}
			if ((tbaActiviteNonFacturable.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[62].Value = ((short)(tbaActiviteNonFacturable.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
			}
			if ((tbaActiviteNonPrevue.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[63].Value = ((short)(tbaActiviteNonPrevue.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
			}
			// Indexes 64 to 67 are four more nullable DateTime values, each sent as DBNull when
			// empty.
			if ((tbaDateDebBuaCalc.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[64].Value = ((System.DateTime)(tbaDateDebBuaCalc.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
			}
			if ((tbaDateFinBuaCalc.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[65].Value = ((System.DateTime)(tbaDateFinBuaCalc.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
			}
			if ((tbaDateProdFact.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[66].Value = ((System.DateTime)(tbaDateProdFact.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
			}
			if ((tbaDatePourCumul.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[67].Value = ((System.DateTime)(tbaDatePourCumul.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
			}
			// Indexes 68 to 72 are five nullable float amounts. They keep single precision, so a
			// caller that needs exact cents must round before calling. For example, 0.1f is held
			// as the nearest binary float, not exactly 0.1.
			if ((tbaPrixVenteTotalProBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[68].Value = ((float)(tbaPrixVenteTotalProBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
			}
			if ((tbaMontantFacture.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[69].Value = ((float)(tbaMontantFacture.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
			}
			if ((tbaPrixRevientTotalProBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[70].Value = ((float)(tbaPrixRevientTotalProBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
			}
			if ((tbaPrixVenteUnitaireProBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[71].Value = ((float)(tbaPrixVenteUnitaireProBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
			}
			if ((tbaPrixRevientUnitaireProBua.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[72].Value = ((float)(tbaPrixRevientUnitaireProBua.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
			}
			// Index 73 is an int, followed by two shorts at 74 and 75. Index 76 is another int,
			// followed by shorts at 77 and 78. The types alternate, so each cast must match its
			// own argument.
			if ((tbaNbreMinutesTag.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[73].Value = ((int)(tbaNbreMinutesTag.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
			}
			if ((tbaTagFait.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[74].Value = ((short)(tbaTagFait.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
			}
			if ((tbaTagSaisieTemps.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[75].Value = ((short)(tbaTagSaisieTemps.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[75].Value = global::System.DBNull.Value;
			}
			if ((tbaNbreMinutesTac.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[76].Value = ((int)(tbaNbreMinutesTac.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[76].Value = global::System.DBNull.Value;
			}
			if ((tbaTacFait.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[77].Value = ((short)(tbaTacFait.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[77].Value = global::System.DBNull.Value;
			}
			if ((tbaTacSaisieTemps.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[78].Value = ((short)(tbaTacSaisieTemps.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[78].Value = global::System.DBNull.Value;
			}
			// Index 79 is a nullable DateTime. Indexes 80 and 81, which follow, are optional
			// strings.
			if ((tbaPamDate.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[79].Value = ((System.DateTime)(tbaPamDate.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[79].Value = global::System.DBNull.Value;
			}
			if ((tbaPamCodeCollabo == null)) {
				this.Adapter.InsertCommand.Parameters[80].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[80].Value = ((string)(tbaPamCodeCollabo));
			}
			if ((tbaPamLibelleCollabo == null)) {
				this.Adapter.InsertCommand.Parameters[81].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[81].Value = ((string)(tbaPamLibelleCollabo));
			}
			// Indexes 82 and 83 are nullable shorts, each written as given or as DBNull.
			if ((tbaActiviteReporteeSurLeMoisDossier.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[82].Value = ((short)(tbaActiviteReporteeSurLeMoisDossier.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[82].Value = global::System.DBNull.Value;
			}
			if ((tbaActiviteReporteeSurLeMoisMission.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[83].Value = ((short)(tbaActiviteReporteeSurLeMoisMission.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[83].Value = global::System.DBNull.Value;
			}
			// tbaCouleurProduit is a nullable int at index 84, written unchanged when present.
			if ((tbaCouleurProduit.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[84].Value = ((int)(tbaCouleurProduit.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[84].Value = global::System.DBNull.Value;
			}
			// The string at index 85 is the last string slot in the list.
			if ((tbaTypeGestionBudgetMission == null)) {
				this.Adapter.InsertCommand.Parameters[85].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[85].Value = ((string)(tbaTypeGestionBudgetMission));
			}
			// Indexes 86 to 88 are the closing nullable shorts.
			if ((tbaAnpFait.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[86].Value = ((short)(tbaAnpFait.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[86].Value = global::System.DBNull.Value;
			}
			if ((tbaAnpSaisieTemps.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[87].Value = ((short)(tbaAnpSaisieTemps.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[87].Value = global::System.DBNull.Value;
			}
			// Index 88 is the highest index used, so InsertCommand must hold at least 89
			// parameters. With fewer, the collection indexer throws here, before the command runs.
			if ((tbaAnpNonVisible.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[88].Value = ((short)(tbaAnpNonVisible.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[88].Value = global::System.DBNull.Value;
			}
			// The state is captured before any Open. This lets the finally block tell whether this
			// method opened the connection itself or found it already open.
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
			// ConnectionState is a flags enumeration, so the Open bit is tested with a mask rather
			// than with equality. A connection the caller opened earlier, for instance to run
			// several inserts in a row, is reused without reopening.
			if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
				// Open runs outside the try block. If it fails, the exception reaches the caller
				// directly and the finally block below is not entered.
				this.Adapter.InsertCommand.Connection.Open();
			}
			// returnValue is declared outside the try so that it is still in scope for the return
			// that follows the finally block.
			int returnValue;
			try {
				// ExecuteNonQuery runs the command with all 89 values and reports how many rows it
				// affected. Any provider error propagates to the caller, but only after the
				// finally block below has run.
				returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
			}
			finally {
				// Only a connection that was Closed on entry is closed again, which restores the
				// caller's state whether the command succeeded or threw. Example: entering with
				// State = Closed opens the connection, executes, then closes it. Entering with
				// State = Open executes and leaves the connection open.
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.InsertCommand.Connection.Close();
				}
			}
			// This line is reached only when ExecuteNonQuery returned normally. The value is
			// whatever count the provider reported for this insert.
			return returnValue;
		}
	}
}
