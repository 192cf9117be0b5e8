/*
 * Uses a WinForms timer to answer message boxes during a test. Every 50 ms the timer looks among
 * the application's open forms for a message box, records its text, and closes the box with a
 * fixed answer. This lets a screen handler that shows a box run without blocking. A test wraps the
 * handler calls in a using block and reads Texts afterwards. Disposing the object stops the
 * polling.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuateVex.Tests
{
    /// <summary>
    /// Answers the message boxes a screen shows while a test runs, and keeps their texts.
    /// </summary>
    public class Dialogs : System.IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer();

        public Dialogs(DialogResult answer = DialogResult.Yes)
        {
            timer.Interval = 50;
            // Each tick answers only the first box it finds and then returns, so a second box
            // waits for the next tick and Texts keeps the order in which the boxes appeared.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Texts.Add(ReadText(f));
                        f.DialogResult = answer;
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
        }

        private static string ReadText(Form f)
        {
            // The message is read from a private field by reflection; if the field does not exist,
            // the form's caption is recorded instead.
            System.Reflection.FieldInfo fi = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return fi == null ? f.Text : (string)fi.GetValue(f);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
