using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Configurator.Tests
{
    /// <summary>
    /// A fresh working folder for each test: DataBase\data.mdb made from the schema, and the consoles' folder
    /// that CONSOLES_DIR names. Also drives the program: private handlers and fields, and the dialogs it shows.
    /// </summary>
    public class Workspace : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string home = Environment.CurrentDirectory;

        public Workspace()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "DataBase"));
            Directory.CreateDirectory(Path.Combine(Dir, "Consoles"));
            Sql(File.ReadAllText("data.sql"));
            Environment.SetEnvironmentVariable("CONSOLES_DIR", Path.Combine(Dir, "Consoles"));
            Environment.CurrentDirectory = Dir;
            Properties.Settings.Default.ComPorts = "COM1;COM2";
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Runs SQL on the database file; a query gives its first column's values.
        /// </summary>
        public List<string> Sql(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Dir, "DataBase/data.mdb")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                List<string> values = new List<string>();
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        values.Add(Convert.ToString(reader[0]));
                return values;
            }
        }

        public string ConsoleFile(string port)
        {
            return Path.Combine(Dir, "Consoles", port);
        }

        /// <summary>
        /// The main window, shown, so that its Load has filled the tables.
        /// </summary>
        public static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// The grid of the view that the main window shows.
        /// </summary>
        public static DataGridView Grid(MainForm form)
        {
            return Get<DataGridView>(Get<Configurator.Components.IView>(form, "CurrentView"), "dataGridView1");
        }

        /// <summary>
        /// Clicks the main window's menu item or toolbar button.
        /// </summary>
        public static void Click(MainForm form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(target);
            }
        }

        /// <summary>
        /// Runs the action; each form that it opens is handed to the next handler (the last one serves the rest),
        /// which answers it. Returns each message box's text, or each other form's title.
        /// </summary>
        public static List<string> Dialogs(Action action, params Action<Form>[] handlers)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (form == null)
                    return;
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
                handlers[Math.Min(shown.Count, handlers.Length) - 1](form);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            return form => form.DialogResult = result;
        }
    }
}
