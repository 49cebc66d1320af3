namespace Meter {
    using System;
    
    
    /// <summary>
    ///代表强类型数据集。
    ///</summary>
    public partial class dsSys : global::System.Data.DataSet {
public delegate void data_addressRowChangeEventHandler(object sender, data_addressRowChangeEvent e);

public delegate void dtAdrRowChangeEventHandler(object sender, dtAdrRowChangeEvent e);

public delegate void dtComboDataRowChangeEventHandler(object sender, dtComboDataRowChangeEvent e);

public delegate void dtDynamicRowChangeEventHandler(object sender, dtDynamicRowChangeEvent e);

public delegate void dtErrorCodeRowChangeEventHandler(object sender, dtErrorCodeRowChangeEvent e);

public delegate void dtLampRowChangeEventHandler(object sender, dtLampRowChangeEvent e);

public delegate void dtListRowChangeEventHandler(object sender, dtListRowChangeEvent e);

public delegate void dtMeterRowChangeEventHandler(object sender, dtMeterRowChangeEvent e);

public delegate void dtSensorRowChangeEventHandler(object sender, dtSensorRowChangeEvent e);

public delegate void dtSetupRowChangeEventHandler(object sender, dtSetupRowChangeEvent e);

public delegate void dtTypeRowChangeEventHandler(object sender, dtTypeRowChangeEvent e);

public delegate void readdataRowChangeEventHandler(object sender, readdataRowChangeEvent e);
        
        /// <summary>
        ///表示 dtSensor DataTable 中的强类型行。
        ///</summary>
        public partial class dtSensorRow : global::System.Data.DataRow {

            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdR8Null() {
                return this.IsNull(this.tabledtSensor.dR8Column);
            }
            
            public void SetdR8Null() {
                this[this.tabledtSensor.dR8Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV8Null() {
                return this.IsNull(this.tabledtSensor.dV8Column);
            }
            
            public void SetdV8Null() {
                this[this.tabledtSensor.dV8Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdR9Null() {
                return this.IsNull(this.tabledtSensor.dR9Column);
            }
            
            public void SetdR9Null() {
                this[this.tabledtSensor.dR9Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV9Null() {
                return this.IsNull(this.tabledtSensor.dV9Column);
            }
            
            public void SetdV9Null() {
                this[this.tabledtSensor.dV9Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdR10Null() {
                return this.IsNull(this.tabledtSensor.dR10Column);
            }
            
            public void SetdR10Null() {
                this[this.tabledtSensor.dR10Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV10Null() {
                return this.IsNull(this.tabledtSensor.dV10Column);
            }
            
            public void SetdV10Null() {
                this[this.tabledtSensor.dV10Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiRPointNull() {
                return this.IsNull(this.tabledtSensor.iRPointColumn);
            }
            
            public void SetiRPointNull() {
                this[this.tabledtSensor.iRPointColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdRDispRateNull() {
                return this.IsNull(this.tabledtSensor.dRDispRateColumn);
            }
            
            public void SetdRDispRateNull() {
                this[this.tabledtSensor.dRDispRateColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiVPointNull() {
                return this.IsNull(this.tabledtSensor.iVPointColumn);
            }
            
            public void SetiVPointNull() {
                this[this.tabledtSensor.iVPointColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdVDispRateNull() {
                return this.IsNull(this.tabledtSensor.dVDispRateColumn);
            }
            
            public void SetdVDispRateNull() {
                this[this.tabledtSensor.dVDispRateColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbControlRValueNull() {
                return this.IsNull(this.tabledtSensor.bControlRValueColumn);
            }
            
            public void SetbControlRValueNull() {
                this[this.tabledtSensor.bControlRValueColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscDynamicRValueNull() {
                return this.IsNull(this.tabledtSensor.cDynamicRValueColumn);
            }
            
            public void SetcDynamicRValueNull() {
                this[this.tabledtSensor.cDynamicRValueColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbControlVValueNull() {
                return this.IsNull(this.tabledtSensor.bControlVValueColumn);
            }
            
            public void SetbControlVValueNull() {
                this[this.tabledtSensor.bControlVValueColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscDynamicVValueNull() {
                return this.IsNull(this.tabledtSensor.cDynamicVValueColumn);
            }
            
            public void SetcDynamicVValueNull() {
                this[this.tabledtSensor.cDynamicVValueColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V1Null() {
                return this.IsNull(this.tabledtSensor.dV_V1Column);
            }
            
            public void SetdV_V1Null() {
                this[this.tabledtSensor.dV_V1Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R1Null() {
                return this.IsNull(this.tabledtSensor.dV_R1Column);
            }
            
            public void SetdV_R1Null() {
                this[this.tabledtSensor.dV_R1Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V2Null() {
                return this.IsNull(this.tabledtSensor.dV_V2Column);
            }
            
            public void SetdV_V2Null() {
                this[this.tabledtSensor.dV_V2Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R2Null() {
                return this.IsNull(this.tabledtSensor.dV_R2Column);
            }
            
            public void SetdV_R2Null() {
                this[this.tabledtSensor.dV_R2Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V3Null() {
                return this.IsNull(this.tabledtSensor.dV_V3Column);
            }
            
            public void SetdV_V3Null() {
                this[this.tabledtSensor.dV_V3Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R3Null() {
                return this.IsNull(this.tabledtSensor.dV_R3Column);
            }
            
            public void SetdV_R3Null() {
                this[this.tabledtSensor.dV_R3Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V4Null() {
                return this.IsNull(this.tabledtSensor.dV_V4Column);
            }
            
            public void SetdV_V4Null() {
                this[this.tabledtSensor.dV_V4Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R4Null() {
                return this.IsNull(this.tabledtSensor.dV_R4Column);
            }
            
            public void SetdV_R4Null() {
                this[this.tabledtSensor.dV_R4Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V5Null() {
                return this.IsNull(this.tabledtSensor.dV_V5Column);
            }
            
            public void SetdV_V5Null() {
                this[this.tabledtSensor.dV_V5Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R5Null() {
                return this.IsNull(this.tabledtSensor.dV_R5Column);
            }
            
            public void SetdV_R5Null() {
                this[this.tabledtSensor.dV_R5Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V6Null() {
                return this.IsNull(this.tabledtSensor.dV_V6Column);
            }
            
            public void SetdV_V6Null() {
                this[this.tabledtSensor.dV_V6Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R6Null() {
                return this.IsNull(this.tabledtSensor.dV_R6Column);
            }
            
            public void SetdV_R6Null() {
                this[this.tabledtSensor.dV_R6Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V7Null() {
                return this.IsNull(this.tabledtSensor.dV_V7Column);
            }
            
            public void SetdV_V7Null() {
                this[this.tabledtSensor.dV_V7Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R7Null() {
                return this.IsNull(this.tabledtSensor.dV_R7Column);
            }
            
            public void SetdV_R7Null() {
                this[this.tabledtSensor.dV_R7Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V8Null() {
                return this.IsNull(this.tabledtSensor.dV_V8Column);
            }
            
            public void SetdV_V8Null() {
                this[this.tabledtSensor.dV_V8Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R8Null() {
                return this.IsNull(this.tabledtSensor.dV_R8Column);
            }
            
            public void SetdV_R8Null() {
                this[this.tabledtSensor.dV_R8Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V9Null() {
                return this.IsNull(this.tabledtSensor.dV_V9Column);
            }
            
            public void SetdV_V9Null() {
                this[this.tabledtSensor.dV_V9Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R9Null() {
                return this.IsNull(this.tabledtSensor.dV_R9Column);
            }
            
            public void SetdV_R9Null() {
                this[this.tabledtSensor.dV_R9Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_V10Null() {
                return this.IsNull(this.tabledtSensor.dV_V10Column);
            }
            
            public void SetdV_V10Null() {
                this[this.tabledtSensor.dV_V10Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdV_R10Null() {
                return this.IsNull(this.tabledtSensor.dV_R10Column);
            }
            
            public void SetdV_R10Null() {
                this[this.tabledtSensor.dV_R10Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi1Null() {
                return this.IsNull(this.tabledtSensor.i1Column);
            }
            
            public void Seti1Null() {
                this[this.tabledtSensor.i1Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi2Null() {
                return this.IsNull(this.tabledtSensor.i2Column);
            }
            
            public void Seti2Null() {
                this[this.tabledtSensor.i2Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi3Null() {
                return this.IsNull(this.tabledtSensor.i3Column);
            }
            
            public void Seti3Null() {
                this[this.tabledtSensor.i3Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi4Null() {
                return this.IsNull(this.tabledtSensor.i4Column);
            }
            
            public void Seti4Null() {
                this[this.tabledtSensor.i4Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi5Null() {
                return this.IsNull(this.tabledtSensor.i5Column);
            }
            
            public void Seti5Null() {
                this[this.tabledtSensor.i5Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi6Null() {
                return this.IsNull(this.tabledtSensor.i6Column);
            }
            
            public void Seti6Null() {
                this[this.tabledtSensor.i6Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi7Null() {
                return this.IsNull(this.tabledtSensor.i7Column);
            }
            
            public void Seti7Null() {
                this[this.tabledtSensor.i7Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi8Null() {
                return this.IsNull(this.tabledtSensor.i8Column);
            }
            
            public void Seti8Null() {
                this[this.tabledtSensor.i8Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi9Null() {
                return this.IsNull(this.tabledtSensor.i9Column);
            }
            
            public void Seti9Null() {
                this[this.tabledtSensor.i9Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi10Null() {
                return this.IsNull(this.tabledtSensor.i10Column);
            }
            
            public void Seti10Null() {
                this[this.tabledtSensor.i10Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi11Null() {
                return this.IsNull(this.tabledtSensor.i11Column);
            }
            
            public void Seti11Null() {
                this[this.tabledtSensor.i11Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi12Null() {
                return this.IsNull(this.tabledtSensor.i12Column);
            }
            
            public void Seti12Null() {
                this[this.tabledtSensor.i12Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi13Null() {
                return this.IsNull(this.tabledtSensor.i13Column);
            }
            
            public void Seti13Null() {
                this[this.tabledtSensor.i13Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi14Null() {
                return this.IsNull(this.tabledtSensor.i14Column);
            }
            
            public void Seti14Null() {
                this[this.tabledtSensor.i14Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi15Null() {
                return this.IsNull(this.tabledtSensor.i15Column);
            }
            
            public void Seti15Null() {
                this[this.tabledtSensor.i15Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi16Null() {
                return this.IsNull(this.tabledtSensor.i16Column);
            }
            
            public void Seti16Null() {
                this[this.tabledtSensor.i16Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi17Null() {
                return this.IsNull(this.tabledtSensor.i17Column);
            }
            
            public void Seti17Null() {
                this[this.tabledtSensor.i17Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi18Null() {
                return this.IsNull(this.tabledtSensor.i18Column);
            }
            
            public void Seti18Null() {
                this[this.tabledtSensor.i18Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi19Null() {
                return this.IsNull(this.tabledtSensor.i19Column);
            }
            
            public void Seti19Null() {
                this[this.tabledtSensor.i19Column] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool Isi20Null() {
                return this.IsNull(this.tabledtSensor.i20Column);
            }
            
            public void Seti20Null() {
                this[this.tabledtSensor.i20Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型行更改事件的类。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtSensorRowChangeEvent : global::System.EventArgs {
            
            private dtSensorRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            public dtSensorRowChangeEvent(dtSensorRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public dtSensorRow Row {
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
        
        /// <summary>
        ///表示 dtSetup DataTable 中的强类型行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtSetupRow : global::System.Data.DataRow {
            
            private dtSetupDataTable tabledtSetup;

            internal dtSetupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtSetup = ((dtSetupDataTable)(this.Table));
            }
            
            public string cItem {
                get {
                    return ((string)(this[this.tabledtSetup.cItemColumn]));
                }
                set {
                    this[this.tabledtSetup.cItemColumn] = value;
                }
            }
            
            public string cValue {
                get {
                    try {
                        return ((string)(this[this.tabledtSetup.cValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtSetup.cValueColumn] = value;
                }
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscValueNull() {
                return this.IsNull(this.tabledtSetup.cValueColumn);
            }
            
            public void SetcValueNull() {
                this[this.tabledtSetup.cValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型行更改事件的类。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtSetupRowChangeEvent : global::System.EventArgs {
            
            private dtSetupRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            public dtSetupRowChangeEvent(dtSetupRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public dtSetupRow Row {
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
        
        /// <summary>
        ///表示 dtList DataTable 中的强类型行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtListRow : global::System.Data.DataRow {
            
            private dtListDataTable tabledtList;

            internal dtListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtList = ((dtListDataTable)(this.Table));
            }
            
            public decimal iListCode {
                set {
                    this[this.tabledtList.iListCodeColumn] = value;
                }
            }
            
            public string cText {
                get {
                    try {
                        return ((string)(this[this.tabledtList.cTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtList.cTextColumn] = value;
                }
            }
            
            public string cTextEn {
                get {
                    try {
                        return ((string)(this[this.tabledtList.cTextEnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtList.cTextEnColumn] = value;
                }
            }
            
            public string cTextBig {
                get {
                    try {
                        return ((string)(this[this.tabledtList.cTextBigColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtList.cTextBigColumn] = value;
                }
            }
            
            public int iComboDataId {
                set {
                    this[this.tabledtList.iComboDataIdColumn] = value;
                }
            }
            
            public decimal dValue {
                set {
                    this[this.tabledtList.dValueColumn] = value;
                }
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscTextNull() {
                return this.IsNull(this.tabledtList.cTextColumn);
            }
            
            public void SetcTextNull() {
                this[this.tabledtList.cTextColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscTextEnNull() {
                return this.IsNull(this.tabledtList.cTextEnColumn);
            }
            
            public void SetcTextEnNull() {
                this[this.tabledtList.cTextEnColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscTextBigNull() {
                return this.IsNull(this.tabledtList.cTextBigColumn);
            }
            
            public void SetcTextBigNull() {
                this[this.tabledtList.cTextBigColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdValueNull() {
                return this.IsNull(this.tabledtList.dValueColumn);
            }
            
            public void SetdValueNull() {
                this[this.tabledtList.dValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型行更改事件的类。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtListRowChangeEvent : global::System.EventArgs {
            
            private dtListRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            public dtListRowChangeEvent(dtListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public dtListRow Row {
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
        
        /// <summary>
        ///表示 dtComboData DataTable 中的强类型行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtComboDataRow : global::System.Data.DataRow {
            
            private dtComboDataDataTable tabledtComboData;

            internal dtComboDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtComboData = ((dtComboDataDataTable)(this.Table));
            }
            
            public int iComboDataId {
                set {
                    this[this.tabledtComboData.iComboDataIdColumn] = value;
                }
            }
            
            public string cText {
                get {
                    try {
                        return ((string)(this[this.tabledtComboData.cTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtComboData.cTextColumn] = value;
                }
            }
            
            public string cTextEn {
                get {
                    try {
                        return ((string)(this[this.tabledtComboData.cTextEnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtComboData.cTextEnColumn] = value;
                }
            }
            
            public string cTextBig {
                get {
                    try {
                        return ((string)(this[this.tabledtComboData.cTextBigColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtComboData.cTextBigColumn] = value;
                }
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscTextNull() {
                return this.IsNull(this.tabledtComboData.cTextColumn);
            }
            
            public void SetcTextNull() {
                this[this.tabledtComboData.cTextColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscTextEnNull() {
                return this.IsNull(this.tabledtComboData.cTextEnColumn);
            }
            
            public void SetcTextEnNull() {
                this[this.tabledtComboData.cTextEnColumn] = global::System.Convert.DBNull;
            }
            
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscTextBigNull() {
                return this.IsNull(this.tabledtComboData.cTextBigColumn);
            }
            
            public void SetcTextBigNull() {
                this[this.tabledtComboData.cTextBigColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型行更改事件的类。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtComboDataRowChangeEvent : global::System.EventArgs {
            
            private dtComboDataRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            public dtComboDataRowChangeEvent(dtComboDataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public dtComboDataRow Row {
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
