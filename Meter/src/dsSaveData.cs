/*
 * Builds in code a DataSet with two keyed tables, dtAdr and dtSensor, whose schema InitClass fixes
 * once from the constructor; callers reach the tables through the read-only dtAdr and dtSensor
 * properties.
 */
namespace Meter {
    using System;
    using System.Data;
    /// <summary>
    /// Parameter and sensor values saved to and loaded from a file by frmData.savevalue/loadvalue
    /// and frmSetParam. Rows are found by cCode and cSensorId.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class dsSaveData : DataSet {
        private DataTable tabledtAdr;
        private DataTable tabledtSensor;
        public dsSaveData() {
            this.InitClass();
        }

        public DataTable dtAdr {
            get {
                return this.tabledtAdr;
            }
        }

        public DataTable dtSensor {
            get {
                return this.tabledtSensor;
            }
        }

        private void InitClass() {
            this.DataSetName = "dsSaveData";
            // The set name and namespace become the root element and XML namespace when the set is
            // written or read as XML.
            this.Namespace = "http://tempuri.org/dsSaveData.xsd";
            this.tabledtAdr = new DataTable("dtAdr");
            DataColumn cCode = this.tabledtAdr.Columns.Add("cCode", typeof(string));
            this.tabledtAdr.Columns.Add("dValue", typeof(decimal));
            this.tabledtAdr.Columns.Add("iValue", typeof(long));
            this.tabledtAdr.Columns.Add("Name", typeof(string));
            this.tabledtAdr.Columns.Add("Type", typeof(string));
            this.tabledtAdr.Columns.Add("Page", typeof(string));
            // Keying on cCode lets Rows.Find(code) locate a row, and adding a second row with the
            // same code throws ConstraintException.
            this.tabledtAdr.PrimaryKey = new DataColumn[] { cCode };
            base.Tables.Add(this.tabledtAdr);
            this.tabledtSensor = new DataTable("dtSensor");
            DataColumn cSensorId = this.tabledtSensor.Columns.Add("cSensorId", typeof(string));
            // Resulting order is cSensorId, dR1 to dR10, dV1 to dV10, i1 to i20, then Name, 42
            // columns, so positional access depends on these loop bounds.
            for (int i = 1; i <= 10; i++) {
                this.tabledtSensor.Columns.Add("dR" + i, typeof(decimal));
            }
            for (int i = 1; i <= 10; i++) {
                this.tabledtSensor.Columns.Add("dV" + i, typeof(decimal));
            }
            for (int i = 1; i <= 20; i++) {
                this.tabledtSensor.Columns.Add("i" + i, typeof(int));
            }
            this.tabledtSensor.Columns.Add("Name", typeof(string));
            this.tabledtSensor.PrimaryKey = new DataColumn[] { cSensorId };
            base.Tables.Add(this.tabledtSensor);
        }
    }
}
