/*
 * Add-in contract that returns a native UI handle for given items and language.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace Contracts
{
    [AddInContract]
    public interface IWPFAddInContract : IContract
    {
        INativeHandleContract GetAddInUI(IListContract<IItemInfoContract> items, String language);
    }
}
