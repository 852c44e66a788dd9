namespace RaldeRa.AppCode.Enter
{
    /// <summary>
    /// 账户表(wj_user)及其组别, 角色的字段名
    /// </summary>
    public static class ZZConstant
    {
        public const string Field_Tid = "tid";
        public const string Field_Memberid = "memberid";
        public const string Field_UserName = "username";
        public const string Field_UserPass = "userpass";
        public const string Field_UserJob = "userjob";
        public const string Field_UserEmail = "useremail";
        public const string Field_Nick = "nick";
        public const string Field_UserGroup = "usergroup";
        public const string Field_UserGroupText = "usergrouptext";
        public const string Field_UserRole = "userrole";
        public const string Field_UserRoleText = "userroletext";
        public const string Field_Righttype = "righttype";
        public const string Field_Rightscope = "rightscope";
        public const string Field_Rightmod = "rightmod";
    }
}
