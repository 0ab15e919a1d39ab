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

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        // private members of the form's own class or of a class it derives from
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, Any) != null) return (T)t.GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetMethod(name, Any) != null) return t.GetMethod(name, Any).Invoke(o, args);
        }
    }
}
