/*
 * Holds nullable record numbers, code strings and a choice value, together with two ADODB
 * recordsets, two TableCommentaire records and a TableDossiers record. Initialize replaces the
 * recordsets and the three records with new instances on each call. The nullable numbers, strings,
 * lChoixTraitementFrm and bCodeRenommeOk are not touched, so a reused instance keeps them.
 */
using ADODB;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruMaintCom.
  /// </summary>
  public class StruMaintCom
  {
    //  Struture généraliste
    public int?                                      vlNoEnregEntRenameLibComm;        
    public int?                                      vlNoEnregEntOrigLibComm;
    public int?                                      vlNoEnregEntDestLibComm;
    //
    public int?                                      vlNoEnregCom;                     
    public string                                    vszCodeLibComRename;              
    public int                                       lChoixTraitementFrm;
    //
    public string                                    szCodeAppliLibComm;               
    public string                                    szParticipeCopieTransfere;
    
    public Recordset                                 rcdComOrig;
    public Recordset                                 rcdComDest;

    //  Strus
    public TableCommentaire                strComOrig;
    //  Strus
    public TableCommentaire                strComDest;
    public TableDossiers                    strDosDest;
    //
    public bool                                      bCodeRenommeOk;

    public void Initialize()
    {
      // A newly created ADODB Recordset is closed and has no source; it must be opened before any
      // field is read.
      rcdComOrig                               = new Recordset();
      rcdComDest                               = new Recordset();
      strComOrig                               = new TableCommentaire();
      strComDest                               = new TableCommentaire();
      strDosDest                               = new TableDossiers();
    }
  }
}
