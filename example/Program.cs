/*
 * Runs host and add-in in one process. Main turns each command-line path into a FileDataInfo,
 * which reads the file's metadata and the picture's pixel size. It passes the list to a BaseView
 * built over a PrintingAddIn, which writes one console line per item contract it reads.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Contracts;
using HostSideAdapters;
using HostViews;

namespace Example
{
    // The host's information of a picture file on disk.
    public class FileDataInfo : DataInfo
    {
        private FileInfo _file;
        private Size _size;

        public FileDataInfo(string path)
        {
            _file = new FileInfo(path);
            // Image.FromFile throws on a missing or non-image file. The using block disposes the
            // image at once so the file is not held open, keeping only its Size for WIDTH and
            // HEIGHT.
            using (Image image = Image.FromFile(path))
            {
                _size = image.Size;
            }
        }

        public override String ID()
        {
            return _file.Name;
        }

        public override String FULLPATH()
        {
            return _file.FullName;
        }

        public override long LENGTH()
        {
            return _file.Length;
        }

        public override DateTime LASTMODIFIED()
        {
            return _file.LastWriteTime;
        }

        public override Int32 WIDTH()
        {
            return _size.Width;
        }

        public override Int32 HEIGHT()
        {
            return _size.Height;
        }
    }

    // An add-in's contract that prints one line a received item.
    public class PrintingAddIn : ContractBase, IBaseContract
    {
        public void ProcessItems(IListContract<IItemInfoContract> items)
        {
            for (int i = 0; i < items.GetCount(); i++)
            {
                IItemInfoContract item = items.GetItem(i);
                // {3:s} prints the sortable yyyy-MM-ddTHH:mm:ss form, and a 640 by 480 picture
                // ends in 640x480.
                Console.WriteLine("{0} {1} {2} {3:s} {4}x{5}", item.ID(), item.FULLPATH(), item.LENGTH(), item.LASTMODIFIED(), item.WIDTH(), item.HEIGHT());
            }
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // What System.AddIn does when the host activates the add-in.
            BaseView view = new LibraryManagerContractToViewHostAdapter(new PrintingAddIn());
            List<DataInfo> items = new List<DataInfo>();
            // Every FileDataInfo is built before ProcessItems runs, so one unreadable path stops
            // the run with nothing printed.
            foreach (string path in args)
            {
                items.Add(new FileDataInfo(path));
            }
            view.ProcessItems(items);
        }
    }
}
