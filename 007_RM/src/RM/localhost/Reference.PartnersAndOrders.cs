namespace RM.localhost {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.30.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Partner : User {
        
        private string bankAccountField;
        
        private int idParentField;
        
        private bool isActiveField;
        
        private string aboutField;
        
        private System.Nullable<System.DateTime> dateOfBirthField;

        private string firmAboutField;

        private string firmAddressField;

        private string firmCityField;

        private string firmCountryField;

        private string firmNameField;

        private string firmNipField;

        private string firmRegonField;

        private System.DateTime firmStartDateField;

        private string firmZipField;

        private bool isFirmField;
        
        private bool isVATField;
        
        private string loginEmailField;

        private string nipField;
        
        private string peselField;
        
        private string usField;

        public string BankAccount {
            get {
                return this.bankAccountField;
            }
            set {
                this.bankAccountField = value;
            }
        }

        public int IdParent {
            get {
                return this.idParentField;
            }
            set {
                this.idParentField = value;
            }
        }

        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        public string About {
            get {
                return this.aboutField;
            }
            set {
                this.aboutField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }

        public string FirmAbout {
            get {
                return this.firmAboutField;
            }
            set {
                this.firmAboutField = value;
            }
        }

        public string FirmAddress {
            get {
                return this.firmAddressField;
            }
            set {
                this.firmAddressField = value;
            }
        }

        public string FirmCity {
            get {
                return this.firmCityField;
            }
            set {
                this.firmCityField = value;
            }
        }

        public string FirmCountry {
            get {
                return this.firmCountryField;
            }
            set {
                this.firmCountryField = value;
            }
        }

        public string FirmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }

        public string FirmNip {
            get {
                return this.firmNipField;
            }
            set {
                this.firmNipField = value;
            }
        }

        public string FirmRegon {
            get {
                return this.firmRegonField;
            }
            set {
                this.firmRegonField = value;
            }
        }

        public System.DateTime FirmStartDate {
            get {
                return this.firmStartDateField;
            }
            set {
                this.firmStartDateField = value;
            }
        }

        public string FirmZip {
            get {
                return this.firmZipField;
            }
            set {
                this.firmZipField = value;
            }
        }

        public bool IsFirm {
            get {
                return this.isFirmField;
            }
            set {
                this.isFirmField = value;
            }
        }

        public bool IsVAT {
            get {
                return this.isVATField;
            }
            set {
                this.isVATField = value;
            }
        }

        public string LoginEmail {
            get {
                return this.loginEmailField;
            }
            set {
                this.loginEmailField = value;
            }
        }
        
        public string Nip {
            get {
                return this.nipField;
            }
            set {
                this.nipField = value;
            }
        }

        public string Pesel {
            get {
                return this.peselField;
            }
            set {
                this.peselField = value;
            }
        }

        public string US {
            get {
                return this.usField;
            }
            set {
                this.usField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.30.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Client : User {
        
        private string ipField;
        
        private string invoiceAddressField;
        
        private string invoiceCityField;
        
        private string invoiceCompanyField;
        
        private string invoiceNipField;
        
        private string invoiceZipField;
        
        private bool permanentClientField;
        
        private string invoiceCountryField;
        
        /// <remarks/>
        public string Ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
               
        /// <remarks/>
        public string InvoiceAddress {
            get {
                return this.invoiceAddressField;
            }
            set {
                this.invoiceAddressField = value;
            }
        }
        
        /// <remarks/>
        public string InvoiceCity {
            get {
                return this.invoiceCityField;
            }
            set {
                this.invoiceCityField = value;
            }
        }
        
        /// <remarks/>
        public string InvoiceCompany {
            get {
                return this.invoiceCompanyField;
            }
            set {
                this.invoiceCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string InvoiceNip {
            get {
                return this.invoiceNipField;
            }
            set {
                this.invoiceNipField = value;
            }
        }
        
        /// <remarks/>
        public string InvoiceZip {
            get {
                return this.invoiceZipField;
            }
            set {
                this.invoiceZipField = value;
            }
        }
        
        /// <remarks/>
        public bool PermanentClient {
            get {
                return this.permanentClientField;
            }
            set {
                this.permanentClientField = value;
            }
        }
        
        /// <remarks/>
        public string InvoiceCountry {
            get {
                return this.invoiceCountryField;
            }
            set {
                this.invoiceCountryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.30.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Bonus {
        
        private int idBonusGlobalField;
        
        private int idOrderBonusField;
        
        private int idMailTemplateField;
        
        private int idOrderProductField;
        
        private string nameField;
        
        private string productIdField;
        
        private string productNameField;
        
        private int indexField;

        private string downloadUrlField;
        
        /// <remarks/>
        public int IdBonusGlobal {
            get {
                return this.idBonusGlobalField;
            }
            set {
                this.idBonusGlobalField = value;
            }
        }
                
        /// <remarks/>
        public int IdOrderBonus {
            get {
                return this.idOrderBonusField;
            }
            set {
                this.idOrderBonusField = value;
            }
        }
        
        /// <remarks/>
        public int IdMailTemplate {
            get {
                return this.idMailTemplateField;
            }
            set {
                this.idMailTemplateField = value;
            }
        }
        
        /// <remarks/>
        public int IdOrderProduct {
            get {
                return this.idOrderProductField;
            }
            set {
                this.idOrderProductField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
              
        /// <remarks/>
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public string DownloadUrl {
            get {
                return this.downloadUrlField;
            }
            set {
                this.downloadUrlField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.30.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Order))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class OrderCandidate {
        
        private string couponField;
        
        private string additionalNotesField;
        
        private Bonus[] bonusesField;
        
        private System.DateTime dateOrderedField;
        
        private int idPartnerField;
        
        private string idPaymentTypeField;

        private bool invoiceNeedField;
        
        private int paymentDeadlineField;

        private Product[] productsField;
        
        private Client clientField;
        
        private int idWebsiteField;

        private string idAllegroField;

        public string Coupon {
            get {
                return this.couponField;
            }
            set {
                this.couponField = value;
            }
        }

        public string AdditionalNotes {
            get {
                return this.additionalNotesField;
            }
            set {
                this.additionalNotesField = value;
            }
        }
        
        public Bonus[] Bonuses {
            get {
                return this.bonusesField;
            }
            set {
                this.bonusesField = value;
            }
        }

        public System.DateTime DateOrdered {
            get {
                return this.dateOrderedField;
            }
            set {
                this.dateOrderedField = value;
            }
        }
 
        public int IdPartner {
            get {
                return this.idPartnerField;
            }
            set {
                this.idPartnerField = value;
            }
        }

        public string IdPaymentType {
            get {
                return this.idPaymentTypeField;
            }
            set {
                this.idPaymentTypeField = value;
            }
        }

        public bool InvoiceNeed {
            get {
                return this.invoiceNeedField;
            }
            set {
                this.invoiceNeedField = value;
            }
        }
        
        public int PaymentDeadline {
            get {
                return this.paymentDeadlineField;
            }
            set {
                this.paymentDeadlineField = value;
            }
        }

        public Product[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }

        public Client Client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        public int IdWebsite {
            get {
                return this.idWebsiteField;
            }
            set {
                this.idWebsiteField = value;
            }
        }
        
        public string IdAllegro {
            get {
                return this.idAllegroField;
            }
            set {
                this.idAllegroField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.30.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Order : OrderCandidate {
        
        private int idStatusField;
        
        private Provision[] provisionsField;

        private int idField;
        
        private string idInvoiceField;

        private System.Nullable<System.DateTime> dateSentField;
        
        private System.Nullable<System.DateTime> dateRemainderedField;

        private System.Nullable<System.DateTime> dateModifiedField;

        private string invoiceCommentField;

        private bool productIdsGeneratedField;
        
        private int idPaymentStatusField;
        
        /// <remarks/>
        public int IdStatus {
            get {
                return this.idStatusField;
            }
            set {
                this.idStatusField = value;
            }
        }

        /// <remarks/>
        public Provision[] Provisions {
            get {
                return this.provisionsField;
            }
            set {
                this.provisionsField = value;
            }
        }

        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
 
        /// <remarks/>
        public string IdInvoice {
            get {
                return this.idInvoiceField;
            }
            set {
                this.idInvoiceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateSent {
            get {
                return this.dateSentField;
            }
            set {
                this.dateSentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateRemaindered {
            get {
                return this.dateRemainderedField;
            }
            set {
                this.dateRemainderedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateModified {
            get {
                return this.dateModifiedField;
            }
            set {
                this.dateModifiedField = value;
            }
        }

        /// <remarks/>
        public string InvoiceComment {
            get {
                return this.invoiceCommentField;
            }
            set {
                this.invoiceCommentField = value;
            }
        }

        /// <remarks/>
        public bool ProductIdsGenerated {
            get {
                return this.productIdsGeneratedField;
            }
            set {
                this.productIdsGeneratedField = value;
            }
        }

        /// <remarks/>
        public int IdPaymentStatus {
            get {
                return this.idPaymentStatusField;
            }
            set {
                this.idPaymentStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.30.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddOrderProductIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddOrderProductIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Order Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Order)(this.results[0]));
            }
        }
    }
}
