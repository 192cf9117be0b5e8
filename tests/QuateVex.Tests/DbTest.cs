using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuateVex.common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuateVex.Tests
{
    /// <summary>
    /// Each test gets a new database file, created from the schema on first use, and runs as admin.
    /// </summary>
    public abstract class DbTest : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "qv-" + Guid.NewGuid().ToString("N") + ".mdb");

        protected DbTest()
        {
            Common.cnAccess = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file;
            Common.UserName = "admin";
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        /// <summary>Calls a screen's private handler, as a click would.</summary>
        protected static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A control of a screen by its field name.</summary>
        protected static T Get<T>(Form form, string field)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(form);
            }
            throw new ArgumentException(field);
        }
    }
}
