/*
 * Grid list whose loader runs the named BusinessRule search with no filter set, each time GridList
 * calls it.
 */
using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Common;

namespace Com.KHSYS.Forms.Email
{
    /// <summary>
    /// 邮件列表: 发给客户的邮件
    /// </summary>
    public class UCEmail : GridList
    {
        public UCEmail()
            : base(() => new BusinessRule { Function = "UCEmail.GetList" }.SearchList())
        {
        }
    }
}
