using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using OutlookAddon.Properties;
using Xunit;

namespace OutlookAddon.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// Closing the dialog without OK stores nothing and leaves searching disabled. OK with both
        /// fields filled stores them. A later OK with an empty password keeps the stored credential
        /// but still saves the results-per-load choice, as Reload and a fresh host confirm.
        /// </summary>
        [Fact]
        public void AccountSettingsStoreTheAccountOnlyWhenBothAreTyped()
        {
            using (var addIn = new Harness(password: null, resultsPerLoad: 25))
            {
                addIn.Run(new[] {"click AccountSettingsButton"}, form =>
                {
                    var dialog = (UserAccountForm) form;
                    // The results list opens on the value the Harness wrote to the settings (25),
                    // and a null user name counts as empty here.
                    Assert.Equal(("", "", "25"), (dialog.UserNameBox.Text ?? "", dialog.PasswordBox.Text, dialog.ResultsPerLoadList.SelectedItem));
                    dialog.UserNameBox.Text = Harness.Email;
                    dialog.PasswordBox.Text = "alice-pass";
                    dialog.Close();
                });
                Assert.Null(CredentialManager.ReadCredential());
                Assert.False(addIn.Control<RibbonButton>("NewSearchButton").Enabled);

                addIn.Run(new[] {"click AccountSettingsButton"}, Harness.Account(Harness.Email, "alice-pass", "10"));
                Assert.True(addIn.Control<RibbonButton>("NewSearchButton").Enabled);
                addIn.Run(new[] {"click AccountSettingsButton"}, form =>
                {
                    var dialog = (UserAccountForm) form;
                    Assert.Equal((Harness.Email, "", "10"), (dialog.UserNameBox.Text, dialog.PasswordBox.Text, dialog.ResultsPerLoadList.SelectedItem));
                    Harness.Account("bob@example.test", "", "50")(form);
                });

                Settings.Default.Reload();
                Assert.Equal((Harness.Email, "alice-pass"), (CredentialManager.ReadCredential().UserName, CredentialManager.ReadCredential().Password));
                Assert.Equal(50, Settings.Default.NumPerPage);
                // A second host over a new profile loads the add-in again, so the enabled button
                // can come only from what was stored, not from the first host's ribbon state.
                var restarted = new OutlookHost.Host(new Microsoft.Office.Interop.Outlook.Application(OutlookHost.Host.MailboxAccount));
                restarted.Start();
                Assert.True(restarted.Control<RibbonButton>("NewSearchButton").Enabled);
            }
        }

        /// <summary>
        /// One click on each check box empties and enables both date boxes and their picker
        /// buttons; a second click puts Forever back and disables them.
        /// </summary>
        [Fact]
        public void DateBoxesFollowTheirCheckBoxesAndTheCalendar()
        {
            using (var addIn = new Harness())
            {
                addIn.Run("click NewSearchButton", "click CheckBoxFrom", "click CheckBoxTo");
                Assert.All(new[] {"EditBoxFrom", "EditBoxTo"}, name => Assert.Equal("", addIn.Text(name)));
                Assert.All(new[] {"EditBoxFrom", "FromDatePickerButton", "EditBoxTo", "ToDatePickerButton"},
                    name => Assert.True(addIn.Control<RibbonControl>(name).Enabled));

                // Two picker clicks but only one answer: the first calendar gets a date and OK,
                // the Harness closes the second window, and the box keeps the first date.
                addIn.Run(new[] {"click FromDatePickerButton", "click FromDatePickerButton"}, form =>
                {
                    var calendar = ((DatePicker) form).Month_Calendar;
                    Assert.Equal((new DateTime(1970, 1, 1), DateTime.Today, 1), (calendar.MinDate, calendar.MaxDate, calendar.MaxSelectionCount));
                    calendar.SetDate(new DateTime(2020, 5, 17));
                    form.DialogResult = DialogResult.OK;
                });
                Assert.Equal("2020-05-17", addIn.Text("EditBoxFrom"));

                addIn.Run("click CheckBoxFrom", "click CheckBoxTo");
                Assert.All(new[] {"EditBoxFrom", "EditBoxTo"}, name => Assert.Equal("Forever", addIn.Text(name)));
                Assert.All(new[] {"EditBoxFrom", "FromDatePickerButton", "EditBoxTo", "ToDatePickerButton"},
                    name => Assert.False(addIn.Control<RibbonControl>(name).Enabled));
            }
        }

        /// <summary>
        /// With a one-second token, the two-second wait lets it expire before Get More, which still
        /// loads. With a wrong stored password, the search shows its error and loads nothing until
        /// the account dialog stores the right one.
        /// </summary>
        [Fact]
        public void SignInRefreshesAnExpiredTokenAndAReRefusalReachesTheRibbon()
        {
            using (var addIn = new Harness(tokenLifetime: 1))
            {
                addIn.Search("budget", "SubjectCheckBox", "BodyCheckBox");
                Thread.Sleep(2000);
                addIn.Run("click GetMoreButton");
                Assert.Equal("Currently loaded: 5", addIn.Label("CurrentlyLoadedLabel"));
            }

            using (var addIn = new Harness(password: "wrong"))
            {
                addIn.Search("budget", "SubjectCheckBox");
                Assert.Equal(new[] {"Error while executing the search!"}, addIn.Shown);
                Assert.Empty(addIn.Mails);

                addIn.Run(new[] {"click AccountSettingsButton"}, Harness.Account(Harness.Email, "alice-pass", "10"));
                addIn.Search("budget", "SubjectCheckBox");
                Assert.Equal("Currently loaded: 4", addIn.Label("CurrentlyLoadedLabel"));
            }
        }
    }
}
