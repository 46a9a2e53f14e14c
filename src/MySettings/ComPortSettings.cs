/*
 * Stores a COM port name and a language string as XML in Settings.xml under the application
 * domain's DataDirectory. Load overwrites both fields from that file when it exists and leaves
 * them unchanged otherwise, while Save replaces the file with the current values. Both close their
 * stream in finally and let any I/O or XML error reach the caller.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace MySettings
{
    [Serializable()]
    public class ComPortSettings
    {
        private string _comport;
        private string _lang;

        public string Language { 
            get
            { return _lang;}
            set
            { _lang = value; }
            }

        public string ComPortName
        {
            get { return _comport; }
            set { _comport = value; }
        }

        public void Load()
        {
            XmlSerializer s = new XmlSerializer(typeof(ComPortSettings));
            string filename = System.AppDomain.CurrentDomain.GetData("DataDirectory") + "\\Settings.xml";
                System.IO.FileStream read = null;
                try
                {
                    if (System.IO.File.Exists(filename))
                    {
                        read = new System.IO.FileStream(filename, System.IO.FileMode.Open);
                        // XmlSerializer builds a separate instance rather than filling this one,
                        // so its two values are copied across below.
                        ComPortSettings ni = (ComPortSettings)s.Deserialize(read);
                        _comport = ni.ComPortName;
                         _lang = ni.Language;
                    };
                }
                finally
                {
                    if (read != null)
                    {
                        read.Close();
                    };
                }//finally
        }

        public void Save()
        {
            string filename = System.AppDomain.CurrentDomain.GetData("DataDirectory") + "\\Settings.xml";
            XmlSerializer s = new XmlSerializer(typeof(ComPortSettings));
            FileStream write = null;
            try
            {
                if (File.Exists(filename))
                {
                    // The old file must be removed first, because FileMode.CreateNew throws when
                    // the file already exists.
                    File.Delete(filename);
                };
                write = new System.IO.FileStream(filename, System.IO.FileMode.CreateNew);
                // Only the public read-write properties, Language and ComPortName, are written as
                // elements.
                s.Serialize(write, this);
            }
            finally
            {

                if (write != null)
                    write.Close();
            }        
        }
    }
}
