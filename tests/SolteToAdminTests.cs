using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Framework.Services;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Windows;
using Xunit;

namespace Tests
{
    /// <summary>
    /// SolteTo's Admin and Help jobs and its start path, run through the program's own commands;
    /// the modal windows they open are answered as a user would. Admin state is process-wide.
    /// </summary>
    [Collection("Device stand-in")]
    public class SolteToAdminTests : IDisposable
    {
        private readonly string _profile = "SolteToAdminTests-" + Guid.NewGuid().ToString("N");
        private readonly object _previousManager = DocumentManagerField.GetValue(null);
        private static readonly FieldInfo DocumentManagerField = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);

        public SolteToAdminTests()
        {
            ApplicationManager.ApplicationName = _profile;
            ApplicationManager.AuthenticationProvider.Logout();
            Assert.True(ApplicationManager.AuthenticationProvider.ChangePassword(string.Empty, "secret"));
            var docs = new SingleDocumentController(null, typeof(SolteToCfgDoc), ".pota", "SolteTo");
            var doc = new SolteToCfgDoc();
            Assert.True(doc.OnNewDocument());
            docs.AddConfigDocument(doc);
            DocumentManagerField.SetValue(null, docs);
            // The tasks MainWindow registers that these jobs use (not started here; taken out again
            // in Dispose, so other tests' StartTasks does not start them).
            foreach (ITask task in _tasks)
                ApplicationManager.ServiceControlManager.AddTask(task);
        }

        private readonly ITask[] _tasks = { new AppTaskComms(), new AppTaskCommsStatus(), new AppTaskHwPassword() };

        public void Dispose()
        {
            ApplicationManager.AuthenticationProvider.Logout();
            DocumentManagerField.SetValue(null, _previousManager);
            var tasks = (List<ITask>)typeof(ServiceControlManager).GetField("tasks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ApplicationManager.ServiceControlManager);
            lock (tasks)
                tasks.RemoveAll(t => _tasks.Contains(t));
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + _profile, false);
        }

        private static SolteToCfgDoc Document
        {
            get { return (SolteToCfgDoc)ApplicationManager.DocumentManager.ConfigDocument; }
        }

