// Stand-in for System.Data.OleDb with the Jet engine, which can't be had here (Mono's OleDb throws in its
// constructors). It is compiled into the Configurator assembly, where its types win over System.Data's, and keeps
// the data in SQLite through Mono.Data.Sqlite: only Data Source is taken from the connection string.
namespace System.Data.OleDb {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using Mono.Data.Sqlite;

    public class OleDbConnection : Component {
        private string connectionString;

        internal readonly SqliteConnection Sqlite = new SqliteConnection();

        public OleDbConnection() {
        }

        public OleDbConnection(string connectionString) {
            this.ConnectionString = connectionString;
        }

        /// <summary>
        /// Data Source, with |DataDirectory| resolved as OleDb does and \ turned into /; a missing file fails to open.
        /// </summary>
        public string ConnectionString {
            get { return this.connectionString; }
            set {
                this.connectionString = value;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = value;
                string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                string file = ((string)builder["Data Source"]).Replace("|DataDirectory|", dataDirectory + "\\").Replace('\\', '/');
                this.Sqlite.ConnectionString = "Data Source=" + file + ";FailIfMissing=True";
            }
        }

        public void Open() {
            this.Sqlite.Open();
        }

        public void Close() {
            this.Sqlite.Close();
        }
    }

    public class OleDbParameter {
        public string SourceColumn { get; set; }

        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
    }

    public class OleDbCommand : Component {
        public OleDbCommand() {
        }

        public OleDbCommand(string commandText, OleDbConnection connection) {
            this.CommandText = commandText;
            this.Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        /// <summary>
        /// Bound in order to the ? marks of CommandText.
        /// </summary>
        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        internal SqliteCommand ToSqlite() {
            SqliteCommand command = new SqliteCommand(this.CommandText, this.Connection.Sqlite);
            foreach (OleDbParameter p in this.Parameters) {
                SqliteParameter parameter = new SqliteParameter();
                parameter.SourceColumn = p.SourceColumn;
                parameter.SourceVersion = p.SourceVersion;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public int ExecuteNonQuery() {
            using (SqliteCommand command = this.ToSqlite()) {
                return command.ExecuteNonQuery();
            }
        }
    }

    public class OleDbDataAdapter : Component {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbCommand InsertCommand { get; set; }

        public OleDbCommand UpdateCommand { get; set; }

        public OleDbCommand DeleteCommand { get; set; }

        private SqliteDataAdapter ToSqlite() {
            SqliteDataAdapter adapter = new SqliteDataAdapter(this.SelectCommand.ToSqlite());
            adapter.InsertCommand = this.InsertCommand.ToSqlite();
            adapter.UpdateCommand = this.UpdateCommand.ToSqlite();
            adapter.DeleteCommand = this.DeleteCommand.ToSqlite();
            return adapter;
        }

        public int Fill(DataTable dataTable) {
            using (SqliteDataAdapter adapter = this.ToSqlite()) {
                return adapter.Fill(dataTable);
            }
        }

        public int Update(DataTable dataTable) {
            using (SqliteDataAdapter adapter = this.ToSqlite()) {
                return adapter.Update(dataTable);
            }
        }
    }
}
