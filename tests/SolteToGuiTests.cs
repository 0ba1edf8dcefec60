using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SolteTo.Device.Config;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Framework.FrameWindow;
using SolteTo.Gui.Windows;
using Xunit;

namespace Tests
{
    [CollectionDefinition("SolteTo GUI", DisableParallelization = true)]
    public class SolteToGuiCollection
    {
    }

    /// <summary>
    /// Mono's WinForms serves one UI thread per process well: each GUI test class runs in an
    /// xunit process of its own (SOLTETO_GUI_CLASS names it); in the main run its tests return at
    /// once and this test runs the processes.
    /// </summary>
    [Collection("SolteTo GUI")]
    public class SolteToGuiProcesses
    {
        public static bool Skip(Type testClass)
        {
            return Environment.GetEnvironmentVariable("SOLTETO_GUI_CLASS") != testClass.FullName;
        }

        [Theory]
        [InlineData("Tests.SolteToGuiTests")]
        public void GuiTestClass_PassesInAProcessOfItsOwn(string testClass)
        {
            if (Environment.GetEnvironmentVariable("SOLTETO_GUI_CLASS") != null)
            {
                return;
            }
            var info = new System.Diagnostics.ProcessStartInfo("mono",
                string.Format("\"{0}\" \"{1}\" -noappdomain -class {2}", Environment.GetCommandLineArgs()[0],
                    typeof(SolteToGuiProcesses).Assembly.Location, testClass))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            info.EnvironmentVariables["SOLTETO_GUI_CLASS"] = testClass;
            using (var p = System.Diagnostics.Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(600000));
                Assert.True(p.ExitCode == 0 && output.Contains("Failed: 0") && !output.Contains("Total: 0"), output);
            }
        }
    }

    /// <summary>
    /// Answers the program's SystemMessageBox prompts from a script and records them.
    /// </summary>
    public class ScriptedMessageBox : SystemMessageBox
    {
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public readonly List<string> Captions = new List<string>();

        public override DialogResult Show(string message, string caption, MessageBoxButtons buttons)
        {
            Captions.Add(caption);
            return Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Cancel;
        }

        public override DialogResult Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(message, caption, buttons);
        }
    }

    /// <summary>
    /// Runs the program's UI thread as Program.Main starts it once signed in: MainWindow, the
    /// SingleDocumentController for SolteToCfgDoc, ApplicationManager.InitInstance. A timer on that
    /// thread fills the file dialogs with FileForDialog.
    /// </summary>
    public class SolteToApp : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "SolteToGuiTests-" + Guid.NewGuid().ToString("N"));
        public readonly string Profile = "SolteToGuiTests-" + Guid.NewGuid().ToString("N");
        public readonly ScriptedMessageBox Box = new ScriptedMessageBox();
        public BaseMainWindow Frame;
        public volatile string FileForDialog;
        private readonly Thread _ui;
        private readonly ManualResetEvent _shown = new ManualResetEvent(false);
        private Exception _failure;

        public SolteToApp()
            : this(typeof(SolteToGuiTests), () => new MainWindow(), frame =>
            {
                var controller = new SingleDocumentController(frame, typeof(SolteToCfgDoc),
                    SolteTo.Gui.Localisation.Strings.Idpota, SolteTo.Gui.Localisation.Strings.IdPlenaMatrixAmplifierConfigFile);
                controller.AddConfigDocument(new SolteToCfgDoc());
                return controller;
            }, () => new SolteTo.Gui.Localisation.Strings())
        {
        }

        /// <summary>A program's main window, document controller and strings, as its Program.Main joins them.</summary>
        protected SolteToApp(Type testClass, Func<BaseMainWindow> frame, Func<BaseMainWindow, BaseDocumentController> documents, Func<object> strings)
        {
            if (SolteToGuiProcesses.Skip(testClass))
            {
                return;
            }
            Directory.CreateDirectory(Dir);
            ApplicationManager.ApplicationName = Profile;
            ApplicationManager.AuthenticationProvider.TestAuthenticate(string.Empty);

            _ui = new Thread(() =>
            {
                Frame = frame();
                BaseDocumentController controller = documents(Frame);
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => FillFileDialog();
                timer.Start();
                Frame.Shown += (s, e) => _shown.Set();
                try
                {
                    ApplicationManager.InitInstance(Frame, strings(), controller, Box, null);
                }
                catch (Exception ex)
                {
                    _failure = ex;
                    _shown.Set();
                }
            });
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.IsBackground = true;
            _ui.Start();
            Assert.True(_shown.WaitOne(60000));
            Assert.Null(_failure);
        }

        public SolteToCfgDoc Doc
        {
            get { return (SolteToCfgDoc)ApplicationManager.DocumentManager.ConfigDocument; }
        }

        public T Run<T>(Func<T> f)
        {
            return (T)Frame.Invoke(f);
        }

        /// <summary>
        /// The open/save dialog under mono is a form with a file name combo box and an accept
        /// button; both are found by type and the button by its position (the first one).
        /// </summary>
        private void FillFileDialog()
        {
            string file = FileForDialog;
            if (file == null)
            {
                return;
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                var combo = Descendants(f).OfType<ComboBox>().FirstOrDefault(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown);
                var accept = Descendants(f).OfType<Button>().FirstOrDefault(b => b.Text.Contains("Save") || b.Text.Contains("Open"));
                if (f != Frame && combo != null && accept != null)
                {
                    FileForDialog = null;
                    combo.Text = file;
                    accept.PerformClick();
                    return;
                }
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child))
                {
                    yield return d;
                }
            }
        }

        public void Dispose()
        {
            if (Frame == null)
            {
                return;
            }
            Box.Answers.Enqueue(DialogResult.No);
            try
            {
                Frame.Invoke(new Action(() => Frame.Close()));
                _ui.Join(10000);
            }
            catch (InvalidOperationException)
            {
            }
            ApplicationManager.AuthenticationProvider.Logout();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Profile, false);
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// File menu jobs through the program's controller and SolteToCfgDoc.
    /// </summary>
    [Collection("SolteTo GUI")]
    public class SolteToGuiTests : IClassFixture<SolteToApp>
    {
        private readonly SolteToApp _app;

        public SolteToGuiTests(SolteToApp app)
        {
            _app = app;
        }

        private string SaveAs(string name, string description)
        {
            string path = Path.Combine(_app.Dir, name);
            _app.Run(() =>
            {
                _app.Doc.UserFileDescription = description;
                _app.Doc.IsModified = true;
                _app.FileForDialog = path;
                return new SaveAsConfig().Execute();
            });
            return path;
        }

        [Fact]
        public void New_ResetsTheDocumentToDefaults()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
            {
                return;
            }
            SaveAs("new.pota", "Hall N");
            string defaultDescription = _app.Run(() =>
            {
                new NewConfig().Execute();
                return _app.Doc.UserFileDescription;
            });

            Assert.NotEqual("Hall N", defaultDescription);
            Assert.False(_app.Doc.IsModified);
            Assert.Equal(_app.Run(() => { var d = new SolteToCfgDoc(); d.OnNewDocument(); return d.UserFileDescription; }), defaultDescription);
        }

        [Fact]
        public void SaveAs_WritesTheFile_AndPutsItFirstInTheRecentFiles()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
            {
                return;
            }
            string path = SaveAs("saveas.pota", "Hall A");

            Assert.True(File.Exists(path));
            Assert.Contains("Hall A", File.ReadAllText(path));
            Assert.False(_app.Doc.IsModified);
            Assert.Equal(path, _app.Run(() => { ApplicationManager.DocumentManager.WriteMenuRecentlyUsedList(); return new RecentFileList().All.First(); }));
        }

        [Fact]
        public void Save_WritesToTheDocumentsFile_WithoutAsking()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
            {
                return;
            }
            string path = SaveAs("save.pota", "Hall S");
            _app.Run(() =>
            {
                _app.Doc.UserFileDescription = "Hall S2";
                _app.Doc.IsModified = true;
                return new SaveConfig().Execute();
            });

            Assert.Contains("Hall S2", File.ReadAllText(path));
            Assert.False(_app.Doc.IsModified);
        }

        [Fact]
        public void Open_ReadsTheChosenFileIntoTheDocument()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
            {
                return;
            }
            string path = SaveAs("open.pota", "Hall O");
            string description = _app.Run(() =>
            {
                new NewConfig().Execute();
                _app.FileForDialog = path;
                new OpenConfig().Execute();
                return _app.Doc.UserFileDescription;
            });

            Assert.Equal("Hall O", description);
        }

        [Fact]
        public void OpenRecent_OpensTheFile_AndOffersToDropAMissingOne()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
            {
                return;
            }
            string path = SaveAs("recent.pota", "Hall R");
            string missing = SaveAs("gone.pota", "Hall G");
            File.Delete(missing);

            string description = _app.Run(() =>
            {
                new NewConfig().Execute();
                new OpenConfigMRU(path).Execute();
                return _app.Doc.UserFileDescription;
            });
            Assert.Equal("Hall R", description);

            _app.Box.Answers.Enqueue(DialogResult.Yes);
            _app.Run(() => new OpenConfigMRU(missing).Execute());
            Assert.DoesNotContain(missing, _app.Run(() => { ApplicationManager.DocumentManager.WriteMenuRecentlyUsedList(); return new RecentFileList().All; }));
        }

        [Fact]
        public void Close_WithChanges_AsksToSave_AndCancelKeepsTheWindowOpen()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
            {
                return;
            }
            _app.Run(() => { _app.Doc.IsModified = true; return true; });
            int before = _app.Box.Captions.Count;
            _app.Box.Answers.Enqueue(DialogResult.Cancel);

            _app.Run(() => { _app.Frame.Close(); return true; });

            Assert.Equal(before + 1, _app.Box.Captions.Count);
            Assert.True(_app.Run(() => _app.Frame.Visible));
            Assert.True(_app.Doc.IsModified);
            _app.Run(() => { _app.Doc.IsModified = false; return true; });
        }
    }
}
