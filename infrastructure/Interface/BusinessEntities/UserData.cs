using System.Collections.Generic;

namespace HomeTrading.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// A trading customer as the back office returns it on login.
    /// </summary>
    public class UserData
    {
        public string CustId { get; set; }

        public string CustodyCd { get; set; }

        public string CustName { get; set; }

        public string IsMaster { get; set; }

        public List<Contract> ContractList { get; set; }
    }

    /// <summary>
    /// One sub-account of a customer.
    /// </summary>
    public class Contract
    {
        public string AcctNo { get; set; }

        public string CustodyCD { get; set; }

        public string AccountDisplay { get; set; }

        public bool IsDefault { get; set; }
    }
}
