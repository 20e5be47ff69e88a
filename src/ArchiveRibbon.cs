/*
 * Drives the archive-search tab in the Outlook explorer ribbon. It checks the search text, date
 * range and field checkboxes, passes them to a SearchController, and shows the loaded and total
 * counts, swapping the Search button for Get more while more results remain. The ribbon moves
 * between two states: EnableNewSearchUi locks the query inputs and leaves New Search as the way
 * forward, and DisableNewSearchUi unlocks them so a query can be entered. Both controllers are
 * resolved in ArchiveRibbon_Load, so every handler depends on Load having run first. Date boxes
 * show "Forever" unless their checkbox is ticked, and the calendar buttons write yyyy-MM-dd text
 * into them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Microsoft.Office.Tools.Ribbon;
using OutlookAddon.Controller;
using OutlookAddon.Model;
using CommonServiceLocator;
using OutlookAddon.Model.query;
using Office = Microsoft.Office.Core;

namespace OutlookAddon {
  public partial class ArchiveRibbon : RibbonBase {
    /// <summary>
    /// Named after the declaring type; the handlers log each caught exception here before showing a
    /// generic error box.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    private SearchController _searchController;
    private UserSettingsController _userSettingsController;

    public ArchiveRibbon() : base(Globals.Factory.GetRibbonFactory()) {
      InitializeComponent();
    }
    
    /// <summary>
    /// Starts in the locked state. New Search is enabled only when the stored user has a non-blank
    /// email, so a user with no account must save credentials through Account Settings first.
    /// </summary>
    private void ArchiveRibbon_Load(object sender, RibbonUIEventArgs e) {
       _searchController = ServiceLocator.Current.GetInstance<SearchController>();
      _userSettingsController = ServiceLocator.Current.GetInstance<UserSettingsController>();
      
      EnableNewSearchUi();

      NewSearchButton.Enabled = !string.IsNullOrWhiteSpace(_userSettingsController.GetCurrentUser().Email);
    }

    /// <summary>
    /// Checks run in this order: text, non-blank date boxes, date order, then at least one field.
    /// Any failure shows an error box and returns before the UI state changes.
    /// </summary>
    private void SearchButton_Click(object sender, RibbonControlEventArgs e) {
      var searchText = SearchText.Text.Trim();

      if(string.IsNullOrWhiteSpace(searchText)) {
        MessageBox.Show(@"Search Text is empty.", @"Archive Search", MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      } if(string.IsNullOrWhiteSpace(EditBoxFrom.Text) || string.IsNullOrWhiteSpace(EditBoxTo.Text)) {
        MessageBox.Show(@"From date or To date is empty.", @"Archive Search", MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      var range = DateRange.fromString(EditBoxFrom.Text, EditBoxTo.Text);
      // A From date later than the To date is rejected here.
      if(range.From > range.To) {
        MessageBox.Show(@"From date cannot be after To date.", @"Archive Search", MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      // Each checkbox in the searchFields group carries its SearchField in Tag. The cast assumes
      // the group holds only checkboxes, so any other control added to that group would throw
      // here.
      var searchFieldSet = new HashSet<SearchField>();
      foreach(RibbonControl control in searchFields.Items) {
        if(((RibbonCheckBox) control).Checked) {
          searchFieldSet.Add((SearchField) control.Tag);
        }
      }
      if(searchFieldSet.Count == 0) {
        MessageBox.Show(@"None of Search Inclusion is specified.", @"Archive Search", MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      // The inputs are locked before the call, and they stay locked if the search throws, so New
      // Search is the route back to editing.
      EnableNewSearchUi();

      try {
        var info = _searchController.Search(range, searchFieldSet, searchText);
        UpdateResultCounters(info.NumOfReturnedItems, info.Total);
      } catch(Exception ex) {
        Logger.Error("Error executing the search! Error message: " + ex.Message, ex);
        MessageBox.Show(@"Error while executing the search!", @"Archive Search", MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      } 
    }

    /// <summary>
    /// The non-null argument makes SetEditBoxTo blank the box when it becomes ticked, so the user
    /// starts from an empty field rather than "Forever".
    /// </summary>
    private void CheckTo_Click(object sender, RibbonControlEventArgs e) {
      SetEditBoxTo("");
    }

    /// <summary>
    /// ResetSearchComponents runs after DisableNewSearchUi and unticks both date checkboxes, so the
    /// date boxes end up disabled and showing "Forever".
    /// </summary>
    private void NewSearchButton_Click(object sender, RibbonControlEventArgs e) {

      TotalResultsLabel.Label = "Total messages: N/A";
      CurrentlyLoadedLabel.Label = "Currently loaded: N/A";

      _searchController.SetNewSearch();

      DisableNewSearchUi();
      ResetSearchComponents();
    }

    /// <summary>
    /// Passing null to the setters avoids blanking the text. Because the checkboxes are unticked
    /// first, both boxes still get "Forever".
    /// </summary>
    private void ResetSearchComponents() {
      SearchText.Text = "";
      foreach(RibbonControl control in searchFields.Items) {
        ((RibbonCheckBox) control).Checked = false;
      }
      CheckBoxTo.Checked = false;
      SetEditBoxTo(null);
      CheckBoxFrom.Checked = false;
      SetEditBoxFrom(null);
      DlAttmntDropDown.Items.Clear();
    }

    /// <summary>
    /// The argument only acts as a flag. When ticked, non-null blanks the box and null keeps its
    /// text, and either way the box and picker are enabled. When unticked, both are disabled and
    /// the text is forced to "Forever".
    /// </summary>
    private void SetEditBoxTo(string text) {
      if(CheckBoxTo.Checked) {
        if(text != null) {
          EditBoxTo.Text = "";
        }
        EditBoxTo.Enabled = true;
        ToDatePickerButton.Enabled = true;

      } else {
        EditBoxTo.Text = "Forever";
        EditBoxTo.Enabled = false;
        ToDatePickerButton.Enabled = false;
      }
    }

    private void SetEditBoxFrom(string text) {
      if(CheckBoxFrom.Checked) {
        if(text != null) {
          EditBoxFrom.Text = "";
        }
        EditBoxFrom.Enabled = true;
        FromDatePickerButton.Enabled = true;
      } else {
        EditBoxFrom.Text = "Forever";
        EditBoxFrom.Enabled = false;
        FromDatePickerButton.Enabled = false;
      }
    }

    /// <summary>
    /// The SetEditBox calls run after EditBoxFrom is enabled, so each date checkbox decides the
    /// final Enabled state of its box and picker. Search is shown, Get more is hidden and New
    /// Search is disabled.
    /// </summary>
    public void DisableNewSearchUi() {
      SearchText.Enabled = true;
      EditBoxFrom.Enabled = true;
      CheckBoxTo.Enabled = true;
      CheckBoxFrom.Enabled = true;
      SetEditBoxTo(null);
      SetEditBoxFrom(null);
      SenderCheckBox.Enabled = true;
      SubjectCheckBox.Enabled = true;
      AttachmentCheckBox.Enabled = true;
      RecipientsCheckBox.Enabled = true;
      BodyCheckBox.Enabled = true;
      SearchButton.Enabled = true;
      SearchButton.Visible = true;
      GetMoreButton.Visible = false;
      NewSearchButton.Enabled = false;
      AccountSettingsButton.Enabled = true;
    }

    /// <summary>
    /// Locks every query input and both date pickers. Search stays visible but disabled, leaving
    /// New Search and Account Settings as the available actions.
    /// </summary>
    public void EnableNewSearchUi() {
      SearchText.Enabled = false;
      EditBoxFrom.Enabled = false;
      CheckBoxFrom.Enabled = false;
      CheckBoxTo.Enabled = false;
      EditBoxTo.Enabled = false;
      FromDatePickerButton.Enabled = false;
      ToDatePickerButton.Enabled = false;
      EditBoxTo.Enabled = false;
      SenderCheckBox.Enabled = false;
      SubjectCheckBox.Enabled = false;
      AttachmentCheckBox.Enabled = false;
      RecipientsCheckBox.Enabled = false;
      BodyCheckBox.Enabled = false;
      SearchButton.Enabled = false;
      SearchButton.Visible = true;
      GetMoreButton.Visible = false;
      GetMoreButton.Enabled = false;
      NewSearchButton.Enabled = true;
      AccountSettingsButton.Enabled = true;
    }

    /// <summary>
    /// Fetches the next page; UpdateResultCounters then decides whether Get more stays available.
    /// </summary>
    private void GetMoreButton_Click(object sender, RibbonControlEventArgs e) {
      try {
        var info = _searchController.GetNextPage();
        UpdateResultCounters(info.NumOfReturnedItems, info.Total);
      } catch(Exception ex) {
        Logger.Error("Error executing the search! Error message: " + ex.Message, ex);
        MessageBox.Show(@"Error while executing the search!", @"Archive Search", MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
    }


    /// <summary>
    /// The dialog is prefilled with the stored email and results-per-load, and the password is left
    /// blank. Credentials are saved, and the UI switched to the New Search state, only when both
    /// fields are non-blank. Results per load is saved separately whenever it changed.
    /// </summary>
    private void AccountSettingsButton_Click(object sender, RibbonControlEventArgs e) {
      var user = _userSettingsController.GetCurrentUser();

      using var dialog = new UserAccountForm{
        UserNameBox = {Text = user.Email},
        PasswordBox = {Text = ""},
        ResultsPerLoadList = {
          SelectedItem = user.ResultsPerLoad.ToString()
        }
      };

      if (dialog.ShowDialog() != DialogResult.OK) {
        return;
      }

      var email = dialog.UserNameBox.Text;
      var password = dialog.PasswordBox.Text;
      // The list items are strings, so the selection is cast and parsed back to an int.
      var resultsPerLoad = int.Parse((string)dialog.ResultsPerLoadList.SelectedItem);

      if (!string.IsNullOrWhiteSpace(email) && !string.IsNullOrWhiteSpace(password)) {
        _userSettingsController.SetNewUserSettings(email, password);

        EnableNewSearchUi();
      }

      if(user.ResultsPerLoad != resultsPerLoad) {
        _userSettingsController.SetNewResultsPerLoad(resultsPerLoad);
      }
    }

    /// <summary>
    /// Accepts only the exact yyyy-MM-dd form in invariant culture. Any other text, such as
    /// "Forever" or "", returns today when defaultToday is set and throws FormatException
    /// otherwise.
    /// </summary>
    private static DateTime ParseDate(string dateString, bool defaultToday = false) {
      DateTime res;
      if(DateTime.TryParseExact(dateString, "yyyy-MM-dd",
        CultureInfo.InvariantCulture,
        DateTimeStyles.None, out res)) {
        return res;
      }

      if(defaultToday) {
        return DateTime.Today;
      }
      throw new FormatException();
    }

    /// <summary>
    /// Opens the picker at the mouse, preselecting the box's date or today, and allows a single day
    /// from 1970-01-01 through today. Returns null on cancel so the caller keeps the existing text.
    /// </summary>
    private static string SelectDate(string existingDate) {
      using var dateTimePicker = new DatePicker {Location = Control.MousePosition, StartPosition = FormStartPosition.Manual};

      var selected = ParseDate(existingDate, true);

      var monthCalendar = dateTimePicker.Month_Calendar;
      monthCalendar.SetDate(selected);
      monthCalendar.MaxDate = DateTime.Today;
      monthCalendar.MinDate = new DateTime(1970, 1, 1);
      monthCalendar.MaxSelectionCount = 1;

      if(dateTimePicker.ShowDialog() != DialogResult.OK) {
        return null;
      }

      return monthCalendar.SelectionStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// With count 50 and total 120, Get more is enabled and shown while Search is hidden. With 120
    /// of 120, both are disabled, so only New Search can start a new query.
    /// </summary>
    private void UpdateResultCounters(long count, long total) {
      TotalResultsLabel.Label = string.Format("Total messages: {0}", total);
      CurrentlyLoadedLabel.Label = string.Format("Currently loaded: {0}", count);

      if(count < total) {
        GetMoreButton.Enabled = true;
        SearchButton.Enabled = false;
        GetMoreButton.Visible = true;
        SearchButton.Visible = false;

      } else {
        GetMoreButton.Enabled = false;
        SearchButton.Enabled = false;
      }
    }

    /// <summary>
    /// Sends the selected item's Tag as the id and its Label as the file name, or null for both
    /// when All attachments is ticked. With no dropdown selection it returns without downloading,
    /// even when All attachments is ticked.
    /// </summary>
    private void DlAttmntButton_Click(object sender, RibbonControlEventArgs e) {
      var downloadAttmntDropDownSelectedItem =
        DlAttmntDropDown.SelectedItem;
      if(downloadAttmntDropDownSelectedItem == null) {
        return;
      }
      var id = downloadAttmntDropDownSelectedItem.Tag as string;
      var fileName = downloadAttmntDropDownSelectedItem.Label;

      if (AllAttmntsCheckBox.Checked) {
       id = null;
        fileName = null;
      }
      
      try {
        _searchController.DownloadAttachments(id, fileName);
      } catch(Exception ex) {
        Logger.Error("Error while downloading the attachments! Error message: " + ex.Message, ex);
        MessageBox.Show(@"Error while downloading the attachments!", @"Archive Search", MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
    }

    private void AllAttmntsCheckBox_Click(object sender, RibbonControlEventArgs e) {
      // The dropdown is disabled while All attachments is ticked, because the selection is ignored
      // in that case.
      DlAttmntDropDown.Enabled = !AllAttmntsCheckBox.Checked;
    }

    private void FromDatePickerButton_Click(object sender, RibbonControlEventArgs e) {
      var fromDate = SelectDate(EditBoxFrom.Text);
      if(fromDate != null) {
        EditBoxFrom.Text = fromDate;
      }
    }

    private void ToDatePickerButton_Click(object sender, RibbonControlEventArgs e) {
      var toDate = SelectDate(EditBoxTo.Text);

      if(toDate != null) {
        EditBoxTo.Text = toDate;
      }
    }

    /// <summary>
    /// The list is rebuilt only when SelectItem returns true; otherwise the previous list stays.
    /// The three attachment controls are enabled only when at least one attachment is listed.
    /// </summary>
    public void OnItemClick() {
      if (_searchController.SelectItem()) {
        DlAttmntDropDown.Items.Clear();
        
        foreach (var dlAttachment in _searchController.GetItemAttachments()) {
          var dropdownItem = Factory.CreateRibbonDropDownItem();
          dropdownItem.Tag = dlAttachment.Id;
          dropdownItem.Label = dlAttachment.Name;
          DlAttmntDropDown.Items.Add(dropdownItem);

        }

        var attachmentsExist = DlAttmntDropDown.Items.Count > 0;

        DlAttmntButton.Enabled = attachmentsExist;
        DlAttmntDropDown.Enabled = attachmentsExist;
        AllAttmntsCheckBox.Enabled = attachmentsExist;
      }
    }

    /// <summary>
    /// Same pattern as CheckTo_Click: a non-null argument blanks the box when it is ticked.
    /// </summary>
    private void CheckBoxFrom_Click(object sender, RibbonControlEventArgs e) {
      SetEditBoxFrom("");
    }
    
  }
}
