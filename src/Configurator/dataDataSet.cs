/*
 * Builds an in-memory set of four typed tables and three pager relations, and gives typed access
 * to their rows. Each table derives from a generic base that adds its columns from a name list
 * with optional types, makes ID the primary key and creates rows of the matching row class through
 * that class's internal constructor. Row classes read and write columns by name with plain casts.
 * A pager reaches its console, place and user through the named relations, which the constructor
 * adds after the tables.
 */
namespace Configurator {
    using System;
    using System.Data;
    using System.Reflection;

    /// <summary>
    /// Typed data set over the configuration database: Pagers, Pult, Places and Users, with the relations that
    /// give each pager its console, place and user. IDs are strings (a Guid in "B" form).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class dataDataSet : DataSet {

        private PagersDataTable tablePagers;
        private PultDataTable tablePult;
        private PlacesDataTable tablePlaces;
        private UsersDataTable tableUsers;

        public dataDataSet() {
            this.DataSetName = "dataDataSet";
            this.tablePagers = new PagersDataTable();
            this.tablePult = new PultDataTable();
            this.tablePlaces = new PlacesDataTable();
            this.tableUsers = new UsersDataTable();
            // Tables must join this set before the relations are added, because a relation
            // requires both of its columns' tables to belong to the same set.
            this.Tables.AddRange(new DataTable[] { this.tablePagers, this.tablePult, this.tablePlaces, this.tableUsers });
            // Relations only, without constraints: a pager may refer to a row that is not there (yet).
            this.Relations.Add("PultPagers", this.tablePult.Columns["ID"], this.tablePagers.Columns["PultID"], false);
            this.Relations.Add("PlacesPagers", this.tablePlaces.Columns["ID"], this.tablePagers.Columns["PlaceID"], false);
            this.Relations.Add("UsersPagers", this.tableUsers.Columns["ID"], this.tablePagers.Columns["UserID"], false);
        }

        public PagersDataTable Pagers {
            get { return this.tablePagers; }
        }

        public PultDataTable Pult {
            get { return this.tablePult; }
        }

        public PlacesDataTable Places {
            get { return this.tablePlaces; }
        }

        public UsersDataTable Users {
            get { return this.tableUsers; }
        }

        /// <summary>
        /// A table of typed rows: string columns unless types are given, ID as the primary key.
        /// </summary>
        public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow {
            /// <summary>
            /// Columns and types pair up by position, and any column past the end of types is a
            /// string: PultDataTable passes no types and so gets three string columns.
            /// </summary>
            protected TypedTable(string name, string[] columns, params Type[] types) {
                this.TableName = name;
                for (int i = 0; i < columns.Length; i++) {
                    this.Columns.Add(columns[i], (i < types.Length) ? types[i] : typeof(string));
                }
                // Every table lists an ID column for this. As the primary key it refuses a
                // duplicate or missing ID when a row is added, and it is the column Rows.Find
                // searches.
                this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
            }

            /// <summary>
            /// Row arrays that the table builds, such as the one GetPagersRows casts to
            /// PagersRow[], take this element type, so that cast depends on this override.
            /// </summary>
            protected override Type GetRowType() {
                return typeof(TRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Row classes expose only internal constructors that take a DataRowBuilder, hence
                // the NonPublic binding; a row class without such a constructor fails here on
                // every NewRow.
                return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { builder }, null);
            }
        }

        public class PagersDataTable : TypedTable<PagersRow> {
            /// <summary>
            /// Types are given for all eight columns: five strings, G and N as byte, and Type as
            /// bool, matching the unboxing casts in PagersRow.
            /// </summary>
            public PagersDataTable()
                : base("Pagers", new string[] { "ID", "Name", "PlaceID", "PultID", "UserID", "G", "N", "Type" },
                    typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(byte), typeof(byte), typeof(bool)) {
            }

            public PagersRow NewPagersRow() {
                // NewRow builds the row through NewRowFromBuilder, so the cast holds; the row
                // stays detached until AddPagersRow is called.
                return (PagersRow)this.NewRow();
            }

            public void AddPagersRow(PagersRow row) {
                // Adding enforces the ID key and throws on a duplicate, leaving the table
                // unchanged.
                this.Rows.Add(row);
            }

            public void RemovePagersRow(PagersRow row) {
                // Rows.Remove takes the row out entirely instead of marking it Deleted, so the
                // table keeps no trace of it.
                this.Rows.Remove(row);
            }
        }

        public class PultDataTable : TypedTable<PultRow> {
            public PultDataTable()
                : base("Pult", new string[] { "ID", "Name", "Comment" }) {
            }

