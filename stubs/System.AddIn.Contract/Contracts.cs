// Run-time replacement of System.AddIn.Contract for Mono, which has none: only the members that run here.
namespace System.AddIn.Contract
{
    public interface IContract
    {
        /// <summary>
        /// With no RevokeLifetimeToken here, tokens are never given back, unlike System.AddIn.
        /// </summary>
        int AcquireLifetimeToken();
    }

    public interface IListContract<T> : IContract
    {
        int GetCount();
        T GetItem(int index);
    }
}
