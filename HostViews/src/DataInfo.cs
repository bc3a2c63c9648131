/*
 * Abstract per-file record whose ID, full path, length, last-modified time, width and height come
 * from subclass overrides; lists of these are handed to views.
 */
using System;

namespace HostViews
{
    public abstract class DataInfo
    {
        protected DataInfo()
        {
        }

        public abstract String ID();
        public abstract String FULLPATH();
        public abstract long LENGTH();
        public abstract DateTime LASTMODIFIED();
        public abstract Int32 WIDTH();
        public abstract Int32 HEIGHT();
    }
}
