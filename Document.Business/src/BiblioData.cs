/*
 * Copies a document's field values into the tables of a DataSet and back again. The one shared
 * piece of state is the Fields collection. AddField, the Fields setter and ConvertTablesToFields
 * change it; CheckDefaultValues and ConvertFieldsToTables read it. A field's index (1, 2, 3…) is
 * matched to the row at that position in its table, so index i pairs with table.Rows[i - 1] in
 * both directions. The collection must be filled before either conversion runs, and
 * ConvertFieldsToTables needs every table the collection names to exist in the DataSet. DateToChar
 * is a helper that reshapes date text so ConvertFieldsToTables can parse it.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using schema;

namespace Document.Business
{
    /// <summary>
    /// Holds the document's fields and copies them between the field collection and the tables of a
    /// DataSet, in both directions.
    /// </summary>
    public class BiblioData
    {
        /// <summary>
        /// The single collection that every method reads. ConvertTablesToFields also adds new
        /// indexed copies of fields to it.
        /// </summary>
        private Fields _oFields;
        public Fields Fields
        {
            get { return this._oFields; }
            // Assigning swaps the whole collection for the later calls. Nothing checks the value,
            // and every method dereferences it.
            set { this._oFields = value; }
        }
        /// <summary>
        /// Khoi tao cac doi tuong
        /// </summary>
        public BiblioData()
        {
            // Starting with an empty collection lets AddField and the conversions be called with
            // no further setup.
            this._oFields = new Fields();
        }
        /// <summary>
        /// Them doi tuong
        /// </summary>
        public void AddField(Field iField)
        {
            // The field is appended to the same collection the conversions read, so it takes part
            // in the next conversion.
            this._oFields.Add(iField);
        }
        /// <summary>
        /// Kiem tra du lieu co bing voi du lieu mac dinh hay khong
        /// </summary>
        public bool CheckDefaultValues(string strTableName)
        {
            // Reports whether any field of the table differs from its default; one difference is
            // enough to make the result true.
            bool isChange = false;
            ArrayList aFields = new ArrayList();
            // Each entry is cast to schema.Field below, so the list the collection returns for
            // this table must hold only Field objects.
            aFields = this._oFields.GetFields(strTableName);
            Field itemField = new Field();
            // There is no early exit; every field is compared. An empty list leaves the result
            // false, unless the table has the prefix checked after the loop.
            for (int i = 0; i <= aFields.Count - 1; i++)
            {
                itemField = (schema.Field)aFields[i];
                // Only INT fields get the empty-to-zero treatment. Every other type is compared as
                // plain text.
                if (itemField.Type == FieldType.INT || itemField.Type == FieldType.INT)
                {
                    string tmpValue = itemField.Value;
                    // An empty integer value counts as "0", so a blank INT field whose default is
                    // "0" is not seen as changed.
                    if (tmpValue.Equals(string.Empty)) tmpValue = "0";
                    // This is an exact string comparison. With a default of "0", a value of ""
                    // becomes "0" and is unchanged, while "5" or "00" counts as changed.
                    if (!itemField.DefaultValue.Equals(tmpValue))
                    {
                        isChange = true;
                    }
                }
                else
                {
                    // An empty value matches an empty default. A null Value never equals a
                    // non-null default, so it counts as a change.
                    if (!itemField.DefaultValue.Equals(itemField.Value))
                    {
                        isChange = true;
                    }
                }
            }
            // Tables whose name starts with "TTLT55-" always count as changed, whatever their
            // values.
            if (strTableName.IndexOf("TTLT55-") == 0) 
                isChange = true;
            // The same result is reused by ConvertFieldsToTables for every row of the table,
            // because it depends only on the table name.
            return isChange;
        }
        /// <summary>
        /// Chuyen du lieu tu doi tuong du lieu sang dataset
        /// </summary>
        public DataSet ConvertFieldsToTables(DataSet ds)
        {
            // Tables are filled in the field collection's order, and every table name it lists
            // must exist in ds, since table is used without a null check.
            for (int tableIndex = 0; tableIndex <= this._oFields.TableCount - 1; tableIndex++)
            {
                DataTable table = ds.Tables[this._oFields.TableName(tableIndex)];
                // The view exists only for deleting rows. Its default filter shows current rows,
                // so rows already marked deleted are not in Count, and the indexes stay in range.
                DataView tableView = new DataView(table);
                // Existing rows are cleared first so the table is rebuilt from the fields, except
                // for "TTLT55-" tables, which keep their rows and are written over from the first
                // row onward. Deleting from the end keeps lower view indexes valid, and a row that
                // cannot be deleted is skipped.
                if (tableView.Count > 0 & table.TableName.IndexOf("TTLT55-") < 0)
                {
                    for (int index = tableView.Count - 1; index >= 0; index--)
                    {
                        try
                        {
                            tableView.Delete(index);
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }
                // Rows that were already accepted stay in Rows as Deleted (here or through a parent
                // row) until the deletion is accepted, and the loop below would write into them.
                table.AcceptChanges();
                // Each parent table gets at least one row so the child rows added below have a row
                // to point to. The grandparent relation's child table likewise gets a row, or else
                // its first row's key columns are set to 0.
                int columnCount = table.Columns.Count;
                foreach (DataRelation tableRelation in table.ParentRelations)
                {
                    // A parent gets a new row only when it has no rows at all. The new row keeps
                    // its column defaults, and it stays pending because AcceptChanges has already
                    // run for this table.
                    if (tableRelation.ParentTable.Rows.Count <= 0)
                    {
                        DataRow row = tableRelation.ParentTable.NewRow();
                        tableRelation.ParentTable.Rows.Add(row);
                    }
                    foreach (DataRelation relation in tableRelation.ParentTable.ParentRelations)
                    {
                        if (relation.ChildTable.Rows.Count <= 0)
                        {
                            DataRow childRow = relation.ChildTable.NewRow();
                            relation.ChildTable.Rows.Add(childRow);
                        }
                        else
                        {
                            foreach (DataColumn col in relation.ChildColumns)
                            {
                                // This sets the parent's first row to 0 in the columns that point
                                // to the grandparent. That is the same 0 that unmapped columns
                                // receive further down.
                                relation.ChildTable.Rows[0][col.ColumnName] = 0;
                            }
                        }
                    }
                }
                // Row i (starting at 1) takes the field values with index i. Existing rows are
                // reused in order, and a new row is added only when the table has fewer than i
                // rows.
                int maxRowIndex = this._oFields.MaxRowIndex(table.TableName);
                // If MaxRowIndex returns 0 or less, no row is written. The table is then left
                // cleared, or, for a "TTLT55-" table, left with its old rows.
                for (int i = 1; i <= maxRowIndex; i++)
                {
                    DataRow row;
                    if (table.Rows.Count < i)
                    {
                        // The new row stays detached until it is filled, and it is added at the
                        // end of the loop. This way, constraints and relations check the finished
                        // values.
                        row = table.NewRow();
                    }
                    else
                    {
                        // Some branches below write nothing to a column. A reused row keeps its
                        // old value in those columns, while a new row keeps the column default.
                        row = table.Rows[i - 1];
                    }
                    bool isChange = false;
                    // Check row is changed from the default
                    isChange = this.CheckDefaultValues(table.TableName);
                    for (int y = 0; y <= columnCount - 1; y++)
                    {
                        Field itemField = new Field();
                        // This name-only lookup decides whether the column is mapped at all. The
                        // values come from the lookups below, which name the table and the row
                        // index.
                        itemField = this._oFields.GetField(table.Columns[y].ColumnName);
                        if (itemField != null)
                        {
                            if (isChange == true)
                            {
                                // The "<table>_Text" column gets its value from the field that is
                                // named like the table inside the parent table, which relies on
                                // the table having at least one parent relation.
                                if (itemField.Name == table.TableName + "_Text")
                                {
                                    // This only confirms that the table has an index-1 "_Text"
                                    // field. The value itself is read from the field named after
                                    // the table.
                                    itemField = this._oFields.GetField(itemField.Name, table.TableName, 1);
                                    if (itemField != null)
                                    {
                                        // Type is compared by its upper-cased text name, so a BYTE
                                        // field gets one zero byte instead of its text.
                                        if (("" + itemField.Type).ToUpper() == "BYTE")
                                        {
                                            byte[] byteValue = new byte[1] { byte.Parse("0") };
                                            row[table.Columns[y].ColumnName] = byteValue;
                                        }
                                        else
                                        {
                                            // The value's field is named after this table and sits
                                            // in the first parent table at index i. Row i of this
                                            // table therefore gets the parent's i-th entry.
                                            Field tmpField = this._oFields.GetField(table.TableName, table.ParentRelations[0].ParentTable.TableName, i);
                                            if (tmpField != null)
                                            {
                                                if (("" + tmpField.Type).ToUpper() == "BYTE")
                                                {
                                                    byte[] byteValue = new byte[1] { byte.Parse("0") };
                                                    row[table.Columns[y].ColumnName] = byteValue;
                                                }
                                                else
                                                {
                                                    // A child-table field is looked up again by the
                                                    // _Text field's name with this row's index, so each
                                                    // row gets its own text.
                                                    if (tmpField.IsChildTable == true) tmpField = this._oFields.GetField(itemField.Name, table.TableName, i);
                                                    if (tmpField != null)
                                                    {
                                                        if (("" + tmpField.Value) != "")
                                                        {
                                                            // Prefixing "" turns a null Value into an empty
                                                            // string. That way null and empty both lead to
                                                            // DBNull below.
                                                            row[table.Columns[y].ColumnName] = "" + tmpField.Value;
                                                        }
                                                        else
                                                        {
                                                            row[table.Columns[y].ColumnName] = DBNull.Value;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With no field under the parent, the field named
                                                // like the table inside itself is used; when that is
                                                // missing too, the column is left empty.
                                                tmpField = this._oFields.GetField(this._oFields.TableName(tableIndex), this._oFields.TableName(tableIndex), i);
                                                // This fallback writes DBNull when the field is
                                                // missing. The attribute branch further down writes
                                                // nothing in the same case.
                                                if (tmpField != null && ("" + tmpField.Value) != "")
                                                {
                                                    row[table.Columns[y].ColumnName] = "" + tmpField.Value;
                                                }
                                                else
                                                {
                                                    row[table.Columns[y].ColumnName] = DBNull.Value;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This is the column's own field for row i. When it is
                                    // missing, nothing is written to the column.
                                    itemField = this._oFields.GetField(table.Columns[y].ColumnName, table.TableName, i);
                                    if (itemField != null)
                                    {
                                        if (("" + itemField.Type).ToUpper() == "BOOLEAN")
                                        {
                                            // An empty or missing boolean value is stored as false
                                            // rather than DBNull.
                                            row[table.Columns[y].ColumnName] = (("" + itemField.Value) != "" ? bool.Parse(itemField.Value) : false);
                                        }
                                        else
                                            if (("" + itemField.Type).ToUpper() == "DATE")
                                            {
                                                // A date attribute outside a child table falls
                                                // through with no assignment, so the column keeps
                                                // whatever the row already holds.
                                                if (itemField.IsAttribute == true)
                                                {
                                                    if (itemField.IsChildTable == true)
                                                    {
                                                        // A date attribute in a child table stores its
                                                        // default value and never the entered value.
                                                        row[table.Columns[y].ColumnName] = DateTime.Parse(itemField.DefaultValue);
                                                    }
                                                }
                                                else
                                                {
                                                    if (("" + itemField.Value) != "")
                                                    {
                                                        // Values like "05/03/2020 12:00:00 AM" lose the time
                                                        // part and become "05 Mar 2020" before parsing, so
                                                        // the value must start with a dd/MM/yyyy date.
                                                        row[table.Columns[y].ColumnName] = DateTime.Parse(this.DateToChar(string.Format("{0:dd/MM/yyyy}", itemField.Value.Replace("12:00:00 AM", "").Trim())));
                                                    }
                                                    else
                                                    {
                                                        // An empty date is stored as DBNull, not as a
                                                        // default date.
                                                        row[table.Columns[y].ColumnName] = DBNull.Value;
                                                    }
                                                }
                                            }
                                            else if (("" + itemField.Type).ToUpper() == "BYTE")
                                            {
                                                // Byte columns are always stored as a single zero
                                                // byte; field values are never copied into them.
                                                byte[] byteValue = new byte[1] { byte.Parse("0") };
                                                row[table.Columns[y].ColumnName] = byteValue;
                                            }
                                            else
                                                if (itemField.IsAttribute == true)
                                                {
                                                    if (itemField.IsChildTable == true)
                                                    {
                                                        if (("" + itemField.Type).ToUpper() == "BYTE")
                                                        {
                                                            byte[] byteValue = new byte[1] { byte.Parse("0") };
                                                            row[table.Columns[y].ColumnName] = byteValue;
                                                        }
                                                        else
                                                        {
                                                            // A non-date attribute in a child table stores its
                                                            // default value, like the date case above, and never
                                                            // the entered value.
                                                            row[table.Columns[y].ColumnName] = itemField.DefaultValue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // This is the same parent lookup used for the
                                                        // "_Text" column. Row i of this table reads the i-th
                                                        // field named after it in the first parent table.
                                                        Field tmpField = this._oFields.GetField(table.TableName, table.ParentRelations[0].ParentTable.TableName, i);
                                                        if (tmpField != null)
                                                        {
                                                            // This tests itemField's type, not tmpField's. The
                                                            // value written below comes from tmpField.
                                                            if (("" + itemField.Type).ToUpper() == "BYTE")
                                                            {
                                                                byte[] byteValue = new byte[1] { byte.Parse("0") };
                                                                row[table.Columns[y].ColumnName] = byteValue;
                                                            }
                                                            else
                                                                if (("" + tmpField.Value) != "")
                                                                {
                                                                    row[table.Columns[y].ColumnName] = tmpField.Value;
                                                                }
                                                                else
                                                                {
                                                                    row[table.Columns[y].ColumnName] = DBNull.Value;
                                                                }
                                                        }
                                                        else
                                                        {
                                                            // When neither the parent field nor this self-named
                                                            // field exists, the column is left untouched. The
                                                            // "_Text" path writes DBNull in that case.
                                                            tmpField = this._oFields.GetField(this._oFields.TableName(tableIndex), this._oFields.TableName(tableIndex), i);
                                                            if (tmpField != null)
                                                            {
                                                                if (("" + tmpField.Value) != "")
                                                                {
                                                                    row[table.Columns[y].ColumnName] = tmpField.Value;
                                                                }
                                                                else
                                                                {
                                                                    row[table.Columns[y].ColumnName] = DBNull.Value;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    if (("" + itemField.Value) != "")
                                                    {
                                                        // The text is converted to the column's type on
                                                        // assignment. Text that does not convert, such as
                                                        // "abc" in a numeric column, throws.
                                                        row[table.Columns[y].ColumnName] = itemField.Value;
                                                    }
                                                    else
                                                    {
                                                        row[table.Columns[y].ColumnName] = DBNull.Value;
                                                    }
                                    }
                                }
                            }
                            else
                            {
                                // When nothing changed, every mapped column is set to DBNull
                                // except SO_NOI_DI_DEN in NOI_DI_VA_DEN, which keeps its default
                                // value.
                                if (table.TableName.Equals("NOI_DI_VA_DEN") &&
                                    table.Columns[y].ColumnName.Equals("SO_NOI_DI_DEN"))
                                {
                                    // Here the default is written even though the table was judged
                                    // unchanged.
                                    row[table.Columns[y].ColumnName] = itemField.DefaultValue;
                                }
                                else
                                {
                                    row[table.Columns[y].ColumnName] = DBNull.Value;
                                }
                            }
                        }
                        else
                        {
                            // Columns with no matching field, such as key columns, are set to 0.
                            row[table.Columns[y].ColumnName] = 0;
                        }
                    }
                    if (table.Rows.Count < i)
                    {
                        // Rows.Count has not changed since the check at the top of the loop, so
                        // only rows created by NewRow are added. Reused rows are already in the
                        // table.
                        table.Rows.Add(row);
                    }
                }
            }
            // The DataSet passed in is filled in place and returned. Every write made after
            // AcceptChanges is still pending in the row states when the caller gets it.
            return ds;
        }
        /// <summary>
        /// chuyen doi du lieu tu dataset sang doi tuong xu ly
        /// </summary>
        public void ConvertTablesToFields(DataSet ds)
        {
            // The collection's table list drives the loop, so tables in ds that it does not name
            // are ignored.
            for (int tableIndex = 0; tableIndex <= this._oFields.TableCount - 1; tableIndex++)
            {
                DataTable table = ds.Tables[this._oFields.TableName(tableIndex)];
                // Unlike ConvertFieldsToTables, a table missing from ds is simply skipped.
                if (table != null)
                {
                    int columnCount = table.Columns.Count;
                    // Rows also holds rows marked deleted, and reading their values throws. The
                    // table should have no pending deletions when this runs.
                    int rowCount = table.Rows.Count;
                    // Row position i maps back to field index i, the reverse of the pairing used
                    // when the tables were filled.
                    for (int i = 1; i <= rowCount; i++)
                    {
                        for (int y = 0; y <= columnCount - 1; y++)
                        {
                            // Every row is looked up through the index-1 field; this only finds
                            // the column's field definition, while the value goes into the field
                            // for row i.
                            Field itemField = this._oFields.GetField(table.Columns[y].ColumnName, table.TableName, 1);
                            // Columns without a field definition, such as key columns, are not
                            // read back.
                            if (itemField != null)
                            {
                                // The _Text column writes into the field named like the table in
                                // its parent, or, when that field is a child table, into
                                // "<name>_Text" for the row.
                                if (itemField.Name == table.TableName + "_Text")
                                {
                                    itemField = this._oFields.GetField(itemField.Name, table.TableName, 1);
                                    if (itemField != null)
                                    {
                                        // The index-1 field named after the table, in the first
                                        // parent table, serves as the template. The row-i lookup
                                        // below finds or creates the field for this row.
                                        itemField = this._oFields.GetField(table.TableName, table.ParentRelations[0].ParentTable.TableName, 1);
                                        if (itemField != null)
                                        {
                                            Field tmpField = this._oFields.GetField(table.TableName, table.ParentRelations[0].ParentTable.TableName, i);
                                            if (tmpField != null)
                                            {
                                                if (itemField.IsChildTable == true)
                                                {
                                                    // itemField is named after the table here, so this
                                                    // looks up "<table>_Text" in this table for row i.
                                                    tmpField = this._oFields.GetField(itemField.Name + "_Text", table.TableName, i);
                                                    if (tmpField != null)
                                                    {
                                                        tmpField.Value = table.Rows[i - 1][y].ToString();
                                                    }
                                                    else
                                                    {
                                                        // A field missing for row i is made from the index-1
                                                        // template and given index i. The collection grows
                                                        // to match the table's row count.
                                                        Field tField = new Field(itemField);
                                                        tField.Value = table.Rows[i - 1][y].ToString();
                                                        tField.Index = i;
                                                        this._oFields.Add(tField);
                                                    }
                                                }
                                                else
                                                {
                                                    // DBNull.ToString() gives an empty string, so a null
                                                    // cell becomes "" in the field.
                                                    tmpField.Value = table.Rows[i - 1][y].ToString();
                                                }
                                            }
                                            else
                                            {
                                                Field tField = new Field(itemField);
                                                tField.Value = table.Rows[i - 1][y].ToString();
                                                tField.Index = i;
                                                this._oFields.Add(tField);
                                            }
                                        }
                                        else
                                        {
                                            // When there is no field under the parent, the field
                                            // named after the table inside itself takes the value,
                                            // mirroring the fallback used when the tables are
                                            // filled.
                                            itemField = this._oFields.GetField(this._oFields.TableName(tableIndex), this._oFields.TableName(tableIndex), 1);
                                            if (itemField != null)
                                            {
                                                Field tmpField = this._oFields.GetField(this._oFields.TableName(tableIndex), this._oFields.TableName(tableIndex), i);
                                                if (tmpField != null)
                                                {
                                                    tmpField.Value = table.Rows[i - 1][y].ToString();
                                                }
                                                else
                                                {
                                                    Field tField = new Field(itemField);
                                                    tField.Value = table.Rows[i - 1][y].ToString();
                                                    tField.Index = i;
                                                    this._oFields.Add(tField);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This repeats the index-1 lookup from the top of the column
                                    // loop. It is still only the definition, and the row value
                                    // goes to the row-i field.
                                    itemField = this._oFields.GetField(table.Columns[y].ColumnName, table.TableName, 1);
                                    if (itemField != null)
                                    {
                                        if (itemField.IsAttribute == true)
                                        {
                                            if (itemField.IsChildTable == true)
                                            {
                                                // An attribute in a child table keeps a field per
                                                // row under its own column name.
                                                Field tmpField = this._oFields.GetField(table.Columns[y].ColumnName, table.TableName, i);
                                                if (tmpField != null)
                                                {
                                                    tmpField.Value = table.Rows[i - 1][y].ToString();
                                                }
                                                else
                                                {
                                                    Field tField = new Field(itemField);
                                                    tField.Value = table.Rows[i - 1][y].ToString();
                                                    tField.Index = i;
                                                    this._oFields.Add(tField);
                                                }
                                            }
                                            else
                                            {
                                                // A non-child attribute is stored in the field named
                                                // after this table inside the first parent table.
                                                // This matches where the attribute branch of
                                                // ConvertFieldsToTables reads it.
                                                itemField = this._oFields.GetField(table.TableName, table.ParentRelations[0].ParentTable.TableName, 1);
                                                if (itemField != null)
                                                {
                                                    Field tmpField = this._oFields.GetField(table.TableName, table.ParentRelations[0].ParentTable.TableName, i);
                                                    if (tmpField != null)
                                                    {
                                                        tmpField.Value = table.Rows[i - 1][y].ToString();
                                                    }
                                                    else
                                                    {
                                                        Field tField = new Field(itemField);
                                                        tField.Value = table.Rows[i - 1][y].ToString();
                                                        tField.Index = i;
                                                        this._oFields.Add(tField);
                                                        // A non-child attribute is also copied into the
                                                        // field named like the table inside itself, so both
                                                        // lookups used when writing the tables back find the
                                                        // value.
                                                        itemField = this._oFields.GetField(this._oFields.TableName(tableIndex), this._oFields.TableName(tableIndex), 1);
                                                        if (itemField != null)
                                                        {
                                                            tmpField = this._oFields.GetField(this._oFields.TableName(tableIndex), this._oFields.TableName(tableIndex), i);
                                                            if (tmpField != null)
                                                            {
                                                                tmpField.Value = table.Rows[i - 1][y].ToString();
                                                            }
                                                            else
                                                            {
                                                                tField = new Field(itemField);
                                                                tField.Value = table.Rows[i - 1][y].ToString();
                                                                tField.Index = i;
                                                                this._oFields.Add(tField);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A plain column maps to the field with the column's
                                            // name in this table, one per row index.
                                            itemField = this._oFields.GetField(table.Columns[y].ColumnName, table.TableName, 1);
                                            if (itemField != null)
                                            {
                                                Field tmpField = this._oFields.GetField(table.Columns[y].ColumnName, table.TableName, i);
                                                // A date reads back as dd/MM/yyyy, the text the screen and ConvertFieldsToTables
                                                // take; DateTime.ToString() follows the culture (MM/dd/yyyy under Mono's invariant one).
                                                string strValue = table.Rows[i - 1][y] is DateTime ? string.Format("{0:dd/MM/yyyy}", table.Rows[i - 1][y]) : table.Rows[i - 1][y].ToString();
                                                if (tmpField != null)
                                                {
                                                    // An existing field for row i is overwritten.
                                                    // Nothing is appended for it, so running this twice
                                                    // on the same table does not duplicate fields.
                                                    tmpField.Value = strValue;
                                                }
                                                else
                                                {
                                                    Field tField = new Field(itemField);
                                                    tField.Value = strValue;
                                                    tField.Index = i;
                                                    this._oFields.Add(tField);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns "dd/MM/yyyy..." into "dd Mon yyyy", so "07/11/2021" gives "07 Nov 2021". The input
        /// must be at least 10 characters long, and a month outside 01-12 is left as the number.
        /// </summary>
        public string DateToChar(string dtDate)
        {
            // Characters 0-1 are the day, 3-4 the month and 6-9 the year. The separators at 2 and
            // 5 are not checked, so "05-03-2020" also gives "05 Mar 2020".
            string day = dtDate.Substring(0, 2);
            string month = dtDate.Substring(3, 2);
            // Input shorter than 10 characters, such as "5/3/2020", makes Substring throw
            // ArgumentOutOfRangeException.
            string year = dtDate.Substring(6, 4);

            // Only the two-digit forms "01" to "12" match. "1" or "13" falls through unchanged.
            switch (month)
            {
                case "01": month = "Jan"; break;
                case "02": month = "Feb"; break;
                case "03": month = "Mar"; break;
                case "04": month = "Apr"; break;
                case "05": month = "May"; break;
                case "06": month = "Jun"; break;
                case "07": month = "Jul"; break;
                case "08": month = "Aug"; break;
                case "09": month = "Sep"; break;
                case "10": month = "Oct"; break;
                case "11": month = "Nov"; break;
                case "12": month = "Dec"; break;
            }

            // For example, "31/12/2020" gives "31 Dec 2020". Any text after the tenth character is
            // dropped.
            return day + " " + month + " " + year;
        }
    }
}
