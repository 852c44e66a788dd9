// Stand-in for the vendor framework's licence data service: runs the licence query it is given.
using System.Data;
using ALNOVIK.TService.AppCode.DAO;

namespace ALNOVIK.TServer.AppCode.Common
{
    public class AuService
    {
        public DataTable Getdata(string sql)
        {
            return ExecuteData.ExecuteTable(sql);
        }
    }
}
