using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PDFConvert.Tests
{
    // answers the modal dialogs (message boxes included) that a form's own code opens, and reaches its private members
    internal static class Modal
    {
        // runs act; each modal form opened meanwhile is recorded (type, caption and its string fields) and then
        // handed to answer (by default it is closed with Cancel)
        public static List<string> Run(Action act, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !before.Contains(f)).ToList())
                    {
                        before.Add(f);
                        seen.Add(f.GetType().Name + "|" + f.Text + "|" + string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        if (answer != null) answer(f); else f.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                act();
            }
            return seen;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
    }
}
