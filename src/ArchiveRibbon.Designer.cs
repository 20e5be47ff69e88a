namespace OutlookAddon {
  partial class ArchiveRibbon {
    private System.ComponentModel.IContainer components;
    internal Microsoft.Office.Tools.Ribbon.RibbonTab ArchiveTab;
    internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
    internal Microsoft.Office.Tools.Ribbon.RibbonGroup searchFields;
    internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
    internal Microsoft.Office.Tools.Ribbon.RibbonEditBox SearchText;
    internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
    internal Microsoft.Office.Tools.Ribbon.RibbonLabel spacer1;
    public Microsoft.Office.Tools.Ribbon.RibbonEditBox EditBoxFrom;
    internal Microsoft.Office.Tools.Ribbon.RibbonEditBox EditBoxTo;
    internal Microsoft.Office.Tools.Ribbon.RibbonBox box1;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox CheckBoxTo;
    internal Microsoft.Office.Tools.Ribbon.RibbonBox box2;
    internal Microsoft.Office.Tools.Ribbon.RibbonGroup group5;
    internal Microsoft.Office.Tools.Ribbon.RibbonGroup group7;
    internal Microsoft.Office.Tools.Ribbon.RibbonLabel spacer;
    internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
    internal Microsoft.Office.Tools.Ribbon.RibbonGroup group6;
    public Microsoft.Office.Tools.Ribbon.RibbonDropDown DlAttmntDropDown;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox AllAttmntsCheckBox;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox SenderCheckBox;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox RecipientsCheckBox;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox SubjectCheckBox;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox BodyCheckBox;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox AttachmentCheckBox;
    internal Microsoft.Office.Tools.Ribbon.RibbonBox searchButtonsBox;
    public Microsoft.Office.Tools.Ribbon.RibbonLabel resultLabel;
    internal Microsoft.Office.Tools.Ribbon.RibbonLabel TotalResultsLabel;
    public Microsoft.Office.Tools.Ribbon.RibbonLabel CurrentlyLoadedLabel;
    internal Microsoft.Office.Tools.Ribbon.RibbonBox SearchFieldsButtonsBox;
    internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox CheckBoxFrom;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton AccountSettingsButton;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton FromDatePickerButton;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton ToDatePickerButton;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton NewSearchButton;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton SaveSearchButton;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton SearchButton;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton GetMoreButton;
    internal Microsoft.Office.Tools.Ribbon.RibbonButton DlAttmntButton;

    protected override void Dispose(bool disposing) {
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchiveRibbon));
      this.ArchiveTab = this.Factory.CreateRibbonTab();
      this.group7 = this.Factory.CreateRibbonGroup();
      this.AccountSettingsButton = this.Factory.CreateRibbonButton();
      this.group1 = this.Factory.CreateRibbonGroup();
      this.SearchFieldsButtonsBox = this.Factory.CreateRibbonBox();
      this.SearchText = this.Factory.CreateRibbonEditBox();
      this.box2 = this.Factory.CreateRibbonBox();
      this.CheckBoxFrom = this.Factory.CreateRibbonCheckBox();
      this.EditBoxFrom = this.Factory.CreateRibbonEditBox();
      this.FromDatePickerButton = this.Factory.CreateRibbonButton();
      this.box1 = this.Factory.CreateRibbonBox();
      this.CheckBoxTo = this.Factory.CreateRibbonCheckBox();
      this.EditBoxTo = this.Factory.CreateRibbonEditBox();
      this.ToDatePickerButton = this.Factory.CreateRibbonButton();
      this.searchFields = this.Factory.CreateRibbonGroup();
      this.SenderCheckBox = this.Factory.CreateRibbonCheckBox();
      this.RecipientsCheckBox = this.Factory.CreateRibbonCheckBox();
      this.SubjectCheckBox = this.Factory.CreateRibbonCheckBox();
      this.BodyCheckBox = this.Factory.CreateRibbonCheckBox();
      this.AttachmentCheckBox = this.Factory.CreateRibbonCheckBox();
      this.group3 = this.Factory.CreateRibbonGroup();
      this.NewSearchButton = this.Factory.CreateRibbonButton();
      this.group4 = this.Factory.CreateRibbonGroup();
      this.SaveSearchButton = this.Factory.CreateRibbonButton();
      this.group5 = this.Factory.CreateRibbonGroup();
      this.searchButtonsBox = this.Factory.CreateRibbonBox();
      this.SearchButton = this.Factory.CreateRibbonButton();
      this.GetMoreButton = this.Factory.CreateRibbonButton();
      this.separator1 = this.Factory.CreateRibbonSeparator();
      this.resultLabel = this.Factory.CreateRibbonLabel();
      this.TotalResultsLabel = this.Factory.CreateRibbonLabel();
      this.CurrentlyLoadedLabel = this.Factory.CreateRibbonLabel();
      this.group6 = this.Factory.CreateRibbonGroup();
      this.AllAttmntsCheckBox = this.Factory.CreateRibbonCheckBox();
      this.DlAttmntDropDown = this.Factory.CreateRibbonDropDown();
      this.DlAttmntButton = this.Factory.CreateRibbonButton();
      this.spacer = this.Factory.CreateRibbonLabel();
      this.spacer1 = this.Factory.CreateRibbonLabel();
      this.ArchiveTab.SuspendLayout();
      this.group7.SuspendLayout();
      this.group1.SuspendLayout();
      this.SearchFieldsButtonsBox.SuspendLayout();
      this.box2.SuspendLayout();
      this.box1.SuspendLayout();
      this.searchFields.SuspendLayout();
      this.group3.SuspendLayout();
      this.group4.SuspendLayout();
      this.group5.SuspendLayout();
      this.searchButtonsBox.SuspendLayout();
      this.group6.SuspendLayout();
      this.SuspendLayout();
      // 
      // ArchiveTab
      // 
      this.ArchiveTab.Groups.Add(this.group7);
      this.ArchiveTab.Groups.Add(this.group1);
      this.ArchiveTab.Groups.Add(this.searchFields);
      this.ArchiveTab.Groups.Add(this.group3);
      this.ArchiveTab.Groups.Add(this.group4);
      this.ArchiveTab.Groups.Add(this.group5);
      this.ArchiveTab.Groups.Add(this.group6);
      this.ArchiveTab.Label = "ARCHIVE";
      this.ArchiveTab.Name = "ArchiveTab";
      // 
      // group7
      // 
      this.group7.Items.Add(this.AccountSettingsButton);
      this.group7.Name = "group7";
      // 
      // AccountSettingsButton
      // 
      this.AccountSettingsButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
      this.AccountSettingsButton.Label = "Account Settings";
      this.AccountSettingsButton.Name = "AccountSettingsButton";
      this.AccountSettingsButton.OfficeImageId = "UserRolesManage";
      this.AccountSettingsButton.ShowImage = true;
      this.AccountSettingsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AccountSettingsButton_Click);
      // 
      // group1
      // 
      this.group1.Items.Add(this.SearchFieldsButtonsBox);
      this.group1.Label = "Archive";
      this.group1.Name = "group1";
      // 
      // SearchFieldsButtonsBox
      // 
      this.SearchFieldsButtonsBox.BoxStyle = Microsoft.Office.Tools.Ribbon.RibbonBoxStyle.Vertical;
      this.SearchFieldsButtonsBox.Items.Add(this.SearchText);
      this.SearchFieldsButtonsBox.Items.Add(this.box2);
      this.SearchFieldsButtonsBox.Items.Add(this.box1);
      this.SearchFieldsButtonsBox.Name = "SearchFieldsButtonsBox";
      // 
      // SearchText
      // 
      this.SearchText.Label = "Text:";
      this.SearchText.Name = "SearchText";
      this.SearchText.OfficeImageId = "SearchUpscopeToAllItemsOfType";
      this.SearchText.ShowImage = true;
      this.SearchText.SizeString = "123456789012345678901234567890";
      this.SearchText.Text = null;
      // 
      // box2
      // 
      this.box2.Items.Add(this.CheckBoxFrom);
      this.box2.Items.Add(this.EditBoxFrom);
      this.box2.Items.Add(this.FromDatePickerButton);
      this.box2.Name = "box2";
      // 
      // CheckBoxFrom
      // 
      this.CheckBoxFrom.Label = "";
      this.CheckBoxFrom.Checked = false;
      this.CheckBoxFrom.Name = "CheckBoxFrom";
      this.CheckBoxFrom.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CheckBoxFrom_Click);
      // 
      // EditBoxFrom
      // 
      this.EditBoxFrom.Enabled = false;
      this.EditBoxFrom.Label = "From Date (yyyy-mm-dd):";
      this.EditBoxFrom.MaxLength = 10;
      this.EditBoxFrom.Name = "EditBoxFrom";
      this.EditBoxFrom.SizeString = "YYYY-MM-DD";
      this.EditBoxFrom.Text = "Forever";
      // 
      // FromDatePickerButton
      // 
      this.FromDatePickerButton.Enabled = false;
      this.FromDatePickerButton.Label = "Calendar";
      this.FromDatePickerButton.Name = "FromDatePickerButton";
      this.FromDatePickerButton.OfficeImageId = "DownArrow2";
      this.FromDatePickerButton.ShowImage = true;
      this.FromDatePickerButton.ShowLabel = false;
      this.FromDatePickerButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FromDatePickerButton_Click);
      // 
      // box1
      // 
      this.box1.Items.Add(this.CheckBoxTo);
      this.box1.Items.Add(this.EditBoxTo);
      this.box1.Items.Add(this.ToDatePickerButton);
      this.box1.Name = "box1";
      // 
      // CheckBoxTo
      // 
      this.CheckBoxTo.Label = "";
      this.CheckBoxTo.Name = "CheckBoxTo";
      this.CheckBoxTo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CheckTo_Click);
      // 
      // EditBoxTo
      // 
      this.EditBoxTo.Enabled = false;
      this.EditBoxTo.Label = "To Date (yyyy-mm-dd):";
      this.EditBoxTo.MaxLength = 10;
      this.EditBoxTo.Name = "EditBoxTo";
      this.EditBoxTo.SizeString = "YYYY-MM-DD";
      this.EditBoxTo.Text = "Forever";
      // 
      // ToDatePickerButton
      // 
      this.ToDatePickerButton.Enabled = false;
      this.ToDatePickerButton.Label = "Calendar";
      this.ToDatePickerButton.Name = "ToDatePickerButton";
      this.ToDatePickerButton.OfficeImageId = "DownArrow2";
      this.ToDatePickerButton.ShowImage = true;
      this.ToDatePickerButton.ShowLabel = false;
      this.ToDatePickerButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ToDatePickerButton_Click);
      // 
      // searchFields
      // 
      this.searchFields.Items.Add(this.SenderCheckBox);
      this.searchFields.Items.Add(this.RecipientsCheckBox);
      this.searchFields.Items.Add(this.SubjectCheckBox);
      this.searchFields.Items.Add(this.BodyCheckBox);
      this.searchFields.Items.Add(this.AttachmentCheckBox);
      this.searchFields.Name = "searchFields";
      // 
      // SenderCheckBox
      // 
      this.SenderCheckBox.Label = "Sender";
      this.SenderCheckBox.Name = "SenderCheckBox";
      this.SenderCheckBox.Tag = OutlookAddon.Model.query.SearchField.Sender;
      // 
      // RecipientsCheckBox
      // 
      this.RecipientsCheckBox.Label = "Recipients";
      this.RecipientsCheckBox.Name = "RecipientsCheckBox";
      this.RecipientsCheckBox.Tag = OutlookAddon.Model.query.SearchField.Recipients;
      // 
      // SubjectCheckBox
      // 
      this.SubjectCheckBox.Label = "Subject";
      this.SubjectCheckBox.Name = "SubjectCheckBox";
      this.SubjectCheckBox.Tag = OutlookAddon.Model.query.SearchField.Subject;
      // 
      // BodyCheckBox
      // 
      this.BodyCheckBox.Label = "Body";
      this.BodyCheckBox.Name = "BodyCheckBox";
      this.BodyCheckBox.Tag = OutlookAddon.Model.query.SearchField.Body;
      // 
      // AttachmentCheckBox
      // 
      this.AttachmentCheckBox.Label = "Attachment";
      this.AttachmentCheckBox.Name = "AttachmentCheckBox";
      this.AttachmentCheckBox.Tag = OutlookAddon.Model.query.SearchField.Attachments;
      // 
      // group3
      // 
      this.group3.Items.Add(this.NewSearchButton);
      this.group3.Name = "group3";
      // 
      // NewSearchButton
      // 
      this.NewSearchButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
      this.NewSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("NewSearchButton.Image")));
      this.NewSearchButton.Label = "New Search";
      this.NewSearchButton.Name = "NewSearchButton";
      this.NewSearchButton.ShowImage = true;
      this.NewSearchButton.SuperTip = "Reset all existing search results and prepare for a new search.";
      this.NewSearchButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NewSearchButton_Click);
      // 
      // group4
      // 
      this.group4.Items.Add(this.SaveSearchButton);
      this.group4.Name = "group4";
      this.group4.Visible = false;
      // 
      // SaveSearchButton
      // 
      this.SaveSearchButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
      this.SaveSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveSearchButton.Image")));
      this.SaveSearchButton.Label = "Save Search";
      this.SaveSearchButton.Name = "SaveSearchButton";
      this.SaveSearchButton.ShowImage = true;
      // 
      // group5
      // 
      this.group5.Items.Add(this.searchButtonsBox);
      this.group5.Items.Add(this.separator1);
      this.group5.Items.Add(this.resultLabel);
      this.group5.Items.Add(this.TotalResultsLabel);
      this.group5.Items.Add(this.CurrentlyLoadedLabel);
      this.group5.Name = "group5";
      // 
      // searchButtonsBox
      // 
      this.searchButtonsBox.BoxStyle = Microsoft.Office.Tools.Ribbon.RibbonBoxStyle.Vertical;
      this.searchButtonsBox.Items.Add(this.SearchButton);
      this.searchButtonsBox.Items.Add(this.GetMoreButton);
      this.searchButtonsBox.Name = "searchButtonsBox";
      // 
      // SearchButton
      // 
      this.SearchButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
      this.SearchButton.Image = ((System.Drawing.Image)(resources.GetObject("SearchButton.Image")));
      this.SearchButton.Label = "Search Archive";
      this.SearchButton.Name = "SearchButton";
      this.SearchButton.ShowImage = true;
      this.SearchButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SearchButton_Click);
      // 
      // GetMoreButton
      // 
      this.GetMoreButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
      this.GetMoreButton.Enabled = false;
      this.GetMoreButton.Label = "Get more results";
      this.GetMoreButton.Name = "GetMoreButton";
      this.GetMoreButton.OfficeImageId = "NextUnread";
      this.GetMoreButton.ShowImage = true;
      this.GetMoreButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.GetMoreButton_Click);
      // 
      // separator1
      // 
      this.separator1.Name = "separator1";
      // 
      // resultLabel
      // 
      this.resultLabel.Label = "    Search Results";
      this.resultLabel.Name = "resultLabel";
      // 
      // TotalResultsLabel
      // 
      this.TotalResultsLabel.Label = "Total messages: N/A";
      this.TotalResultsLabel.Name = "TotalResultsLabel";
      // 
      // CurrentlyLoadedLabel
      // 
      this.CurrentlyLoadedLabel.Label = "Currently loaded: N/A";
      this.CurrentlyLoadedLabel.Name = "CurrentlyLoadedLabel";
      // 
      // group6
      // 
      this.group6.Items.Add(this.AllAttmntsCheckBox);
      this.group6.Items.Add(this.DlAttmntDropDown);
      this.group6.Items.Add(this.DlAttmntButton);
      this.group6.Name = "group6";
      // 
      // AllAttmntsCheckBox
      // 
      this.AllAttmntsCheckBox.Enabled = false;
      this.AllAttmntsCheckBox.Label = "All attachments";
      this.AllAttmntsCheckBox.Name = "AllAttmntsCheckBox";
      this.AllAttmntsCheckBox.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AllAttmntsCheckBox_Click);
      // 
      // DlAttmntDropDown
      // 
      this.DlAttmntDropDown.Enabled = false;
      this.DlAttmntDropDown.Label = "Attachment";
      this.DlAttmntDropDown.Name = "DlAttmntDropDown";
      this.DlAttmntDropDown.ShowItemImage = false;
      this.DlAttmntDropDown.ShowLabel = false;
      this.DlAttmntDropDown.SizeString = "12345678901234567890";
      // 
      // DlAttmntButton
      // 
      this.DlAttmntButton.Enabled = false;
      this.DlAttmntButton.Image = ((System.Drawing.Image)(resources.GetObject("DlAttmntButton.Image")));
      this.DlAttmntButton.Label = "Download Attachment";
      this.DlAttmntButton.Name = "DlAttmntButton";
      this.DlAttmntButton.ShowImage = true;
      this.DlAttmntButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DlAttmntButton_Click);
      // 
      // spacer
      // 
      this.spacer.Label = "   ";
      this.spacer.Name = "spacer";
      // 
      // spacer1
      // 
      this.spacer1.Label = "   ";
      this.spacer1.Name = "spacer1";
      // 
      // ArchiveRibbon
      // 
      this.Name = "ArchiveRibbon";
      this.RibbonType = "Microsoft.Outlook.Explorer";
      this.Tabs.Add(this.ArchiveTab);
      this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.ArchiveRibbon_Load);
      this.ArchiveTab.ResumeLayout(false);
      this.ArchiveTab.PerformLayout();
      this.group7.ResumeLayout(false);
      this.group7.PerformLayout();
      this.group1.ResumeLayout(false);
      this.group1.PerformLayout();
      this.SearchFieldsButtonsBox.ResumeLayout(false);
      this.SearchFieldsButtonsBox.PerformLayout();
      this.box2.ResumeLayout(false);
      this.box2.PerformLayout();
      this.box1.ResumeLayout(false);
      this.box1.PerformLayout();
      this.searchFields.ResumeLayout(false);
      this.searchFields.PerformLayout();
      this.group3.ResumeLayout(false);
      this.group3.PerformLayout();
      this.group4.ResumeLayout(false);
      this.group4.PerformLayout();
      this.group5.ResumeLayout(false);
      this.group5.PerformLayout();
      this.searchButtonsBox.ResumeLayout(false);
      this.searchButtonsBox.PerformLayout();
      this.group6.ResumeLayout(false);
      this.group6.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
