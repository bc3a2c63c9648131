// Run-time replacement of System.AddIn for Mono, which has none: only the members that run here.
using System.AddIn.Contract;
using System.Collections.Generic;

namespace System.AddIn.Pipeline
{
    public class ContractBase : IContract
    {
        private List<int> _tokens = new List<int>();

        public int AcquireLifetimeToken()
        {
            int token = _tokens.Count + 1;
            _tokens.Add(token);
            return token;
        }
    }

    public class ContractHandle
    {
        private IContract _contract;
        private int _token;

        public ContractHandle(IContract contract)
        {
            _contract = contract;
            _token = contract.AcquireLifetimeToken();
        }
    }

    public static class CollectionAdapters
    {
        // A list contract over the host's list: an item becomes its contract when the add-in asks for it.
        public static IListContract<TContract> ToIListContract<TView, TContract>(IList<TView> collection, Converter<TView, TContract> viewContractAdapter, Converter<TContract, TView> contractViewAdapter)
        {
            // contractViewAdapter is ignored in this stub, whose list contract has no members that
            // take items back; System.AddIn's list contract uses it to turn contracts passed in
            // into views.
            return new ListContract<TView, TContract>(collection, viewContractAdapter);
        }

        private class ListContract<TView, TContract> : ContractBase, IListContract<TContract>
        {
            private IList<TView> _collection;
            private Converter<TView, TContract> _viewContractAdapter;

            public ListContract(IList<TView> collection, Converter<TView, TContract> viewContractAdapter)
            {
                _collection = collection;
                _viewContractAdapter = viewContractAdapter;
            }

            public int GetCount()
            {
                return _collection.Count;
            }

            public TContract GetItem(int index)
            {
                return _viewContractAdapter(_collection[index]);
            }
        }
    }
}
