using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TechWriter.Tests
{
    // Drives the program's forms on Xvfb: their private fields, and the modal forms that a call shows.
    internal static class FormDriver
    {
        // A private field of the owner or of one of its base classes.
        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        // Runs call while a timer answers the modal forms it shows, newest first, in turn; returns what each showed.
        // An answer runs from the form's message loop, not inside Tick: one that opens a modal form would otherwise
        // stop the timer until that form closes. A failing answer closes its form and is thrown once call returns.
        public static List<string> Answer(Action call, params Action<Form>[] answers)
        {
            List<string> shown = new List<string>();
            Exception failure = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                ArrayList forms = new ArrayList(Application.OpenForms);
                for (int i = forms.Count - 1; i >= 0; i--)
                {
                    Form form = (Form)forms[i];
                    if (form.Modal && form.Visible && shown.Count < answers.Length)
                    {
                        Action<Form> answer = answers[shown.Count];
                        shown.Add(Text(form));
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                answer(form);
                            }
                            catch (Exception e)
                            {
                                failure = e;
                                form.Close();
                            }
                        }));
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("An answer failed", failure);
            }
            Assert.Equal(answers.Length, shown.Count);
            return shown;
        }

        // A control's text with its children's; Mono's MessageBox keeps its message in a field.
        private static string Text(Control control)
        {
            FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string text = control.Text + "\n" + (message == null ? "" : message.GetValue(control));
            foreach (Control child in control.Controls)
            {
                text += "\n" + Text(child);
            }
            return text;
        }
    }
}
