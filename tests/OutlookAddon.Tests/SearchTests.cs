/*
 * Checks the search half of the ribbon: validation of the search text, the inclusion checkboxes
 * and the optional From/To dates, the results written into the Archive Search folder, paging with
 * GetMoreButton, and the reset done by NewSearchButton. Each refused input adds one message to
 * addIn.Shown and leaves the folder empty. Once a search has been sent, even one that fails, the
 * search text stays locked until New Search. The default harness loads three results per page; the
 * Theory passes resultsPerLoad 10 so that every match arrives in a single load.
 */
using System;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace OutlookAddon.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// The message expected when the search call itself fails, as opposed to a validation
        /// refusal.
        /// </summary>
        private const string Error = "Error while executing the search!";

        [Fact]
        public void SearchFillsTheFolderAndGetMoreAppendsTheRest()
        {
            using (var addIn = new Harness())
            {
                addIn.Search("budget", "SubjectCheckBox", "BodyCheckBox");

                Assert.Equal("Archive Search", addIn.Host.Outlook.ActiveExplorer().CurrentFolder.Name);
                // The first page holds three of the five matches, in the order the service returns
                // them.
                Assert.Equal(new[] {"Contract renewal", "Budget 2022 draft", "Re: Budget 2019"}, addIn.Mails.Select(m => m.Subject));
                var mail = addIn.Mails[1];
                Assert.Equal("bob@example.test", mail.SenderName);
                // The service's UTC timestamp is expected as local time on the mail item.
                Assert.Equal(new DateTime(2022, 1, 17, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), mail.ReceivedTime);
                Assert.True(mail.UnRead);
                // Attachments arrive as empty placeholders of size 0 until they are downloaded.
                Assert.Equal(new[] {0}, mail.Attachments.Cast<Microsoft.Office.Interop.Outlook.Attachment>().Select(a => a.Size));
                Assert.Equal("Total messages: 5", addIn.Label("TotalResultsLabel"));
                Assert.Equal("Currently loaded: 3", addIn.Label("CurrentlyLoadedLabel"));
                // After a search, SearchButton is replaced by GetMoreButton and the search text is
                // locked.
                Assert.False(addIn.Control<RibbonButton>("SearchButton").Visible);
                Assert.True(addIn.Control<RibbonButton>("GetMoreButton").Visible && addIn.Control<RibbonButton>("GetMoreButton").Enabled);
                Assert.False(addIn.Control<RibbonEditBox>("SearchText").Enabled);

                // GetMore appends the two remaining matches after the three already loaded.
                addIn.Run("click GetMoreButton");

                Assert.Equal(new[] {"Contract renewal", "Budget 2022 draft", "Re: Budget 2019", "Budget 2019", "Budget questions"}, addIn.Mails.Select(m => m.Subject));
                Assert.Equal("Currently loaded: 5", addIn.Label("CurrentlyLoadedLabel"));
                // With all 5 of 5 loaded, GetMore has nothing left and is disabled, and
                // SearchButton stays disabled.
                Assert.False(addIn.Control<RibbonButton>("GetMoreButton").Enabled);
                Assert.False(addIn.Control<RibbonButton>("SearchButton").Enabled);
            }
        }

        [Fact]
        public void SearchRefusesIncompleteInputAndReportsAFailedCall()
        {
            using (var addIn = new Harness())
            {
                // Each Run below is one refused attempt: here the search text is empty.
                addIn.Run("click NewSearchButton", "click SubjectCheckBox", "click SearchButton");
                // Text is typed but the second click unticks Subject, so no inclusion field is
                // ticked.
                addIn.Run("type SearchText budget", "click SubjectCheckBox", "click SearchButton");
                // Subject is ticked again and From is ticked without typing a date.
                addIn.Run("click SubjectCheckBox", "click CheckBoxFrom", "click SearchButton");
                // Both dates are set, but From comes after To.
                addIn.Run("type EditBoxFrom 2021-01-01", "click CheckBoxTo", "type EditBoxTo 2020-01-01", "click SearchButton");
                // One message is shown per refused attempt, in the order of the four Runs.
                Assert.Equal(new[]
                {
                    "Search Text is empty.", "None of Search Inclusion is specified.", "From date or To date is empty.",
                    "From date cannot be after To date."
                }, addIn.Shown);
                Assert.Empty(addIn.Mails);
                Assert.True(addIn.Control<RibbonButton>("SearchButton").Enabled);

                // Unticking both date boxes makes the input valid, so the search is sent and fails
                // against the disposed service.
                addIn.Service.Dispose();
                addIn.Run("click CheckBoxFrom", "click CheckBoxTo", "click SearchButton");
                // Skip(4) passes the four validation messages.
                Assert.Equal(new[] {Error}, addIn.Shown.Skip(4));
                // A failed call still locks the text and enables NewSearch as the way back.
                Assert.False(addIn.Control<RibbonEditBox>("SearchText").Enabled);
                Assert.True(addIn.Control<RibbonButton>("NewSearchButton").Enabled);
            }
        }

        [Fact]
        public void NewSearchForgetsTheResultsAndResetsTheInputs()
        {
            using (var addIn = new Harness())
            {
                // Subject plus Attachment inclusion from 2019-01-01 yields three mails.
                addIn.Run("click NewSearchButton", "type SearchText budget", "click SubjectCheckBox", "click AttachmentCheckBox",
                    "click CheckBoxFrom", "type EditBoxFrom 2019-01-01", "click SearchButton");
                Assert.Equal(3, addIn.Mails.Count);
                addIn.Run("click NewSearchButton");

                Assert.Empty(addIn.Mails);
                Assert.Equal("Total messages: N/A", addIn.Label("TotalResultsLabel"));
                Assert.Equal("Currently loaded: N/A", addIn.Label("CurrentlyLoadedLabel"));
                Assert.Equal("", addIn.Text("SearchText"));
                // The reset date boxes read "Forever", and From is disabled again because its
                // checkbox is cleared.
                Assert.Equal("Forever", addIn.Text("EditBoxFrom"));
                Assert.False(addIn.Control<RibbonEditBox>("EditBoxFrom").Enabled);
                Assert.Equal("Forever", addIn.Text("EditBoxTo"));
                Assert.All(new[] {"SenderCheckBox", "SubjectCheckBox", "AttachmentCheckBox", "CheckBoxFrom"},
                    name => Assert.False(addIn.Control<RibbonCheckBox>(name).Checked));
                Assert.True(addIn.Control<RibbonEditBox>("SearchText").Enabled);
                // NewSearch stays disabled until another search has been run.
                Assert.False(addIn.Control<RibbonButton>("NewSearchButton").Enabled);

                // A fresh search after the reset loads a new first page of three.
                addIn.Run("type SearchText budget", "click SubjectCheckBox", "click SearchButton");
                Assert.Equal("Currently loaded: 3", addIn.Label("CurrentlyLoadedLabel"));
            }
        }

        /// <summary>
        /// Each row gives the search text, space-separated checkbox names to tick, From and To
        /// dates (an empty string leaves that date unticked), and the expected subjects joined by
        /// "|".
        /// </summary>
        [Theory]
        [InlineData("budget", "BodyCheckBox", "", "", "Contract renewal|Budget 2022 draft|Budget 2019|Budget questions")]
        [InlineData("budget", "AttachmentCheckBox", "", "", "Budget 2022 draft|Budget 2019")]
        [InlineData("carol", "RecipientsCheckBox", "", "", "Lunch on Friday?|Re: Budget 2019")]
        [InlineData("carol", "SenderCheckBox", "", "", "Re: Lunch on Friday?|Holiday photos")]
        [InlineData("budget", "SubjectCheckBox BodyCheckBox", "2020-01-01", "", "Contract renewal|Budget 2022 draft")]
        [InlineData("budget", "SubjectCheckBox BodyCheckBox", "", "2019-12-31", "Re: Budget 2019|Budget 2019|Budget questions")]
        [InlineData("re:", "SubjectCheckBox", "2019-06-01", "2023-12-31", "Re: Lunch on Friday?")]
        public void SearchSendsTheTickedFieldsAndTheDateRange(string text, string fields, string from, string to, string expected)
        {
            using (var addIn = new Harness(resultsPerLoad: 10))
            {
                // Adds a tick step and a typing step only for the dates that are given.
                var dates = new[] {("CheckBoxFrom", "EditBoxFrom", from), ("CheckBoxTo", "EditBoxTo", to)}
                    .Where(d => d.Item3 != "").SelectMany(d => new[] {"click " + d.Item1, $"type {d.Item2} {d.Item3}"});
                // Steps run as: new search, text, dates, inclusion fields, then search.
                addIn.Run(new[] {"click NewSearchButton", "type SearchText " + text}.Concat(dates)
                    .Concat(fields.Split(' ').Select(f => "click " + f)).Concat(new[] {"click SearchButton"}));

                // No validation or error message may appear for any of the rows.
                Assert.Empty(addIn.Shown);
                Assert.Equal(expected, string.Join("|", addIn.Mails.Select(m => m.Subject)));
            }
        }
    }
}
