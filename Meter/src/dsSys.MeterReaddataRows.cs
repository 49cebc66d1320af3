namespace Meter {
    using System;

    public partial class dsSys : global::System.Data.DataSet {
        
        /// <remarks>
        ///Represents strongly named DataRow class.
        ///</remarks>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class dtMeterRow : global::System.Data.DataRow {
            
            private dtMeterDataTable tabledtMeter;
            
            internal dtMeterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtMeter = ((dtMeterDataTable)(this.Table));
            }

            public string cMeterId {
                get {
                    return ((string)(this[this.tabledtMeter.cMeterIdColumn]));
                }
                set {
                    this[this.tabledtMeter.cMeterIdColumn] = value;
                }
            }
            
            public string cNameCn {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cNameCnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cNameCnColumn] = value;
                }
            }
            
            public string cNameEn {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cNameEnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cNameEnColumn] = value;
                }
            }
            
            public string cNameBig {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cNameBigColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cNameBigColumn] = value;
                }
            }
            
            public string cMeterType {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cMeterTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cMeterTypeColumn] = value;
                }
            }
            
            public bool bDynamicType {
                set {
                    this[this.tabledtMeter.bDynamicTypeColumn] = value;
                }
            }
            
            public string cTypeControl {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cTypeControlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cTypeControlColumn] = value;
                }
            }
            
            public int iDispNumber {
                set {
                    this[this.tabledtMeter.iDispNumberColumn] = value;
                }
            }
            
            public string cItem1 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem1Column] = value;
                }
            }
            
            public string cItem2 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem2Column] = value;
                }
            }
            
            public string cItem3 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem3Column] = value;
                }
            }
            
            public string cItem4 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem4Column] = value;
                }
            }
            
            public string cItem5 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem5Column] = value;
                }
            }
            
            public string cItem6 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem6Column] = value;
                }
            }
            
            public string cItem7 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem7Column] = value;
                }
            }
            
            public string cItem8 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem8Column] = value;
                }
            }
            
            public bool bState {
                set {
                    this[this.tabledtMeter.bStateColumn] = value;
                }
            }
            
            public bool bElect {
                set {
                    this[this.tabledtMeter.bElectColumn] = value;
                }
            }
            
            public bool bWave {
                set {
                    this[this.tabledtMeter.bWaveColumn] = value;
                }
            }
            
            public string cMemo {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cMemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cMemoColumn] = value;
                }
            }
            
            public string controller_type {
                get {
                    return ((string)(this[this.tabledtMeter.controller_typeColumn]));
                }
                set {
                    this[this.tabledtMeter.controller_typeColumn] = value;
                }
            }
            
            public string cValue {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cValueColumn] = value;
                }
            }

            public string cAlarm1 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cAlarm1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cAlarm1Column] = value;
                }
            }
            
            public string cAlarm2 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cAlarm2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cAlarm2Column] = value;
                }
            }
            
            public string cAlarm3 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cAlarm3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cAlarm3Column] = value;
                }
            }
            
            public string cAlarm4 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cAlarm4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cAlarm4Column] = value;
                }
            }
            
            public decimal dMaxLc {
                set {
                    this[this.tabledtMeter.dMaxLcColumn] = value;
                }
            }
            
            public decimal dMinLc {
                set {
                    this[this.tabledtMeter.dMinLcColumn] = value;
                }
            }
            
            public bool bDisplay {
                set {
                    this[this.tabledtMeter.bDisplayColumn] = value;
                }
            }
            
            public bool bDynamicDisplay {
                set {
                    this[this.tabledtMeter.bDynamicDisplayColumn] = value;
                }
            }
            
            public string cDisplayControl {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cDisplayControlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cDisplayControlColumn] = value;
                }
            }
            
            public bool bSetLc {
                set {
                    this[this.tabledtMeter.bSetLcColumn] = value;
                }
            }
            
            public string cLcControl {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cLcControlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cLcControlColumn] = value;
                }
            }
            
            public bool bDynamicAlarm1 {
                set {
                    this[this.tabledtMeter.bDynamicAlarm1Column] = value;
                }
            }
            
            public bool bDynamicAlarm2 {
                set {
                    this[this.tabledtMeter.bDynamicAlarm2Column] = value;
                }
            }
            
            public bool bTypeControlDisplay {
                set {
                    this[this.tabledtMeter.bTypeControlDisplayColumn] = value;
                }
            }
            
            public bool bDisplay1 {
                set {
                    this[this.tabledtMeter.bDisplay1Column] = value;
                }
            }
            
            public string cPhaseAItem {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cPhaseAItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cPhaseAItemColumn] = value;
                }
            }
            
            public string cPhaseBItem {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cPhaseBItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cPhaseBItemColumn] = value;
                }
            }
            
            public string cPhaseCItem {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cPhaseCItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cPhaseCItemColumn] = value;
                }
            }

            public int iLcCmbindex {
                set {
                    this[this.tabledtMeter.iLcCmbindexColumn] = value;
                }
            }
            
            public string cSname {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cSnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cSnameColumn] = value;
                }
            }

            public string cItem11 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem11Column] = value;
                }
            }
            
            public string cItem12 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem12Column] = value;
                }
            }
            
            public string cItem13 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem13Column] = value;
                }
            }
            
            public string cItem14 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem14Column] = value;
                }
            }
            
            public string cItem15 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem15Column] = value;
                }
            }
            
            public string cItem16 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem16Column] = value;
                }
            }

            public string cItem17 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem17Column] = value;
                }
            }
            
            public string cItem18 {
                get {
                    try {
                        return ((string)(this[this.tabledtMeter.cItem18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtMeter.cItem18Column] = value;
                }
            }
            
            public bool IscNameCnNull() {
                return this.IsNull(this.tabledtMeter.cNameCnColumn);
            }
            
            public void SetcNameCnNull() {
                this[this.tabledtMeter.cNameCnColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscNameEnNull() {
                return this.IsNull(this.tabledtMeter.cNameEnColumn);
            }
            
            public void SetcNameEnNull() {
                this[this.tabledtMeter.cNameEnColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscNameBigNull() {
                return this.IsNull(this.tabledtMeter.cNameBigColumn);
            }
            
            public void SetcNameBigNull() {
                this[this.tabledtMeter.cNameBigColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscMeterTypeNull() {
                return this.IsNull(this.tabledtMeter.cMeterTypeColumn);
            }
            
            public void SetcMeterTypeNull() {
                this[this.tabledtMeter.cMeterTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsbDynamicTypeNull() {
                return this.IsNull(this.tabledtMeter.bDynamicTypeColumn);
            }
            
            public void SetbDynamicTypeNull() {
                this[this.tabledtMeter.bDynamicTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscTypeControlNull() {
                return this.IsNull(this.tabledtMeter.cTypeControlColumn);
            }
            
            public void SetcTypeControlNull() {
                this[this.tabledtMeter.cTypeControlColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiDispNumberNull() {
                return this.IsNull(this.tabledtMeter.iDispNumberColumn);
            }
            
            public void SetiDispNumberNull() {
                this[this.tabledtMeter.iDispNumberColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscItem1Null() {
                return this.IsNull(this.tabledtMeter.cItem1Column);
            }
            
            public void SetcItem1Null() {
                this[this.tabledtMeter.cItem1Column] = global::System.Convert.DBNull;
            }
            
            public bool IscItem2Null() {
                return this.IsNull(this.tabledtMeter.cItem2Column);
            }
            
            public void SetcItem2Null() {
                this[this.tabledtMeter.cItem2Column] = global::System.Convert.DBNull;
            }
            
            public bool IscItem3Null() {
                return this.IsNull(this.tabledtMeter.cItem3Column);
            }
            
            public void SetcItem3Null() {
                this[this.tabledtMeter.cItem3Column] = global::System.Convert.DBNull;
            }
            
            public bool IscItem4Null() {
                return this.IsNull(this.tabledtMeter.cItem4Column);
            }
            
            public void SetcItem4Null() {
                this[this.tabledtMeter.cItem4Column] = global::System.Convert.DBNull;
            }
            
            public bool IscItem5Null() {
                return this.IsNull(this.tabledtMeter.cItem5Column);
            }
            
            public void SetcItem5Null() {
                this[this.tabledtMeter.cItem5Column] = global::System.Convert.DBNull;
            }
            
            public bool IscItem6Null() {
                return this.IsNull(this.tabledtMeter.cItem6Column);
            }
            
            public void SetcItem6Null() {
                this[this.tabledtMeter.cItem6Column] = global::System.Convert.DBNull;
            }
            
            public bool IscItem7Null() {
                return this.IsNull(this.tabledtMeter.cItem7Column);
            }
            
            public void SetcItem7Null() {
                this[this.tabledtMeter.cItem7Column] = global::System.Convert.DBNull;
            }
            
            public bool IscItem8Null() {
                return this.IsNull(this.tabledtMeter.cItem8Column);
            }
            
            public void SetcItem8Null() {
                this[this.tabledtMeter.cItem8Column] = global::System.Convert.DBNull;
            }
            
            public bool IsbStateNull() {
                return this.IsNull(this.tabledtMeter.bStateColumn);
            }
            
            public void SetbStateNull() {
                this[this.tabledtMeter.bStateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsbElectNull() {
                return this.IsNull(this.tabledtMeter.bElectColumn);
            }
            
            public void SetbElectNull() {
                this[this.tabledtMeter.bElectColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsbWaveNull() {
                return this.IsNull(this.tabledtMeter.bWaveColumn);
            }
            
            public void SetbWaveNull() {
                this[this.tabledtMeter.bWaveColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscMemoNull() {
                return this.IsNull(this.tabledtMeter.cMemoColumn);
            }
            
            public void SetcMemoNull() {
                this[this.tabledtMeter.cMemoColumn] = global::System.Convert.DBNull;
            }

            public bool IscValueNull() {
                return this.IsNull(this.tabledtMeter.cValueColumn);
            }
            
            public void SetcValueNull() {
                this[this.tabledtMeter.cValueColumn] = global::System.Convert.DBNull;
            }

            public bool IscAlarm1Null() {
                return this.IsNull(this.tabledtMeter.cAlarm1Column);
            }
            
            public void SetcAlarm1Null() {
                this[this.tabledtMeter.cAlarm1Column] = global::System.Convert.DBNull;
            }
            
            public bool IscAlarm2Null() {
                return this.IsNull(this.tabledtMeter.cAlarm2Column);
            }
            
            public void SetcAlarm2Null() {
                this[this.tabledtMeter.cAlarm2Column] = global::System.Convert.DBNull;
            }
            
            public bool IscAlarm3Null() {
                return this.IsNull(this.tabledtMeter.cAlarm3Column);
            }
            
            public void SetcAlarm3Null() {
                this[this.tabledtMeter.cAlarm3Column] = global::System.Convert.DBNull;
            }
            
            public bool IscAlarm4Null() {
                return this.IsNull(this.tabledtMeter.cAlarm4Column);
            }
            
            public void SetcAlarm4Null() {
                this[this.tabledtMeter.cAlarm4Column] = global::System.Convert.DBNull;
            }
            
            public bool IsdMaxLcNull() {
                return this.IsNull(this.tabledtMeter.dMaxLcColumn);
            }
            
            public void SetdMaxLcNull() {
                this[this.tabledtMeter.dMaxLcColumn] = global::System.Convert.DBNull;
            }
        }
        
        public partial class readdataRow : global::System.Data.DataRow {
            
            public bool Isr10Null() {
                return this.IsNull(this.tablereaddata.r10Column);
            }
            
            public void Setr10Null() {
                this[this.tablereaddata.r10Column] = global::System.Convert.DBNull;
            }
            
            public bool Isr11Null() {
                return this.IsNull(this.tablereaddata.r11Column);
            }
            
            public void Setr11Null() {
                this[this.tablereaddata.r11Column] = global::System.Convert.DBNull;
            }
            
            public bool Isr12Null() {
                return this.IsNull(this.tablereaddata.r12Column);
            }
            
            public void Setr12Null() {
                this[this.tablereaddata.r12Column] = global::System.Convert.DBNull;
            }
            
            public bool Isr13Null() {
                return this.IsNull(this.tablereaddata.r13Column);
            }
            
            public void Setr13Null() {
                this[this.tablereaddata.r13Column] = global::System.Convert.DBNull;
            }
            
            public bool Isr14Null() {
                return this.IsNull(this.tablereaddata.r14Column);
            }
            
            public void Setr14Null() {
                this[this.tablereaddata.r14Column] = global::System.Convert.DBNull;
            }
            
            public bool Isr15Null() {
                return this.IsNull(this.tablereaddata.r15Column);
            }
            
            public void Setr15Null() {
                this[this.tablereaddata.r15Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <remarks>
        ///Row event argument class
        ///</remarks>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class readdataRowChangeEvent : global::System.EventArgs {
            
            private readdataRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            public readdataRowChangeEvent(readdataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public readdataRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
