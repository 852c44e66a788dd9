/*
 * Carries one user account as thirteen private string fields, each exposed through a plain get/set
 * property with no checks, defaults or conversions. FormReg's RegisterUser fills one instance from
 * its text boxes and lookup strings and passes it to UserService.RegistUserInfo; the
 * ALNOVIK.AppCommons.UserEntity it uses afterwards is a separate type with the same short name.
 */
namespace RaldeRa.AppCode.User
{
    /// <summary>
    /// 用戶信息實體類
    /// </summary>
    public  class UserEntity
    {
        /// <summary>
        /// No field has an initializer, so each stays null until its property is set; RegisterUser
        /// sets ten of them and leaves rightType, rightScope and tid null.
        /// </summary>
        string userPass;
        string userName;
        string job;
        string email;
        string nick;
        string memberId;
        string terminalId;
        string userGroup;
        string userRole;
        string userRoleValue;
        string rightType;
        string rightScope;
        string tid;
        /// <summary>
        /// 記住密碼標記 / 記錄編號
        /// </summary>
        public string Tid
        {
            // RegisterUser never sets this Tid; the Tid it assigns belongs to the separate
            // ALNOVIK.AppCommons.UserEntity object that it saves locally.
            get { return tid; }
            set { tid = value; }
        }
        /// <summary>
        /// 角色值
        /// </summary>
        public string UserRoleValue
        {
            
            get { return userRoleValue; }
            
            set { userRoleValue = value; }
        }
        /// <summary>
        /// 帳號類型
        /// </summary>
        public string Righttype
        {
            
            // The property is spelled Righttype (likewise Rightscope and Memberid) while its field
            // uses camel case, so callers must use the property spelling shown.
            get { return rightType; }
            
            set { rightType = value; }
        }
        /// <summary>
        /// 服務範圍
        /// </summary>
         public string Rightscope
        {
            
            get { return rightScope; }
            
            set { rightScope = value; }
        }
        /// <summary>
        /// 帳號群組
        /// </summary>
         public string UserGroup
        {
            
            get { return userGroup; }
            
            set { userGroup = value; }
        }
        /// <summary>
        /// 帳號角色
        /// </summary>
         public string UserRole
        {
            
            get { return userRole; }
            
            set { userRole = value; }
        }
        /// <summary>
        /// 該帳戶所屬企業ID
        /// </summary>
         public string TerminalId
        {
           
            get { return terminalId; }
            
            set { terminalId = value; }
        }
        /// <summary>
        /// 用戶登錄名
        /// </summary>
         public string UserName
        {
            
            get { return userName; }
            
            set { userName = value; }
        }
        /// <summary>
        /// 用戶登錄密碼
        /// </summary>
         public string UserPass
        {
            
            // Returns the value exactly as assigned: RegisterUser stores the generated password
            // here unhashed and hashes only the copy it saves locally.
            get { return userPass; }
            
            set { userPass = value; }
        }
        /// <summary>
        /// 职务
        /// </summary>
         public string Job
        {
            
            get { return job; }
            
            set { job = value; }
        }
        /// <summary>
        /// E-Mail
        /// </summary>
         public string Email
        {
            
            get { return email; }
            
            set { email = value; }
        }
        /// <summary>
        /// 昵称
        /// </summary>
         public string Nick
        {
            
            get { return nick; }
            
            set { nick = value; }
        }
        /// <summary>
        /// 用戶編號
        /// </summary>
         public string Memberid
        {
            
            // RegisterUser copies the same trimmed member-id text into both Memberid and UserName.
            get { return memberId; }
            
            set { memberId = value; }
        }
    }
}
