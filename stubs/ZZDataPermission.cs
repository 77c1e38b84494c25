/*
 * Plain stand-in for the framework's row-level data permission: DataAccessRight loads the
 * signed-in user's ZZUSER row as ACCESS_AUTH (the security codes that new rows carry), and the
 * Access/Update/DeleteCondition calls add no row filter.
 */
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
    public class ZZDataPermission : BLogic
    {
        public string TABLE_NAME { get; set; }
        public VContexts ACCESS_AUTH { get; private set; }

        public ZZDataPermission()
        {
            ACCESS_AUTH = new VContexts();
        }

        public void DataAccessRight()
        {
            ACCESS_AUTH = Trans.Select("SELECT * FROM ZZUSER WHERE LOGON_ID = @p0", ZZLOGON_ID ?? "").FirstOrDefault() ?? new VContexts();
        }

        public void AccessCondition(Condition objCondition) { }
        public void UpdateCondition(Condition objCondition) { }
        public void DeleteCondition(Condition objCondition) { }
    }
}
