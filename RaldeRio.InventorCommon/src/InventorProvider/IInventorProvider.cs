/*
 * Abstracts where callers obtain the Inventor Application object they work with.
 */
using Inventor;

namespace RaldeRio.InventorCommon.InventorProvider
{
    public interface IInventorProvider
    {
        Application GetInventor();
    }
}
