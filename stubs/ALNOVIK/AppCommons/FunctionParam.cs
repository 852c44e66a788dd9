// Stand-in for the vendor framework's shared parameters (ALNOVIK.AppCommons): the values the
// program and its modules hand each other through static fields.
using System;

namespace ALNOVIK.AppCommons
{
    public static class FunctionParam
    {
        public delegate void CallPhone(string telnumberandDial, string telnumber);
        public delegate void NoticeShow(string stype, string smainkey, string act);

        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        public static string SoftName = "";
        public static string Memberid = "";
        public static string UserName = "";
        public static string userCode = "";
        public static string ahurl = "";
        public static string CurrentUseTable = "";
        public static string cusTabShow = "";
        public static int pageSize = 20;
        public static bool pageEnable = true;
        public static UserEntity userEntity = new UserEntity();
        public static CallPhone callPhone;
        public static NoticeShow noticeshow;
    }

    /// <summary>
    /// The signed-in account as the framework keeps it.
    /// </summary>
    public class UserEntity
    {
        public string UserName { get; set; } = "";
        public string UserPass { get; set; } = "";
        public string Job { get; set; } = "";
        public string Email { get; set; } = "";
        public string Nick { get; set; } = "";
        public string Memberid { get; set; } = "";
        public string UserGroup { get; set; } = "";
        public string UserGroupText { get; set; } = "";
        public string UserRole { get; set; } = "";
        public string UserRoleText { get; set; } = "";
        public string Righttype { get; set; } = "";
        public string Rightscope { get; set; } = "";
        public string Rightmod { get; set; } = "";
        public string Tid { get; set; } = "";
    }

    public static class ParamEnum
    {
        /// <summary>基础参数的类别</summary>
        public const string Param_Base = "base";
        /// <summary>系统模块定义的类别</summary>
        public const string Param_Define_SystemName = "system";
    }
}
