/*
 * Defines part of a typed ADO.NET data set, dsSys, with three nested tables: dtType (row events
 * and their raise helpers), dtLamp (a full 23-column schema keyed by controller_type plus
 * cLampId), and dtAdr (its column handles and typed events). In dtLamp a new table builds its
 * columns in InitClass, while a table built from another table or cloned rebinds the column fields
 * by name in InitVars. The typed column accessors are only usable after one of these has run. Rows
 * come from NewRow, which NewRowFromBuilder turns into dtLampRow objects; values are loaded
 * positionally through ItemArray and then added to Rows. DataTable's change notifications are then
 * forwarded to typed events that carry the typed row.
 */
namespace Meter {
    using System;
    using System.Data;
    public partial class dsSys : DataSet {
        public partial class dtTypeDataTable : DataTable, System.Collections.IEnumerable {
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once rather than marking it
            /// Deleted, so no pending deletion remains for a later update to see.
            /// </summary>
            public void RemovedtTypeRow(dsSys.dtTypeRow row) {
                this.Rows.Remove(row);
            }
            /// <summary>
            /// The add and remove accessors rebuild the handler list with Delegate.Combine and
            /// Delegate.Remove. Synchronized locks on this table instance, so two threads
            /// subscribing at the same moment cannot both read the old list and lose one handler.
            /// Removing the last handler leaves the field null, which is why the raise methods
            /// check for null first.
            /// </summary>
            public event dtTypeRowChangeEventHandler dtTypeRowChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.dtTypeRowChangedEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Combine(this.dtTypeRowChangedEvent, value)));
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.dtTypeRowChangedEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Remove(this.dtTypeRowChangedEvent, value)));
                }
            }
            /// <summary>
            /// Fires dtTypeRowChanged with a sender chosen by the caller, under the same instance
            /// lock as the accessors, so the list cannot be swapped by add or remove while it is
            /// checked and invoked. With no subscribers nothing happens.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtTypeRowChanged(object sender, dsSys.dtTypeRowChangeEvent e) {
                if ((this.dtTypeRowChangedEvent != null)) {
                    this.dtTypeRowChangedEvent(sender, e);
                }
            }
            /// <summary>
            /// Same synchronized add/remove pattern as dtTypeRowChanged, kept in its own delegate
            /// field so the changing and changed subscribers are independent lists.
            /// </summary>
            public event dtTypeRowChangeEventHandler dtTypeRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.dtTypeRowChangingEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Combine(this.dtTypeRowChangingEvent, value)));
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.dtTypeRowChangingEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Remove(this.dtTypeRowChangingEvent, value)));
                }
            }
            /// <summary>
            /// Same locking as raise_dtTypeRowChanged. Only this method fires dtTypeRowChanging
            /// through the dtTypeRowChangingEvent field.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtTypeRowChanging(object sender, dsSys.dtTypeRowChangeEvent e) {
                // A null field means no handler is subscribed, or all of them have been removed.
                if ((this.dtTypeRowChangingEvent != null)) {
                    this.dtTypeRowChangingEvent(sender, e);
                }
            }
            /// <summary>
            /// Uses the same locking accessor pattern as the other dtType events, backed by
            /// dtTypeRowDeletedEvent.
            /// </summary>
            public event dtTypeRowChangeEventHandler dtTypeRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.dtTypeRowDeletedEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Combine(this.dtTypeRowDeletedEvent, value)));
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.dtTypeRowDeletedEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Remove(this.dtTypeRowDeletedEvent, value)));
                }
            }
            /// <summary>
            /// Invoked under the instance lock. When the list holds several handlers they run in
            /// subscription order, and an exception from one stops the rest.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtTypeRowDeleted(object sender, dsSys.dtTypeRowChangeEvent e) {
                if ((this.dtTypeRowDeletedEvent != null)) {
                    this.dtTypeRowDeletedEvent(sender, e);
                }
            }
            /// <summary>
            /// Uses the same locking accessor pattern again, backed by dtTypeRowDeletingEvent.
            /// </summary>
            public event dtTypeRowChangeEventHandler dtTypeRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.dtTypeRowDeletingEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Combine(this.dtTypeRowDeletingEvent, value)));
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.dtTypeRowDeletingEvent = ((dtTypeRowChangeEventHandler)(System.Delegate.Remove(this.dtTypeRowDeletingEvent, value)));
                }
            }
            /// <summary>
            /// Mirrors raise_dtTypeRowDeleted for the deleting event, and likewise skips the call
            /// when nothing is subscribed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtTypeRowDeleting(object sender, dsSys.dtTypeRowChangeEvent e) {
                if ((this.dtTypeRowDeletingEvent != null)) {
                    this.dtTypeRowDeletingEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this class's members instead of into
        /// them.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class dtLampDataTable : DataTable, System.Collections.IEnumerable {
            /// <summary>
            /// These fields are cached handles to the table's columns. InitClass sets them when it
            /// creates the schema, and InitVars sets them by looking the columns up by name. A
            /// field stays null if InitVars finds no column with that name.
            /// </summary>
            private System.Data.DataColumn columncLampId;
            private System.Data.DataColumn columncTxtCn;
            private System.Data.DataColumn columncTxtEn;
            private System.Data.DataColumn columncTxtBig;
            private System.Data.DataColumn columniAdress;
            private System.Data.DataColumn columniBit;
            private System.Data.DataColumn columnbH;
            private System.Data.DataColumn columnbDisp;
            private System.Data.DataColumn columncBackColor;
            private System.Data.DataColumn columncMemo;
            /// <summary>
            /// Together with cLampId this column forms the primary key declared in InitClass, and
            /// it must be non-null in every row.
            /// </summary>
            private System.Data.DataColumn columncontroller_type;
            private System.Data.DataColumn columncImageLight;
            private System.Data.DataColumn columncBackgroundImage;
            private System.Data.DataColumn columniHeight;
            /// <summary>
            /// Unlike iHeight, this column is typed string, and AdddtLampRow takes its iWidth
            /// argument as a string to match.
            /// </summary>
            private System.Data.DataColumn columniWidth;
            private System.Data.DataColumn columnbButton;
            private System.Data.DataColumn columniDispNumber;
            private System.Data.DataColumn columniButtonAdress;
            private System.Data.DataColumn columniButtonCode;
            private System.Data.DataColumn columniAdress1;
            private System.Data.DataColumn columniBit1;
            private System.Data.DataColumn columniAdress2;
            private System.Data.DataColumn columniBit2;
            /// <summary>
            /// Copies only table-level settings (name, case sensitivity, locale, XML namespace and
            /// prefix, minimum capacity) from the given table; no columns, constraints or rows are
            /// copied here.
            /// </summary>
            internal dtLampDataTable(System.Data.DataTable table) : 
                    base(table.TableName) {
                // InitVars runs before any schema is added by this constructor, so the column
                // fields point only at columns that base.Columns already holds under the expected
                // names.
                this.InitVars();
                // Case sensitivity and locale govern string comparison in Rows.Find and in the
                // unique key. Copying them keeps key lookups behaving the same as in the source
                // table.
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            /// <summary>
            /// Builds a complete empty table named dtLamp, with all 23 columns and the primary key,
            /// by calling InitClass.
            /// </summary>
            internal dtLampDataTable() : 
                    base("dtLamp") {
                this.InitClass();
            }

            /// <summary>
            /// Equals Rows.Count, which includes rows marked Deleted that are not yet accepted.
            /// Browsable(false) hides it from property grids.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal accessors return the cached column objects, so typed code can index rows by
            /// column without a name lookup each time.
            /// </summary>
            internal System.Data.DataColumn cLampIdColumn {
                get {
                    return this.columncLampId;
                }
            }

            internal System.Data.DataColumn cTxtCnColumn {
                get {
                    return this.columncTxtCn;
                }
            }

            internal System.Data.DataColumn cTxtEnColumn {
                get {
                    return this.columncTxtEn;
                }
            }

            internal System.Data.DataColumn cTxtBigColumn {
                get {
                    return this.columncTxtBig;
                }
            }

            internal System.Data.DataColumn iAdressColumn {
                get {
                    return this.columniAdress;
                }
            }

            internal System.Data.DataColumn iBitColumn {
                get {
                    return this.columniBit;
                }
            }

            internal System.Data.DataColumn bHColumn {
                get {
                    return this.columnbH;
                }
            }

            internal System.Data.DataColumn bDispColumn {
                get {
                    return this.columnbDisp;
                }
            }

            internal System.Data.DataColumn cBackColorColumn {
                get {
                    return this.columncBackColor;
                }
            }

            internal System.Data.DataColumn cMemoColumn {
                get {
                    return this.columncMemo;
                }
            }

            internal System.Data.DataColumn controller_typeColumn {
                get {
                    return this.columncontroller_type;
                }
            }

            internal System.Data.DataColumn cImageLightColumn {
                get {
                    return this.columncImageLight;
                }
            }

            internal System.Data.DataColumn cBackgroundImageColumn {
                get {
                    return this.columncBackgroundImage;
                }
            }

            internal System.Data.DataColumn iHeightColumn {
                get {
                    return this.columniHeight;
                }
            }

            internal System.Data.DataColumn iWidthColumn {
                get {
                    return this.columniWidth;
                }
            }

            internal System.Data.DataColumn bButtonColumn {
                get {
                    return this.columnbButton;
                }
            }

            internal System.Data.DataColumn iDispNumberColumn {
                get {
                    return this.columniDispNumber;
                }
            }

            internal System.Data.DataColumn iButtonAdressColumn {
                get {
                    return this.columniButtonAdress;
                }
            }

            internal System.Data.DataColumn iButtonCodeColumn {
                get {
                    return this.columniButtonCode;
                }
            }

            internal System.Data.DataColumn iAdress1Column {
                get {
                    return this.columniAdress1;
                }
            }

            internal System.Data.DataColumn iBit1Column {
                get {
                    return this.columniBit1;
                }
            }

            internal System.Data.DataColumn iAdress2Column {
                get {
                    return this.columniAdress2;
                }
            }

            internal System.Data.DataColumn iBit2Column {
                get {
                    return this.columniBit2;
                }
            }

            /// <summary>
            /// Casts the row at the given position in Rows. An index outside 0..Count-1 throws as
            /// Rows[index] does.
            /// </summary>
            public dtLampRow this[int index] {
                get {
                    return ((dtLampRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// These typed events are raised by the OnRow* overrides below with this table as
            /// sender, and carry the row already cast to dtLampRow.
            /// </summary>
            public event dtLampRowChangeEventHandler dtLampRowChanged;
            public event dtLampRowChangeEventHandler dtLampRowChanging;
            public event dtLampRowChangeEventHandler dtLampRowDeleted;
            public event dtLampRowChangeEventHandler dtLampRowDeleting;
            /// <summary>
            /// Builds a row and adds it in one call; it returns the attached row. It throws
            /// ConstraintException when the (controller_type, cLampId) pair is already present, and
            /// throws if either key value is null.
            /// </summary>
            public dtLampRow AdddtLampRow(string cLampId, string cTxtCn, string cTxtEn, string cTxtBig, int iAdress, int iBit, bool bH, bool bDisp, string cBackColor, string cMemo, string controller_type, string cImageLight, string cBackgroundImage, int iHeight, string iWidth, bool bButton, int iDispNumber, int iButtonAdress, int iButtonCode, int iAdress1, int iBit1, int iAdress2, int iBit2) {
                dtLampRow rowdtLampRow = ((dtLampRow)(this.NewRow()));
                // The values must stay in the exact column order created by InitClass, because
                // ItemArray assigns by position. For example, the fifth entry, iAdress, lands in
                // the fifth column, iAdress. Adding or reordering a column without changing this
                // list shifts every later value.
                object[] columnValuesArray = new object[] {
                        cLampId,
                        cTxtCn,
                        cTxtEn,
                        cTxtBig,
                        iAdress,
                        iBit,
                        bH,
                        bDisp,
                        cBackColor,
                        cMemo,
                        controller_type,
                        cImageLight,
                        cBackgroundImage,
                        iHeight,
                        iWidth,
                        bButton,
                        iDispNumber,
                        iButtonAdress,
                        iButtonCode,
                        iAdress1,
                        iBit1,
                        iAdress2,
                        iBit2};
                // Assigning ItemArray converts each value to its column's type and throws if a
                // value cannot be converted.
                rowdtLampRow.ItemArray = columnValuesArray;
                // Adding the row is the step that checks the unique key and non-null rules and
                // raises RowChanging and RowChanged with action Add.
                this.Rows.Add(rowdtLampRow);
                return rowdtLampRow;
            }

            /// <summary>
            /// Adds a row made earlier by NewdtLampRow. The same key checks apply, and a row that
            /// already belongs to a table is rejected.
            /// </summary>
            public void AdddtLampRow(dtLampRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Looks up one row by its composite primary key. It returns null when no row matches,
            /// for example when a controller_type exists but that cLampId does not exist under it.
            /// </summary>
            public dtLampRow FindBycontroller_typecLampId(string controller_type, string cLampId) {
                // Rows.Find matches these values by position against PrimaryKey, which InitClass
                // sets to controller_type first and cLampId second, so this order must not change.
                object[] findTypes = new object[] {
                        controller_type,
                        cLampId};
                return ((dtLampRow)(this.Rows.Find(findTypes)));
            }

            /// <summary>
            /// Enumerates Rows directly, so foreach over the table yields dtLampRow objects as
            /// plain objects, including rows marked Deleted and not yet accepted.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Returns an empty copy of the schema, with no rows.
            /// </summary>
            public override DataTable Clone() {
                // base.Clone builds the copy through CreateInstance, so the cast to
                // dtLampDataTable holds, and then gives the copy its own column objects.
                dtLampDataTable cln = ((dtLampDataTable)(base.Clone()));
                // Without this rebinding, the copy's column fields would not refer to the column
                // objects the copy actually holds, and the typed accessors would hand out the
                // wrong columns.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this whenever it needs a fresh table of the same kind, for example
            /// in Clone, so a derived copy is a dtLampDataTable and not a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new dtLampDataTable();
            }

            /// <summary>
            /// Rebinds every column field by name for a table whose columns were built elsewhere.
            /// The names here must match the ones InitClass uses, or the fields stay null.
            /// </summary>
            internal void InitVars() {
                this.columncLampId = base.Columns["cLampId"];
                this.columncTxtCn = base.Columns["cTxtCn"];
                this.columncTxtEn = base.Columns["cTxtEn"];
                this.columncTxtBig = base.Columns["cTxtBig"];
                this.columniAdress = base.Columns["iAdress"];
                this.columniBit = base.Columns["iBit"];
                this.columnbH = base.Columns["bH"];
                this.columnbDisp = base.Columns["bDisp"];
                this.columncBackColor = base.Columns["cBackColor"];
                this.columncMemo = base.Columns["cMemo"];
                this.columncontroller_type = base.Columns["controller_type"];
                this.columncImageLight = base.Columns["cImageLight"];
                this.columncBackgroundImage = base.Columns["cBackgroundImage"];
                this.columniHeight = base.Columns["iHeight"];
                this.columniWidth = base.Columns["iWidth"];
                this.columnbButton = base.Columns["bButton"];
                this.columniDispNumber = base.Columns["iDispNumber"];
                this.columniButtonAdress = base.Columns["iButtonAdress"];
                this.columniButtonCode = base.Columns["iButtonCode"];
                this.columniAdress1 = base.Columns["iAdress1"];
                this.columniBit1 = base.Columns["iBit1"];
                this.columniAdress2 = base.Columns["iAdress2"];
                this.columniBit2 = base.Columns["iBit2"];
            }

            /// <summary>
            /// Creates all columns in a fixed order, which AdddtLampRow relies on. It then declares
            /// the composite primary key and the non-null rules.
            /// </summary>
            private void InitClass() {
                // MappingType.Element writes each column as a child element when the table is
                // serialized to XML. A null expression means the column holds plain stored values.
                this.columncLampId = new System.Data.DataColumn("cLampId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncLampId);
                this.columncTxtCn = new System.Data.DataColumn("cTxtCn", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncTxtCn);
                this.columncTxtEn = new System.Data.DataColumn("cTxtEn", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncTxtEn);
                this.columncTxtBig = new System.Data.DataColumn("cTxtBig", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncTxtBig);
                this.columniAdress = new System.Data.DataColumn("iAdress", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniAdress);
                this.columniBit = new System.Data.DataColumn("iBit", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniBit);
                this.columnbH = new System.Data.DataColumn("bH", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnbH);
                this.columnbDisp = new System.Data.DataColumn("bDisp", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnbDisp);
                this.columncBackColor = new System.Data.DataColumn("cBackColor", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncBackColor);
                this.columncMemo = new System.Data.DataColumn("cMemo", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncMemo);
                this.columncontroller_type = new System.Data.DataColumn("controller_type", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncontroller_type);
                this.columncImageLight = new System.Data.DataColumn("cImageLight", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncImageLight);
                this.columncBackgroundImage = new System.Data.DataColumn("cBackgroundImage", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncBackgroundImage);
                this.columniHeight = new System.Data.DataColumn("iHeight", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniHeight);
                // The iWidth column is declared with the string type; iHeight just above is int.
                this.columniWidth = new System.Data.DataColumn("iWidth", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniWidth);
                this.columnbButton = new System.Data.DataColumn("bButton", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnbButton);
                this.columniDispNumber = new System.Data.DataColumn("iDispNumber", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniDispNumber);
                this.columniButtonAdress = new System.Data.DataColumn("iButtonAdress", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniButtonAdress);
                this.columniButtonCode = new System.Data.DataColumn("iButtonCode", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniButtonCode);
                this.columniAdress1 = new System.Data.DataColumn("iAdress1", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniAdress1);
                this.columniBit1 = new System.Data.DataColumn("iBit1", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniBit1);
                this.columniAdress2 = new System.Data.DataColumn("iAdress2", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniAdress2);
                this.columniBit2 = new System.Data.DataColumn("iBit2", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniBit2);
                // The true argument makes dsSysKey6 the table's primary key, in the order
                // controller_type then cLampId. A duplicate pair is then rejected on add or edit,
                // and Rows.Find works.
                this.Constraints.Add(new System.Data.UniqueConstraint("dsSysKey6", new System.Data.DataColumn[] {
                                this.columncontroller_type,
                                this.columncLampId}, true));
                // The two key columns refuse DBNull, so a row with a missing cLampId or
                // controller_type cannot be added.
                this.columncLampId.AllowDBNull = false;
                this.columncontroller_type.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached dtLampRow. Its values stay at the column defaults until they are
            /// set, and it joins the table only through AdddtLampRow(row) or Rows.Add.
            /// </summary>
            public dtLampRow NewdtLampRow() {
                return ((dtLampRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this from NewRow and its other row-creating paths. This is what
            /// makes every row created by this table a dtLampRow, which the casts in this class
            /// depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new dtLampRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class this table uses, in step with NewRowFromBuilder.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(dtLampRow);
            }

            /// <summary>
            /// Calls base first, so handlers attached to the plain RowChanged event run before the
            /// typed dtLampRowChanged handlers.
            /// </summary>
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The cast of e.Row holds for rows this table creates, because NewRowFromBuilder
                // makes each of them a dtLampRow.
                if ((this.dtLampRowChanged != null)) {
                    this.dtLampRowChanged(this, new dtLampRowChangeEvent(((dtLampRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires before the change is committed. An exception thrown by a handler here
            /// propagates out of the edit or add that triggered it.
            /// </summary>
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtLampRowChanging != null)) {
                    this.dtLampRowChanging(this, new dtLampRowChangeEvent(((dtLampRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires after a row is deleted. The typed event still receives the row, which carries
            /// the Deleted state.
            /// </summary>
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtLampRowDeleted != null)) {
                    this.dtLampRowDeleted(this, new dtLampRowChangeEvent(((dtLampRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires before a deletion, with the same order as the other overrides: base handlers
            /// run first, then the typed event.
            /// </summary>
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtLampRowDeleting != null)) {
                    this.dtLampRowDeleting(this, new dtLampRowChangeEvent(((dtLampRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Takes the row out of Rows at once rather than marking it Deleted. It fires the
            /// deleting and deleted notifications along the way.
            /// </summary>
            public void RemovedtLampRow(dtLampRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Lets code raise dtLampRowChanged with any sender and argument, under a lock on this
            /// table. This is separate from the OnRowChanged path, which always passes this table
            /// as sender.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtLampRowChanged(object sender, dtLampRowChangeEvent e) {
                if ((this.dtLampRowChanged != null)) {
                    this.dtLampRowChanged(sender, e);
                }
            }

            /// <summary>
            /// Lets code raise dtLampRowChanging directly under the instance lock. With no
            /// subscribers nothing happens.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtLampRowChanging(object sender, dtLampRowChangeEvent e) {
                if ((this.dtLampRowChanging != null)) {
                    this.dtLampRowChanging(sender, e);
                }
            }

            /// <summary>
            /// Lets code raise dtLampRowDeleted directly under the instance lock, with the sender
            /// and argument the caller supplies.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtLampRowDeleted(object sender, dtLampRowChangeEvent e) {
                if ((this.dtLampRowDeleted != null)) {
                    this.dtLampRowDeleted(sender, e);
                }
            }

            /// <summary>
            /// Lets code raise dtLampRowDeleting directly under the instance lock, with the same
            /// null check as the other raise helpers.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_dtLampRowDeleting(object sender, dtLampRowChangeEvent e) {
                if ((this.dtLampRowDeleting != null)) {
                    this.dtLampRowDeleting(sender, e);
                }
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        public partial class dtAdrDataTable : DataTable, System.Collections.IEnumerable {
            /// <summary>
            /// These are cached handles to the dtAdr columns, one field per column, 40 in all, to
            /// be bound to the table's columns the same way the dtLamp fields are.
            /// </summary>
            private System.Data.DataColumn columncCode;
            private System.Data.DataColumn columncNameCn;
            private System.Data.DataColumn columncNameEn;
            private System.Data.DataColumn columncNameBig;
            private System.Data.DataColumn columncType;
            private System.Data.DataColumn columncJkType;
            private System.Data.DataColumn columncRange;
            private System.Data.DataColumn columniDispNumber;
            private System.Data.DataColumn columncUnit;
            private System.Data.DataColumn columndPreValue;
            private System.Data.DataColumn columndValue;
            private System.Data.DataColumn columniPoint;
            private System.Data.DataColumn columndDispRate;
            private System.Data.DataColumn columnbControlUnit;
            private System.Data.DataColumn columnbControlValue;
            private System.Data.DataColumn columniAdress;
            private System.Data.DataColumn columniLenght;
            private System.Data.DataColumn columncNoteCn;
            private System.Data.DataColumn columncNoteEn;
            private System.Data.DataColumn columncNoteBig;
            /// <summary>
            /// Same column name as the controller_type column in dtLamp, so rows of both tables can
            /// be matched on this value.
            /// </summary>
            private System.Data.DataColumn columncontroller_type;
            private System.Data.DataColumn columncDynamicUnit;
            private System.Data.DataColumn columncDynamicValue;
            private System.Data.DataColumn columniValue;
            private System.Data.DataColumn columndMax;
            private System.Data.DataColumn columndMin;
            private System.Data.DataColumn columndInvalidation;
            private System.Data.DataColumn columnbDisplay;
            private System.Data.DataColumn columnbDynamicDisplay;
            private System.Data.DataColumn columncDisplayControl;
            private System.Data.DataColumn columncType1;
            private System.Data.DataColumn columncReadonly;
            private System.Data.DataColumn columncBfb;
            private System.Data.DataColumn columncBfbBzItem;
            private System.Data.DataColumn columniDispNumber1;
            private System.Data.DataColumn columniComboDataId;
            private System.Data.DataColumn columnbMarkValue;
            private System.Data.DataColumn columniMarkValue;
            private System.Data.DataColumn columncSubItem;
            private System.Data.DataColumn columncGroup;
            /// <summary>
            /// As in dtLamp, copies only table-level settings from the given table, after binding
            /// the column fields by name through InitVars; no rows or columns are copied here.
            /// </summary>
            internal dtAdrDataTable(System.Data.DataTable table) : 
                    base(table.TableName) {
                // This must run before the table is used through its typed accessors, since they
                // return these fields.
                this.InitVars();
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            /// <summary>
            /// Builds a new empty table named dtAdr through InitClass.
            /// </summary>
            internal dtAdrDataTable() : 
                    base("dtAdr") {
                this.InitClass();
            }

            /// <summary>
            /// Equals Rows.Count, including rows marked Deleted that are not yet accepted; it is
            /// hidden from property grids.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal accessors return the cached columns. Each returns null until InitClass or
            /// InitVars has set its field.
            /// </summary>
            internal System.Data.DataColumn cCodeColumn {
                get {
                    return this.columncCode;
                }
            }

            internal System.Data.DataColumn cNameCnColumn {
                get {
                    return this.columncNameCn;
                }
            }

            internal System.Data.DataColumn cNameEnColumn {
                get {
                    return this.columncNameEn;
                }
            }

            internal System.Data.DataColumn cNameBigColumn {
                get {
                    return this.columncNameBig;
                }
            }

            internal System.Data.DataColumn cTypeColumn {
                get {
                    return this.columncType;
                }
            }

            internal System.Data.DataColumn cJkTypeColumn {
                get {
                    return this.columncJkType;
                }
            }

            internal System.Data.DataColumn cRangeColumn {
                get {
                    return this.columncRange;
                }
            }

            internal System.Data.DataColumn iDispNumberColumn {
                get {
                    return this.columniDispNumber;
                }
            }

            internal System.Data.DataColumn cUnitColumn {
                get {
                    return this.columncUnit;
                }
            }

            internal System.Data.DataColumn dPreValueColumn {
                get {
                    return this.columndPreValue;
                }
            }

            internal System.Data.DataColumn dValueColumn {
                get {
                    return this.columndValue;
                }
            }

            internal System.Data.DataColumn iPointColumn {
                get {
                    return this.columniPoint;
                }
            }

            internal System.Data.DataColumn dDispRateColumn {
                get {
                    return this.columndDispRate;
                }
            }

            internal System.Data.DataColumn bControlUnitColumn {
                get {
                    return this.columnbControlUnit;
                }
            }

            internal System.Data.DataColumn bControlValueColumn {
                get {
                    return this.columnbControlValue;
                }
            }

            internal System.Data.DataColumn iAdressColumn {
                get {
                    return this.columniAdress;
                }
            }

            internal System.Data.DataColumn iLenghtColumn {
                get {
                    return this.columniLenght;
                }
            }

            internal System.Data.DataColumn cNoteCnColumn {
                get {
                    return this.columncNoteCn;
                }
            }

            internal System.Data.DataColumn cNoteEnColumn {
                get {
                    return this.columncNoteEn;
                }
            }

            internal System.Data.DataColumn cNoteBigColumn {
                get {
                    return this.columncNoteBig;
                }
            }

            /// <summary>
            /// Returns the controller_type column handle for this table, on the same terms as the
            /// other accessors.
            /// </summary>
            internal System.Data.DataColumn controller_typeColumn {
                get {
                    return this.columncontroller_type;
                }
            }

            internal System.Data.DataColumn cDynamicUnitColumn {
                get {
                    return this.columncDynamicUnit;
                }
            }

            internal System.Data.DataColumn cDynamicValueColumn {
                get {
                    return this.columncDynamicValue;
                }
            }

            internal System.Data.DataColumn iValueColumn {
                get {
                    return this.columniValue;
                }
            }

            internal System.Data.DataColumn dMaxColumn {
                get {
                    return this.columndMax;
                }
            }

            internal System.Data.DataColumn dMinColumn {
                get {
                    return this.columndMin;
                }
            }

            internal System.Data.DataColumn dInvalidationColumn {
                get {
                    return this.columndInvalidation;
                }
            }

            internal System.Data.DataColumn bDisplayColumn {
                get {
                    return this.columnbDisplay;
                }
            }

            /// <summary>
            /// These typed row events, for changed, changing, deleted and deleting, use the
            /// dtAdrRowChangeEventHandler delegate. They follow the same naming as the dtLamp
            /// events.
            /// </summary>
            public event dtAdrRowChangeEventHandler dtAdrRowChanged;
            public event dtAdrRowChangeEventHandler dtAdrRowChanging;
            public event dtAdrRowChangeEventHandler dtAdrRowDeleted;
            public event dtAdrRowChangeEventHandler dtAdrRowDeleting;
        }
    }
}
