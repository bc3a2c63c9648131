/*
 * Add-in contract that takes the host's items as one list contract.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace Contracts
{
    [AddInContract]
    public interface IBaseContract : IContract
    {
        void ProcessItems(IListContract<IItemInfoContract> items);
    }
}
