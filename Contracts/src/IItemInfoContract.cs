using System;
using System.AddIn.Contract;

namespace Contracts
{
    // What an add-in reads of one of the host's current Files.
    public interface IItemInfoContract : IContract
    {
        String ID();
        String FULLPATH();
        /// <summary>
        /// Each getter is a separate call on the contract; nothing is cached here.
        /// </summary>
        long LENGTH();
        DateTime LASTMODIFIED();
        Int32 WIDTH();
        Int32 HEIGHT();
    }
}
