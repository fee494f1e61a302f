/*
 * Builds a SELECT statement as text from separately stored clauses and carries a linked StruArg
 * plus an application code taken from its constants. Call Initialize before
 * SetCodeAppliEleFactAndStruArg, because Initialize replaces strArg with a new, uninitialized
 * StruArg.
 */
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.ConstantsTypes
{
  public class StruQryForDtg
  {
    public StruArg strArg;
    public string szListeFields;
    public string szTableName;
    public string szClauseWhere;
    public string szGroupBy;
    public string szOrderBy;
    public string vszCodeApplicationForTrm;

    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }

    public StruQryForDtg(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
    }

    /// <summary>
    /// Keeps a reference to the caller's StruArg rather than a copy. That StruArg must already be
    /// initialized, or reading strArgConst fails.
    /// </summary>
    public void SetCodeAppliEleFactAndStruArg(StruArg strArgArg)
    {
      strArg = strArgArg;
      vszCodeApplicationForTrm = strArgArg.strArgConst.vszCodeApplicationTmiFrm;
    }

    /// <summary>
    /// The new StruArg is never initialized here, so its nested structures stay null.
    /// vszCodeApplicationForTrm is not reset.
    /// </summary>
    public void Initialize()
    {
      this.strArg = new StruArg(ArgumentsDAO, ClassesDAO);
      this.szListeFields = "";
      this.szTableName = "";
      this.szClauseWhere = "";
      this.szGroupBy = "";
      this.szOrderBy = "";
    }

    /// <summary>
    /// The clause fields must already hold their own keywords. For example, an empty field list,
    /// table "T" and where "Where x=1" give "Select * From T Where x=1" followed by two trailing
    /// spaces from the empty group and order clauses.
    /// </summary>
    public string szRenvQrySelect()
    {
      string szQrySelect = "Select ";             // Select
      if (string.IsNullOrWhiteSpace(this.szListeFields))
        szQrySelect += "*";                         // Select *
      else
        szQrySelect += this.szListeFields;

      szQrySelect += Strings.Space(1) + "From" + Strings.Space(1) + this.szTableName + Strings.Space(1) + this.szClauseWhere;
      szQrySelect += Strings.Space(1) + this.szGroupBy + Strings.Space(1) + this.szOrderBy;

      return szQrySelect;
    }
  }
}
