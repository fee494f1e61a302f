using System;
using System.Data.SqlClient;
using System.IO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Moves the files kept in ImageGI.imgImage (the vouchers of expense lines) between the SQL
    /// database and local files.
    /// </summary>
    public class CrystalReport01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public CrystalReport01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Query of the invoices the modelling tool works on (ImprFact08): with no invoice number,
        /// the invoices staged in TempImportMP100 for this user and application (the selection
        /// ImprFact01.RechQryForTimAndFacImpr joins to), else that invoice alone. The staging
        /// table read is returned in szTableTemporaireArg.
        /// </summary>
        public string szRenvQryForFacturesModelisation(ref StruArg strArgArg, ref string szTableTemporaireArg, bool bSansNoEnregFacArg, int? vlNoEnregFacArg)
        {
            if (bSansNoEnregFacArg)
            {
                szTableTemporaireArg = "TempImportMP100";
                return "Select * From TempImportMP100 Where timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false)
                    + " And timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeAppliCptaImprFact, false)
                    + " Order By timNoEnregFac";
            }
            szTableTemporaireArg = "";
            return "Select facNoEnreg From Factures Where facNoEnreg = " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregFacArg));
        }

        /// <summary>
        /// Writes the content of the file strImgArg.vszImgPathFileNameImage into the ImageGI row
        /// numbered strImgArg.vlImgNoEnreg.
        /// </summary>
        public void SaveFileImageWithFieldImageForRptImprFactWithImg(ref StruArg strArgArg, ref TableImageGI strImgArg)
        {
            SqlConnection objConnection = null;
            if (ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnection, 3))
            {
                using (objConnection)
                using (SqlCommand objCommand = new SqlCommand("Update ImageGI Set imgImage = @imgImage Where imgNoEnreg = @imgNoEnreg", objConnection))
                {
                    objCommand.Parameters.AddWithValue("@imgImage", File.ReadAllBytes(strImgArg.vszImgPathFileNameImage));
                    objCommand.Parameters.AddWithValue("@imgNoEnreg", (object)strImgArg.vlImgNoEnreg ?? DBNull.Value);
                    objCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Restores into the temporary folder the file stored for the voucher link vlPrjNoEnregArg
        /// and returns its path in szFileLocalCopyArg (empty when nothing is stored).
        /// </summary>
        public void loadFileImageFromImageGIAndPrj(StruArg strArgArg, bool bOpenCloseDatabaseArg, int? vlPrjNoEnregArg, ref string szFileLocalCopyArg, bool bOpenFileArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            szFileLocalCopyArg = "";
            SqlConnection objConnection = null;
            if (!ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objConnection, 3, EnumWithQuotedId.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
            {
                return;
            }
            using (objConnection)
            using (SqlCommand objCommand = new SqlCommand("Select Img01.imgImage, Img01.imgFileNameImage From ProdJustificatifFM As Prj01 Inner Join ImageGI As Img01 On (Img01.imgNoEnreg = Prj01.prjNoEnregImg) Where Prj01.prjNoEnreg = @prjNoEnreg", objConnection))
            {
                objCommand.Parameters.AddWithValue("@prjNoEnreg", (object)vlPrjNoEnregArg ?? DBNull.Value);
                using (SqlDataReader objReader = objCommand.ExecuteReader())
                {
                    if (objReader.Read() && !objReader.IsDBNull(0))
                    {
                        string szFileName = objReader.IsDBNull(1) ? "Justificatif" + vlPrjNoEnregArg : Path.GetFileName(objReader.GetString(1));
                        szFileLocalCopyArg = Path.Combine(Path.GetTempPath(), szFileName);
                        File.WriteAllBytes(szFileLocalCopyArg, (byte[])objReader[0]);
                    }
                }
            }
            if (bOpenFileArg && szFileLocalCopyArg != "")
            {
                System.Diagnostics.Process.Start(szFileLocalCopyArg);
            }
        }

        /// <summary>
        /// Restores the stored voucher of vlPrjNoEnregArg and opens it with its program.
        /// </summary>
        public void loadAndOpenFileImageFromImageGIAndPrj(StruArg strArgArg, ref int? vlPrjNoEnregArg)
        {
            string szFileLocalCopy = "";
            loadFileImageFromImageGIAndPrj(strArgArg, true, vlPrjNoEnregArg, ref szFileLocalCopy, true, EnumEndPrgException.No);
        }
    }
}
