/*
 * Supplies the fixed French subject and body for e-mailing a relevé-relance and opens the mail
 * form for it. LancerOpenFormMailRelRel initializes a StruPrlvtSepa and fills its main filter from
 * the passed arguments. It then hands the first entity code of that filter to FrmMailRelRel01 and
 * shows the form modally.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.RelevesRelances
{
    public class RelevesRelances04
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public RelevesRelances04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public string szRenvObjetMailRelRelMail()
        {
            return "Envoi de mail avec relevé-relance en pièce jointe";
        }

        /// <summary>
        /// Paragraphs are separated by \r\n\r\n, and the text ends with one, so anything appended
        /// to it starts as a new paragraph.
        /// </summary>
        public string szRenvCorpsMailRelRelMail()
        {
            string szCorpsMail01 = "Bonjour,\r\n\r\n"
                                 + "Je vous prie de bien vouloir trouver ci-joint un relevé-relance "
                                 + "correspondant aux factures non réglées à ce jour."
                                 + "\r\n\r\n"
                                 + "Vous en souhaitant bonne réception"
                                 + "\r\n\r\n"
                                 + "Sincères salutations"
                                 + "\r\n\r\n"
                                 ;
            return szCorpsMail01;
        }

        public void LancerOpenFormMailRelRel(StruArg strArgArg)
        {
            FrmMailRelRel01 frmMailRelRel01Rst = new FrmMailRelRel01(ArgumentsDAO, ClassesDAO);
            StruPrlvtSepa strPrlvtSepa01Loc = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            // Initialize runs on the new structure before its main filter is filled.
            strPrlvtSepa01Loc.Initialize();
            // The filter is filled from strArgArg, the parameter, and not from the arguments
            // stored in ArgumentsDAO.
            strPrlvtSepa01Loc.RensStruFiltrePrcp01(strArgArg);

            frmMailRelRel01Rst.gszCodeEntiteVpdFrm = strPrlvtSepa01Loc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            frmMailRelRel01Rst.ShowDialog();
        }

    }
}
