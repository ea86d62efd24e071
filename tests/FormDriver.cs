/*
 * Drives a Windows Forms form from tests through reflection: Call invokes private handlers and
 * unwraps their exceptions, and Get and Set reach private fields. A 50 ms timer ticks in the
 * message loop, which keeps running while a handler shows a modal window. On each tick it closes
 * MessageBoxForm windows, storing their text in a static list that Click clears first, and hands
 * the first other modal form to OnDialog inside a non-owning driver. An exception from that
 * callback is kept statically and rethrown by the next Call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using HRUserSetup;
using WebConnection;

namespace Tests
{
    /// <summary>
    /// Shows a form and drives it through its own handlers. A timer closes the message boxes they
    /// raise and keeps their text; a dialog of another form is handed to OnDialog, once.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Static so a message box closed by a nested dialog driver's timer still lands in the
        /// outer Click's result.
        /// </summary>
        static readonly List<string> messages = new List<string>();
        /// <summary>
        /// Static because the error is caught inside a tick while the outer Call is still blocked
        /// in the modal window, and that Call rethrows it once the handler returns.
        /// </summary>
        static Exception dialogError;
        public readonly Form Form;
        public Action<FormDriver> OnDialog;
        readonly Timer closer = new Timer { Interval = 50 };
        /// <summary>
        /// False for dialog drivers, so Dispose leaves the dialog, which the program under test
        /// owns, for CloseMessageBoxes to close.
        /// </summary>
        readonly bool owned;

        public FormDriver(Form form) : this(form, true)
        {
            // Show rather than ShowDialog, so the test keeps control after the form appears.
            form.Show();
        }

        FormDriver(Form form, bool owned)
        {
            Form = form;
            this.owned = owned;
            closer.Tick += CloseMessageBoxes;
            closer.Start();
        }

        /// <summary>
        /// The text of the message boxes raised since the last Click.
        /// </summary>
        public List<string> Messages
        {
            get { return messages; }
        }

        /// <summary>
        /// APISetting as APISetting_Load leaves it past the key check, which always refuses here.
        /// </summary>
        public static FormDriver ApiSettingPastKey(string maxLinks = "10")
        {
            // Sets the fields the load handler would set after its key check, then replays that
            // handler's remaining steps in the same order.
            FormDriver d = new FormDriver(new APISetting.APISetting());
            SpineGlobal.GDatabaseType = 2;
            d.Set("hdnValidateAddRows", maxLinks);
            d.Set("conString", Db.HrEncoded);
            // The program's own OleDbConnection (stubs/), which the test's System.Data also names.
            d.Set("con", Activator.CreateInstance(d.Form.GetType().Assembly.GetType("System.Data.OleDb.OleDbConnection"), Db.HrPlain));
            d.Call("ChkConnection");
            // The checkbox is built by hand and hosted in the grid, and its event is routed
            // through Call, so the handler's exceptions surface unwrapped.
            CheckBox ckBox = new CheckBox();
            ckBox.CheckedChanged += (s, e) => d.Call("ckBox_CheckedChanged", s, e);
            d.Set("ckBox", ckBox);
            d.Get<DataGridView>("grdMain").Controls.Add(ckBox);
            d.Get<Panel>("panel1").Visible = true;
            d.Call("FillDbType");
            d.Call("fillGrid");
            PayslipUserSetUp setup = new PayslipUserSetUp(Db.HrEncoded);
            setup.GetAttenSett();
            // The form's flag is true only when the stored setting is exactly "Y".
            d.Set("CaptureBodyTemp", setup.CaptureTemp == "Y");
            return d;
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                // The method is looked up by name alone, so an overloaded name or a missing method
                // fails here.
                object result = Form.GetType().GetMethod(method, Members).Invoke(Form, args);
                // An error kept from a dialog callback is rethrown with its own stack once the
                // handler returns, then cleared so it surfaces only once.
                if (dialogError != null)
                {
                    Exception e = dialogError;
                    dialogError = null;
                    ExceptionDispatchInfo.Capture(e).Throw();
                }
                return result;
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so tests see its real type rather than the
                // reflection wrapper.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Runs a click handler such as btnSave_Click and returns the messages it raised.
        /// </summary>
        public List<string> Click(string handler)
        {
            // Cleared before the handler and copied afterwards, so later timer ticks cannot change
            // the returned list.
            messages.Clear();
            Call(handler, null, EventArgs.Empty);
            return new List<string>(messages);
        }

        public T Get<T>(string field)
        {
            return (T)Form.GetType().GetField(field, Members).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            Form.GetType().GetField(field, Members).SetValue(Form, value);
        }

        void CloseMessageBoxes(object sender, EventArgs e)
        {
            // A snapshot, because closing a form changes OpenForms while it is being enumerated.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)open.GetType().GetField("msgbox_text", Members).GetValue(open));
                    open.Close();
                }
                else if (open != Form && open.Modal && OnDialog != null)
                {
                    // OnDialog is cleared before the callback runs, so the callback runs once and
                    // a later tick cannot hand it another dialog.
                    Action<FormDriver> action = OnDialog;
                    OnDialog = null;
                    // The nested driver starts its own timer, which keeps closing message boxes
                    // that the dialog raises during the callback.
                    using (FormDriver dialog = new FormDriver(open, false))
                    {
                        try
                        {
                            action(dialog);
                        }
                        catch (Exception error)
                        {
                            dialogError = error;
                        }
                    }
                    // The dialog is closed even when the callback failed, so its modal loop ends
                    // and the outer Call can return and rethrow.
                    open.Close();
                }
            }
        }

        public void Dispose()
        {
            // The timer is stopped before the form is disposed, so no tick runs against a disposed
            // form.
            closer.Stop();
            closer.Dispose();
            if (owned)
            {
                Form.Dispose();
            }
        }
    }
}
