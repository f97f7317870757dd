namespace RM.localhost
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.30.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThrough]
    public class LicenseUse
    {
        private string productIDField;
        private string emailField;
        private string ipField;
        private string hidField;
        private string versionField;
        private string productNameField;
        private System.DateTime registrationDateField;
        private string oS_HashField;
        private string oS_UserNameField;
        private string oS_VersionField;
        private string oS_InstallationDateField;
        private string processorIDField;
        private string biosSNField;
        private string macField;

        public string ProductID
        {
            get { return this.productIDField; }
            set { this.productIDField = value; }
        }

        public string Email
        {
            get { return this.emailField; }
            set { this.emailField = value; }
        }

        public string IP
        {
            get { return this.ipField; }
            set { this.ipField = value; }
        }

        public string HID
        {
            get { return this.hidField; }
            set { this.hidField = value; }
        }

        public string Version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        public string ProductName
        {
            get { return this.productNameField; }
            set { this.productNameField = value; }
        }

        public System.DateTime RegistrationDate
        {
            get { return this.registrationDateField; }
            set { this.registrationDateField = value; }
        }

        public string OS_Hash
        {
            get { return this.oS_HashField; }
            set { this.oS_HashField = value; }
        }

        public string OS_UserName
        {
            get { return this.oS_UserNameField; }
            set { this.oS_UserNameField = value; }
        }

        public string OS_Version
        {
            get { return this.oS_VersionField; }
            set { this.oS_VersionField = value; }
        }

        public string OS_InstallationDate
        {
            get { return this.oS_InstallationDateField; }
            set { this.oS_InstallationDateField = value; }
        }

        public string ProcessorID
        {
            get { return this.processorIDField; }
            set { this.processorIDField = value; }
        }

        public string BiosSN
        {
            get { return this.biosSNField; }
            set { this.biosSNField = value; }
        }

        public string Mac
        {
            get { return this.macField; }
            set { this.macField = value; }
        }

        public LicenseUse()
        {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.30.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    [System.ComponentModel.DesignerCategory("code")]
    public class ProductLicense
    {
        private string productIdField;
        private string productNameField;
        private int nameIdField;
        private int activationsDoneField;
        private int activationsLeftField;
        private int orderIdField;
        private System.Nullable<System.DateTime> dateOfShipmentField;
        private LicenseUse[] licenseUseHistoryField;

        public string ProductId
        {
            get { return this.productIdField; }
            set { this.productIdField = value; }
        }

        public string ProductName
        {
            get { return this.productNameField; }
            set { this.productNameField = value; }
        }

        public int NameId
        {
            get { return this.nameIdField; }
            set { this.nameIdField = value; }
        }

        public int ActivationsDone
        {
            get { return this.activationsDoneField; }
            set { this.activationsDoneField = value; }
        }

        public int ActivationsLeft
        {
            get { return this.activationsLeftField; }
            set { this.activationsLeftField = value; }
        }

        public int OrderId
        {
            get { return this.orderIdField; }
            set { this.orderIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public System.Nullable<System.DateTime> DateOfShipment
        {
            get { return this.dateOfShipmentField; }
            set { this.dateOfShipmentField = value; }
        }

        public LicenseUse[] LicenseUseHistory
        {
            get { return this.licenseUseHistoryField; }
            set { this.licenseUseHistoryField = value; }
        }

        public ProductLicense()
        {
        }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.30.0")]
    [System.Diagnostics.DebuggerStepThrough]
    public class Provision
    {
        private int idPartnerField;
        private Product productField;
        private int provisionRateField;
        private int levelField;
        private System.Nullable<System.DateTime> dateProvisionPaidOffField;

        public int IdPartner
        {
            get { return this.idPartnerField; }
            set { this.idPartnerField = value; }
        }

        public Product Product
        {
            get { return this.productField; }
            set { this.productField = value; }
        }

        public int ProvisionRate
        {
            get { return this.provisionRateField; }
            set { this.provisionRateField = value; }
        }

        public int Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public System.Nullable<System.DateTime> DateProvisionPaidOff
        {
            get { return this.dateProvisionPaidOffField; }
            set { this.dateProvisionPaidOffField = value; }
        }

        public Provision()
        {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.30.0")]
    [System.Xml.Serialization.XmlInclude(typeof(ProductDetailed))]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThrough]
    public class Product
    {
        private int idOrderField;
        private int idOrderProductField;
        private string currencyField;
        private int idProductGlobalField;
        private string nameField;
        private double priceField;
        private int quantityField;
        private bool internetOnlyField;
        private int vatField;

        public int IdOrder
        {
            get { return this.idOrderField; }
            set { this.idOrderField = value; }
        }

        public int IdOrderProduct
        {
            get { return this.idOrderProductField; }
            set { this.idOrderProductField = value; }
        }

        public string Currency
        {
            get { return this.currencyField; }
            set { this.currencyField = value; }
        }

        public int IdProductGlobal
        {
            get { return this.idProductGlobalField; }
            set { this.idProductGlobalField = value; }
        }

        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public double Price
        {
            get { return this.priceField; }
            set { this.priceField = value; }
        }

        public int Quantity
        {
            get { return this.quantityField; }
            set { this.quantityField = value; }
        }

        public bool InternetOnly
        {
            get { return this.internetOnlyField; }
            set { this.internetOnlyField = value; }
        }

        public int Vat
        {
            get { return this.vatField; }
            set { this.vatField = value; }
        }

        public Product()
        {
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.30.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class ProductDetailed : Product
    {
        private string languageField;
        private int idCategoryField;
        private string titleField;
        private string descShortField;
        private string descMediumField;
        private string descLongField;
        private string logoSmallField;
        private string logoMediumField;
        private string logoBigField;
        private string downloadUrlField;
        private string downloadSizeField;
        private string moreInfoUrlField;

        public string Language
        {
            get { return this.languageField; }
            set { this.languageField = value; }
        }

        public int IdCategory
        {
            get { return this.idCategoryField; }
            set { this.idCategoryField = value; }
        }

        public string Title
        {
            get { return this.titleField; }
            set { this.titleField = value; }
        }

        public string DescShort
        {
            get { return this.descShortField; }
            set { this.descShortField = value; }
        }

        public string DescMedium
        {
            get { return this.descMediumField; }
            set { this.descMediumField = value; }
        }

        public string DescLong
        {
            get { return this.descLongField; }
            set { this.descLongField = value; }
        }

        public string LogoSmall
        {
            get { return this.logoSmallField; }
            set { this.logoSmallField = value; }
        }

        public string LogoMedium
        {
            get { return this.logoMediumField; }
            set { this.logoMediumField = value; }
        }

        public string LogoBig
        {
            get { return this.logoBigField; }
            set { this.logoBigField = value; }
        }

        public string DownloadUrl
        {
            get { return this.downloadUrlField; }
            set { this.downloadUrlField = value; }
        }

        public string DownloadSize
        {
            get { return this.downloadSizeField; }
            set { this.downloadSizeField = value; }
        }

        public string MoreInfoUrl
        {
            get { return this.moreInfoUrlField; }
            set { this.moreInfoUrlField = value; }
        }

        public ProductDetailed()
        {
        }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlInclude(typeof(Client))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.30.0")]
    [System.Xml.Serialization.XmlInclude(typeof(Partner))]
    public abstract class User
    {
        private string addressField;
        private string cityField;
        private string countryField;
        private string emailField;
        private string firstNameField;
        private string lastNameField;
        private string phoneField;
        private string zipField;
        private int idField;
        private string languageField;

        public string Address
        {
            get { return this.addressField; }
            set { this.addressField = value; }
        }

        public string City
        {
            get { return this.cityField; }
            set { this.cityField = value; }
        }

        public string Country
        {
            get { return this.countryField; }
            set { this.countryField = value; }
        }

        public string Email
        {
            get { return this.emailField; }
            set { this.emailField = value; }
        }

        public string FirstName
        {
            get { return this.firstNameField; }
            set { this.firstNameField = value; }
        }

        public string LastName
        {
            get { return this.lastNameField; }
            set { this.lastNameField = value; }
        }

        public string Phone
        {
            get { return this.phoneField; }
            set { this.phoneField = value; }
        }

        public string Zip
        {
            get { return this.zipField; }
            set { this.zipField = value; }
        }

        public int Id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        public string Language
        {
            get { return this.languageField; }
            set { this.languageField = value; }
        }

        protected User()
        {
        }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class RegisterInfo
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class VersionInfo
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class RegistrationProductName
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class Email
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class EmailTemplate
    {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class ApplicationNews
    {
    }
}
