/*
 * Holds one set of argument structures (constants, processing arguments, table SQL, processing
 * state and export data) and gives read access to several constant values. The constructor only
 * stores the two DAO objects; Initialize must run before any getter or Clone, because those read
 * the nested structures it creates. StruTbaSql is the only nested structure that receives the
 * DAOs. Clone copies the whole set, so another caller can change its copy without touching this
 * one.
 */
using CalneLia.BillingCore.ConstantsTypes;
using System;
using System.IO;
using System.Text;
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
  public class StruArg
  {
    public StruArgConst strArgConst;
    public StruArgTrait strArgTrait;
    public StruTbaSql strTbaSql;
    public StruTrait strTrait;
    public StruExpDatasExo StruExpDatasExo;

    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }

    /// <summary>
    /// The DAOs are only stored here. Nothing is built until Initialize runs, so every nested field
    /// stays null until then.
    /// </summary>
    public StruArg(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      this.ClassesDAO = myClassesDAO;
      this.ArgumentsDAO = myArgumentsDAO;
    }

    /// <summary>
    /// All five structures are created first and then initialized in the same order. If any step
    /// throws, the exception is logged and not rethrown. The structures reached before the failure
    /// stay as they were, and the rest may be left null or uninitialized.
    /// </summary>
    public void Initialize()
    {
      try
      {
        this.strArgConst = new StruArgConst();
        this.strArgTrait = new StruArgTrait();
        this.strTbaSql = new StruTbaSql(ArgumentsDAO, ClassesDAO);
        this.strTrait = new StruTrait();
        this.StruExpDatasExo = new StruExpDatasExo();

        this.strArgConst.Initialize();
        this.strArgTrait.Initialize();
        this.strTbaSql.Initialize();
        this.strTrait.Initialize();
        this.StruExpDatasExo.Initialize();
      }
      catch (Exception ex)
      {
        WriteErrorOnLog(ex);
      }
    }

    /// <summary>
    /// Only the StruTbaSql built by a later Initialize gets these references. An existing
    /// StruTbaSql keeps the ones it was given when it was constructed.
    /// </summary>
    public void SetArgumentsClassesDAO(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
    }

    /// <summary>
    /// Any earlier log file in the temp folder is deleted first, so the file holds only the latest
    /// exception, written in code page 1252. The empty catch discards any failure while logging, so
    /// logging can never raise a second exception.
    /// </summary>
    private void WriteErrorOnLog(Exception ExceptionThrown)
    {
        try
        {
        string szPathFileName = Path.Combine(Path.GetTempPath(), "CopieTableSqlSvr.log");
        if (File.Exists(szPathFileName))
            File.Delete(szPathFileName);

        using (StreamWriter sw = new StreamWriter(szPathFileName, false, Encoding.GetEncoding(1252)))
        {
            sw.WriteLine(ExceptionThrown.ToString());
            if (ExceptionThrown.TargetSite != null)
                sw.WriteLine(ExceptionThrown.TargetSite.ToString());
            if (ExceptionThrown.InnerException != null && !string.IsNullOrWhiteSpace(ExceptionThrown.InnerException.Message))
                sw.WriteLine(ExceptionThrown.InnerException.Message);
        }
        }
        catch
        {
        }

    }

    /// <summary>
    /// This and the following getters read strArgConst directly, so they throw
    /// NullReferenceException if Initialize has not run.
    /// </summary>
    public string GetUserIdCoalaFrm()
    {
        return strArgConst.vszUserIdCoalaFrm;
    }
    public bool GetCoalaEnDevFrm()
    {
        return strArgConst.bCoalaEnDevFrm;
    }
    public string GetCodeApplicationTbtFrm()
    {
        return strArgConst.vszCodeApplicationTbtFrm;
    }
    public string GetCodeApplicationEleFactFrm()
    {
        return strArgConst.vszCodeApplicationEleFactFrm;
    }
    public string GetPathCoalaRacineFrm()
    {
        return strArgConst.vszPathCoalaRacineFrm;
    }
    public string GetCodeApplicationTbaFrm()
    {
        return strArgConst.vszCodeApplicationTbaFrm;
    }
    public string GetCodeApplicationErrFactFrm()
    {
        return strArgConst.vszCodeApplicationErrFactFrm;
    }
    /// <summary>
    /// MemberwiseClone copies every field, so the clone shares the same DAO references. Each nested
    /// structure is then replaced by its own Clone. If Initialize has not run, those nested fields
    /// are null and this throws.
    /// </summary>
    public StruArg Clone()
    {
      StruArg Clone = (StruArg)MemberwiseClone();
      Clone.strArgConst = strArgConst.Clone();
      Clone.strArgTrait = strArgTrait.Clone();
      Clone.strTbaSql = strTbaSql.Clone();
      Clone.strTrait = strTrait.Clone();
      Clone.StruExpDatasExo = StruExpDatasExo.Clone();
      return Clone;
    }
  }
}
