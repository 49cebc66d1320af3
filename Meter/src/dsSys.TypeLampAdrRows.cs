/*
 * Declares typed row classes for the dsSys DataSet, with their event-argument classes and a custom
 * event accessor on dtComboDataDataTable. Each row class stores its owning typed table in its
 * constructor, then reads and writes cells through that table's column objects, so every accessor
 * depends on the row having been created by that table. String getters that guard against DBNull
 * turn the InvalidCastException into a StrongTypingException. dtTypeRow and dtLampRow add Is…Null
 * and Set…Null pairs so callers can test or clear a column before reading it. The RowChangeEvent
 * classes carry a typed row and a DataRowAction to handlers.
 */
namespace Meter {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsSys : System.Data.DataSet {
        [System.Diagnostics.DebuggerStepThrough()]
        public partial class dtComboDataDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            /// <summary>
            /// Handlers are kept in the dtComboDataRowDeletingEvent field. Delegate.Combine with a null field just returns
            /// the new handler, so the first subscription needs no special case.
            /// </summary>
            public event dtComboDataRowChangeEventHandler dtComboDataRowDeleting {
                add {
                    // Delegate.Combine returns System.Delegate, so the result is cast back to the
                    // handler type. Combining appends value to the end of the invocation list:
                    // subscribing the same handler twice makes it run twice per raise, and a null
                    // value leaves the field as it was.
                    this.dtComboDataRowDeletingEvent = ((dtComboDataRowChangeEventHandler)(System.Delegate.Combine(this.dtComboDataRowDeletingEvent, value)));
                }
                // Delegate.Remove takes out the last matching occurrence of value from the
                // invocation list. Removing a handler that was never added, or passing a null
                // value, returns the list unchanged without throwing.
                remove {
                    // Delegate.Remove returns null once the last handler is gone, so any code
                    // raising this event must check dtComboDataRowDeletingEvent for null before invoking it.
                    this.dtComboDataRowDeletingEvent = ((dtComboDataRowChangeEventHandler)(System.Delegate.Remove(this.dtComboDataRowDeletingEvent, value)));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class dtTypeRow : System.Data.DataRow {
            /// <summary>
            /// Typed reference to the owning table, stored once by the constructor. Every property
            /// and null helper uses it to reach column objects such as cTypeColumn without
            /// recasting this.Table on each access.
            /// </summary>
            private dtTypeDataTable tabledtType;
            
            /// <summary>
            /// Internal, so rows cannot be constructed outside this assembly. The DataRowBuilder
            /// comes from the DataTable when it creates a new row, so the base constructor has
            /// already attached the row to its table before the cast below runs.
            /// </summary>
            internal dtTypeRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast needs the builder's table to be a dtTypeDataTable; a row built for any
                // other table type fails here with InvalidCastException, so no dtTypeRow can exist
                // with a null or mismatched tabledtType.
                this.tabledtType = ((dtTypeDataTable)(this.Table));
            }
            
            /// <summary>
            /// This getter has no try/catch. If the cell holds DBNull, the string cast throws a
            /// plain InvalidCastException rather than StrongTypingException.
            /// </summary>
            public string cType {
                get {
                    // Indexing by the DataColumn object skips a lookup by name. It reads the
                    // default version of the cell: the proposed value while the row is being
                    // edited, otherwise the current one.
                    return ((string)(this[this.tabledtType.cTypeColumn]));
                }
                set {
                    // Writing through the indexer runs the column's own checks and raises the
                    // table's column-change and row-change events, so a value the column rejects
                    // throws from this setter.
                    this[this.tabledtType.cTypeColumn] = value;
                }
            }

            /// <summary>
            /// Any cell value that is not a string, DBNull included, makes the cast throw
            /// InvalidCastException. The catch rewraps it so callers see StrongTypingException;
            /// checking IscTypeNameCnNull first avoids it.
            /// </summary>
            public string cTypeNameCn {
                get {
                    try {
                        return ((string)(this[this.tabledtType.cTypeNameCnColumn]));
                    }
                    catch (InvalidCastException e) {
                        // The original cast failure is kept as the inner exception, so its stack
                        // trace is still available when debugging.
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtType.cTypeNameCnColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull guard as cTypeNameCn; IscTypenameEnNull is the check to make before
            /// reading.
            /// </summary>
            public string cTypenameEn {
                get {
                    try {
                        return ((string)(this[this.tabledtType.cTypenameEnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtType.cTypenameEnColumn] = value;
                }
            }

            /// <summary>
            /// Same guard again; IscTypeNameBigNull tells whether this getter would throw.
            /// </summary>
            public string cTypeNameBig {
                get {
                    try {
                        return ((string)(this[this.tabledtType.cTypeNameBigColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtType.cTypeNameBigColumn] = value;
                }
            }

            /// <summary>
            /// Only a setter is declared: the int is boxed and stored in iSize1Column. Code that
            /// reads the cell back through the indexer gets an object that may be DBNull, which
            /// IsiSize1Null detects.
            /// </summary>
            public int iSize1 {
                set {
                    this[this.tabledtType.iSize1Column] = value;
                }
            }

            /// <summary>
            /// Same write-only pattern as iSize1, repeated for iSize2 through iSize8 below, each
            /// writing its own column.
            /// </summary>
            public int iSize2 {
                set {
                    this[this.tabledtType.iSize2Column] = value;
                }
            }

            public int iSize3 {
                set {
                    this[this.tabledtType.iSize3Column] = value;
                }
            }

            public int iSize4 {
                set {
                    this[this.tabledtType.iSize4Column] = value;
                }
            }

            public int iSize5 {
                set {
                    this[this.tabledtType.iSize5Column] = value;
                }
            }

            public int iSize6 {
                set {
                    this[this.tabledtType.iSize6Column] = value;
                }
            }

            public int iSize7 {
                set {
                    this[this.tabledtType.iSize7Column] = value;
                }
            }

            public int iSize8 {
                set {
                    this[this.tabledtType.iSize8Column] = value;
                }
            }

            /// <summary>
            /// Write-only like the iSize properties; IsiDispNumberNull and SetiDispNumberNull below
            /// test and clear the same column.
            /// </summary>
            public int iDispNumber {
                set {
                    this[this.tabledtType.iDispNumberColumn] = value;
                }
            }

            /// <summary>
            /// Like cType, this getter has no DBNull guard, so a null cell surfaces as a raw
            /// InvalidCastException.
            /// </summary>
            public string controller_type {
                get {
                    return ((string)(this[this.tabledtType.controller_typeColumn]));
                }
                set {
                    this[this.tabledtType.controller_typeColumn] = value;
                }
            }

            /// <summary>
            /// Guarded like cTypeNameCn; IscPageTypeNull is the check to use before reading.
            /// </summary>
            public string cPageType {
                get {
                    try {
                        return ((string)(this[this.tabledtType.cPageTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtType.cPageTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull reports whether the cell holds DBNull; a true result means the
            /// cTypeNameCn getter would throw StrongTypingException.
            /// </summary>
            public bool IscTypeNameCnNull() {
                return this.IsNull(this.tabledtType.cTypeNameCnColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value. After this call the cTypeNameCn getter throws
            /// StrongTypingException until a string is stored again, and the assignment itself
            /// throws NoNullAllowedException if the column disallows nulls.
            /// </summary>
            public void SetcTypeNameCnNull() {
                this[this.tabledtType.cTypeNameCnColumn] = System.Convert.DBNull;
            }
            
            public bool IscTypenameEnNull() {
                return this.IsNull(this.tabledtType.cTypenameEnColumn);
            }
            
            public void SetcTypenameEnNull() {
                this[this.tabledtType.cTypenameEnColumn] = System.Convert.DBNull;
            }
            
            public bool IscTypeNameBigNull() {
                return this.IsNull(this.tabledtType.cTypeNameBigColumn);
            }
            
            public void SetcTypeNameBigNull() {
                this[this.tabledtType.cTypeNameBigColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// For the write-only iSize columns, these helpers are the typed way to see whether a
            /// value is present. A freshly created row holds the column default, which is DBNull
            /// unless the column defines another.
            /// </summary>
            public bool IsiSize1Null() {
                return this.IsNull(this.tabledtType.iSize1Column);
            }
            
            /// <summary>
            /// Storing DBNull is how an iSize1 assignment is undone, since the int setter cannot
            /// express an absent value.
            /// </summary>
            public void SetiSize1Null() {
                this[this.tabledtType.iSize1Column] = System.Convert.DBNull;
            }
            
            public bool IsiSize2Null() {
                return this.IsNull(this.tabledtType.iSize2Column);
            }
            
            public void SetiSize2Null() {
                this[this.tabledtType.iSize2Column] = System.Convert.DBNull;
            }
            
            public bool IsiSize3Null() {
                return this.IsNull(this.tabledtType.iSize3Column);
            }
            
            public void SetiSize3Null() {
                this[this.tabledtType.iSize3Column] = System.Convert.DBNull;
            }
            
            public bool IsiSize4Null() {
                return this.IsNull(this.tabledtType.iSize4Column);
            }
            
            public void SetiSize4Null() {
                this[this.tabledtType.iSize4Column] = System.Convert.DBNull;
            }
            
            public bool IsiSize5Null() {
                return this.IsNull(this.tabledtType.iSize5Column);
            }
            
            public void SetiSize5Null() {
                this[this.tabledtType.iSize5Column] = System.Convert.DBNull;
            }
            
            public bool IsiSize6Null() {
                return this.IsNull(this.tabledtType.iSize6Column);
            }
            
            public void SetiSize6Null() {
                this[this.tabledtType.iSize6Column] = System.Convert.DBNull;
            }
            
            public bool IsiSize7Null() {
                return this.IsNull(this.tabledtType.iSize7Column);
            }
            
            public void SetiSize7Null() {
                this[this.tabledtType.iSize7Column] = System.Convert.DBNull;
            }
            
            public bool IsiSize8Null() {
                return this.IsNull(this.tabledtType.iSize8Column);
            }
            
            public void SetiSize8Null() {
                this[this.tabledtType.iSize8Column] = System.Convert.DBNull;
            }
            
            public bool IsiDispNumberNull() {
                return this.IsNull(this.tabledtType.iDispNumberColumn);
            }
            
            public void SetiDispNumberNull() {
                this[this.tabledtType.iDispNumberColumn] = System.Convert.DBNull;
            }
            
            public bool IscPageTypeNull() {
                return this.IsNull(this.tabledtType.cPageTypeColumn);
            }
            
            public void SetcPageTypeNull() {
                this[this.tabledtType.cPageTypeColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class dtTypeRowChangeEvent : System.EventArgs {
            
            /// <summary>
            /// Set only by the constructor and exposed read-only through Row, so a handler cannot
            /// swap the row on the argument object.
            /// </summary>
            private dtTypeRow eventRow;

            /// <summary>
            /// The kind of change being reported, such as Add, Change, Delete, Commit or Rollback.
            /// </summary>
            private System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values as given with no null check, so Row returns null when a null row
            /// is passed in.
            /// </summary>
            public dtTypeRowChangeEvent(dtTypeRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public dtTypeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class dtLampRow : System.Data.DataRow {
            /// <summary>
            /// Typed table reference, set once in the constructor; every lamp accessor and null
            /// helper below indexes the row through its column objects.
            /// </summary>
            private dtLampDataTable tabledtLamp;
            
            /// <summary>
            /// Internal constructor; the builder comes from the table that creates the row, so the
            /// base call has already attached the row to that table.
            /// </summary>
            internal dtLampRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the row belongs to a table that is not a
                // dtLampDataTable.
                this.tabledtLamp = ((dtLampDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unguarded getter: a DBNull cell makes the string cast throw InvalidCastException
            /// directly, not StrongTypingException.
            /// </summary>
            public string cLampId {
                get {
                    return ((string)(this[this.tabledtLamp.cLampIdColumn]));
                }
                set {
                    this[this.tabledtLamp.cLampIdColumn] = value;
                }
            }

            /// <summary>
            /// Guarded getter: the catch turns a cast failure on DBNull or any non-string value
            /// into StrongTypingException. IscTxtCnNull lets callers check first.
            /// </summary>
            public string cTxtCn {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.cTxtCnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.cTxtCnColumn] = value;
                }
            }

            /// <summary>
            /// Same guard as cTxtCn, with IscTxtEnNull as its check.
            /// </summary>
            public string cTxtEn {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.cTxtEnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.cTxtEnColumn] = value;
                }
            }

            public string cTxtBig {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.cTxtBigColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.cTxtBigColumn] = value;
                }
            }

            /// <summary>
            /// Write-only int column; IsiAdressNull reads its null state and SetiAdressNull resets
            /// it.
            /// </summary>
            public int iAdress {
                set {
                    this[this.tabledtLamp.iAdressColumn] = value;
                }
            }

            public int iBit {
                set {
                    this[this.tabledtLamp.iBitColumn] = value;
                }
            }

            /// <summary>
            /// The bool is boxed into bHColumn. Reading it back through the indexer yields either a
            /// bool or DBNull, which IsbHNull tells apart.
            /// </summary>
            public bool bH {
                set {
                    this[this.tabledtLamp.bHColumn] = value;
                }
            }

            public bool bDisp {
                set {
                    this[this.tabledtLamp.bDispColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string getter; check IscBackColorNull first to avoid StrongTypingException.
            /// </summary>
            public string cBackColor {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.cBackColorColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.cBackColorColumn] = value;
                }
            }

            public string cMemo {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.cMemoColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.cMemoColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded, like cLampId: with no catch, a DBNull cell surfaces as
            /// InvalidCastException.
            /// </summary>
            public string controller_type {
                get {
                    return ((string)(this[this.tabledtLamp.controller_typeColumn]));
                }
                set {
                    this[this.tabledtLamp.controller_typeColumn] = value;
                }
            }

            public string cImageLight {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.cImageLightColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.cImageLightColumn] = value;
                }
            }

            public string cBackgroundImage {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.cBackgroundImageColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.cBackgroundImageColumn] = value;
                }
            }

            /// <summary>
            /// Write-only int, whereas iWidth below is declared as a string.
            /// </summary>
            public int iHeight {
                set {
                    this[this.tabledtLamp.iHeightColumn] = value;
                }
            }

            /// <summary>
            /// Declared as string, unlike iHeight. The getter's cast succeeds only when the column
            /// stores a string; any other stored value, not only DBNull, reaches the catch and is
            /// reported as StrongTypingException.
            /// </summary>
            public string iWidth {
                get {
                    try {
                        return ((string)(this[this.tabledtLamp.iWidthColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtLamp.iWidthColumn] = value;
                }
            }

            /// <summary>
            /// Write-only bool; IsbButtonNull reports whether the cell still holds DBNull.
            /// </summary>
            public bool bButton {
                set {
                    this[this.tabledtLamp.bButtonColumn] = value;
                }
            }

            public int iDispNumber {
                set {
                    this[this.tabledtLamp.iDispNumberColumn] = value;
                }
            }

            /// <summary>
            /// iButtonAdress and iButtonCode are write-only ints, each with its own Is/Set null
            /// helper below.
            /// </summary>
            public int iButtonAdress {
                set {
                    this[this.tabledtLamp.iButtonAdressColumn] = value;
                }
            }

            public int iButtonCode {
                set {
                    this[this.tabledtLamp.iButtonCodeColumn] = value;
                }
            }

            /// <summary>
            /// iAdress1, iBit1, iAdress2 and iBit2 follow the same write-only pattern as iAdress
            /// and iBit, each writing a separate column.
            /// </summary>
            public int iAdress1 {
                set {
                    this[this.tabledtLamp.iAdress1Column] = value;
                }
            }

            public int iBit1 {
                set {
                    this[this.tabledtLamp.iBit1Column] = value;
                }
            }

            public int iAdress2 {
                set {
                    this[this.tabledtLamp.iAdress2Column] = value;
                }
            }

            public int iBit2 {
                set {
                    this[this.tabledtLamp.iBit2Column] = value;
                }
            }
            
            /// <summary>
            /// True when the cell is DBNull; checking this before reading cTxtCn avoids the
            /// StrongTypingException from its getter.
            /// </summary>
            public bool IscTxtCnNull() {
                return this.IsNull(this.tabledtLamp.cTxtCnColumn);
            }
            
            /// <summary>
            /// Stores DBNull.Value. This throws NoNullAllowedException if the column disallows
            /// nulls; otherwise the cTxtCn getter throws until a string is written again.
            /// </summary>
            public void SetcTxtCnNull() {
                this[this.tabledtLamp.cTxtCnColumn] = System.Convert.DBNull;
            }
            
            public bool IscTxtEnNull() {
                return this.IsNull(this.tabledtLamp.cTxtEnColumn);
            }
            
            public void SetcTxtEnNull() {
                this[this.tabledtLamp.cTxtEnColumn] = System.Convert.DBNull;
            }
            
            public bool IscTxtBigNull() {
                return this.IsNull(this.tabledtLamp.cTxtBigColumn);
            }
            
            public void SetcTxtBigNull() {
                this[this.tabledtLamp.cTxtBigColumn] = System.Convert.DBNull;
            }
            
            public bool IsiAdressNull() {
                return this.IsNull(this.tabledtLamp.iAdressColumn);
            }
            
            public void SetiAdressNull() {
                this[this.tabledtLamp.iAdressColumn] = System.Convert.DBNull;
            }
            
            public bool IsiBitNull() {
                return this.IsNull(this.tabledtLamp.iBitColumn);
            }
            
            public void SetiBitNull() {
                this[this.tabledtLamp.iBitColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// bH has no typed getter, so this helper and the indexer are the ways to inspect it.
            /// </summary>
            public bool IsbHNull() {
                return this.IsNull(this.tabledtLamp.bHColumn);
            }
            
            public void SetbHNull() {
                this[this.tabledtLamp.bHColumn] = System.Convert.DBNull;
            }
            
            public bool IsbDispNull() {
                return this.IsNull(this.tabledtLamp.bDispColumn);
            }
            
            public void SetbDispNull() {
                this[this.tabledtLamp.bDispColumn] = System.Convert.DBNull;
            }
            
            public bool IscBackColorNull() {
                return this.IsNull(this.tabledtLamp.cBackColorColumn);
            }
            
            public void SetcBackColorNull() {
                this[this.tabledtLamp.cBackColorColumn] = System.Convert.DBNull;
            }
            
            public bool IscMemoNull() {
                return this.IsNull(this.tabledtLamp.cMemoColumn);
            }
            
            public void SetcMemoNull() {
                this[this.tabledtLamp.cMemoColumn] = System.Convert.DBNull;
            }
            
            public bool IscImageLightNull() {
                return this.IsNull(this.tabledtLamp.cImageLightColumn);
            }
            
            public void SetcImageLightNull() {
                this[this.tabledtLamp.cImageLightColumn] = System.Convert.DBNull;
            }
            
            public bool IscBackgroundImageNull() {
                return this.IsNull(this.tabledtLamp.cBackgroundImageColumn);
            }
            
            public void SetcBackgroundImageNull() {
                this[this.tabledtLamp.cBackgroundImageColumn] = System.Convert.DBNull;
            }
            
            public bool IsiHeightNull() {
                return this.IsNull(this.tabledtLamp.iHeightColumn);
            }
            
            public void SetiHeightNull() {
                this[this.tabledtLamp.iHeightColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the string-typed iWidth column for DBNull, the case its getter turns into
            /// StrongTypingException.
            /// </summary>
            public bool IsiWidthNull() {
                return this.IsNull(this.tabledtLamp.iWidthColumn);
            }
            
            public void SetiWidthNull() {
                this[this.tabledtLamp.iWidthColumn] = System.Convert.DBNull;
            }
            
            public bool IsbButtonNull() {
                return this.IsNull(this.tabledtLamp.bButtonColumn);
            }
            
            public void SetbButtonNull() {
                this[this.tabledtLamp.bButtonColumn] = System.Convert.DBNull;
            }
            
            public bool IsiDispNumberNull() {
                return this.IsNull(this.tabledtLamp.iDispNumberColumn);
            }
            
            public void SetiDispNumberNull() {
                this[this.tabledtLamp.iDispNumberColumn] = System.Convert.DBNull;
            }
            
            public bool IsiButtonAdressNull() {
                return this.IsNull(this.tabledtLamp.iButtonAdressColumn);
            }
            
            public void SetiButtonAdressNull() {
                this[this.tabledtLamp.iButtonAdressColumn] = System.Convert.DBNull;
            }
            
            public bool IsiButtonCodeNull() {
                return this.IsNull(this.tabledtLamp.iButtonCodeColumn);
            }
            
            public void SetiButtonCodeNull() {
                this[this.tabledtLamp.iButtonCodeColumn] = System.Convert.DBNull;
            }
            
            public bool IsiAdress1Null() {
                return this.IsNull(this.tabledtLamp.iAdress1Column);
            }
            
            public void SetiAdress1Null() {
                this[this.tabledtLamp.iAdress1Column] = System.Convert.DBNull;
            }
            
            public bool IsiBit1Null() {
                return this.IsNull(this.tabledtLamp.iBit1Column);
            }
            
            public void SetiBit1Null() {
                this[this.tabledtLamp.iBit1Column] = System.Convert.DBNull;
            }
            
            public bool IsiAdress2Null() {
                return this.IsNull(this.tabledtLamp.iAdress2Column);
            }
            
            public void SetiAdress2Null() {
                this[this.tabledtLamp.iAdress2Column] = System.Convert.DBNull;
            }
            
            public bool IsiBit2Null() {
                return this.IsNull(this.tabledtLamp.iBit2Column);
            }
            
            public void SetiBit2Null() {
                this[this.tabledtLamp.iBit2Column] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class dtLampRowChangeEvent : System.EventArgs {
            
            /// <summary>
            /// Set once by the constructor; Row exposes it read-only.
            /// </summary>
            private dtLampRow eventRow;

            private System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// No validation: a null row or any DataRowAction value is stored as given.
            /// </summary>
            public dtLampRowChangeEvent(dtLampRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public dtLampRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Reports which change the event describes, such as Add, Change or Delete.
            /// </summary>
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public partial class dtAdrRow : System.Data.DataRow {
            /// <summary>
            /// Cached dtAdrDataTable, set in the constructor and used by every accessor to reach
            /// its column objects.
            /// </summary>
            private dtAdrDataTable tabledtAdr;
            
            /// <summary>
            /// Internal constructor called with a builder from the owning table; the base call
            /// attaches the row before the cast below.
            /// </summary>
            internal dtAdrRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Fails with InvalidCastException unless the owning table is a dtAdrDataTable.
                this.tabledtAdr = ((dtAdrDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unguarded getter: DBNull in cCode throws InvalidCastException directly rather than
            /// StrongTypingException.
            /// </summary>
            public string cCode {
                get {
                    return ((string)(this[this.tabledtAdr.cCodeColumn]));
                }
                set {
                    this[this.tabledtAdr.cCodeColumn] = value;
                }
            }

            /// <summary>
            /// Guarded getter; any non-string cell, DBNull included, is reported as
            /// StrongTypingException.
            /// </summary>
            public string cNameCn {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cNameCnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cNameCnColumn] = value;
                }
            }

            public string cNameEn {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cNameEnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cNameEnColumn] = value;
                }
            }

            public string cNameBig {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cNameBigColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cNameBigColumn] = value;
                }
            }

            /// <summary>
            /// dtAdrRow has its own cType column, reached through tabledtAdr and separate from
            /// dtTypeRow.cType. This getter is guarded, unlike the one on dtTypeRow.
            /// </summary>
            public string cType {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cTypeColumn] = value;
                }
            }

            public string cJkType {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cJkTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cJkTypeColumn] = value;
                }
            }

            /// <summary>
            /// cRange is held as a string, so the getter returns the stored text as is and does no
            /// parsing.
            /// </summary>
            public string cRange {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cRangeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cRangeColumn] = value;
                }
            }

            /// <summary>
            /// Write-only int stored in this table's iDispNumberColumn.
            /// </summary>
            public int iDispNumber {
                set {
                    this[this.tabledtAdr.iDispNumberColumn] = value;
                }
            }

            public string cUnit {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cUnitColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cUnitColumn] = value;
                }
            }

            /// <summary>
            /// The decimal is boxed into dPreValueColumn with no rounding or range check in the
            /// setter; any limits come from the column's data type.
            /// </summary>
            public decimal dPreValue {
                set {
                    this[this.tabledtAdr.dPreValueColumn] = value;
                }
            }

            /// <summary>
            /// Stored as given, independently of dPreValue; the setter does not relate the two
            /// values.
            /// </summary>
            public decimal dValue {
                set {
                    this[this.tabledtAdr.dValueColumn] = value;
                }
            }

            /// <summary>
            /// iPoint and dDispRate are only stored; their setters do no arithmetic with dValue.
            /// </summary>
            public int iPoint {
                set {
                    this[this.tabledtAdr.iPointColumn] = value;
                }
            }

            public decimal dDispRate {
                set {
                    this[this.tabledtAdr.dDispRateColumn] = value;
                }
            }

            /// <summary>
            /// bControlUnit and bControlValue are write-only bools, each boxed into its own column.
            /// </summary>
            public bool bControlUnit {
                set {
                    this[this.tabledtAdr.bControlUnitColumn] = value;
                }
            }

            public bool bControlValue {
                set {
                    this[this.tabledtAdr.bControlValueColumn] = value;
                }
            }

            /// <summary>
            /// Write-only int; this is a column of dtAdrDataTable, distinct from dtLampRow.iAdress.
            /// </summary>
            public int iAdress {
                set {
                    this[this.tabledtAdr.iAdressColumn] = value;
                }
            }

            /// <summary>
            /// iLenght is stored as given; the setter checks neither its sign nor its relation to
            /// iAdress.
            /// </summary>
            public int iLenght {
                set {
                    this[this.tabledtAdr.iLenghtColumn] = value;
                }
            }

            /// <summary>
            /// cNoteCn, cNoteEn and cNoteBig share the guarded pattern, where a DBNull cell becomes
            /// StrongTypingException.
            /// </summary>
            public string cNoteCn {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cNoteCnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cNoteCnColumn] = value;
                }
            }

            public string cNoteEn {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cNoteEnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cNoteEnColumn] = value;
                }
            }

            /// <summary>
            /// Last of the note columns; the setter accepts any string, subject to the column's own
            /// checks such as MaxLength.
            /// </summary>
            public string cNoteBig {
                get {
                    try {
                        return ((string)(this[this.tabledtAdr.cNoteBigColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tabledtAdr.cNoteBigColumn] = value;
                }
            }
        }
    }
}
