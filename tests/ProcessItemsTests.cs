/*
 * Drives the host-side adapter with a recording AddIn contract instead of an activated add-in.
 * Item derives every field from one number so expected values can be recomputed. The tests check
 * item order, all six fields, and that an item wrapping an existing contract arrives as that
 * contract.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Contracts;
using HostSideAdapters;
using HostViews;
using Xunit;

namespace Tests
{
    public class ProcessItemsTests
    {
        /// <summary>
        /// Fields derive from n: Item(2) gives f2, /d/f2, 200, day 2, 20 and 40. n must be 1 to 31,
        /// or LASTMODIFIED's DateTime throws.
        /// </summary>
        class Item : DataInfo
        {
            private int _n;

            public Item(int n)
            {
                _n = n;
            }

            public override String ID()
            {
                return "f" + _n;
            }

            public override String FULLPATH()
            {
                return "/d/f" + _n;
            }

            public override long LENGTH()
            {
                return 100L * _n;
            }

            public override DateTime LASTMODIFIED()
            {
                return new DateTime(2026, 1, _n);
            }

            public override Int32 WIDTH()
            {
                return 10 * _n;
            }

            public override Int32 HEIGHT()
            {
                return 20 * _n;
            }
        }

        // The add-in's side: reads the list contract it is given.
        class AddIn : ContractBase, IBaseContract
        {
            /// <summary>
            /// Holds the contracts in the order GetItem returned them, index 0 first.
            /// </summary>
            public List<IItemInfoContract> Received = new List<IItemInfoContract>();

            public void ProcessItems(IListContract<IItemInfoContract> items)
            {
                for (int i = 0; i < items.GetCount(); i++)
                {
                    Received.Add(items.GetItem(i));
                }
            }
        }

        [Fact]
        public void AddInReceivesEachItemInOrderWithAllItsFields()
        {
            AddIn addIn = new AddIn();
            BaseView view = new LibraryManagerContractToViewHostAdapter(addIn);

            view.ProcessItems(new List<DataInfo> { new Item(1), new Item(2) });

            Assert.Equal(2, addIn.Received.Count);
            for (int n = 1; n <= 2; n++)
            {
                IItemInfoContract c = addIn.Received[n - 1];
                // Boxed values must match in type as well, so 100L keeps the expected length a
                // long like LENGTH's result, and the widths stay int.
                Assert.Equal(new object[] { "f" + n, "/d/f" + n, 100L * n, new DateTime(2026, 1, n), 10 * n, 20 * n },
                    new object[] { c.ID(), c.FULLPATH(), c.LENGTH(), c.LASTMODIFIED(), c.WIDTH(), c.HEIGHT() });
            }
        }

        [Fact]
        public void ItemOverAnAddInsContractReachesTheAddInAsThatContract()
        {
            AddIn addIn = new AddIn();
            IItemInfoContract contract = new ItemInfoViewToContractHostAdapter(new Item(1));

            new LibraryManagerContractToViewHostAdapter(addIn).ProcessItems(new List<DataInfo> { new ItemInfoContractToViewHostAdapter(contract) });

            // Assert.Same needs the very object, so the test expects the host adapter to pass the
            // wrapped contract on rather than wrap the item again.
            Assert.Same(contract, addIn.Received[0]);
        }
    }
}
