using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Lorrolor.Common.Core
{
    /// <summary>
    /// A fund (账套) granted to a plug-in.
    /// </summary>
    public class FundGrant
    {
        public string FundID { get; set; }
        public string FundNO { get; set; }
        public string FundName { get; set; }

        /// <summary>
        /// The funds granted to the plug-in with the grant type, ordered by FundNO.
        /// </summary>
        public static List<FundGrant> GetFunds(string pluginID, int type)
        {
            var table = SqliteHelper.Query(
                "SELECT f.fund_id, f.fund_no, f.fund_name FROM fund f JOIN fund_grant g ON g.fund_id = f.fund_id" +
                " WHERE g.plugin_id = @plugin AND g.type = @type ORDER BY f.fund_no",
                ("@plugin", pluginID), ("@type", type));
            return table.Rows.Cast<DataRow>().Select(r => new FundGrant
            {
                FundID = (string)r[0],
                FundNO = (string)r[1],
                FundName = (string)r[2]
            }).ToList();
        }
    }
}
