
/*
 * Holds the state of one line in plain properties: an int LineId, an IsRecord flag and string
 * fields that start as "" instead of null. The class has no behaviour or validation of its own.
 */
namespace Com_App.Tel.AppCode.Tel
{
    /// <summary>线路的通话状态</summary>
    public class DTRecordEntity
    {
        public int LineId { get; set; }
        public bool IsRecord { get; set; }
        public string Recname { get; set; } = "";
        public string PhyPath { get; set; } = "";
        public string Nick { get; set; } = "";
        public string Username { get; set; } = "";
        public string Datasys { get; set; } = "";
        public string Status { get; set; } = "";
        public string StartTime { get; set; } = "";
        public string EndTime { get; set; } = "";
        public string TelNum { get; set; } = "";
        public string InTime { get; set; } = "";
        public string Gsd { get; set; } = "";
        public string CfName { get; set; } = "";
        public string Isyx { get; set; } = "";
        public string Thresult { get; set; } = "";
    }
}
