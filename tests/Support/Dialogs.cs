using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.Support
{
    /// <summary>
    /// Answers the message boxes and file dialogs a job opens, so that no test waits for a user.
    /// A WinForms timer on the test's own thread ticks inside the modal loop, reads the dialog's
    /// text and answers it with the next answer: "OK", "Cancel", "Yes", "No", or a file name for a
    /// file dialog. A dialog with no answer left is cancelled.
    /// </summary>
    internal static class Dialogs
    {
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Runs the job and returns the texts of the dialogs it showed, in order.</summary>
        public static List<string> Answer(Action job, params string[] answers)
        {
            var seen = new List<string>();
            var queue = new Queue<string>(answers);
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal || handled.Contains(form))
                        continue;
                    handled.Add(form);
                    string answer = queue.Count > 0 ? queue.Dequeue() : "Cancel";
                    seen.Add(Reply(form, answer));
                    break;
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        private static string Reply(Form form, string answer)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", Inst);
            if (text != null)
            {
                string message = (string)text.GetValue(form);
                form.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), answer);
                return message;
            }
            FileDialog dialog = Owner(form);
            if (dialog != null && answer != "Cancel")
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Inst).GetValue(dialog)).Text = answer;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Inst).GetValue(dialog)).PerformClick();
                return form.Text;
            }
            form.DialogResult = answer == "OK" ? DialogResult.OK : DialogResult.Cancel;
            return form.Text;
        }

        /// <summary>The file dialog whose window this is, if it is one.</summary>
        private static FileDialog Owner(Form form)
        {
            FieldInfo owner = form.GetType().GetField("owner", Inst);
            return owner == null ? null : owner.GetValue(form) as FileDialog;
        }
    }
}
