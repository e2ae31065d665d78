#pragma warning disable 1591

namespace App {
    
    
    /// <summary>
    ///  Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LocalizedStrings {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal LocalizedStrings() {
        }
        /// <summary>
        ///  Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager("Beldelix.Properties.Resources", typeof(App.LocalizedStrings).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Overrides the current thread's CurrentUICulture property for all
        ///  resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AmibrokerBarFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(4771), resourceCulture);
            }
        }
        
        public static string AmibrokerTickFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(4808), resourceCulture);
            }
        }
        
        public static string ApplicationError {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(4847), resourceCulture);
            }
        }
        
        public static string ApplicationInfo {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(4880), resourceCulture);
            }
        }
        
        public static string AutoTimeAdjustment {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(4911), resourceCulture);
            }
        }
        
        public static string BarParam {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(4948), resourceCulture);
            }
        }
        
        public static string BirtsCsv2FxtFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(4965), resourceCulture);
            }
        }
        
        public static string Build574Plus {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5002), resourceCulture);
            }
        }
        
        public static string Category {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5027), resourceCulture);
            }
        }
        
        public static string ChartTitle {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5044), resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5065), resourceCulture);
            }
        }
        
        public static string Complete {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5076), resourceCulture);
            }
        }
        
        public static string ConfirmOverwrite {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5093), resourceCulture);
            }
        }
        
        public static string CouldNotLoadMt4Settings {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5126), resourceCulture);
            }
        }
        
        public static string CultureParam {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5173), resourceCulture);
            }
        }
        
        public static string Daily {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5198), resourceCulture);
            }
        }
        
        public static string DataErrorOnDownload {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5209), resourceCulture);
            }
        }
        
        public static string DataInspector {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5248), resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5275), resourceCulture);
            }
        }
        
        public static string Delta {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5284), resourceCulture);
            }
        }
        
        public static string DigitsZero {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5295), resourceCulture);
            }
        }
        
        public static string DukascopyTickDb {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5316), resourceCulture);
            }
        }
        
        public static string EarliestDate {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5347), resourceCulture);
            }
        }
        
        public static string Ends {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5372), resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5381), resourceCulture);
            }
        }
        
        public static string ErrorInChartStatus {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5392), resourceCulture);
            }
        }
        
        public static string ErrorLoadingData {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5429), resourceCulture);
            }
        }
        
        public static string ErrorLoadingFile {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5462), resourceCulture);
            }
        }
        
        public static string ErrorOccurred {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5495), resourceCulture);
            }
        }
        
        public static string ErrorOccurredDuringDownload {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5522), resourceCulture);
            }
        }
        
        public static string ErrorProcessingFile {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5577), resourceCulture);
            }
        }
        
        public static string ErrorSaving {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5616), resourceCulture);
            }
        }
        
        public static string ExportComplete {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5639), resourceCulture);
            }
        }
        
        public static string ExportFailed {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5668), resourceCulture);
            }
        }
        
        public static string FileIsReadOnly {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5693), resourceCulture);
            }
        }
        
        public static string FileNotFound {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5722), resourceCulture);
            }
        }
        
        public static string FolderDoesNotExist {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5747), resourceCulture);
            }
        }
        
        public static string ForexSbBarFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5784), resourceCulture);
            }
        }
        
        public static string ForexTesterBarFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5817), resourceCulture);
            }
        }
        
        public static string FXTFolderNotFound {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5858), resourceCulture);
            }
        }
        
        public static string GenericBarFormatCommaDelim {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5893), resourceCulture);
            }
        }
        
        public static string GenericBarFormatTabDelim {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5946), resourceCulture);
            }
        }
        
        public static string GenericTickFormatCommaDelim {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(5995), resourceCulture);
            }
        }
        
        public static string GenericTickFormatTabDelim {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6050), resourceCulture);
            }
        }
        
        public static string High {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6101), resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6110), resourceCulture);
            }
        }
        
        public static string HSTFolderNotFound {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6119), resourceCulture);
            }
        }
        
        public static string IncorrectFieldInfo {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6154), resourceCulture);
            }
        }
        
        public static string IncorrectFieldInfoMessage {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6191), resourceCulture);
            }
        }
        
        public static string InvalidFilename {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6242), resourceCulture);
            }
        }
        
        public static string InvalidFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6273), resourceCulture);
            }
        }
        
        public static string InvalidFormatBar {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6300), resourceCulture);
            }
        }
        
        public static string InvalidFormatTick {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6333), resourceCulture);
            }
        }
        
        public static string InvalidLicenseNumberPleaseCheck {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6368), resourceCulture);
            }
        }
        
        public static string InvalidLocation {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6431), resourceCulture);
            }
        }
        
        public static string InvalidMetatraderFolder {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6462), resourceCulture);
            }
        }
        
        public static string LastDate {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6509), resourceCulture);
            }
        }
        
        public static string LaunchMetatraderDisclaimer {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6526), resourceCulture);
            }
        }
        
        public static string LotSizeZero {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6579), resourceCulture);
            }
        }
        
        public static string Low {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6602), resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6609), resourceCulture);
            }
        }
        
        public static string MetatraderEditorTooltip {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6624), resourceCulture);
            }
        }
        
        public static string MetatraderEditorTooltipJoinFriend {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6671), resourceCulture);
            }
        }
        
        public static string MetatraderLauncher {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6738), resourceCulture);
            }
        }
        
        public static string Minute {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6775), resourceCulture);
            }
        }
        
        public static string MQ4FileDeployError {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6788), resourceCulture);
            }
        }
        
        public static string MQ4FileNotFound {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6825), resourceCulture);
            }
        }
        
        public static string MQ4FileSuccessfullyDeployed {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6856), resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6911), resourceCulture);
            }
        }
        
        public static string NeuroshellTraderFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6920), resourceCulture);
            }
        }
        
        public static string NewVersionAvailable {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(6965), resourceCulture);
            }
        }
        
        public static string NewVersionMessage {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7004), resourceCulture);
            }
        }
        
        public static string NinjaBarFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7039), resourceCulture);
            }
        }
        
        public static string NinjaTickFormat {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7068), resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7099), resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7104), resourceCulture);
            }
        }
        
        public static string Open {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7113), resourceCulture);
            }
        }
        
        public static string OverwriteExistingFile {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7122), resourceCulture);
            }
        }
        
        public static string Pip {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7165), resourceCulture);
            }
        }
        
        public static string Pips {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7172), resourceCulture);
            }
        }
        
        public static string PleaseSelectFXTFileForEditing {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7181), resourceCulture);
            }
        }
        
        public static string PleaseSelectServer {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7240), resourceCulture);
            }
        }
        
        public static string PointZero {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7277), resourceCulture);
            }
        }
        
        public static string PopulatingListStatus {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7296), resourceCulture);
            }
        }
        
        public static string PreBuild574 {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7337), resourceCulture);
            }
        }
        
        public static string Price {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7360), resourceCulture);
            }
        }
        
        public static string ReadyStatus {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7371), resourceCulture);
            }
        }
        
        public static string Request {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7394), resourceCulture);
            }
        }
        
        public static string RequestingDataStatus {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7409), resourceCulture);
            }
        }
        
        public static string RetrievingStatus {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7450), resourceCulture);
            }
        }
        
        public static string Second {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7483), resourceCulture);
            }
        }
        
        public static string SelectMetatraderFolder {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7496), resourceCulture);
            }
        }
        
        public static string SelectValidMetatraderInstall {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7541), resourceCulture);
            }
        }
        
        public static string ServerNotSelected {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7598), resourceCulture);
            }
        }
        
        public static string Starts {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7633), resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7646), resourceCulture);
            }
        }
        
        public static string Successful {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7659), resourceCulture);
            }
        }
        
        public static string Symbol {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7680), resourceCulture);
            }
        }
        
        public static string SymbolParam {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7693), resourceCulture);
            }
        }
        
        public static string TerminalExeNotFound {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7716), resourceCulture);
            }
        }
        
        public static string TestConnection {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7755), resourceCulture);
            }
        }
        
        public static string ThankYouForSupportingBeldelix {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7784), resourceCulture);
            }
        }
        
        public static string Tick {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7845), resourceCulture);
            }
        }
        
        public static string TickParam {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7854), resourceCulture);
            }
        }
        
        public static string TickSizeZero {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7873), resourceCulture);
            }
        }
        
        public static string BeldelixFriendJoinMsg {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7898), resourceCulture);
            }
        }
        
        public static string BeldelixFriendJoinMsgTitle {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7943), resourceCulture);
            }
        }
        
        public static string BeldelixFriendThanksMsg {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(7998), resourceCulture);
            }
        }
        
        public static string BeldelixFriendThanksMsgTitle {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8047), resourceCulture);
            }
        }
        
        public static string TickValueZero {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8106), resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8133), resourceCulture);
            }
        }
        
        public static string Transition {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8142), resourceCulture);
            }
        }
        
        public static string UpToDateMessage {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8163), resourceCulture);
            }
        }
        
        public static string ValidHeaderFormatRequired {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8194), resourceCulture);
            }
        }
        
        public static string ValidKey {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8245), resourceCulture);
            }
        }
        
        public static string ValidOutputFilenameRequired {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8262), resourceCulture);
            }
        }
        
        public static string ValidOutputFolderRequired {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8317), resourceCulture);
            }
        }
        
        public static string ValidOutputFormatRequired {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8368), resourceCulture);
            }
        }
        
        public static string VersionCheck {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8419), resourceCulture);
            }
        }
        
        public static string VersionExpired {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8444), resourceCulture);
            }
        }
        
        public static string VersionExpiredMessage {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8473), resourceCulture);
            }
        }
        
        public static string Volume {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8516), resourceCulture);
            }
        }
        
        public static string Weekly {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8529), resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceStringGetter.Invoke(ResourceManagerGetter.Invoke(), StringTable.Lookup(8542), resourceCulture);
            }
        }
    }
}