            public PultRow NewPultRow() {
                return (PultRow)this.NewRow();
            }

            public void AddPultRow(PultRow row) {
                this.Rows.Add(row);
            }

            public PultRow FindByID(string ID) {
                // Searches the ID key and returns null when no console has that ID.
                return (PultRow)this.Rows.Find(ID);
            }
        }

        public class PlacesDataTable : TypedTable<PlacesRow> {
            public PlacesDataTable()
                : base("Places", new string[] { "ID", "Name", "ParentID", "Comment" }) {
            }

            public PlacesRow NewPlacesRow() {
                return (PlacesRow)this.NewRow();
            }

            public void AddPlacesRow(PlacesRow row) {
                this.Rows.Add(row);
            }
        }

        public class UsersDataTable : TypedTable<UsersRow> {
            public UsersDataTable()
                : base("Users", new string[] { "ID", "Name", "PhoneNum", "Comment" }) {
            }

            public UsersRow NewUsersRow() {
                return (UsersRow)this.NewRow();
            }

            public void AddUsersRow(UsersRow row) {
                this.Rows.Add(row);
            }
        }

        /// <summary>
        /// A row with the ID and Name columns that every table has.
        /// </summary>
        public abstract class NamedRow : DataRow {
            protected NamedRow(DataRowBuilder rb) : base(rb) {
            }

            public string ID {
                // Plain casts: a column that still holds DBNull throws InvalidCastException when
                // read, so these columns need values before their getters run.
                get { return (string)this["ID"]; }
                set { this["ID"] = value; }
            }

            public string Name {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }
        }

        public class PagersRow : NamedRow {
            internal PagersRow(DataRowBuilder rb) : base(rb) {
            }

            public string PlaceID {
                get { return (string)this["PlaceID"]; }
                set { this["PlaceID"] = value; }
            }

            public string PultID {
                get { return (string)this["PultID"]; }
                set { this["PultID"] = value; }
            }

            public string UserID {
                get { return (string)this["UserID"]; }
                set { this["UserID"] = value; }
            }

            public byte G {
                // Unboxes straight to byte, which is valid because the column is typed byte; G and
                // N therefore range from 0 to 255.
                get { return (byte)this["G"]; }
                set { this["G"] = value; }
            }

            public byte N {
                get { return (byte)this["N"]; }
                set { this["N"] = value; }
            }

            public bool Type {
                get { return (bool)this["Type"]; }
                set { this["Type"] = value; }
            }

            public PultRow PultRow {
                // Matches this row's PultID against the console IDs through PultPagers; because
                // constraints are off, a PultID that names no console gives null.
                get { return (PultRow)this.GetParentRow("PultPagers"); }
                // Copies the given console's ID into PultID; the relation is looked up by name
                // among the pager table's parent relations.
                set { this.SetParentRow(value, this.Table.ParentRelations["PultPagers"]); }
            }

            public PlacesRow PlacesRow {
                get { return (PlacesRow)this.GetParentRow("PlacesPagers"); }
                set { this.SetParentRow(value, this.Table.ParentRelations["PlacesPagers"]); }
            }

            public UsersRow UsersRow {
                get { return (UsersRow)this.GetParentRow("UsersPagers"); }
                set { this.SetParentRow(value, this.Table.ParentRelations["UsersPagers"]); }
            }
        }

        public class PultRow : NamedRow {
            internal PultRow(DataRowBuilder rb) : base(rb) {
            }

            public string Comment {
                get { return (string)this["Comment"]; }
                set { this["Comment"] = value; }
            }

            public PagersRow[] GetPagersRows() {
                // Every pager whose PultID equals this console's ID, or an empty array when none
                // do.
                return (PagersRow[])this.GetChildRows("PultPagers");
            }
        }

        public class PlacesRow : NamedRow {
            internal PlacesRow(DataRowBuilder rb) : base(rb) {
            }

            public string ParentID {
                // No relation is defined on ParentID, so unlike a pager's PlaceID it has no typed
                // parent accessor; the link is only a stored ID.
                get { return (string)this["ParentID"]; }
                set { this["ParentID"] = value; }
            }

            public string Comment {
                get { return (string)this["Comment"]; }
                set { this["Comment"] = value; }
            }
        }

        public class UsersRow : NamedRow {
            internal UsersRow(DataRowBuilder rb) : base(rb) {
            }

            public string PhoneNum {
                get { return (string)this["PhoneNum"]; }
                set { this["PhoneNum"] = value; }
            }

            public string Comment {
                get { return (string)this["Comment"]; }
                set { this["Comment"] = value; }
            }
        }
    }
}
