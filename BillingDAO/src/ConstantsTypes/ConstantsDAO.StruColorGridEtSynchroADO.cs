/*
 * Holds two plain data holders: four grid colours, and a connection, two recordsets and field
 * details. StruColorGrid.Initialize fills the colours from a DataGridViewColors instance, and
 * RazColors sets each one back to Color.Empty. StruSynchroADO gets its two DAO helpers in the
 * constructor. Its Initialize must run before use, because it creates strArg, the connection, both
 * recordsets and the field list.
 */
using BillingDAO.ConstantsTypes.Stru;
using BillingDAO.Libraries;
using System;
using System.Collections.Generic;
using System.Drawing;
using CalneLia.Billing;
using CalneLia.BillingCore;

namespace BillingDAO.ConstantsTypes
{
    public partial class ConstantsDAO
    {
    }

    #region Grid

    public class StruColorGrid
    {
        public Color colorZoneEditableForListeWithClickDroit;
        public Color colorZoneWithClickDroitSeul;
        public Color colorZoneEditableWithClickDroit;
        public Color colorZoneEditableSeule;

        /// <summary>
        /// Each call builds a new DataGridViewColors and copies its four colours into the fields,
        /// overwriting any earlier values.
        /// </summary>
        public void Initialize()
        {
            DataGridViewColors cDataGridViewColors = new DataGridViewColors();

            this.colorZoneEditableForListeWithClickDroit = cDataGridViewColors.colorCouleurZoneEditableForListeWithClickDroit();
            this.colorZoneWithClickDroitSeul = cDataGridViewColors.colorCouleurZoneWithClickDroitSeul();
            this.colorZoneEditableWithClickDroit = cDataGridViewColors.colorCouleurZoneEditableWithClickDroit();
            this.colorZoneEditableSeule = cDataGridViewColors.colorCouleurZoneEditableSeule();
        }

        /// <summary>
        /// Color.Empty reports IsEmpty as true, so code that tests IsEmpty can tell a reset grid
        /// from an initialised one.
        /// </summary>
        public void RazColors()
        {
            this.colorZoneEditableForListeWithClickDroit = System.Drawing.Color.Empty;
            this.colorZoneWithClickDroitSeul = System.Drawing.Color.Empty;
            this.colorZoneEditableWithClickDroit = System.Drawing.Color.Empty;
            this.colorZoneEditableSeule = System.Drawing.Color.Empty;
        }
    }

    #endregion

    #region ADO

    public class StruSynchroADO
    {
        public StruArg strArg;
        public System.String szFieldAutoIncr;
        public int lCpteur;
        public int lCpteurBis;
        public List<System.String> szTabFields;
        public int lNbreFields;
        /// <summary>
        /// This stays null until Initialize runs; this class never sets bOpenCnnMdb01, which starts
        /// false.
        /// </summary>
        public ADODB.Connection cnnMdb = null;
        public bool bOpenCnnMdb01 = false;
        public ADODB.Recordset rcdADODBSqlServer;
        public ADODB.Recordset rcdADODBMdb;

        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Only stores the helpers, so every reference field except cnnMdb stays null until
        /// Initialize.
        /// </summary>
        public StruSynchroADO(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            // StruArg is built from the helpers given to the constructor and initialised at once,
            // before the ADO objects are created.
            this.strArg = new StruArg(this.ArgumentsDAO, this.ClassesDAO);
            this.strArg.Initialize();
            this.cnnMdb = new ADODB.Connection();
            this.rcdADODBSqlServer = new ADODB.Recordset();
            this.rcdADODBMdb = new ADODB.Recordset();
            this.szTabFields = new List<System.String>();
        }
    }

    #endregion
}
