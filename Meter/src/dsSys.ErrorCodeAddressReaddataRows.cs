/*
 * Strongly typed DataRow wrappers and their change-event argument classes for the dsSys DataSet:
 * each row class reaches its cells through a typed table reference, and each event class pairs a
 * row with a DataRowAction. Every column gets a typed property, and nullable columns also get an
 * IsXNull/SetXNull pair. String getters with a try/catch turn the InvalidCastException raised by a
 * DBNull cell into a StrongTypingException, so callers should test IsXNull before reading. All
 * writes go through the DataRow indexer, so the usual DataRow change tracking and column events
 * apply to every setter and SetXNull call.
 */
namespace Meter {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsSys : global::System.Data.DataSet {
        public partial class dtDynamicRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The two attributes repeat on every null test below: DebuggerNonUserCode makes the
            /// debugger step over the body, and MarshalAs U1 marshals the bool result as one byte
            /// when the method is called from unmanaged code.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbSetLcNull() {
                // DataRow.IsNull is true only when the cell holds DBNull, so a cell holding a real
                // value such as 0 or false still reports not null.
                return this.IsNull(this.tabledtDynamic.bSetLcColumn);
            }
            
            /// <summary>
            /// Clears bSetLc by storing DBNull. After this call IsbSetLcNull returns true until a
            /// new value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbSetLcNull() {
                // Convert.DBNull is DBNull.Value, the marker DataRow uses for an empty cell. If
                // the column disallows nulls, DataRow rejects this assignment with an exception
                // instead of storing it.
                this[this.tabledtDynamic.bSetLcColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// dMaxLc and dMinLc are stored in separate columns and are tested and cleared
            /// independently, so code that needs both bounds must check both.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdMaxLcNull() {
                // A freshly added row whose dMaxLc was never assigned holds the column's default,
                // which reads as null here only if that default is DBNull.
                return this.IsNull(this.tabledtDynamic.dMaxLcColumn);
            }
            
