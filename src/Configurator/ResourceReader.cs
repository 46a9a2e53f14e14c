/*
 * Looks up message strings from the Configurator.Messages resources, creating the manager once on
 * first use.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Text;

namespace Configurator
{
    class ResourceReader
    {


        private static System.Resources.ResourceManager RM = null;
        public static string GetString(string name)
        {
            // load RM
            if (RM == null)
                RM = new ResourceManager("Configurator.Messages", Assembly.GetExecutingAssembly());

            // Uses the current UI culture that Program sets at startup.
            return RM.GetString(name);
        }
    }
}
