/*
 * Gives each table of dataDataSet an OleDb adapter built from just a table name and a column list.
 * The base constructor writes SELECT, INSERT, UPDATE and DELETE text with positional ? markers,
 * and Fill and Update hand the table straight to that adapter. All four commands share one
 * connection made from Settings.Default.dataConnectionString.
 */
namespace Configurator.dataDataSetTableAdapters {
    using System.Data;
    using System.Linq;
    using System.Data.OleDb;
    using Configurator.Properties;

    /// <summary>
    /// Fills and updates one table of dataDataSet through OleDb on Settings.dataConnectionString. Values go as ?
    /// parameters; a row is updated and deleted by its original ID.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class TableAdapter : System.ComponentModel.Component {

        private OleDbDataAdapter _adapter = new OleDbDataAdapter();

        protected TableAdapter(string table, params string[] columns) {
            OleDbConnection connection = new OleDbConnection(Settings.Default.dataConnectionString);
            string list = string.Join(", ", columns);
            this._adapter.SelectCommand = Command("SELECT " + list + " FROM " + table, connection);
            // OleDb fills ? markers by position, so the parameters follow column order: for Pult
            // this gives INSERT INTO Pult (ID, Name, Comment) VALUES (?, ?, ?).
            this._adapter.InsertCommand = Command("INSERT INTO " + table + " (" + list + ") VALUES (" + string.Join(", ", Enumerable.Repeat("?", columns.Length)) + ")", connection, columns);
            this._adapter.UpdateCommand = Command("UPDATE " + table + " SET " + string.Join(" = ?, ", columns) + " = ? WHERE ID = ?", connection, columns);
            // This is added after the column parameters to match the last ?. It reads from the
            // Original row version, so a row whose ID was edited is still found by its stored ID.
            this._adapter.UpdateCommand.Parameters.Add(OriginalID());
            this._adapter.DeleteCommand = Command("DELETE FROM " + table + " WHERE ID = ?", connection);
            this._adapter.DeleteCommand.Parameters.Add(OriginalID());
            // With this on, a second Fill replaces the table's rows instead of adding to them, and
            // any unsaved changes in that table are lost.
            this.ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        private static OleDbCommand Command(string text, OleDbConnection connection, params string[] columns) {
            OleDbCommand command = new OleDbCommand(text, connection);
            foreach (string column in columns) {
                OleDbParameter parameter = new OleDbParameter();
                parameter.SourceColumn = column;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static OleDbParameter OriginalID() {
            OleDbParameter parameter = new OleDbParameter();
            parameter.SourceColumn = "ID";
            parameter.SourceVersion = DataRowVersion.Original;
            return parameter;
        }

        public int Fill(DataTable dataTable) {
            if (this.ClearBeforeFill) {
                dataTable.Clear();
            }
            return this._adapter.Fill(dataTable);
        }

        /// <summary>
        /// Runs the insert, update or delete command for each changed row and returns the number of
        /// rows affected. The rows are then accepted, so a repeat call with no new edits writes
        /// nothing.
        /// </summary>
        public int Update(DataTable dataTable) {
            return this._adapter.Update(dataTable);
        }
    }

    public class PagersTableAdapter : TableAdapter {
        public PagersTableAdapter()
            : base("Pagers", "ID", "Name", "PlaceID", "PultID", "UserID", "G", "N", "Type") {
        }
    }

    public class PultTableAdapter : TableAdapter {
        public PultTableAdapter()
            : base("Pult", "ID", "Name", "Comment") {
        }
    }

    public class PlacesTableAdapter : TableAdapter {
        public PlacesTableAdapter()
            : base("Places", "ID", "Name", "ParentID", "Comment") {
        }
    }

    public class UsersTableAdapter : TableAdapter {
        public UsersTableAdapter()
            : base("Users", "ID", "Name", "PhoneNum", "Comment") {
        }
    }
}
