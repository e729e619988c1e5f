using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SdTools.Tests
{
    /// <summary>
    /// Answers the modal dialogs the code shows: a WinForms timer finds each one in
    /// Application.OpenForms and hands it to the test's answer, which closes it.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer;
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        /// <summary>
        /// Text of every dialog answered, in order.
        /// </summary>
        public readonly List<string> Seen = new List<string>();

        public Dialogs(Action<Form> pAnswer)
        {
            WinForms();
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 30;
            _timer.Tick += delegate
            {
                foreach (Form t_Form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (t_Form.Modal && t_Form.Visible && _answered.Add(t_Form))
                    {
                        Seen.Add(t_Form.GetType().Name + ": " + Text(t_Form) + Message(t_Form));
                        pAnswer(t_Form);
                    }
                }
            };
            _timer.Start();
        }

        /// <summary>
        /// The title and every label of a dialog, one text.
        /// </summary>
        public static string Text(Control pControl)
        {
            return pControl.Text + " " + string.Join(" ", pControl.Controls.Cast<Control>().Select(Text));
        }

        /// <summary>
        /// The message of Mono's message box, which draws its text and keeps it in msgbox_text.
        /// </summary>
        public static string Message(Form pForm)
        {
            return (string)pForm.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(pForm);
        }

        /// <summary>
        /// Runs a form's private handler as its control would.
        /// </summary>
        public static object Call(object pObj, string pMethod, params object[] pArgs)
        {
            return pObj.GetType().GetMethod(pMethod, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pObj, pArgs);
        }

        /// <summary>
        /// A form's private control or field.
        /// </summary>
        public static T Field<T>(object pObj, string pName)
        {
            return (T)pObj.GetType().GetField(pName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(pObj);
        }

        /// <summary>
        /// Closes a message box or dialog with OK (Yes where there is no OK).
        /// </summary>
        public static void Ok(Form pForm)
        {
            pForm.DialogResult = DialogResult.OK;
        }

        private static IEnumerable<Control> All(Control pControl)
        {
            return pControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Answers Mono's open or save file dialog as a user does: types the path as the file name
        /// and clicks Open or Save (posted, so the timer is free for what the click shows).
        /// </summary>
        public static void PickFile(Form pForm, string pPath)
        {
            All(pForm).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = pPath;
            Button t_Ok = All(pForm).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
            pForm.BeginInvoke((Action)t_Ok.PerformClick);
        }

        /// <summary>
        /// Answers Mono's colour dialog: clicks the first base colour other than pNot, then OK;
        /// returns the colour clicked.
        /// </summary>
        public static System.Drawing.Color PickColor(Form pForm, System.Drawing.Color pNot)
        {
            Control t_Base = All(pForm).First(c => c.GetType().Name == "SmallColorControl"
                && ((System.Drawing.Color)c.GetType().GetProperty("InternalColor").GetValue(c)).ToArgb() != pNot.ToArgb());
            Call(t_Base, "OnClick", EventArgs.Empty);
            Button t_Ok = All(pForm).OfType<Button>().First(b => b.Text == "OK");
            pForm.BeginInvoke((Action)t_Ok.PerformClick);
            return (System.Drawing.Color)t_Base.GetType().GetProperty("InternalColor").GetValue(t_Base);
        }

        /// <summary>
        /// The program runs inside a WinForms message loop; tests give the code the same context.
        /// </summary>
        public static void WinForms()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
