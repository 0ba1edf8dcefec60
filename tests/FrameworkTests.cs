using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.ControlExtenders;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Localisation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ApplicationName is static: tests running beside these could write into the fresh profile
    /// while it is deleted, so they run alone.
    /// </summary>
    [CollectionDefinition("Profile", DisableParallelization = true)]
    public class ProfileCollection
    {
    }

    /// <summary>
    /// Jobs of the SolteTo framework: admin password, recent files, localisation, edit validation.
    /// Each test that touches the profile uses its own ApplicationName and deletes its key.
    /// </summary>
    [Collection("Profile")]
    public class FrameworkTests
    {
        private static string UseFreshProfile()
        {
            string name = "SolteToTests-" + Guid.NewGuid().ToString("N");
            ApplicationManager.ApplicationName = name;
            return name;
        }

        private static void DeleteProfile(string name)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + name, false);
        }

        [Fact]
        public void AdminPassword_EmptyAuthenticatesUntilOneIsSet_ThenOnlyItDoes()
        {
            string profile = UseFreshProfile();
            try
            {
                var auth = ApplicationManager.AuthenticationProvider;
                auth.Logout();

                Assert.True(auth.TestAuthenticate(string.Empty).IsAuthenticated);
                Assert.False(auth.TestAuthenticate("secret").IsAuthenticated);

                Assert.False(auth.ChangePassword("wrong", "secret"));
                Assert.True(auth.ChangePassword(string.Empty, "secret"));
                auth.Logout();

                Assert.False(auth.TestAuthenticate(string.Empty).IsAuthenticated);
                Assert.False(auth.TestAuthenticate("Secret").IsAuthenticated);
                Assert.False(auth.AuthenticationToken.IsAuthenticated);
                Assert.True(auth.TestAuthenticate("secret").IsAuthenticated);
                Assert.True(auth.AuthenticationToken.IsAuthenticated);
            }
            finally
            {
                ApplicationManager.AuthenticationProvider.Logout();
                DeleteProfile(profile);
            }
        }

        [Fact]
        public void RecentFiles_KeepMostRecentFirst_DropRemovedEntry_AndPersist()
        {
            string profile = UseFreshProfile();
            try
            {
                var list = new RecentFileList();
                for (int i = 1; i <= 8; i++)
                {
                    list.Add("file" + i + ".pota");
                }
                list.Add("file3.pota");
                Assert.Equal(new[] { "file3.pota", "file8.pota", "file7.pota", "file6.pota", "file5.pota",
                                     "file4.pota", "file2.pota", "file1.pota" }, list.All);

                list.Remove("file1.pota");
                list.Remove("file7.pota");
                list.WriteList();

                Assert.Equal(new[] { "file3.pota", "file8.pota", "file6.pota", "file5.pota", "file4.pota", "file2.pota" },
                             new RecentFileList().All);
            }
            finally
            {
                DeleteProfile(profile);
            }
        }

        [Fact]
        public void Localisation_FillsIdTextsOfControlAndChildren()
        {
            var provider = new LocalisationProvider(new Strings());
            var panel = new Panel { Text = "IdFile" };
            var open = new Label { Text = "IdOpen" };
            var unknown = new Label { Text = "IdNoSuchString" };
            var plain = new Label { Text = "Help" };
            panel.Controls.Add(open);
            panel.Controls.Add(unknown);
            panel.Controls.Add(plain);

            provider.Localise(panel);

            Assert.Equal("File", panel.Text);
            Assert.Equal("Open", open.Text);
            Assert.Equal("IdNoSuchString", unknown.Text);
            Assert.Equal("Help", plain.Text);
        }

        [Fact]
        public void NumericEdit_RulesCompareAsNamed()
        {
            var panel = new Panel();
            var low = new NumericEditControl { Name = "low", Text = "5" };
            var box = new NumericEditControl { Text = "5", DependentField = "low" };
            panel.Controls.Add(low);
            panel.Controls.Add(box);
            var errors = new ErrorProvider();

            box.ValidationRule = NumericValidationRule.GreaterThanDependentField;
            Assert.False(box.ValidateControl(errors));
            box.ValidationRule = NumericValidationRule.GreaterThanOrEqualToDependentField;
            Assert.True(box.ValidateControl(errors));
            box.ValidationRule = NumericValidationRule.EqualToZero;
            Assert.False(box.ValidateControl(errors));
            box.Text = "0";
            Assert.True(box.ValidateControl(errors));
        }

        [Fact]
        public void NumericEdit_AssignedValueIsClampedOnlyBetweenMinAndMax()
        {
            var box = new NumericEditControl();
            box.NumericValue = 7;
            Assert.Equal(7, box.NumericValue);
            box.ValidationRule = NumericValidationRule.BetweenMinAndMax;
            box.MaxValue = 6;
            box.NumericValue = 7;
            Assert.Equal(6, box.NumericValue);
        }

        [Fact]
        public void EditExtender_RealTypedWithPoint_ReadsThePointUnderACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                foreach (var type in new[] { DataTypeConstants.DecimalType, DataTypeConstants.DoubleType, DataTypeConstants.SingleType })
                {
                    var extender = new EditControlExtender();
                    var box = new TextBox { Name = "gain", Text = "1.5" };
                    extender.SetDataType(box, type);
                    extender.SetMaxValue(box, "10");
                    Assert.Empty(extender.InvalidMessages);
                    extender.SetMaxValue(box, "1.25");
                    Assert.Single(extender.InvalidMessages);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
