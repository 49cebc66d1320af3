/*
 * Gives strongly typed access to rows of two dsSys tables, dtAdr and dtDynamic, and defines the
 * event data for dtAdr row changes. Every accessor reads or writes through the DataRow indexer
 * with a column object held on the owning typed table, so lookups never go by column name. String
 * getters on nullable columns turn a DBNull cast failure into StrongTypingException; the numeric
 * and boolean properties here have only setters. Each nullable column gets an Is...Null test and a
 * Set...Null writer storing DBNull, and callers should test before reading a wrapped getter.
 */
namespace Meter {
    public partial class dsSys : System.Data.DataSet {
        public partial class dtAdrRow : global::System.Data.DataRow {
            /// <summary>
            /// No try/catch here: a DBNull value throws a plain InvalidCastException rather than
            /// StrongTypingException, so a caller must check IsNull on controller_typeColumn first.
            /// </summary>
            public string controller_type {
                get {
                    return ((string)(this[this.tabledtAdr.controller_typeColumn]));
                }
                set {
                    this[this.tabledtAdr.controller_typeColumn] = value;
                }
            }
            /// <summary>
            /// A DBNull value makes the string cast fail; the catch rethrows it as
            /// StrongTypingException with the cast error as inner exception. Test
            /// IscDynamicUnitNull before reading.
            /// </summary>
            public string cDynamicUnit {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cDynamicUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cDynamicUnitColumn] = value;
                }
            }
            /// <summary>
            /// Same DBNull rule as cDynamicUnit; IscDynamicValueNull is its guard.
            /// </summary>
            public string cDynamicValue {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cDynamicValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cDynamicValueColumn] = value;
                }
            }
            /// <summary>
            /// A property's accessors must sit in one declaration, so iValue is write-only; reads
            /// go through the indexer with iValueColumn. The boxed long is converted to the
            /// column's type by the table, which throws if it cannot.
            /// </summary>
            public long iValue {
                set {
                    this[this.tabledtAdr.iValueColumn] = value;
                }
            }
            /// <summary>
            /// dMax, dMin and dInvalidation are setter-only too; clearing one goes through its
            /// Set...Null method, since the setter takes a non-nullable decimal.
            /// </summary>
            public decimal dMax {
                set {
                    this[this.tabledtAdr.dMaxColumn] = value;
                }
            }
            public decimal dMin {
                set {
                    this[this.tabledtAdr.dMinColumn] = value;
                }
            }
            public decimal dInvalidation {
                set {
                    this[this.tabledtAdr.dInvalidationColumn] = value;
                }
            }
            /// <summary>
            /// The U1 attribute on the setter parameter only shapes interop marshaling as a
            /// one-byte bool; managed callers store an ordinary boxed bool.
            /// </summary>
            public bool bDisplay {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtAdr.bDisplayColumn] = value;
                }
            }
            public bool bDynamicDisplay {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtAdr.bDynamicDisplayColumn] = value;
                }
            }
            /// <summary>
            /// A new row holds DBNull here unless the column has a default, so reading it before
            /// assignment throws StrongTypingException.
            /// </summary>
            public string cDisplayControl {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cDisplayControlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cDisplayControlColumn] = value;
                }
            }
            /// <summary>
            /// cType1 and the cType column tested by IscTypeNull are separate columns, each with
            /// its own null test.
            /// </summary>
            public string cType1 {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cType1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cType1Column] = value;
                }
            }
            /// <summary>
            /// Holds text, not a bool; the getter returns whatever string was written and fails
            /// only on DBNull.
            /// </summary>
            public string cReadonly {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cReadonlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cReadonlyColumn] = value;
                }
            }
            /// <summary>
            /// Same wrapped read as the other optional strings; IscBfbNull tests it first.
            /// </summary>
            public string cBfb {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cBfbColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cBfbColumn] = value;
                }
            }
            /// <summary>
            /// Example: after SetcBfbBzItemNull(), reading cBfbBzItem throws StrongTypingException
            /// until a string is assigned again.
            /// </summary>
            public string cBfbBzItem {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cBfbBzItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cBfbBzItemColumn] = value;
                }
            }
            /// <summary>
            /// Setter-only int, separate from iDispNumber, whose null test is IsiDispNumberNull.
            /// </summary>
            public int iDispNumber1 {
                set {
                    this[this.tabledtAdr.iDispNumber1Column] = value;
                }
            }
            /// <summary>
            /// Setter-only; SetiComboDataIdNull returns it to DBNull.
            /// </summary>
            public int iComboDataId {
                set {
                    this[this.tabledtAdr.iComboDataIdColumn] = value;
                }
            }
            /// <summary>
            /// bMarkValue and iMarkValue are separate columns, each written by its own setter and
            /// cleared by its own Set...Null.
            /// </summary>
            public bool bMarkValue {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtAdr.bMarkValueColumn] = value;
                }
            }
            public int iMarkValue {
                set {
                    this[this.tabledtAdr.iMarkValueColumn] = value;
                }
            }
            /// <summary>
            /// Wrapped read guarded by IscSubItemNull.
            /// </summary>
            public string cSubItem {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cSubItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cSubItemColumn] = value;
                }
            }
            /// <summary>
            /// Last typed string on dtAdrRow; the DBNull-to-StrongTypingException rule applies here
            /// as well.
            /// </summary>
            public string cGroup {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cGroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cGroupColumn] = value;
                }
            }
            /// <summary>
            /// Each Is...Null method returns DataRow.IsNull for its column, true when the value is
            /// DBNull; the U1 return attribute matters only to interop callers.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscNameCnNull() {
                return this.IsNull(this.tabledtAdr.cNameCnColumn);
            }
            /// <summary>
            /// Each Set...Null method writes Convert.DBNull, which is DBNull.Value; if the column
            /// disallows nulls the assignment throws NoNullAllowedException.
            /// </summary>
            public void SetcNameCnNull() {
                this[this.tabledtAdr.cNameCnColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscNameEnNull() {
                return this.IsNull(this.tabledtAdr.cNameEnColumn);
            }
            public void SetcNameEnNull() {
                this[this.tabledtAdr.cNameEnColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Each pair works on one column only: after SetcNameBigNull(), IscNameBigNull() is
            /// true while cNameCn and cNameEn keep their values.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscNameBigNull() {
                return this.IsNull(this.tabledtAdr.cNameBigColumn);
            }
            public void SetcNameBigNull() {
                this[this.tabledtAdr.cNameBigColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Tests cType, not cType1, which has IscType1Null.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscTypeNull() {
                return this.IsNull(this.tabledtAdr.cTypeColumn);
            }
            public void SetcTypeNull() {
                this[this.tabledtAdr.cTypeColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscJkTypeNull() {
                return this.IsNull(this.tabledtAdr.cJkTypeColumn);
            }
            public void SetcJkTypeNull() {
                this[this.tabledtAdr.cJkTypeColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// IsNull reads the row's default version, so it sees a DBNull just written by
            /// SetcRangeNull even before AcceptChanges.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscRangeNull() {
                return this.IsNull(this.tabledtAdr.cRangeColumn);
            }
            public void SetcRangeNull() {
                this[this.tabledtAdr.cRangeColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Covers iDispNumber; iDispNumber1 has its own pair further down.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiDispNumberNull() {
                return this.IsNull(this.tabledtAdr.iDispNumberColumn);
            }
            public void SetiDispNumberNull() {
                this[this.tabledtAdr.iDispNumberColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscUnitNull() {
                return this.IsNull(this.tabledtAdr.cUnitColumn);
            }
            public void SetcUnitNull() {
                this[this.tabledtAdr.cUnitColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// dPreValue and dValue are cleared independently; nulling one leaves the other intact.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdPreValueNull() {
                return this.IsNull(this.tabledtAdr.dPreValueColumn);
            }
            public void SetdPreValueNull() {
                this[this.tabledtAdr.dPreValueColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdValueNull() {
                return this.IsNull(this.tabledtAdr.dValueColumn);
            }
            public void SetdValueNull() {
                this[this.tabledtAdr.dValueColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Nulling stores DBNull rather than 0, so IsiPointNull separates an unset value from
            /// zero.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiPointNull() {
                return this.IsNull(this.tabledtAdr.iPointColumn);
            }
            public void SetiPointNull() {
                this[this.tabledtAdr.iPointColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdDispRateNull() {
                return this.IsNull(this.tabledtAdr.dDispRateColumn);
            }
            public void SetdDispRateNull() {
                this[this.tabledtAdr.dDispRateColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// A cleared bControlUnit or bControlValue reads as DBNull, not false, so test before
            /// treating it as a flag.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbControlUnitNull() {
                return this.IsNull(this.tabledtAdr.bControlUnitColumn);
            }
            public void SetbControlUnitNull() {
                this[this.tabledtAdr.bControlUnitColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbControlValueNull() {
                return this.IsNull(this.tabledtAdr.bControlValueColumn);
            }
            public void SetbControlValueNull() {
                this[this.tabledtAdr.bControlValueColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Example: SetiAdressNull() followed by IsiAdressNull() returns true; the stored value
            /// is DBNull, not 0.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiAdressNull() {
                return this.IsNull(this.tabledtAdr.iAdressColumn);
            }
            public void SetiAdressNull() {
                this[this.tabledtAdr.iAdressColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiLenghtNull() {
                return this.IsNull(this.tabledtAdr.iLenghtColumn);
            }
            public void SetiLenghtNull() {
                this[this.tabledtAdr.iLenghtColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// cNoteCn, cNoteEn and cNoteBig are nulled independently, like the three name columns
            /// above.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscNoteCnNull() {
                return this.IsNull(this.tabledtAdr.cNoteCnColumn);
            }
            public void SetcNoteCnNull() {
                this[this.tabledtAdr.cNoteCnColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscNoteEnNull() {
                return this.IsNull(this.tabledtAdr.cNoteEnColumn);
            }
            public void SetcNoteEnNull() {
                this[this.tabledtAdr.cNoteEnColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscNoteBigNull() {
                return this.IsNull(this.tabledtAdr.cNoteBigColumn);
            }
            public void SetcNoteBigNull() {
                this[this.tabledtAdr.cNoteBigColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// When this returns true, reading cDynamicUnit throws StrongTypingException.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscDynamicUnitNull() {
                return this.IsNull(this.tabledtAdr.cDynamicUnitColumn);
            }
            public void SetcDynamicUnitNull() {
                this[this.tabledtAdr.cDynamicUnitColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Guard for cDynamicValue in the same way.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscDynamicValueNull() {
                return this.IsNull(this.tabledtAdr.cDynamicValueColumn);
            }
            public void SetcDynamicValueNull() {
                this[this.tabledtAdr.cDynamicValueColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// With iValue setter-only, this is the typed way to learn whether a value is stored.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiValueNull() {
                return this.IsNull(this.tabledtAdr.iValueColumn);
            }
            public void SetiValueNull() {
                this[this.tabledtAdr.iValueColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// After SetdMaxNull() the row holds DBNull until dMax is assigned again.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdMaxNull() {
                return this.IsNull(this.tabledtAdr.dMaxColumn);
            }
            public void SetdMaxNull() {
                this[this.tabledtAdr.dMaxColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdMinNull() {
                return this.IsNull(this.tabledtAdr.dMinColumn);
            }
            public void SetdMinNull() {
                this[this.tabledtAdr.dMinColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// The dInvalidation setter takes a decimal, so this pair is the typed way to test and
            /// clear the column.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdInvalidationNull() {
                return this.IsNull(this.tabledtAdr.dInvalidationColumn);
            }
            public void SetdInvalidationNull() {
                this[this.tabledtAdr.dInvalidationColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// A cleared bDisplay is DBNull, so check this before treating the column as false.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbDisplayNull() {
                return this.IsNull(this.tabledtAdr.bDisplayColumn);
            }
            public void SetbDisplayNull() {
                this[this.tabledtAdr.bDisplayColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbDynamicDisplayNull() {
                return this.IsNull(this.tabledtAdr.bDynamicDisplayColumn);
            }
            public void SetbDynamicDisplayNull() {
                this[this.tabledtAdr.bDynamicDisplayColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Guard for cDisplayControl, whose getter throws on DBNull.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscDisplayControlNull() {
                return this.IsNull(this.tabledtAdr.cDisplayControlColumn);
            }
            public void SetcDisplayControlNull() {
                this[this.tabledtAdr.cDisplayControlColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscType1Null() {
                return this.IsNull(this.tabledtAdr.cType1Column);
            }
            public void SetcType1Null() {
                this[this.tabledtAdr.cType1Column] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Guard for the cReadonly string getter.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscReadonlyNull() {
                return this.IsNull(this.tabledtAdr.cReadonlyColumn);
            }
            public void SetcReadonlyNull() {
                this[this.tabledtAdr.cReadonlyColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscBfbNull() {
                return this.IsNull(this.tabledtAdr.cBfbColumn);
            }
            public void SetcBfbNull() {
                this[this.tabledtAdr.cBfbColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Guard for cBfbBzItem; see the example at that property.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscBfbBzItemNull() {
                return this.IsNull(this.tabledtAdr.cBfbBzItemColumn);
            }
            public void SetcBfbBzItemNull() {
                this[this.tabledtAdr.cBfbBzItemColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiDispNumber1Null() {
                return this.IsNull(this.tabledtAdr.iDispNumber1Column);
            }
            public void SetiDispNumber1Null() {
                this[this.tabledtAdr.iDispNumber1Column] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiComboDataIdNull() {
                return this.IsNull(this.tabledtAdr.iComboDataIdColumn);
            }
            public void SetiComboDataIdNull() {
                this[this.tabledtAdr.iComboDataIdColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbMarkValueNull() {
                return this.IsNull(this.tabledtAdr.bMarkValueColumn);
            }
            public void SetbMarkValueNull() {
                this[this.tabledtAdr.bMarkValueColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiMarkValueNull() {
                return this.IsNull(this.tabledtAdr.iMarkValueColumn);
            }
            /// <summary>
            /// Clears only iMarkValue; bMarkValue keeps its value.
            /// </summary>
            public void SetiMarkValueNull() {
                this[this.tabledtAdr.iMarkValueColumn] = global::System.Convert.DBNull;
            }
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscSubItemNull() {
                return this.IsNull(this.tabledtAdr.cSubItemColumn);
            }
            public void SetcSubItemNull() {
                this[this.tabledtAdr.cSubItemColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Final pair of dtAdrRow, guarding the cGroup getter.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscGroupNull() {
                return this.IsNull(this.tabledtAdr.cGroupColumn);
            }
            public void SetcGroupNull() {
                this[this.tabledtAdr.cGroupColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these members rather than into them.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class dtAdrRowChangeEvent : global::System.EventArgs {
            private dtAdrRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Holds the row reference itself, so a handler sees later edits made to that same row.
            /// </summary>
            public dtAdrRowChangeEvent(dtAdrRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public dtAdrRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Tells handlers what happened, e.g. DataRowAction.Add for a new row or Change for an
            /// edit.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class dtDynamicRow : global::System.Data.DataRow {
            /// <summary>
            /// Every accessor reads column objects from this field, so the constructor must set it
            /// before any member runs.
            /// </summary>
            private dtDynamicDataTable tabledtDynamic;

            /// <summary>
            /// Internal and built from a DataRowBuilder, so rows come from the table rather than
            /// from callers; the cast throws InvalidCastException if the row's table is not a
            /// dtDynamicDataTable.
            /// </summary>
            internal dtDynamicRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtDynamic = ((dtDynamicDataTable)(this.Table));
            }

            /// <summary>
            /// Unwrapped cast, as on dtAdrRow: a DBNull value throws InvalidCastException.
            /// </summary>
            public string controller_type {
                get {
                    return ((string)(this[this.tabledtDynamic.controller_typeColumn]));
                }
                set {
                    this[this.tabledtDynamic.controller_typeColumn] = value;
                }
            }

            /// <summary>
            /// Also unwrapped, so cCodeS must hold a string before it is read.
            /// </summary>
            public string cCodeS {
                get {
                    return ((string)(this[this.tabledtDynamic.cCodeSColumn]));
                }
                set {
                    this[this.tabledtDynamic.cCodeSColumn] = value;
                }
            }

            /// <summary>
            /// dValueMin and dValueMax are setter-only; IsdValueMaxNull and SetdValueMaxNull test
            /// and clear the maximum.
            /// </summary>
            public decimal dValueMin {
                set {
                    this[this.tabledtDynamic.dValueMinColumn] = value;
                }
            }

            public decimal dValueMax {
                set {
                    this[this.tabledtDynamic.dValueMaxColumn] = value;
                }
            }

            /// <summary>
            /// Wrapped read; this row's IscUnitNull guards it.
            /// </summary>
            public string cUnit {
                get {
                    try {
                        return ((string)(this[this.tabledtDynamic.cUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtDynamic.cUnitColumn] = value;
                }
            }

            /// <summary>
            /// Setter-only; SetdDispRateNull returns the column to DBNull.
            /// </summary>
            public decimal dDispRate {
                set {
                    this[this.tabledtDynamic.dDispRateColumn] = value;
                }
            }

            /// <summary>
            /// Setter-only int; a cleared iPoint is DBNull and IsiPointNull tells it from 0.
            /// </summary>
            public int iPoint {
                set {
                    this[this.tabledtDynamic.iPointColumn] = value;
                }
            }

            /// <summary>
            /// Wrapped read guarded by IscMeterTypeNull.
            /// </summary>
            public string cMeterType {
                get {
                    try {
                        return ((string)(this[this.tabledtDynamic.cMeterTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtDynamic.cMeterTypeColumn] = value;
                }
            }

            /// <summary>
            /// The bSet flags are write-only; their Is...Null methods below show whether each holds
            /// a value.
            /// </summary>
            public bool bSetUnit {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bSetUnitColumn] = value;
                }
            }

            public bool bSetDispRate {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bSetDispRateColumn] = value;
                }
            }

            public bool bSetMeterType {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bSetMeterTypeColumn] = value;
                }
            }

            public bool bSetDisplay {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bSetDisplayColumn] = value;
                }
            }

            /// <summary>
            /// Same name as dtAdrRow.bDisplay but writes the dtDynamic column, so the two rows do
            /// not share the value.
            /// </summary>
            public bool bDisplay {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bDisplayColumn] = value;
                }
            }

            /// <summary>
            /// bSetLc, dMaxLc and dMinLc are independent setter-only columns; writing one leaves
            /// the others unchanged.
            /// </summary>
            public bool bSetLc {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bSetLcColumn] = value;
                }
            }

            public decimal dMaxLc {
                set {
                    this[this.tabledtDynamic.dMaxLcColumn] = value;
                }
            }

            public decimal dMinLc {
                set {
                    this[this.tabledtDynamic.dMinLcColumn] = value;
                }
            }

            /// <summary>
            /// Setter-only flag; the cDynamicUnit string below has a wrapped getter.
            /// </summary>
            public bool bControlUnit {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bControlUnitColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull rule as dtAdrRow.cDynamicUnit, but reads this row's dtDynamic column.
            /// </summary>
            public string cDynamicUnit {
                get {
                    try {
                        return ((string)(this[this.tabledtDynamic.cDynamicUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtDynamic.cDynamicUnitColumn] = value;
                }
            }

            /// <summary>
            /// Setter-only flag that shares the cDynamicValue name stem.
            /// </summary>
            public bool bControlValue {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bControlValueColumn] = value;
                }
            }

            /// <summary>
            /// Wrapped read; DBNull throws StrongTypingException.
            /// </summary>
            public string cDynamicValue {
                get {
                    try {
                        return ((string)(this[this.tabledtDynamic.cDynamicValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtDynamic.cDynamicValueColumn] = value;
                }
            }

            /// <summary>
            /// dInvalidation, dMax and dMin share names with dtAdr setters but write dtDynamic
            /// columns.
            /// </summary>
            public decimal dInvalidation {
                set {
                    this[this.tabledtDynamic.dInvalidationColumn] = value;
                }
            }

            public decimal dMax {
                set {
                    this[this.tabledtDynamic.dMaxColumn] = value;
                }
            }

            public decimal dMin {
                set {
                    this[this.tabledtDynamic.dMinColumn] = value;
                }
            }

            /// <summary>
            /// Wrapped string read for cLcControl.
            /// </summary>
            public string cLcControl {
                get {
                    try {
                        return ((string)(this[this.tabledtDynamic.cLcControlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtDynamic.cLcControlColumn] = value;
                }
            }

            /// <summary>
            /// Setter-only flag, the last typed property of dtDynamicRow.
            /// </summary>
            public bool bControlLc {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tabledtDynamic.bControlLcColumn] = value;
                }
            }

            /// <summary>
            /// True when dValueMax holds DBNull; the U1 return attribute affects only interop
            /// callers.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdValueMaxNull() {
                return this.IsNull(this.tabledtDynamic.dValueMaxColumn);
            }

            /// <summary>
            /// Stores DBNull into dValueMax; throws NoNullAllowedException if that column disallows
            /// nulls.
            /// </summary>
            public void SetdValueMaxNull() {
                this[this.tabledtDynamic.dValueMaxColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the cUnit getter on this row.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscUnitNull() {
                return this.IsNull(this.tabledtDynamic.cUnitColumn);
            }

            public void SetcUnitNull() {
                this[this.tabledtDynamic.cUnitColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdDispRateNull() {
                return this.IsNull(this.tabledtDynamic.dDispRateColumn);
            }

            /// <summary>
            /// Example: SetdDispRateNull() then IsdDispRateNull() returns true until dDispRate is
            /// assigned again.
            /// </summary>
            public void SetdDispRateNull() {
                this[this.tabledtDynamic.dDispRateColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsiPointNull() {
                return this.IsNull(this.tabledtDynamic.iPointColumn);
            }

            public void SetiPointNull() {
                this[this.tabledtDynamic.iPointColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// When true, reading cMeterType throws StrongTypingException.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscMeterTypeNull() {
                return this.IsNull(this.tabledtDynamic.cMeterTypeColumn);
            }

            public void SetcMeterTypeNull() {
                this[this.tabledtDynamic.cMeterTypeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// bSetUnit is setter-only, so this is the typed check for a stored value.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbSetUnitNull() {
                return this.IsNull(this.tabledtDynamic.bSetUnitColumn);
            }

            public void SetbSetUnitNull() {
                this[this.tabledtDynamic.bSetUnitColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbSetDispRateNull() {
                return this.IsNull(this.tabledtDynamic.bSetDispRateColumn);
            }

            public void SetbSetDispRateNull() {
                this[this.tabledtDynamic.bSetDispRateColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbSetMeterTypeNull() {
                return this.IsNull(this.tabledtDynamic.bSetMeterTypeColumn);
            }

            /// <summary>
            /// Clears only bSetMeterType; the other bSet flags keep their values.
            /// </summary>
            public void SetbSetMeterTypeNull() {
                this[this.tabledtDynamic.bSetMeterTypeColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbSetDisplayNull() {
                return this.IsNull(this.tabledtDynamic.bSetDisplayColumn);
            }

            public void SetbSetDisplayNull() {
                this[this.tabledtDynamic.bSetDisplayColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tests bDisplay on dtDynamic, not the dtAdr column of that name.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbDisplayNull() {
                return this.IsNull(this.tabledtDynamic.bDisplayColumn);
            }

            /// <summary>
            /// Last clear method of dtDynamicRow; stores DBNull into bDisplay.
            /// </summary>
            public void SetbDisplayNull() {
                this[this.tabledtDynamic.bDisplayColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
