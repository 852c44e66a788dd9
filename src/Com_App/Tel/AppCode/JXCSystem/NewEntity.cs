
/*
 * Holds one call record as a plain property bag. Every property is a string that starts as ""
 * rather than null, and TrecordService.AddInfo_Tel passes the whole object to ObjectToJson to save
 * it. The class has no behaviour or checks of its own, so values are taken exactly as the caller
 * sets them.
 */
namespace Com_App.Tel.AppCode.JXCSystem
{
    /// <summary>通话记录</summary>
    public class NewEntity
    {
        public string Mainkey { get; set; } = "";
        public string Regdate { get; set; } = "";
        public string Memberid { get; set; } = "";
        public string Vtable { get; set; } = "";
        public string Username { get; set; } = "";
        public string Datasys { get; set; } = "";
        public string Usergroup { get; set; } = "";
        public string Cf01 { get; set; } = "";
        public string Cf02 { get; set; } = "";
        public string Cf03 { get; set; } = "";
        public string Cf04 { get; set; } = "";
        public string Cf05 { get; set; } = "";
        public string Cf06 { get; set; } = "";
        public string Cf07 { get; set; } = "";
        public string Cf08 { get; set; } = "";
        public string Cf09 { get; set; } = "";
        public string Cf10 { get; set; } = "";
        public string Cf11 { get; set; } = "";
        public string Cf12 { get; set; } = "";
    }
}
