/*
 * Exposes a read-only dirty flag, a display name and SaveAndClose.
 */
using System;

namespace AldaVio.Interfaces
{
    public interface IIsDirtySaveAndClose
    {
        Boolean IsDirty 
        {
            get;
        }
        string DirtyObjectDisplayName { get; }
        void SaveAndClose();
    }
}
