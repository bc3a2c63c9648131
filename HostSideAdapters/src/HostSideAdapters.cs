/*
 * Host-side adapters for the System.AddIn pipeline, translating between contracts that cross the
 * isolation boundary and the host's view types. The WPF add-in adapter turns the host's DataInfo
 * list into an IListContract using ItemInfoHostAdapter's two conversion functions. It then turns
 * the returned native handle contract into a FrameworkElement. The two item adapters wrap each
 * other in opposite directions, and ItemInfoHostAdapter unwraps an existing adapter instead of
 * stacking a new one. Every contract-wrapping adapter keeps a ContractHandle, holding a lifetime
 * token on its contract for as long as the adapter lives.
 */
namespace HostSideAdapters
{
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;
    using System.Windows;
    using System.Collections;
    using System.Runtime.Remoting;
    using HostViews; // The View of the Host
    using Contracts; // The Contract between the Host and the AddIn Adapter
    using System.Windows.Controls;

    [HostAdapter]
    public class WPFAddIn_ContractToViewHostSideAdapter : IWPFAddInHostView //<---- View type
    {
        IWPFAddInContract wpfAddInContract;
        /// <summary>
        /// Keeps a lifetime token on the contract while this adapter is reachable; without it the
        /// add-in side could release the contract while the host still calls it.
        /// </summary>
        ContractHandle wpfAddInContractHandle;
        public WPFAddIn_ContractToViewHostSideAdapter(IWPFAddInContract wpfAddInContract)
        {
            try
            {
                //save the instance of the object.
                this.wpfAddInContract = wpfAddInContract;

                //Prevent the object from being garbage collected, from the remote appdomain.
                wpfAddInContractHandle = new ContractHandle(wpfAddInContract);
            }
            catch (Exception e)
            {
                // The message box blocks until dismissed, then the bare throw rethrows the
                // original exception with its stack trace, so pipeline activation still fails.
                MessageBox.Show(e.Message);
                throw;
            }
        }

        public FrameworkElement GetAddInUI(IList<DataInfo> items, string language)
        {
            // The list is not copied: elements pass through ViewToContractAdapter when the add-in
            // reads them and ContractToViewAdapter when it writes them back.
            INativeHandleContract wpfUIContractHandle =
                wpfAddInContract.GetAddInUI(CollectionAdapters.ToIListContract(items, ItemInfoHostAdapter.ViewToContractAdapter, ItemInfoHostAdapter.ContractToViewAdapter), language);
            // Converts the native handle contract into an element the host can place in its own
            // visual tree.
            return FrameworkElementAdapters.ContractToViewAdapter(wpfUIContractHandle);
        }
    }
    /// <summary>
    /// Each getter forwards one call to the contract, so every call may cross the boundary rather
    /// than reading a cached value.
    /// </summary>
    public class ItemInfoContractToViewHostAdapter : DataInfo
    {
        private IItemInfoContract _contract;
        private ContractHandle _handle;

        public ItemInfoContractToViewHostAdapter(IItemInfoContract contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);
        }

        public override string ID()
        {
            return _contract.ID();
        }

        public override string FULLPATH()
        {
            return _contract.FULLPATH();
        }

        public override long LENGTH()
        {
            return _contract.LENGTH();
        }

        public override DateTime LASTMODIFIED()
        {
            return _contract.LASTMODIFIED();
        }

        public override int WIDTH()
        {
            return _contract.WIDTH();
        }

        public override int HEIGHT()
        {
            return _contract.HEIGHT();
        }

        /// <summary>
        /// Lets ViewToContractAdapter return the original contract instead of wrapping this
        /// wrapper.
        /// </summary>
        internal IItemInfoContract GetSourceContract()
        {
            return _contract;
        }
    }

    /// <summary>
    /// ContractBase gives this host-made item the lifetime-token handling that the add-in side's
    /// ContractHandle relies on.
    /// </summary>
    public class ItemInfoViewToContractHostAdapter : ContractBase, IItemInfoContract
    {
        private DataInfo _view;

        public ItemInfoViewToContractHostAdapter(DataInfo view)
        {
            _view = view;
        }

        public virtual string ID()
        {
            return _view.ID();
        }

        public virtual string FULLPATH()
        {
            return _view.FULLPATH();
        }

        public virtual long LENGTH()
        {
            return _view.LENGTH();
        }

        public virtual DateTime LASTMODIFIED()
        {
            return _view.LASTMODIFIED();
        }

        public virtual int WIDTH()
        {
            return _view.WIDTH();
        }

        public virtual int HEIGHT()
        {
            return _view.HEIGHT();
        }

        internal DataInfo GetSourceView()
        {
            return _view;
        }
    }
    [HostAdapter]
    public class LibraryManagerContractToViewHostAdapter : BaseView
    {
        private IBaseContract _contract;
        private ContractHandle _handle;

        public LibraryManagerContractToViewHostAdapter(IBaseContract contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);
        }

        public override void ProcessItems(IList<DataInfo> items)
        {
            // Uses the same lazy list conversion as GetAddInUI.
            _contract.ProcessItems(CollectionAdapters.ToIListContract(items, ItemInfoHostAdapter.ViewToContractAdapter, ItemInfoHostAdapter.ContractToViewAdapter));
        }
    }

    public class ItemInfoHostAdapter
    {
        internal static DataInfo ContractToViewAdapter(IItemInfoContract contract)
        {
            // Round trip example: a DataInfo sent out as an ItemInfoViewToContractHostAdapter that
            // comes back in this appdomain yields the original DataInfo, not a second wrapper. The
            // exact-type comparison means subclasses get wrapped again.
            if (!RemotingServices.IsObjectOutOfAppDomain(contract) && contract.GetType().Equals(typeof(ItemInfoViewToContractHostAdapter)))
            {
                return ((ItemInfoViewToContractHostAdapter)contract).GetSourceView();
            }
            else
            {
                return new ItemInfoContractToViewHostAdapter(contract);
            }
        }
        internal static IItemInfoContract ViewToContractAdapter(DataInfo view)
        {
            // Mirrors ContractToViewAdapter: a view that is already a local contract wrapper hands
            // back its source contract.
            if (!RemotingServices.IsObjectOutOfAppDomain(view) && view.GetType().Equals(typeof(ItemInfoContractToViewHostAdapter)))
            {
                return ((ItemInfoContractToViewHostAdapter)view).GetSourceContract();
            }
            else
            {
                return new ItemInfoViewToContractHostAdapter(view);
            }
        }
    }
}
