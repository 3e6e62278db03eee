using System.Collections.Generic;
using HomeTrading.Infrastructure.Interface.BusinessEntities;

namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// The sub-account view as its presenter sees it.
    /// </summary>
    public interface ISubAccountDefault
    {
        /// <summary>
        /// Lists the customer's contracts in the grid.
        /// </summary>
        void ShowContracts(IEnumerable<Contract> contracts);
    }
}
