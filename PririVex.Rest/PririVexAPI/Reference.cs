namespace PririVex.Rest.PririVexAPI {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LetterForPosting", Namespace="http://uk.co.pririvex.www")]
    [System.SerializableAttribute()]
    public partial class LetterForPosting : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AddressForPosting[] AddressesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataForPosting DataForPostingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] FileAttachementGUIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LetterIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceClientField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressForPosting[] Addresses {
            get {
                return this.AddressesField;
            }
            set {
                this.AddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataForPosting DataForPosting {
            get {
                return this.DataForPostingField;
            }
            set {
                this.DataForPostingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FileAttachementGUIDs {
            get {
                return this.FileAttachementGUIDsField;
            }
            set {
                this.FileAttachementGUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LetterID {
            get {
                return this.LetterIDField;
            }
            set {
                this.LetterIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceClient {
            get {
                return this.SourceClientField;
            }
            set {
                this.SourceClientField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataForPosting", Namespace="http://uk.co.pririvex.www")]
    [System.SerializableAttribute()]
    public partial class DataForPosting : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AddressForPosting AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PDFDocNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialInstructionsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressForPosting Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentName {
            get {
                return this.DocumentNameField;
            }
            set {
                this.DocumentNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PDFDocName {
            get {
                return this.PDFDocNameField;
            }
            set {
                this.PDFDocNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialInstructions {
            get {
                return this.SpecialInstructionsField;
            }
            set {
                this.SpecialInstructionsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressForPosting", Namespace="http://uk.co.pririvex.www")]
    [System.SerializableAttribute()]
    public partial class AddressForPosting : AddressPhysical {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string departmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string firstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string miniminalModeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string miniminalMode {
            get {
                return this.miniminalModeField;
            }
            set {
                this.miniminalModeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressPhysical", Namespace="http://uk.co.pririvex.www")]
    [System.SerializableAttribute()]
    public partial class AddressPhysical : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Addressee_NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address_Line_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address_Line_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address_Line_3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address_Line_4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address_Line_5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostCodeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Addressee_Name {
            get {
                return this.Addressee_NameField;
            }
            set {
                this.Addressee_NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address_Line_1 {
            get {
                return this.Address_Line_1Field;
            }
            set {
                this.Address_Line_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address_Line_2 {
            get {
                return this.Address_Line_2Field;
            }
            set {
                this.Address_Line_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address_Line_3 {
            get {
                return this.Address_Line_3Field;
            }
            set {
                this.Address_Line_3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address_Line_4 {
            get {
                return this.Address_Line_4Field;
            }
            set {
                this.Address_Line_4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address_Line_5 {
            get {
                return this.Address_Line_5Field;
            }
            set {
                this.Address_Line_5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode {
            get {
                return this.PostCodeField;
            }
            set {
                this.PostCodeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LetterForPostingResult", Namespace="http://uk.co.pririvex.www")]
    [System.SerializableAttribute()]
    public partial class LetterForPostingResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CostOfLetterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ErrorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EstimatedCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstimatedDeliveryDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FundsLeftInYourAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid GUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LetterIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SLATimeHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool wasUploadedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CostOfLetter {
            get {
                return this.CostOfLetterField;
            }
            set {
                this.CostOfLetterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ErrorMessages {
            get {
                return this.ErrorMessagesField;
            }
            set {
                this.ErrorMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EstimatedCost {
            get {
                return this.EstimatedCostField;
            }
            set {
                this.EstimatedCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstimatedDeliveryDay {
            get {
                return this.EstimatedDeliveryDayField;
            }
            set {
                this.EstimatedDeliveryDayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FundsLeftInYourAccount {
            get {
                return this.FundsLeftInYourAccountField;
            }
            set {
                this.FundsLeftInYourAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GUID {
            get {
                return this.GUIDField;
            }
            set {
                this.GUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LetterId {
            get {
                return this.LetterIdField;
            }
            set {
                this.LetterIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SLATimeHours {
            get {
                return this.SLATimeHoursField;
            }
            set {
                this.SLATimeHoursField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool wasUploaded {
            get {
                return this.wasUploadedField;
            }
            set {
                this.wasUploadedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UploadedFileResult", Namespace="http://uk.co.pririvex.www")]
    [System.SerializableAttribute()]
    public partial class UploadedFileResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string filenameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool wasUploadedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool wasUploaded {
            get {
                return this.wasUploadedField;
            }
            set {
                this.wasUploadedField = value;
            }
        }
    }
}

namespace PririVex.Rest.PririVexAPI {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://uk.co.pririvex.www", ConfigurationName="PririVexAPI.ILetterCustomerAPI")]
    public interface ILetterCustomerAPI {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uk.co.pririvex.www/ILetterCustomerAPI/Alive", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/AliveResponse")]
        bool Alive();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uk.co.pririvex.www/ILetterCustomerAPI/Alive", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/AliveResponse")]
        System.IAsyncResult BeginAlive(System.AsyncCallback callback, object asyncState);
        
        bool EndAlive(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uk.co.pririvex.www/ILetterCustomerAPI/SendSubmitLetterForPosting", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/SendSubmitLetterForPostingResponse")]
        LetterForPostingResult SendSubmitLetterForPosting(LetterForPosting letterForPosting, string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uk.co.pririvex.www/ILetterCustomerAPI/SendSubmitLetterForPosting", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/SendSubmitLetterForPostingResponse")]
        System.IAsyncResult BeginSendSubmitLetterForPosting(LetterForPosting letterForPosting, string username, string password, System.AsyncCallback callback, object asyncState);
        
        LetterForPostingResult EndSendSubmitLetterForPosting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uk.co.pririvex.www/ILetterCustomerAPI/UploadDocument", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/UploadDocumentResponse")]
        UploadedFileResult UploadDocument(string filename, byte[] fileContent, string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uk.co.pririvex.www/ILetterCustomerAPI/UploadDocument", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/UploadDocumentResponse")]
        System.IAsyncResult BeginUploadDocument(string filename, byte[] fileContent, string username, string password, System.AsyncCallback callback, object asyncState);
        
        UploadedFileResult EndUploadDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://uk.co.pririvex.www/ILetterCustomerAPI/AuthenticateUser", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/AuthenticateUserResponse")]
        void AuthenticateUser(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uk.co.pririvex.www/ILetterCustomerAPI/AuthenticateUser", ReplyAction="http://uk.co.pririvex.www/ILetterCustomerAPI/AuthenticateUserResponse")]
        System.IAsyncResult BeginAuthenticateUser(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndAuthenticateUser(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AliveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AliveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SendSubmitLetterForPostingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SendSubmitLetterForPostingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LetterForPostingResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LetterForPostingResult)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UploadDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UploadDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UploadedFileResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UploadedFileResult)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LetterCustomerAPIClient : System.ServiceModel.ClientBase<ILetterCustomerAPI>, ILetterCustomerAPI {
        
        private BeginOperationDelegate onBeginAliveDelegate;
        
        private EndOperationDelegate onEndAliveDelegate;
        
        private System.Threading.SendOrPostCallback onAliveCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendSubmitLetterForPostingDelegate;
        
        private EndOperationDelegate onEndSendSubmitLetterForPostingDelegate;
        
        private System.Threading.SendOrPostCallback onSendSubmitLetterForPostingCompletedDelegate;
        
        private BeginOperationDelegate onBeginUploadDocumentDelegate;
        
        private EndOperationDelegate onEndUploadDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onUploadDocumentCompletedDelegate;
        
        private BeginOperationDelegate onBeginAuthenticateUserDelegate;
        
        private EndOperationDelegate onEndAuthenticateUserDelegate;
        
        private System.Threading.SendOrPostCallback onAuthenticateUserCompletedDelegate;
        
        public LetterCustomerAPIClient() {
        }
        
        public LetterCustomerAPIClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LetterCustomerAPIClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LetterCustomerAPIClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LetterCustomerAPIClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<AliveCompletedEventArgs> AliveCompleted;
        
        public event System.EventHandler<SendSubmitLetterForPostingCompletedEventArgs> SendSubmitLetterForPostingCompleted;
        
        public event System.EventHandler<UploadDocumentCompletedEventArgs> UploadDocumentCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AuthenticateUserCompleted;
        
        public bool Alive() {
            return base.Channel.Alive();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAlive(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAlive(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAlive(System.IAsyncResult result) {
            return base.Channel.EndAlive(result);
        }
        
        private System.IAsyncResult OnBeginAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginAlive(callback, asyncState);
        }
        
        private object[] OnEndAlive(System.IAsyncResult result) {
            bool retVal = this.EndAlive(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAliveCompleted(object state) {
            if ((this.AliveCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AliveCompleted(this, new AliveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AliveAsync() {
            this.AliveAsync(null);
        }
        
        public void AliveAsync(object userState) {
            if ((this.onBeginAliveDelegate == null)) {
                this.onBeginAliveDelegate = new BeginOperationDelegate(this.OnBeginAlive);
            }
            if ((this.onEndAliveDelegate == null)) {
                this.onEndAliveDelegate = new EndOperationDelegate(this.OnEndAlive);
            }
            if ((this.onAliveCompletedDelegate == null)) {
                this.onAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAliveCompleted);
            }
            base.InvokeAsync(this.onBeginAliveDelegate, null, this.onEndAliveDelegate, this.onAliveCompletedDelegate, userState);
        }
        
        public LetterForPostingResult SendSubmitLetterForPosting(LetterForPosting letterForPosting, string username, string password) {
            return base.Channel.SendSubmitLetterForPosting(letterForPosting, username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendSubmitLetterForPosting(LetterForPosting letterForPosting, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendSubmitLetterForPosting(letterForPosting, username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LetterForPostingResult EndSendSubmitLetterForPosting(System.IAsyncResult result) {
            return base.Channel.EndSendSubmitLetterForPosting(result);
        }
        
        private System.IAsyncResult OnBeginSendSubmitLetterForPosting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LetterForPosting letterForPosting = ((LetterForPosting)(inValues[0]));
            string username = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginSendSubmitLetterForPosting(letterForPosting, username, password, callback, asyncState);
        }
        
        private object[] OnEndSendSubmitLetterForPosting(System.IAsyncResult result) {
            LetterForPostingResult retVal = this.EndSendSubmitLetterForPosting(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendSubmitLetterForPostingCompleted(object state) {
            if ((this.SendSubmitLetterForPostingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendSubmitLetterForPostingCompleted(this, new SendSubmitLetterForPostingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendSubmitLetterForPostingAsync(LetterForPosting letterForPosting, string username, string password) {
            this.SendSubmitLetterForPostingAsync(letterForPosting, username, password, null);
        }
        
        public void SendSubmitLetterForPostingAsync(LetterForPosting letterForPosting, string username, string password, object userState) {
            if ((this.onBeginSendSubmitLetterForPostingDelegate == null)) {
                this.onBeginSendSubmitLetterForPostingDelegate = new BeginOperationDelegate(this.OnBeginSendSubmitLetterForPosting);
            }
            if ((this.onEndSendSubmitLetterForPostingDelegate == null)) {
                this.onEndSendSubmitLetterForPostingDelegate = new EndOperationDelegate(this.OnEndSendSubmitLetterForPosting);
            }
            if ((this.onSendSubmitLetterForPostingCompletedDelegate == null)) {
                this.onSendSubmitLetterForPostingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendSubmitLetterForPostingCompleted);
            }
            base.InvokeAsync(this.onBeginSendSubmitLetterForPostingDelegate, new object[] {
                        letterForPosting,
                        username,
                        password}, this.onEndSendSubmitLetterForPostingDelegate, this.onSendSubmitLetterForPostingCompletedDelegate, userState);
        }
        
        public UploadedFileResult UploadDocument(string filename, byte[] fileContent, string username, string password) {
            return base.Channel.UploadDocument(filename, fileContent, username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadDocument(string filename, byte[] fileContent, string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadDocument(filename, fileContent, username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public UploadedFileResult EndUploadDocument(System.IAsyncResult result) {
            return base.Channel.EndUploadDocument(result);
        }
        
        private System.IAsyncResult OnBeginUploadDocument(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string filename = ((string)(inValues[0]));
            byte[] fileContent = ((byte[])(inValues[1]));
            string username = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return this.BeginUploadDocument(filename, fileContent, username, password, callback, asyncState);
        }
        
        private object[] OnEndUploadDocument(System.IAsyncResult result) {
            UploadedFileResult retVal = this.EndUploadDocument(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadDocumentCompleted(object state) {
            if ((this.UploadDocumentCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UploadDocumentCompleted(this, new UploadDocumentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadDocumentAsync(string filename, byte[] fileContent, string username, string password) {
            this.UploadDocumentAsync(filename, fileContent, username, password, null);
        }
        
        public void UploadDocumentAsync(string filename, byte[] fileContent, string username, string password, object userState) {
            if ((this.onBeginUploadDocumentDelegate == null)) {
                this.onBeginUploadDocumentDelegate = new BeginOperationDelegate(this.OnBeginUploadDocument);
            }
            if ((this.onEndUploadDocumentDelegate == null)) {
                this.onEndUploadDocumentDelegate = new EndOperationDelegate(this.OnEndUploadDocument);
            }
            if ((this.onUploadDocumentCompletedDelegate == null)) {
                this.onUploadDocumentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadDocumentCompleted);
            }
            base.InvokeAsync(this.onBeginUploadDocumentDelegate, new object[] {
                        filename,
                        fileContent,
                        username,
                        password}, this.onEndUploadDocumentDelegate, this.onUploadDocumentCompletedDelegate, userState);
        }
        
        public void AuthenticateUser(string username, string password) {
            base.Channel.AuthenticateUser(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateUser(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateUser(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAuthenticateUser(System.IAsyncResult result) {
            base.Channel.EndAuthenticateUser(result);
        }
        
        private System.IAsyncResult OnBeginAuthenticateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginAuthenticateUser(username, password, callback, asyncState);
        }
        
        private object[] OnEndAuthenticateUser(System.IAsyncResult result) {
            this.EndAuthenticateUser(result);
            return null;
        }
        
        private void OnAuthenticateUserCompleted(object state) {
            if ((this.AuthenticateUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticateUserAsync(string username, string password) {
            this.AuthenticateUserAsync(username, password, null);
        }
        
        public void AuthenticateUserAsync(string username, string password, object userState) {
            if ((this.onBeginAuthenticateUserDelegate == null)) {
                this.onBeginAuthenticateUserDelegate = new BeginOperationDelegate(this.OnBeginAuthenticateUser);
            }
            if ((this.onEndAuthenticateUserDelegate == null)) {
                this.onEndAuthenticateUserDelegate = new EndOperationDelegate(this.OnEndAuthenticateUser);
            }
            if ((this.onAuthenticateUserCompletedDelegate == null)) {
                this.onAuthenticateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateUserDelegate, new object[] {
                        username,
                        password}, this.onEndAuthenticateUserDelegate, this.onAuthenticateUserCompletedDelegate, userState);
        }
    }
}
