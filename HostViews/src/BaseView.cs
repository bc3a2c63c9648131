using System.Collections.Generic;

namespace HostViews
{
    // This view defines what AddIn Adapters should provide to host when they want information of the current File.
    public abstract class BaseView
    {
        /// <summary>
        /// Protected: only derived classes construct it, since the view is abstract.
        /// </summary>
        protected BaseView()
        {
        }

        //Called by the host when it wants to send information about a bunch of Files to the AddIn
        public abstract void ProcessItems(IList<DataInfo> items); 
    }
}
