namespace App
{
    public sealed partial class Mt4DataEditor
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.toolbarSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.nameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.idLabel = new System.Windows.Forms.Label();
            this.portLabel = new System.Windows.Forms.Label();
            this.pathLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.modeLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.hostLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.serverLabel = new System.Windows.Forms.Label();
            this.rateLabel = new System.Windows.Forms.Label();
            this.spreadLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.fileLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.symbolLabel = new System.Windows.Forms.Label();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.PathTextBox = new System.Windows.Forms.TextBox();
            this.notesLabel = new System.Windows.Forms.Label();
            this.DescriptionTextBox = new System.Windows.Forms.TextBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.NoteTextBox = new System.Windows.Forms.TextBox();
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.KeyTextBox = new System.Windows.Forms.TextBox();
            this.endTimeLabel = new System.Windows.Forms.Label();
            this.ValueTextBox = new System.Windows.Forms.TextBox();
            this.ratioLabel = new System.Windows.Forms.Label();
            this.CountTextBox = new System.Windows.Forms.TextBox();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.StartTextBox = new System.Windows.Forms.TextBox();
            this.priceLabel = new System.Windows.Forms.Label();
            this.TitleTextBox = new System.Windows.Forms.TextBox();
            this.EnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.LevelComboBox = new System.Windows.Forms.ComboBox();
            this.keyLabel = new System.Windows.Forms.Label();
            this.IndexTextBox = new System.Windows.Forms.TextBox();
            this.tagLabel = new System.Windows.Forms.Label();
            this.LabelTextBox = new System.Windows.Forms.TextBox();
            this.modeNoteLabel = new System.Windows.Forms.Label();
            this.TotalTextBox = new System.Windows.Forms.TextBox();
            this.suffixLabel = new System.Windows.Forms.Label();
            this.ScoreTextBox = new System.Windows.Forms.TextBox();
            this.brokerLabel = new System.Windows.Forms.Label();
            this.MinSizeTextBox = new System.Windows.Forms.TextBox();
            this.sessionLabel = new System.Windows.Forms.Label();
            this.AverageTextBox = new System.Windows.Forms.TextBox();
            this.bufferLabel = new System.Windows.Forms.Label();
            this.ScaleTextBox = new System.Windows.Forms.TextBox();
            this.queueLabel = new System.Windows.Forms.Label();
            this.DepthTextBox = new System.Windows.Forms.TextBox();
            this.channelLabel = new System.Windows.Forms.Label();
            this.FormatTextBox = new System.Windows.Forms.TextBox();
            this.levelLabel = new System.Windows.Forms.Label();
            this.StampTextBox = new System.Windows.Forms.TextBox();
            this.prefixLabel = new System.Windows.Forms.Label();
            this.WeightTextBox = new System.Windows.Forms.TextBox();
            this.thresholdLabel = new System.Windows.Forms.Label();
            this.OrderTextBox = new System.Windows.Forms.TextBox();
            this.depthLabel = new System.Windows.Forms.Label();
            this.ViewsTextBox = new System.Windows.Forms.TextBox();
            this.serverNameLabel = new System.Windows.Forms.Label();
            this.HeightTextBox = new System.Windows.Forms.TextBox();
            this.folderLabel = new System.Windows.Forms.Label();
            this.OffsetTextBox = new System.Windows.Forms.TextBox();
            this.commentLabel = new System.Windows.Forms.Label();
            this.MaxSizeTextBox = new System.Windows.Forms.TextBox();
            this.loginLabel = new System.Windows.Forms.Label();
            this.WidthTextBox = new System.Windows.Forms.TextBox();
            this.limitLabel = new System.Windows.Forms.Label();
            this.RankTextBox = new System.Windows.Forms.TextBox();
            this.batchLabel = new System.Windows.Forms.Label();
            this.LimitTextBox = new System.Windows.Forms.TextBox();
            this.retryLabel = new System.Windows.Forms.Label();
            this.HitsTextBox = new System.Windows.Forms.TextBox();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.RatioTextBox = new System.Windows.Forms.TextBox();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.MarginTextBox = new System.Windows.Forms.TextBox();
            this.footerLabel = new System.Windows.Forms.Label();
            this.filePathGroup = new System.Windows.Forms.GroupBox();
            this.loggingGroup = new System.Windows.Forms.GroupBox();
            this.accountGroup = new System.Windows.Forms.GroupBox();
            this.statusGroup = new System.Windows.Forms.GroupBox();
            this.mainTab = new System.Windows.Forms.TabPage();
            this.settingsTabs = new System.Windows.Forms.TabControl();
            this.generalGroup = new System.Windows.Forms.GroupBox();
            this.mainMenu.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.statusGroup.SuspendLayout();
            this.generalGroup.SuspendLayout();
            this.settingsTabs.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.filePathGroup.SuspendLayout();
            this.loggingGroup.SuspendLayout();
            this.accountGroup.SuspendLayout();
            // mainMenu
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenu, this.editMenu, this.helpMenu });
            this.mainMenu.Name = "mainMenu";
            // fileMenu
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuSeparator, this.exitMenuItem });
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // exitMenuItem
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.OnExitClicked);
            // editMenu
            this.editMenu.Name = "editMenu";
            this.editMenu.Text = "&Edit";
            // helpMenu
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            // toolbar
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openButton, this.toolbarSeparator, this.saveButton });
            this.toolbar.Name = "toolbar";
            // openButton
            this.openButton.Name = "openButton";
            this.openButton.Text = "Open";
            this.openButton.Click += new System.EventHandler(this.OnOpenClicked);
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.OnSaveClicked);
            // nameLabel
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(10, 20);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Version:";
            // versionLabel
            this.versionLabel.Location = new System.Drawing.Point(110, 20);
            this.versionLabel.Size = new System.Drawing.Size(100, 15);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "";
            // idLabel
            this.idLabel.AutoSize = true;
            this.idLabel.Location = new System.Drawing.Point(220, 20);
            this.idLabel.Name = "idLabel";
            this.idLabel.Text = "Period:";
            // portLabel
            this.portLabel.Location = new System.Drawing.Point(320, 20);
            this.portLabel.Size = new System.Drawing.Size(100, 15);
            this.portLabel.Name = "portLabel";
            this.portLabel.Text = "";
            // pathLabel
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(430, 20);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Text = "Bars:";
            // countLabel
            this.countLabel.Location = new System.Drawing.Point(530, 20);
            this.countLabel.Size = new System.Drawing.Size(100, 15);
            this.countLabel.Name = "countLabel";
            this.countLabel.Text = "";
            // modeLabel
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(10, 42);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Text = "From:";
            // timeLabel
            this.timeLabel.Location = new System.Drawing.Point(110, 42);
            this.timeLabel.Size = new System.Drawing.Size(100, 15);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Text = "";
            // hostLabel
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new System.Drawing.Point(220, 42);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.Text = "To:";
            // dateLabel
            this.dateLabel.Location = new System.Drawing.Point(320, 42);
            this.dateLabel.Size = new System.Drawing.Size(100, 15);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "";
            // serverLabel
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new System.Drawing.Point(430, 42);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Text = "Modelling quality:";
            // rateLabel
            this.rateLabel.Location = new System.Drawing.Point(530, 42);
            this.rateLabel.Size = new System.Drawing.Size(100, 15);
            this.rateLabel.Name = "rateLabel";
            this.rateLabel.Text = "";
            // spreadLabel
            this.spreadLabel.AutoSize = true;
            this.spreadLabel.Location = new System.Drawing.Point(10, 64);
            this.spreadLabel.Name = "spreadLabel";
            this.spreadLabel.Text = "File:";
            // statusLabel
            this.statusLabel.Location = new System.Drawing.Point(110, 64);
            this.statusLabel.Size = new System.Drawing.Size(520, 15);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "";
            // fileLabel
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(10, 22);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Text = "Symbol:";
            // NameTextBox
            this.NameTextBox.Location = new System.Drawing.Point(120, 19);
            this.NameTextBox.Size = new System.Drawing.Size(100, 20);
            this.NameTextBox.Name = "NameTextBox";
            // symbolLabel
            this.symbolLabel.AutoSize = true;
            this.symbolLabel.Location = new System.Drawing.Point(10, 22);
            this.symbolLabel.Name = "symbolLabel";
            this.symbolLabel.Text = "Margin currency:";
            // TypeComboBox
            this.TypeComboBox.Location = new System.Drawing.Point(130, 19);
            this.TypeComboBox.Size = new System.Drawing.Size(170, 21);
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSymbolChanged);
            // offsetLabel
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Location = new System.Drawing.Point(320, 22);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Text = "Server:";
            // PathTextBox
            this.PathTextBox.Location = new System.Drawing.Point(440, 19);
            this.PathTextBox.Size = new System.Drawing.Size(170, 20);
            this.PathTextBox.Name = "PathTextBox";
            // notesLabel
            this.notesLabel.AutoSize = true;
            this.notesLabel.Location = new System.Drawing.Point(10, 48);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Text = "Leverage:";
            // DescriptionTextBox
            this.DescriptionTextBox.Location = new System.Drawing.Point(130, 45);
            this.DescriptionTextBox.Size = new System.Drawing.Size(170, 20);
            this.DescriptionTextBox.Name = "DescriptionTextBox";
            // sizeLabel
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(320, 48);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Text = "Free margin mode:";
            // NoteTextBox
            this.NoteTextBox.Location = new System.Drawing.Point(440, 45);
            this.NoteTextBox.Size = new System.Drawing.Size(170, 20);
            this.NoteTextBox.Name = "NoteTextBox";
            // startTimeLabel
            this.startTimeLabel.AutoSize = true;
            this.startTimeLabel.Location = new System.Drawing.Point(10, 74);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Text = "Stop-out level:";
            // KeyTextBox
            this.KeyTextBox.Location = new System.Drawing.Point(130, 71);
            this.KeyTextBox.Size = new System.Drawing.Size(170, 20);
            this.KeyTextBox.Name = "KeyTextBox";
            // endTimeLabel
            this.endTimeLabel.AutoSize = true;
            this.endTimeLabel.Location = new System.Drawing.Point(320, 74);
            this.endTimeLabel.Name = "endTimeLabel";
            this.endTimeLabel.Text = "Stop-out mode:";
            // ValueTextBox
            this.ValueTextBox.Location = new System.Drawing.Point(440, 71);
            this.ValueTextBox.Size = new System.Drawing.Size(170, 20);
            this.ValueTextBox.Name = "ValueTextBox";
            // ratioLabel
            this.ratioLabel.AutoSize = true;
            this.ratioLabel.Location = new System.Drawing.Point(10, 100);
            this.ratioLabel.Name = "ratioLabel";
            this.ratioLabel.Text = "Base commission:";
            // CountTextBox
            this.CountTextBox.Location = new System.Drawing.Point(130, 97);
            this.CountTextBox.Size = new System.Drawing.Size(170, 20);
            this.CountTextBox.Name = "CountTextBox";
            // volumeLabel
            this.volumeLabel.AutoSize = true;
            this.volumeLabel.Location = new System.Drawing.Point(320, 100);
            this.volumeLabel.Name = "volumeLabel";
            this.volumeLabel.Text = "Commission type:";
            // StartTextBox
            this.StartTextBox.Location = new System.Drawing.Point(440, 97);
            this.StartTextBox.Size = new System.Drawing.Size(170, 20);
            this.StartTextBox.Name = "StartTextBox";
            // priceLabel
            this.priceLabel.AutoSize = true;
            this.priceLabel.Location = new System.Drawing.Point(10, 126);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Text = "Commission lots:";
            // TitleTextBox
            this.TitleTextBox.Location = new System.Drawing.Point(130, 123);
            this.TitleTextBox.Size = new System.Drawing.Size(170, 20);
            this.TitleTextBox.Name = "TitleTextBox";
            // EnabledCheckBox
            this.EnabledCheckBox.AutoSize = true;
            this.EnabledCheckBox.Location = new System.Drawing.Point(320, 126);
            this.EnabledCheckBox.Name = "EnabledCheckBox";
            this.EnabledCheckBox.Text = "GTC pending orders";
            // passwordLabel
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(10, 22);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Base currency:";
            // LevelComboBox
            this.LevelComboBox.Location = new System.Drawing.Point(130, 19);
            this.LevelComboBox.Size = new System.Drawing.Size(72, 21);
            this.LevelComboBox.Name = "LevelComboBox";
            this.LevelComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTimeframeChanged);
            // keyLabel
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new System.Drawing.Point(215, 22);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Text = "Digits:";
            // IndexTextBox
            this.IndexTextBox.Location = new System.Drawing.Point(335, 19);
            this.IndexTextBox.Size = new System.Drawing.Size(72, 20);
            this.IndexTextBox.Name = "IndexTextBox";
            // tagLabel
            this.tagLabel.AutoSize = true;
            this.tagLabel.Location = new System.Drawing.Point(420, 22);
            this.tagLabel.Name = "tagLabel";
            this.tagLabel.Text = "Point:";
            // LabelTextBox
            this.LabelTextBox.Location = new System.Drawing.Point(540, 19);
            this.LabelTextBox.Size = new System.Drawing.Size(72, 20);
            this.LabelTextBox.Name = "LabelTextBox";
            // modeNoteLabel
            this.modeNoteLabel.AutoSize = true;
            this.modeNoteLabel.Location = new System.Drawing.Point(10, 48);
            this.modeNoteLabel.Name = "modeNoteLabel";
            this.modeNoteLabel.Text = "Spread:";
            // TotalTextBox
            this.TotalTextBox.Location = new System.Drawing.Point(130, 45);
            this.TotalTextBox.Size = new System.Drawing.Size(72, 20);
            this.TotalTextBox.Name = "TotalTextBox";
            // suffixLabel
            this.suffixLabel.AutoSize = true;
            this.suffixLabel.Location = new System.Drawing.Point(215, 48);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.Text = "Stop level:";
            // ScoreTextBox
            this.ScoreTextBox.Location = new System.Drawing.Point(335, 45);
            this.ScoreTextBox.Size = new System.Drawing.Size(72, 20);
            this.ScoreTextBox.Name = "ScoreTextBox";
            // brokerLabel
            this.brokerLabel.AutoSize = true;
            this.brokerLabel.Location = new System.Drawing.Point(420, 48);
            this.brokerLabel.Name = "brokerLabel";
            this.brokerLabel.Text = "Freeze level:";
            // MinSizeTextBox
            this.MinSizeTextBox.Location = new System.Drawing.Point(540, 45);
            this.MinSizeTextBox.Size = new System.Drawing.Size(72, 20);
            this.MinSizeTextBox.Name = "MinSizeTextBox";
            // sessionLabel
            this.sessionLabel.AutoSize = true;
            this.sessionLabel.Location = new System.Drawing.Point(10, 74);
            this.sessionLabel.Name = "sessionLabel";
            this.sessionLabel.Text = "Contract size:";
            // AverageTextBox
            this.AverageTextBox.Location = new System.Drawing.Point(130, 71);
            this.AverageTextBox.Size = new System.Drawing.Size(72, 20);
            this.AverageTextBox.Name = "AverageTextBox";
            // bufferLabel
            this.bufferLabel.AutoSize = true;
            this.bufferLabel.Location = new System.Drawing.Point(215, 74);
            this.bufferLabel.Name = "bufferLabel";
            this.bufferLabel.Text = "Min lot:";
            // ScaleTextBox
            this.ScaleTextBox.Location = new System.Drawing.Point(335, 71);
            this.ScaleTextBox.Size = new System.Drawing.Size(72, 20);
            this.ScaleTextBox.Name = "ScaleTextBox";
            // queueLabel
            this.queueLabel.AutoSize = true;
            this.queueLabel.Location = new System.Drawing.Point(420, 74);
            this.queueLabel.Name = "queueLabel";
            this.queueLabel.Text = "Max lot:";
            // DepthTextBox
            this.DepthTextBox.Location = new System.Drawing.Point(540, 71);
            this.DepthTextBox.Size = new System.Drawing.Size(72, 20);
            this.DepthTextBox.Name = "DepthTextBox";
            // channelLabel
            this.channelLabel.AutoSize = true;
            this.channelLabel.Location = new System.Drawing.Point(10, 100);
            this.channelLabel.Name = "channelLabel";
            this.channelLabel.Text = "Lot step:";
            // FormatTextBox
            this.FormatTextBox.Location = new System.Drawing.Point(130, 97);
            this.FormatTextBox.Size = new System.Drawing.Size(72, 20);
            this.FormatTextBox.Name = "FormatTextBox";
            // levelLabel
            this.levelLabel.AutoSize = true;
            this.levelLabel.Location = new System.Drawing.Point(215, 100);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.Text = "Tick size:";
            // StampTextBox
            this.StampTextBox.Location = new System.Drawing.Point(335, 97);
            this.StampTextBox.Size = new System.Drawing.Size(72, 20);
            this.StampTextBox.Name = "StampTextBox";
            // prefixLabel
            this.prefixLabel.AutoSize = true;
            this.prefixLabel.Location = new System.Drawing.Point(420, 100);
            this.prefixLabel.Name = "prefixLabel";
            this.prefixLabel.Text = "Tick value:";
            // WeightTextBox
            this.WeightTextBox.Location = new System.Drawing.Point(540, 97);
            this.WeightTextBox.Size = new System.Drawing.Size(72, 20);
            this.WeightTextBox.Name = "WeightTextBox";
            // thresholdLabel
            this.thresholdLabel.AutoSize = true;
            this.thresholdLabel.Location = new System.Drawing.Point(10, 126);
            this.thresholdLabel.Name = "thresholdLabel";
            this.thresholdLabel.Text = "Profit calc mode:";
            // OrderTextBox
            this.OrderTextBox.Location = new System.Drawing.Point(130, 123);
            this.OrderTextBox.Size = new System.Drawing.Size(72, 20);
            this.OrderTextBox.Name = "OrderTextBox";
            // depthLabel
            this.depthLabel.AutoSize = true;
            this.depthLabel.Location = new System.Drawing.Point(215, 126);
            this.depthLabel.Name = "depthLabel";
            this.depthLabel.Text = "Margin calc mode:";
            // ViewsTextBox
            this.ViewsTextBox.Location = new System.Drawing.Point(335, 123);
            this.ViewsTextBox.Size = new System.Drawing.Size(72, 20);
            this.ViewsTextBox.Name = "ViewsTextBox";
            // serverNameLabel
            this.serverNameLabel.AutoSize = true;
            this.serverNameLabel.Location = new System.Drawing.Point(420, 126);
            this.serverNameLabel.Name = "serverNameLabel";
            this.serverNameLabel.Text = "Initial margin:";
            // HeightTextBox
            this.HeightTextBox.Location = new System.Drawing.Point(540, 123);
            this.HeightTextBox.Size = new System.Drawing.Size(72, 20);
            this.HeightTextBox.Name = "HeightTextBox";
            // folderLabel
            this.folderLabel.AutoSize = true;
            this.folderLabel.Location = new System.Drawing.Point(10, 152);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Text = "Maintenance margin:";
            // OffsetTextBox
            this.OffsetTextBox.Location = new System.Drawing.Point(130, 149);
            this.OffsetTextBox.Size = new System.Drawing.Size(72, 20);
            this.OffsetTextBox.Name = "OffsetTextBox";
            // commentLabel
            this.commentLabel.AutoSize = true;
            this.commentLabel.Location = new System.Drawing.Point(215, 152);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Text = "Hedged margin:";
            // MaxSizeTextBox
            this.MaxSizeTextBox.Location = new System.Drawing.Point(335, 149);
            this.MaxSizeTextBox.Size = new System.Drawing.Size(72, 20);
            this.MaxSizeTextBox.Name = "MaxSizeTextBox";
            // loginLabel
            this.loginLabel.AutoSize = true;
            this.loginLabel.Location = new System.Drawing.Point(420, 152);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Text = "Margin divider:";
            // WidthTextBox
            this.WidthTextBox.Location = new System.Drawing.Point(540, 149);
            this.WidthTextBox.Size = new System.Drawing.Size(72, 20);
            this.WidthTextBox.Name = "WidthTextBox";
            // limitLabel
            this.limitLabel.AutoSize = true;
            this.limitLabel.Location = new System.Drawing.Point(10, 178);
            this.limitLabel.Name = "limitLabel";
            this.limitLabel.Text = "Swap enabled:";
            // RankTextBox
            this.RankTextBox.Location = new System.Drawing.Point(130, 175);
            this.RankTextBox.Size = new System.Drawing.Size(72, 20);
            this.RankTextBox.Name = "RankTextBox";
            // batchLabel
            this.batchLabel.AutoSize = true;
            this.batchLabel.Location = new System.Drawing.Point(215, 178);
            this.batchLabel.Name = "batchLabel";
            this.batchLabel.Text = "Swap type:";
            // LimitTextBox
            this.LimitTextBox.Location = new System.Drawing.Point(335, 175);
            this.LimitTextBox.Size = new System.Drawing.Size(72, 20);
            this.LimitTextBox.Name = "LimitTextBox";
            // retryLabel
            this.retryLabel.AutoSize = true;
            this.retryLabel.Location = new System.Drawing.Point(420, 178);
            this.retryLabel.Name = "retryLabel";
            this.retryLabel.Text = "Triple swap day:";
            // HitsTextBox
            this.HitsTextBox.Location = new System.Drawing.Point(540, 175);
            this.HitsTextBox.Size = new System.Drawing.Size(72, 20);
            this.HitsTextBox.Name = "HitsTextBox";
            // timeoutLabel
            this.timeoutLabel.AutoSize = true;
            this.timeoutLabel.Location = new System.Drawing.Point(10, 204);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Text = "Swap long:";
            // RatioTextBox
            this.RatioTextBox.Location = new System.Drawing.Point(130, 201);
            this.RatioTextBox.Size = new System.Drawing.Size(72, 20);
            this.RatioTextBox.Name = "RatioTextBox";
            // intervalLabel
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(215, 204);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Text = "Swap short:";
            // MarginTextBox
            this.MarginTextBox.Location = new System.Drawing.Point(335, 201);
            this.MarginTextBox.Size = new System.Drawing.Size(72, 20);
            this.MarginTextBox.Name = "MarginTextBox";
            // footerLabel
            this.footerLabel.AutoSize = true;
            this.footerLabel.Location = new System.Drawing.Point(10, 230);
            this.footerLabel.Name = "footerLabel";
            this.footerLabel.Text = "Numbers in this group use a decimal point.";
            // filePathGroup
            this.filePathGroup.Controls.Add(this.fileLabel);
            this.filePathGroup.Controls.Add(this.NameTextBox);
            this.filePathGroup.Location = new System.Drawing.Point(6, 6);
            this.filePathGroup.Size = new System.Drawing.Size(620, 50);
            this.filePathGroup.Name = "filePathGroup";
            this.filePathGroup.Text = "Symbol";
            // loggingGroup
            this.loggingGroup.Controls.Add(this.symbolLabel);
            this.loggingGroup.Controls.Add(this.TypeComboBox);
            this.loggingGroup.Controls.Add(this.offsetLabel);
            this.loggingGroup.Controls.Add(this.PathTextBox);
            this.loggingGroup.Controls.Add(this.notesLabel);
            this.loggingGroup.Controls.Add(this.DescriptionTextBox);
            this.loggingGroup.Controls.Add(this.sizeLabel);
            this.loggingGroup.Controls.Add(this.NoteTextBox);
            this.loggingGroup.Controls.Add(this.startTimeLabel);
            this.loggingGroup.Controls.Add(this.KeyTextBox);
            this.loggingGroup.Controls.Add(this.endTimeLabel);
            this.loggingGroup.Controls.Add(this.ValueTextBox);
            this.loggingGroup.Controls.Add(this.ratioLabel);
            this.loggingGroup.Controls.Add(this.CountTextBox);
            this.loggingGroup.Controls.Add(this.volumeLabel);
            this.loggingGroup.Controls.Add(this.StartTextBox);
            this.loggingGroup.Controls.Add(this.priceLabel);
            this.loggingGroup.Controls.Add(this.TitleTextBox);
            this.loggingGroup.Controls.Add(this.EnabledCheckBox);
            this.loggingGroup.Location = new System.Drawing.Point(6, 62);
            this.loggingGroup.Size = new System.Drawing.Size(620, 156);
            this.loggingGroup.Name = "loggingGroup";
            this.loggingGroup.Text = "Account";
            // accountGroup
            this.accountGroup.Controls.Add(this.passwordLabel);
            this.accountGroup.Controls.Add(this.LevelComboBox);
            this.accountGroup.Controls.Add(this.keyLabel);
            this.accountGroup.Controls.Add(this.IndexTextBox);
            this.accountGroup.Controls.Add(this.tagLabel);
            this.accountGroup.Controls.Add(this.LabelTextBox);
            this.accountGroup.Controls.Add(this.modeNoteLabel);
            this.accountGroup.Controls.Add(this.TotalTextBox);
            this.accountGroup.Controls.Add(this.suffixLabel);
            this.accountGroup.Controls.Add(this.ScoreTextBox);
            this.accountGroup.Controls.Add(this.brokerLabel);
            this.accountGroup.Controls.Add(this.MinSizeTextBox);
            this.accountGroup.Controls.Add(this.sessionLabel);
            this.accountGroup.Controls.Add(this.AverageTextBox);
            this.accountGroup.Controls.Add(this.bufferLabel);
            this.accountGroup.Controls.Add(this.ScaleTextBox);
            this.accountGroup.Controls.Add(this.queueLabel);
            this.accountGroup.Controls.Add(this.DepthTextBox);
            this.accountGroup.Controls.Add(this.channelLabel);
            this.accountGroup.Controls.Add(this.FormatTextBox);
            this.accountGroup.Controls.Add(this.levelLabel);
            this.accountGroup.Controls.Add(this.StampTextBox);
            this.accountGroup.Controls.Add(this.prefixLabel);
            this.accountGroup.Controls.Add(this.WeightTextBox);
            this.accountGroup.Controls.Add(this.thresholdLabel);
            this.accountGroup.Controls.Add(this.OrderTextBox);
            this.accountGroup.Controls.Add(this.depthLabel);
            this.accountGroup.Controls.Add(this.ViewsTextBox);
            this.accountGroup.Controls.Add(this.serverNameLabel);
            this.accountGroup.Controls.Add(this.HeightTextBox);
            this.accountGroup.Controls.Add(this.folderLabel);
            this.accountGroup.Controls.Add(this.OffsetTextBox);
            this.accountGroup.Controls.Add(this.commentLabel);
            this.accountGroup.Controls.Add(this.MaxSizeTextBox);
            this.accountGroup.Controls.Add(this.loginLabel);
            this.accountGroup.Controls.Add(this.WidthTextBox);
            this.accountGroup.Controls.Add(this.limitLabel);
            this.accountGroup.Controls.Add(this.RankTextBox);
            this.accountGroup.Controls.Add(this.batchLabel);
            this.accountGroup.Controls.Add(this.LimitTextBox);
            this.accountGroup.Controls.Add(this.retryLabel);
            this.accountGroup.Controls.Add(this.HitsTextBox);
            this.accountGroup.Controls.Add(this.timeoutLabel);
            this.accountGroup.Controls.Add(this.RatioTextBox);
            this.accountGroup.Controls.Add(this.intervalLabel);
            this.accountGroup.Controls.Add(this.MarginTextBox);
            this.accountGroup.Controls.Add(this.footerLabel);
            this.accountGroup.Location = new System.Drawing.Point(6, 224);
            this.accountGroup.Size = new System.Drawing.Size(620, 254);
            this.accountGroup.Name = "accountGroup";
            this.accountGroup.Text = "Symbol properties";
            // statusGroup
            this.statusGroup.Controls.Add(this.nameLabel);
            this.statusGroup.Controls.Add(this.versionLabel);
            this.statusGroup.Controls.Add(this.idLabel);
            this.statusGroup.Controls.Add(this.portLabel);
            this.statusGroup.Controls.Add(this.pathLabel);
            this.statusGroup.Controls.Add(this.countLabel);
            this.statusGroup.Controls.Add(this.modeLabel);
            this.statusGroup.Controls.Add(this.timeLabel);
            this.statusGroup.Controls.Add(this.hostLabel);
            this.statusGroup.Controls.Add(this.dateLabel);
            this.statusGroup.Controls.Add(this.serverLabel);
            this.statusGroup.Controls.Add(this.rateLabel);
            this.statusGroup.Controls.Add(this.spreadLabel);
            this.statusGroup.Controls.Add(this.statusLabel);
            this.statusGroup.Location = new System.Drawing.Point(8, 52);
            this.statusGroup.Size = new System.Drawing.Size(644, 88);
            this.statusGroup.Name = "statusGroup";
            this.statusGroup.Text = "File header";
            // mainTab
            this.mainTab.Controls.Add(this.filePathGroup);
            this.mainTab.Controls.Add(this.loggingGroup);
            this.mainTab.Controls.Add(this.accountGroup);
            this.mainTab.Name = "mainTab";
            this.mainTab.Text = "Model data";
            this.mainTab.UseVisualStyleBackColor = true;
            // settingsTabs
            this.settingsTabs.Controls.Add(this.mainTab);
            this.settingsTabs.Location = new System.Drawing.Point(6, 18);
            this.settingsTabs.Size = new System.Drawing.Size(632, 512);
            this.settingsTabs.Name = "settingsTabs";
            this.settingsTabs.SelectedIndex = 0;
            // generalGroup
            this.generalGroup.Controls.Add(this.settingsTabs);
            this.generalGroup.Location = new System.Drawing.Point(8, 144);
            this.generalGroup.Size = new System.Drawing.Size(644, 536);
            this.generalGroup.Name = "generalGroup";
            this.generalGroup.Text = "Symbol and account";
            // Mt4DataEditor
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 688);
            this.Controls.Add(this.generalGroup);
            this.Controls.Add(this.statusGroup);
            this.Controls.Add(this.toolbar);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "Mt4DataEditor";
            this.Text = "MT4 Data Editor";
            this.accountGroup.ResumeLayout(false);
            this.accountGroup.PerformLayout();
            this.loggingGroup.ResumeLayout(false);
            this.loggingGroup.PerformLayout();
            this.filePathGroup.ResumeLayout(false);
            this.filePathGroup.PerformLayout();
            this.mainTab.ResumeLayout(false);
            this.settingsTabs.ResumeLayout(false);
            this.generalGroup.ResumeLayout(false);
            this.statusGroup.ResumeLayout(false);
            this.statusGroup.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