        /// <summary>
        /// Runs a command while a UI timer answers each modal window it opens: a password dialog
        /// takes the next password (Cancel when none is left), any other form goes to onForm (by
        /// default closed with OK). Returns the command's result; the captions of the other forms
        /// go to shown.
        /// </summary>
        internal static bool Run(Func<bool> command, List<string> shown, Action<Form> onForm, params string[] passwords)
        {
            var answers = new Queue<string>(passwords);
            var handled = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !handled.Contains(f)).ToList())
                    {
                        handled.Add(f);
                        if (f is AdminLoginDialog)
                        {
                            if (answers.Count > 0)
                                FindAll<TextBox>(f).Single().Text = answers.Dequeue();
                            f.DialogResult = FindAll<TextBox>(f).Single().Text.Length > 0 ? DialogResult.OK : DialogResult.Cancel;
                        }
                        else
                        {
                            shown.Add(f.Text);
                            if (onForm != null) onForm(f); else f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                return command();
            }
        }

        private static IEnumerable<T> FindAll<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in FindAll<T>(c)) yield return t;
            }
        }

        [Fact]
        public void AdminLoginRefusesAWrongPasswordEntersAdminModeWithTheRightOneAndLogoutLeavesIt()
        {
            var auth = ApplicationManager.AuthenticationProvider;
            var shown = new List<string>();
            Assert.False(new SaveConfig().Enabled);

            Assert.False(Run(new AdminMode().Execute, shown, null, "Secret"));
            Assert.Equal(new[] { Strings.IdAdminLogin }, shown);
            Assert.False(auth.AuthenticationToken.IsAuthenticated);

            Assert.True(Run(new AdminMode().Execute, shown, null, "secret"));
            Assert.True(auth.AuthenticationToken.IsAuthenticated);
            Assert.True(new SaveConfig().Enabled && new AdminPasswordChange().Enabled && new AdminLimitOutputChannelAccess().Enabled);
            Assert.False(new AdminMode().Enabled);

            Assert.True(new AdminLogout().Execute());
            Assert.False(auth.AuthenticationToken.IsAuthenticated);
            Assert.False(new SaveConfig().Enabled || new AdminPasswordChange().Enabled || new AdminLimitOutputChannelAccess().Enabled);
        }

        [Fact]
        public void ChangeAdminPasswordTakesTheCurrentOneThenTheNewOneTwice()
        {
            var shown = new List<string>();
            Assert.True(Run(new AdminMode().Execute, shown, null, "secret"));
            Assert.True(Run(new AdminPasswordChange().Execute, shown, null, "secret", "n3w", "n3w"));
            Assert.Equal(new[] { Strings.IdChangeAdministratorPassword }, shown);
            new AdminLogout().Execute();
            Assert.False(ApplicationManager.AuthenticationProvider.TestAuthenticate("secret").IsAuthenticated);
            Assert.True(ApplicationManager.AuthenticationProvider.TestAuthenticate("n3w").IsAuthenticated);
        }

        /// <summary>
        /// The admin unticks output 2; once logged out, the main screen's output 2 cannot be
        /// touched while output 1 still can, and the saved file keeps the limit.
        /// </summary>
        [Fact]
        public void LimitOutputChannelAccessLocksTheChannelForNonAdminsAndIsKeptInTheFile()
        {
            var shown = new List<string>();
            Assert.True(Run(new AdminMode().Execute, shown, null, "secret"));
            bool modifiedOnOpen = true;
            Run(new AdminLimitOutputChannelAccess().Execute, shown, f =>
            {
                modifiedOnOpen = Document.IsModified;
                FindAll<CheckBox>(f).Single(c => c.Name == "chkChannel2").Checked = false;
                f.Close();
            });
            Assert.False(modifiedOnOpen);
            Assert.False(Document.OutputChannelAccess.Channel2);
            Assert.True(Document.IsModified);

            using (var main = new MainControl())
            {
                main.OnInitialUpdate();
                Assert.True(FindAll<Control>(main).Single(c => c.Name == "faderCh2").Enabled);
                new AdminLogout().Execute();
                main.OnUpdate();
                Assert.False(FindAll<Control>(main).Single(c => c.Name == "faderCh2").Enabled);
                Assert.True(FindAll<Control>(main).Single(c => c.Name == "faderCh1").Enabled);
            }

            string path = Path.GetTempFileName();
            try
            {
                Assert.True(Document.OnSaveDocument(path));
                var opened = new SolteToCfgDoc();
                Assert.True(opened.OnOpenDocument(path));
                Assert.False(opened.OutputChannelAccess.Channel2);
                Assert.True(opened.OutputChannelAccess.Channel1);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void HelpAboutShowsTheAboutBox()
        {
            var shown = new List<string>();
            Assert.True(Run(new HelpAboutCommand().Execute, shown, null));
            Assert.Equal(new[] { Strings.IdAboutThisProgram }, shown);
        }

        /// <summary>A non-modal admin page is listed in the Window menu; logging out closes it.</summary>
        [Fact]
        public void WindowMenuListsOpenPagesAndLogoutClosesAdminOnlyOnes()
        {
            Assert.False(ViewCommandConst.UseModalDialogs);
            var shown = new List<string>();
            Assert.True(Run(new AdminMode().Execute, shown, null, "secret"));
            var menu = new ToolStripMenuItem();
            WindowManager.AttachWindowMenu(menu);
            var page = new BaseConfigDialog(new OutputChannelAccessControl(), null, "Page", false, BaseContentDialog.OnCloseAction.DontCallOnSave, false);
            WindowManager.AddWindow(WindowManager.WindowIdType.Processing, page, true, true);
            Assert.Equal("Page", menu.DropDownItems[2].Text);
            Assert.Same(page, WindowManager.FindWindow(WindowManager.WindowIdType.Processing, true));
            var second = new BaseConfigDialog(new OutputChannelAccessControl(), null, "Second", false, BaseContentDialog.OnCloseAction.DontCallOnSave, false);
            WindowManager.AddWindow(WindowManager.WindowIdType.Processing, second, true, true);
            second.Close();
            Assert.Equal(new[] { "Page" }, menu.DropDownItems.Cast<ToolStripItem>().Skip(2).Select(i => i.Text));

            new AdminLogout().Execute();
            Assert.Null(WindowManager.FindWindow(WindowManager.WindowIdType.Processing, false));
            Assert.Equal(2, menu.DropDownItems.Count);
        }

        /// <summary>
        /// Against the stand-in: the new service password is written (NVCF) and read back (PASS);
        /// a second change then needs the current one, and a wrong one is refused.
        /// </summary>
        [Fact]
        public void ChangeHardwarePasswordWritesItToTheUnitAndThenRefusesAWrongCurrentOne()
        {
            int port = 12240 + new Random().Next(200) * 2;
            string exe = Path.Combine(Path.GetDirectoryName(typeof(SolteToAdminTests).Assembly.Location), "../../../../stubs/DeviceStandIn/bin/Release/net48/DeviceStandIn.exe");
            var standIn = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --product amplifier --listen 127.0.0.1:{1}", exe, port)) { UseShellExecute = false, RedirectStandardOutput = true });
            {
                Assert.Contains("listening", standIn.StandardOutput.ReadLine());
                var comms = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
                Assert.True(comms.InitialiseDevice("127.0.0.1", "127.0.0.1", port));
                // The comms task's work loop, run as its worker would run it.
                bool stop = false;
                var worker = new Thread(() => { while (!stop) { comms.OnServiceDoWork(); Thread.Sleep(10); } }) { IsBackground = true };
                worker.Start();
                try
                {
                    comms.Notify(new DevCommsData { Packet = new NetPacketPing(), Verb = CommsAction.ACTION_ONLINE });
                    for (int i = 0; i < 100 && DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online; i++)
                        Thread.Sleep(50);

                    var shown = new List<string>();
                    Assert.True(Run(new AdminMode().Execute, shown, null, "secret"));
                    Assert.True(Run(new AdminHardwarePasswordChange().Execute, shown, null, "hw1", "hw1"));
                    var pass = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwPassword>().GetHardwarePasswordPacket();
                    Assert.Equal("hw1", pass.HwPassword);
                    Assert.True(pass.IsHwPasswordEnforced);

                    shown.Clear();
                    Assert.False(Run(new AdminHardwarePasswordChange().Execute, shown, null, "hw2", "x", "x"));
                    Assert.Equal(new[] { Strings.IdChangeHardwarePassword }, shown);
                    Assert.Equal("hw1", ApplicationManager.ServiceControlManager.GetTask<AppTaskHwPassword>().GetHardwarePasswordPacket().HwPassword);
                }
                finally
                {
                    stop = true;
                    worker.Join();
                    comms.CloseDevice();
                    DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
                    standIn.Kill();
                }
            }
        }

        /// <summary>
        /// SolteTo.exe's Main with an admin password set and no recent file asks for the admin
        /// login; a wrong password ends the start before the main window opens.
        /// </summary>
        [Fact]
        public void StartWithNoRecentFileEndsWithoutACorrectAdminLogin()
        {
            string key = @"Software\" + Strings.IdApplicationName;
            var saved = new Dictionary<string, Dictionary<string, object>>();
            foreach (string section in new[] { "Authentication", "RecentFileList" })
            {
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key + @"\" + section))
                    saved[section] = k == null ? null : k.GetValueNames().ToDictionary(n => n, n => k.GetValue(n));
                Registry.CurrentUser.DeleteSubKeyTree(key + @"\" + section, false);
            }
            try
            {
                ApplicationManager.ApplicationName = Strings.IdApplicationName;
                Assert.True(ApplicationManager.AuthenticationProvider.ChangePassword(string.Empty, "secret"));
                var shown = new List<string>();
                Run(() => { typeof(MainWindow).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); return true; }, shown, null, "wrong");
                Application.DoEvents(); // takes the quit message Main posts on its way out
                Assert.Equal(new[] { Strings.IdAdminLogin }, shown);
                Assert.False(ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated);
                Assert.Null(ApplicationManager.FrameWindow);
            }
            finally
            {
                ApplicationManager.ApplicationName = _profile;
                foreach (var section in saved)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(key + @"\" + section.Key, false);
                    if (section.Value != null)
                        using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key + @"\" + section.Key))
                            foreach (var v in section.Value) k.SetValue(v.Key, v.Value);
                }
            }
        }
    }
}