            /// <summary>
            /// Empties dMaxLc without touching dMinLc. A row can therefore hold a lower bound with
            /// no upper one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdMaxLcNull() {
                this[this.tabledtDynamic.dMaxLcColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Counterpart of IsdMaxLcNull for the dMinLc column; it follows the same DBNull rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdMinLcNull() {
                return this.IsNull(this.tabledtDynamic.dMinLcColumn);
            }
            
            /// <summary>
            /// Clearing dMinLc leaves every other column of the row as it was.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdMinLcNull() {
                this[this.tabledtDynamic.dMinLcColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether bControlUnit holds DBNull. It does not look at cDynamicUnit, which
            /// is tested by its own method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbControlUnitNull() {
                return this.IsNull(this.tabledtDynamic.bControlUnitColumn);
            }
            
            /// <summary>
            /// Resets bControlUnit to DBNull through the indexer, so column-changing handlers on
            /// the table see this as an ordinary value change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbControlUnitNull() {
                this[this.tabledtDynamic.bControlUnitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// cDynamicUnit is tested separately from bControlUnit. A row can have either one set
            /// while the other is empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscDynamicUnitNull() {
                return this.IsNull(this.tabledtDynamic.cDynamicUnitColumn);
            }
            
            /// <summary>
            /// Writes DBNull into cDynamicUnit. A later IscDynamicUnitNull call on the same row
            /// returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDynamicUnitNull() {
                this[this.tabledtDynamic.cDynamicUnitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for bControlValue. It works the same way as the other dtDynamic tests, on
            /// the cell's current value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbControlValueNull() {
                return this.IsNull(this.tabledtDynamic.bControlValueColumn);
            }
            
            /// <summary>
            /// Stores DBNull in bControlValue. Calling it twice has the same effect as calling it
            /// once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbControlValueNull() {
                this[this.tabledtDynamic.bControlValueColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests whether cDynamicValue is DBNull, independently of bControlValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscDynamicValueNull() {
                return this.IsNull(this.tabledtDynamic.cDynamicValueColumn);
            }
            
            /// <summary>
            /// Empties cDynamicValue. Other columns, including bControlValue, keep their values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDynamicValueNull() {
                this[this.tabledtDynamic.cDynamicValueColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for dInvalidation. DataRow.IsNull throws if the row has been deleted and
            /// its current version is no longer available.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdInvalidationNull() {
                return this.IsNull(this.tabledtDynamic.dInvalidationColumn);
            }
            
            /// <summary>
            /// Clears dInvalidation. Like every SetXNull, it changes the row's current values and
            /// does not call AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdInvalidationNull() {
                this[this.tabledtDynamic.dInvalidationColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// dMax is a separate column from dMaxLc. Each one has its own null test and clear
            /// method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdMaxNull() {
                return this.IsNull(this.tabledtDynamic.dMaxColumn);
            }
            
            /// <summary>
            /// Clears dMax only. dMaxLc and dMin are left unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdMaxNull() {
                this[this.tabledtDynamic.dMaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for dMin, separate from dMinLc.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsdMinNull() {
                return this.IsNull(this.tabledtDynamic.dMinColumn);
            }
            
            /// <summary>
            /// Sets dMin to DBNull, so IsdMinNull returns true afterwards.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdMinNull() {
                this[this.tabledtDynamic.dMinColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether cLcControl is DBNull. An empty string counts as a value, not as
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IscLcControlNull() {
                return this.IsNull(this.tabledtDynamic.cLcControlColumn);
            }
            
            /// <summary>
            /// Clears cLcControl by writing DBNull, not an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcLcControlNull() {
                this[this.tabledtDynamic.cLcControlColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// bControlLc is the last dtDynamic column with a null pair here. It is tested like the
            /// others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsbControlLcNull() {
                return this.IsNull(this.tabledtDynamic.bControlLcColumn);
            }
            
            /// <summary>
            /// Resets bControlLc to DBNull through the typed table's column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbControlLcNull() {
                this[this.tabledtDynamic.bControlLcColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step through every member of this event-argument
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class dtDynamicRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Set once by the constructor and never reassigned, so Row always returns the row
            /// passed in.
            /// </summary>
            private dtDynamicRow eventRow;
            
            /// <summary>
            /// The DataRowAction describing what happened to the row, for example Add, Change or
            /// Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments as given, with no null check. A null row is kept as it is and
            /// later returned by Row.
            /// </summary>
            public dtDynamicRowChangeEvent(dsSys.dtDynamicRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Read-only access to the affected row; the class has no setter, so handlers cannot
            /// replace it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtDynamicRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Read-only access to the action captured at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

            /// <summary>
            /// Typed row for the dtErrorCode table. Its accessors read and write cells through the
            /// table reference cached in the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerStepThrough()]
            public class dtErrorCodeRow : global::System.Data.DataRow {
                
                /// <summary>
                /// Cached typed table, so each accessor reaches its column object directly instead
                /// of looking it up by name.
                /// </summary>
                private dtErrorCodeDataTable tabledtErrorCode;
                
                /// <summary>
                /// Internal, and a DataRow can only be built from a DataRowBuilder, so rows of this
                /// type come from the table's own row-creation path.
                /// </summary>
                internal dtErrorCodeRow(global::System.Data.DataRowBuilder rb) : 
                        base(rb) {
                    // The cast assumes the builder belongs to a dtErrorCodeDataTable. Any other
                    // table type makes it throw InvalidCastException.
                    this.tabledtErrorCode = ((dtErrorCodeDataTable)(this.Table));
                }
                
                /// <summary>
                /// Setting iCode boxes the int and stores it in iCodeColumn. For example, iCode = 5
                /// leaves a boxed 5 in that cell.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int iCode {
                    set {
                        this[this.tabledtErrorCode.iCodeColumn] = value;
                    }
                }
                
                /// <summary>
                /// The cText getter succeeds only when the cell holds a string. A DBNull cell is
                /// reported as StrongTypingException rather than as a null string.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string cText {
                    get {
                        try {
                            // The direct cast fails on DBNull. For example, after SetcTextNull,
                            // reading cText reaches the catch block below.
                            return ((string)(this[this.tabledtErrorCode.cTextColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            // Wraps the cast failure, keeping the original exception as
                            // InnerException so the cause stays visible to a caller.
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        // Writes the string into cTextColumn through the indexer, replacing any
                        // previous value or DBNull.
                        this[this.tabledtErrorCode.cTextColumn] = value;
                    }
                }
                
                /// <summary>
                /// Same guarded pattern as cText, applied to cTextEnColumn. Check IscTextEnNull
                /// first to avoid the exception.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string cTextEn {
                    get {
                        try {
                            // Throws InvalidCastException when the cell is DBNull; the catch below
                            // converts it.
                            return ((string)(this[this.tabledtErrorCode.cTextEnColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tabledtErrorCode.cTextEnColumn] = value;
                    }
                }
                
                /// <summary>
                /// Guarded getter for cTextBig. An empty cell makes it throw StrongTypingException,
                /// not return null.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string cTextBig {
                    get {
                        try {
                            // The cast fails only when the stored value is not a string, which for
                            // this column means DBNull.
                            return ((string)(this[this.tabledtErrorCode.cTextBigColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tabledtErrorCode.cTextBigColumn] = value;
                    }
                }
                
                /// <summary>
                /// Memo uses the same DBNull guard as the other optional text columns, and
                /// IsMemoNull tests it.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string Memo {
                    get {
                        try {
                            // Reading Memo on a row where SetMemoNull was called ends in the
                            // StrongTypingException below.
                            return ((string)(this[this.tabledtErrorCode.MemoColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tabledtErrorCode.MemoColumn] = value;
                    }
                }
                
                /// <summary>
                /// The controller_type getter has no try/catch. If the cell holds DBNull, the
                /// caller gets the raw InvalidCastException, not a StrongTypingException.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string controller_type {
                    get {
                        // The cast succeeds only when the cell holds a string.
                        return ((string)(this[this.tabledtErrorCode.controller_typeColumn]));
                    }
                    set {
                        this[this.tabledtErrorCode.controller_typeColumn] = value;
                    }
                }
                
                /// <summary>
                /// Lets callers check cText before reading it, since the getter throws on an empty
                /// cell.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IscTextNull() {
                    // Returns true right after SetcTextNull, and false after any string, including
                    // an empty one, has been assigned.
                    return this.IsNull(this.tabledtErrorCode.cTextColumn);
                }
                
                /// <summary>
                /// Empties cText. The next read through the cText getter throws
                /// StrongTypingException until a string is stored again.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetcTextNull() {
                    this[this.tabledtErrorCode.cTextColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for cTextEn. It is independent of cText, so one language column can be
                /// empty while the other is filled.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IscTextEnNull() {
                    return this.IsNull(this.tabledtErrorCode.cTextEnColumn);
                }
                
                /// <summary>
                /// Clears cTextEn only; cText and cTextBig keep their values.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetcTextEnNull() {
                    this[this.tabledtErrorCode.cTextEnColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test guarding the cTextBig getter.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IscTextBigNull() {
                    return this.IsNull(this.tabledtErrorCode.cTextBigColumn);
                }
                
                /// <summary>
                /// Stores DBNull in cTextBig, after which IscTextBigNull returns true.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetcTextBigNull() {
                    this[this.tabledtErrorCode.cTextBigColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test guarding the Memo getter.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsMemoNull() {
                    return this.IsNull(this.tabledtErrorCode.MemoColumn);
                }
                
                /// <summary>
                /// Empties Memo. Reading Memo afterwards throws until a new string is assigned.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetMemoNull() {
                    this[this.tabledtErrorCode.MemoColumn] = global::System.Convert.DBNull;
                }
            }
        
            /// <summary>
            /// Event arguments for dtErrorCode row changes, holding the row and its DataRowAction
            /// as a fixed pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerStepThrough()]
            public class dtErrorCodeRowChangeEvent : global::System.EventArgs {
                
                /// <summary>
                /// Row reference captured by the constructor and exposed read-only.
                /// </summary>
                private dtErrorCodeRow eventRow;
                
                /// <summary>
                /// Action captured by the constructor alongside the row.
                /// </summary>
                private global::System.Data.DataRowAction eventAction;
                
                /// <summary>
                /// No validation: both values are stored exactly as passed.
                /// </summary>
                public dtErrorCodeRowChangeEvent(dtErrorCodeRow row, global::System.Data.DataRowAction action) {
                    this.eventRow = row;
                    this.eventAction = action;
                }
                
                /// <summary>
                /// Returns the row passed to the constructor.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public dtErrorCodeRow Row {
                    get {
                        return this.eventRow;
                    }
                }
                
                /// <summary>
                /// Returns the DataRowAction passed to the constructor.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public global::System.Data.DataRowAction Action {
                    get {
                        return this.eventAction;
                    }
                }
            }
        
            /// <summary>
            /// Typed row for data_address. It has string columns such as cmodbus, csno and
            /// idaddress, many int columns that are set by property and tested with IsXNull, and a
            /// date-format string.
            /// </summary>
            [global::System.Diagnostics.DebuggerStepThrough()]
            public class data_addressRow : global::System.Data.DataRow {
                
                /// <summary>
                /// Cached data_address table, used by every accessor below to reach its column.
                /// </summary>
                private data_addressDataTable tabledata_address;
                
                /// <summary>
                /// Only the table's row-creation path supplies a DataRowBuilder, so callers obtain
                /// these rows from the table.
                /// </summary>
                internal data_addressRow(global::System.Data.DataRowBuilder rb) : 
                        base(rb) {
                    // The cast requires the row's table to be a data_addressDataTable, otherwise
                    // construction throws.
                    this.tabledata_address = ((data_addressDataTable)(this.Table));
                }
                
                /// <summary>
                /// Like dtErrorCode's controller_type, this getter has no DBNull guard, so an empty
                /// cell surfaces as InvalidCastException.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string controller_type {
                    get {
                        // The cast succeeds only when the cell holds a string.
                        return ((string)(this[this.tabledata_address.controller_typeColumn]));
                    }
                    set {
                        this[this.tabledata_address.controller_typeColumn] = value;
                    }
                }
                
                /// <summary>
                /// Guarded string getter: a DBNull cmodbus is reported as StrongTypingException.
                /// Test IscmodbusNull first.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string cmodbus {
                    get {
                        try {
                            // The cast throws on DBNull, which the catch block below rethrows as
                            // StrongTypingException.
                            return ((string)(this[this.tabledata_address.cmodbusColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tabledata_address.cmodbusColumn] = value;
                    }
                }
                
                /// <summary>
                /// Same guard for csno. An unset csno cannot be read as null, only detected with
                /// IscsnoNull.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string csno {
                    get {
                        try {
                            return ((string)(this[this.tabledata_address.csnoColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tabledata_address.csnoColumn] = value;
                    }
                }
                
                /// <summary>
                /// Guarded getter for idaddress. It follows the same DBNull rule as cmodbus and
                /// csno.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string idaddress {
                    get {
                        try {
                            return ((string)(this[this.tabledata_address.idaddressColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tabledata_address.idaddressColumn] = value;
                    }
                }
                
                /// <summary>
                /// adrJks starts a run of int setters. Each one boxes its value into its own column
                /// and has a matching IsXNull/SetXNull pair further down.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrJks {
                    set {
                        // For example, adrJks = 100 stores a boxed 100, and IsadrJksNull then
                        // returns false.
                        this[this.tabledata_address.adrJksColumn] = value;
                    }
                }
                
                /// <summary>
                /// adrJke is stored in a separate column from adrJks, and the two are set and
                /// cleared independently.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrJke {
                    set {
                        this[this.tabledata_address.adrJkeColumn] = value;
                    }
                }
                
                /// <summary>
                /// Writes adrSets. Assigning 0 stores a real zero, which is different from clearing
                /// the cell with SetadrSetsNull.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrSets {
                    set {
                        this[this.tabledata_address.adrSetsColumn] = value;
                    }
                }
                
                /// <summary>
                /// Writes adrSete into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrSete {
                    set {
                        this[this.tabledata_address.adrSeteColumn] = value;
                    }
                }
                
                /// <summary>
                /// Writes adrAdjs; it has the same boxing and null rules as the other address ints.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrAdjs {
                    set {
                        this[this.tabledata_address.adrAdjsColumn] = value;
                    }
                }
                
                /// <summary>
                /// Writes adrAdje into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrAdje {
                    set {
                        this[this.tabledata_address.adrAdjeColumn] = value;
                    }
                }
                
                /// <summary>
                /// The 1-suffixed setters repeat the Jks/Jke/Sets/Sete/Adjs/Adje set on separate
                /// columns. Each pair of columns is independent of the unsuffixed and 2-suffixed
                /// ones.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrJks1 {
                    set {
                        // Stores adrJks1 without touching adrJks or adrJks2.
                        this[this.tabledata_address.adrJks1Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrJke1 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrJke1 {
                    set {
                        this[this.tabledata_address.adrJke1Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrSets1 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrSets1 {
                    set {
                        this[this.tabledata_address.adrSets1Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrSete1 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrSete1 {
                    set {
                        this[this.tabledata_address.adrSete1Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrAdjs1 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrAdjs1 {
                    set {
                        this[this.tabledata_address.adrAdjs1Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrAdje1 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrAdje1 {
                    set {
                        this[this.tabledata_address.adrAdje1Column] = value;
                    }
                }
                
                /// <summary>
                /// The 2-suffixed setters form a third copy of the same six columns.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrJks2 {
                    set {
                        // Stores adrJks2, leaving adrJks and adrJks1 as they were.
                        this[this.tabledata_address.adrJks2Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrJke2 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrJke2 {
                    set {
                        this[this.tabledata_address.adrJke2Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrSets2 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrSets2 {
                    set {
                        this[this.tabledata_address.adrSets2Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrSete2 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrSete2 {
                    set {
                        this[this.tabledata_address.adrSete2Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrAdjs2 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrAdjs2 {
                    set {
                        this[this.tabledata_address.adrAdjs2Column] = value;
                    }
                }
                
                /// <summary>
                /// Stores adrAdje2 in its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrAdje2 {
                    set {
                        this[this.tabledata_address.adrAdje2Column] = value;
                    }
                }
                
                /// <summary>
                /// iWlen and iRlen are stored as separate int columns, each with its own null pair
                /// below.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int iWlen {
                    set {
                        this[this.tabledata_address.iWlenColumn] = value;
                    }
                }
                
                /// <summary>
                /// Stores iRlen. A negative or zero value is stored as given; nothing here checks
                /// the range.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int iRlen {
                    set {
                        this[this.tabledata_address.iRlenColumn] = value;
                    }
                }
                
                /// <summary>
                /// adrDateTime is an int column, while cDtFormat below is a separate string column
                /// that is set and tested on its own.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int adrDateTime {
                    set {
                        this[this.tabledata_address.adrDateTimeColumn] = value;
                    }
                }
                
                /// <summary>
                /// Guarded getter for cDtFormat: an empty cell raises StrongTypingException rather
                /// than returning null.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string cDtFormat {
                    get {
                        try {
                            // The cast fails on DBNull, and the catch below wraps the failure.
                            return ((string)(this[this.tabledata_address.cDtFormatColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tabledata_address.cDtFormatColumn] = value;
                    }
                }
                
                /// <summary>
                /// Null test for cmodbus. Call it before the cmodbus getter to avoid its exception.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IscmodbusNull() {
                    return this.IsNull(this.tabledata_address.cmodbusColumn);
                }
                
                /// <summary>
                /// Clears cmodbus. The cmodbus getter throws afterwards until a new string is
                /// stored.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetcmodbusNull() {
                    this[this.tabledata_address.cmodbusColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for csno, which guards the csno getter.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IscsnoNull() {
                    return this.IsNull(this.tabledata_address.csnoColumn);
                }
                
                /// <summary>
                /// Clears csno by writing DBNull.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetcsnoNull() {
                    this[this.tabledata_address.csnoColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for idaddress.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsidaddressNull() {
                    return this.IsNull(this.tabledata_address.idaddressColumn);
                }
                
                /// <summary>
                /// Stores DBNull in idaddress, after which IsidaddressNull returns true.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetidaddressNull() {
                    this[this.tabledata_address.idaddressColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// From here on each address int has an IsXNull/SetXNull pair. IsNull is true only
                /// for DBNull, so a stored 0 reports false.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrJksNull() {
                    return this.IsNull(this.tabledata_address.adrJksColumn);
                }
                
                /// <summary>
                /// Clears adrJks. It becomes DBNull, which is a different state from holding 0.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrJksNull() {
                    this[this.tabledata_address.adrJksColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrJke.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrJkeNull() {
                    return this.IsNull(this.tabledata_address.adrJkeColumn);
                }
                
                /// <summary>
                /// Clears adrJke only.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrJkeNull() {
                    this[this.tabledata_address.adrJkeColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrSets.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrSetsNull() {
                    return this.IsNull(this.tabledata_address.adrSetsColumn);
                }
                
                /// <summary>
                /// Clears adrSets.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrSetsNull() {
                    this[this.tabledata_address.adrSetsColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrSete.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrSeteNull() {
                    return this.IsNull(this.tabledata_address.adrSeteColumn);
                }
                
                /// <summary>
                /// Clears adrSete.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrSeteNull() {
                    this[this.tabledata_address.adrSeteColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrAdjs.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrAdjsNull() {
                    return this.IsNull(this.tabledata_address.adrAdjsColumn);
                }
                
                /// <summary>
                /// Clears adrAdjs.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrAdjsNull() {
                    this[this.tabledata_address.adrAdjsColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrAdje.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrAdjeNull() {
                    return this.IsNull(this.tabledata_address.adrAdjeColumn);
                }
                
                /// <summary>
                /// Clears adrAdje.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrAdjeNull() {
                    this[this.tabledata_address.adrAdjeColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for the 1-suffixed adrJks1, independent of adrJks.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrJks1Null() {
                    return this.IsNull(this.tabledata_address.adrJks1Column);
                }
                
                /// <summary>
                /// Clears adrJks1 while adrJks keeps its value.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrJks1Null() {
                    this[this.tabledata_address.adrJks1Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrJke1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrJke1Null() {
                    return this.IsNull(this.tabledata_address.adrJke1Column);
                }
                
                /// <summary>
                /// Clears adrJke1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrJke1Null() {
                    this[this.tabledata_address.adrJke1Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrSets1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrSets1Null() {
                    return this.IsNull(this.tabledata_address.adrSets1Column);
                }
                
                /// <summary>
                /// Clears adrSets1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrSets1Null() {
                    this[this.tabledata_address.adrSets1Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrSete1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrSete1Null() {
                    return this.IsNull(this.tabledata_address.adrSete1Column);
                }
                
                /// <summary>
                /// Clears adrSete1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrSete1Null() {
                    this[this.tabledata_address.adrSete1Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrAdjs1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrAdjs1Null() {
                    return this.IsNull(this.tabledata_address.adrAdjs1Column);
                }
                
                /// <summary>
                /// Clears adrAdjs1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrAdjs1Null() {
                    this[this.tabledata_address.adrAdjs1Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrAdje1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrAdje1Null() {
                    return this.IsNull(this.tabledata_address.adrAdje1Column);
                }
                
                /// <summary>
                /// Clears adrAdje1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrAdje1Null() {
                    this[this.tabledata_address.adrAdje1Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrJks2, independent of the other Jks columns.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrJks2Null() {
                    return this.IsNull(this.tabledata_address.adrJks2Column);
                }
                
                /// <summary>
                /// Clears adrJks2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrJks2Null() {
                    this[this.tabledata_address.adrJks2Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrJke2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrJke2Null() {
                    return this.IsNull(this.tabledata_address.adrJke2Column);
                }
                
                /// <summary>
                /// Clears adrJke2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrJke2Null() {
                    this[this.tabledata_address.adrJke2Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrSets2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrSets2Null() {
                    return this.IsNull(this.tabledata_address.adrSets2Column);
                }
                
                /// <summary>
                /// Clears adrSets2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrSets2Null() {
                    this[this.tabledata_address.adrSets2Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrSete2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrSete2Null() {
                    return this.IsNull(this.tabledata_address.adrSete2Column);
                }
                
                /// <summary>
                /// Clears adrSete2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrSete2Null() {
                    this[this.tabledata_address.adrSete2Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrAdjs2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrAdjs2Null() {
                    return this.IsNull(this.tabledata_address.adrAdjs2Column);
                }
                
                /// <summary>
                /// Clears adrAdjs2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrAdjs2Null() {
                    this[this.tabledata_address.adrAdjs2Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrAdje2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrAdje2Null() {
                    return this.IsNull(this.tabledata_address.adrAdje2Column);
                }
                
                /// <summary>
                /// Clears adrAdje2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrAdje2Null() {
                    this[this.tabledata_address.adrAdje2Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for iWlen. For example, after iWlen = 4 it returns false, and after
                /// SetiWlenNull it returns true.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsiWlenNull() {
                    return this.IsNull(this.tabledata_address.iWlenColumn);
                }
                
                /// <summary>
                /// Clears iWlen without affecting iRlen.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetiWlenNull() {
                    this[this.tabledata_address.iWlenColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for iRlen.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsiRlenNull() {
                    return this.IsNull(this.tabledata_address.iRlenColumn);
                }
                
                /// <summary>
                /// Clears iRlen.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetiRlenNull() {
                    this[this.tabledata_address.iRlenColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for adrDateTime, separate from the cDtFormat test below.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsadrDateTimeNull() {
                    return this.IsNull(this.tabledata_address.adrDateTimeColumn);
                }
                
                /// <summary>
                /// Clears adrDateTime; cDtFormat keeps its value.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetadrDateTimeNull() {
                    this[this.tabledata_address.adrDateTimeColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test guarding the cDtFormat getter.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IscDtFormatNull() {
                    return this.IsNull(this.tabledata_address.cDtFormatColumn);
                }
                
                /// <summary>
                /// Clears cDtFormat. Reading it afterwards throws StrongTypingException until a
                /// string is assigned.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetcDtFormatNull() {
                    this[this.tabledata_address.cDtFormatColumn] = global::System.Convert.DBNull;
                }
            }
        
            /// <summary>
            /// Event arguments pairing a data_addressRow with the DataRowAction applied to it.
            /// </summary>
            [global::System.Diagnostics.DebuggerStepThrough()]
            public class data_addressRowChangeEvent : global::System.EventArgs {
                
                /// <summary>
                /// Row captured at construction and exposed through Row.
                /// </summary>
                private data_addressRow eventRow;
                
                /// <summary>
                /// Action captured at construction and exposed through Action.
                /// </summary>
                private global::System.Data.DataRowAction eventAction;
                
                /// <summary>
                /// Stores both arguments with no validation.
                /// </summary>
                public data_addressRowChangeEvent(data_addressRow row, global::System.Data.DataRowAction action) {
                    this.eventRow = row;
                    this.eventAction = action;
                }
                
                /// <summary>
                /// Returns the row given to the constructor.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public data_addressRow Row {
                    get {
                        return this.eventRow;
                    }
                }
                
                /// <summary>
                /// Returns the action given to the constructor.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public global::System.Data.DataRowAction Action {
                    get {
                        return this.eventAction;
                    }
                }
            }
        
            [global::System.Diagnostics.DebuggerStepThrough()]
            public partial class readdataRow : global::System.Data.DataRow {
                
                /// <summary>
                /// Cached readdata table, through which addr, dalen, rdata and the numbered r
                /// columns are reached.
                /// </summary>
                private readdataDataTable tablereaddata;
                
                /// <summary>
                /// Created only from a DataRowBuilder, so readdata rows come from the table itself.
                /// </summary>
                internal readdataRow(global::System.Data.DataRowBuilder rb) : 
                        base(rb) {
                    // The cast requires a readdataDataTable and throws for any other table type.
                    this.tablereaddata = ((readdataDataTable)(this.Table));
                }
                
                /// <summary>
                /// The addr getter has no DBNull guard. An empty addr cell raises
                /// InvalidCastException directly.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string addr {
                    get {
                        // The cast succeeds only when the cell holds a string.
                        return ((string)(this[this.tablereaddata.addrColumn]));
                    }
                    set {
                        this[this.tablereaddata.addrColumn] = value;
                    }
                }
                
                /// <summary>
                /// Stores dalen as a boxed int. IsdalenNull tells whether it has been set.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int dalen {
                    set {
                        this[this.tablereaddata.dalenColumn] = value;
                    }
                }
                
                /// <summary>
                /// Guarded getter for rdata: a DBNull cell is reported as StrongTypingException, so
                /// check IsrdataNull first.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public string rdata {
                    get {
                        try {
                            // The cast fails on DBNull, and the catch below wraps the failure.
                            return ((string)(this[this.tablereaddata.rdataColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                        }
                    }
                    set {
                        this[this.tablereaddata.rdataColumn] = value;
                    }
                }
                
                /// <summary>
                /// r0 starts a run of numbered int setters, r0 through r15, each writing only its
                /// own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r0 {
                    set {
                        // For example, r0 = 7 stores a boxed 7 in r0Column; the other r columns
                        // are unchanged.
                        this[this.tablereaddata.r0Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r1 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r1 {
                    set {
                        this[this.tablereaddata.r1Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r2 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r2 {
                    set {
                        this[this.tablereaddata.r2Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r3 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r3 {
                    set {
                        this[this.tablereaddata.r3Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r4 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r4 {
                    set {
                        this[this.tablereaddata.r4Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r5 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r5 {
                    set {
                        this[this.tablereaddata.r5Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r6 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r6 {
                    set {
                        this[this.tablereaddata.r6Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r7 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r7 {
                    set {
                        this[this.tablereaddata.r7Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r8 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r8 {
                    set {
                        this[this.tablereaddata.r8Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r9 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r9 {
                    set {
                        this[this.tablereaddata.r9Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r10 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r10 {
                    set {
                        this[this.tablereaddata.r10Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r11 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r11 {
                    set {
                        this[this.tablereaddata.r11Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r12 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r12 {
                    set {
                        this[this.tablereaddata.r12Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r13 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r13 {
                    set {
                        this[this.tablereaddata.r13Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r14 into its own column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r14 {
                    set {
                        this[this.tablereaddata.r14Column] = value;
                    }
                }
                
                /// <summary>
                /// Writes r15, the last numbered column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public int r15 {
                    set {
                        this[this.tablereaddata.r15Column] = value;
                    }
                }
                
                /// <summary>
                /// Null test for dalen. A stored 0 reports false; only DBNull reports true.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsdalenNull() {
                    return this.IsNull(this.tablereaddata.dalenColumn);
                }
                
                /// <summary>
                /// Clears dalen by storing DBNull.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetdalenNull() {
                    this[this.tablereaddata.dalenColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test that guards the rdata getter against its StrongTypingException.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool IsrdataNull() {
                    return this.IsNull(this.tablereaddata.rdataColumn);
                }
                
                /// <summary>
                /// Clears rdata. The rdata getter throws afterwards until a string is stored.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void SetrdataNull() {
                    this[this.tablereaddata.rdataColumn] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r0. The numbered null pairs below follow the same DBNull rule.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr0Null() {
                    return this.IsNull(this.tablereaddata.r0Column);
                }
                
                /// <summary>
                /// Clears r0 only.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr0Null() {
                    this[this.tablereaddata.r0Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr1Null() {
                    return this.IsNull(this.tablereaddata.r1Column);
                }
                
                /// <summary>
                /// Clears r1.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr1Null() {
                    this[this.tablereaddata.r1Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr2Null() {
                    return this.IsNull(this.tablereaddata.r2Column);
                }
                
                /// <summary>
                /// Clears r2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr2Null() {
                    this[this.tablereaddata.r2Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r3.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr3Null() {
                    return this.IsNull(this.tablereaddata.r3Column);
                }
                
                /// <summary>
                /// Clears r3.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr3Null() {
                    this[this.tablereaddata.r3Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r4.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr4Null() {
                    return this.IsNull(this.tablereaddata.r4Column);
                }
                
                /// <summary>
                /// Clears r4.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr4Null() {
                    this[this.tablereaddata.r4Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r5.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr5Null() {
                    return this.IsNull(this.tablereaddata.r5Column);
                }
                
                /// <summary>
                /// Clears r5.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr5Null() {
                    this[this.tablereaddata.r5Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r6.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr6Null() {
                    return this.IsNull(this.tablereaddata.r6Column);
                }
                
                /// <summary>
                /// Clears r6.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr6Null() {
                    this[this.tablereaddata.r6Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r7.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr7Null() {
                    return this.IsNull(this.tablereaddata.r7Column);
                }
                
                /// <summary>
                /// Clears r7.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr7Null() {
                    this[this.tablereaddata.r7Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r8.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr8Null() {
                    return this.IsNull(this.tablereaddata.r8Column);
                }
                
                /// <summary>
                /// Clears r8.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr8Null() {
                    this[this.tablereaddata.r8Column] = global::System.Convert.DBNull;
                }
                
                /// <summary>
                /// Null test for r9.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                public bool Isr9Null() {
                    return this.IsNull(this.tablereaddata.r9Column);
                }
                
                /// <summary>
                /// Clears r9 by writing DBNull into r9Column.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void Setr9Null() {
                    this[this.tablereaddata.r9Column] = global::System.Convert.DBNull;
                }
            }
    }
}
