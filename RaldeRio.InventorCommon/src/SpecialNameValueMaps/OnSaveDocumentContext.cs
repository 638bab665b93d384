/*
 * Maps three save-related file name strings to and from a NameValueMap under fixed keys. The class
 * is visible only inside this assembly.
 */
using Inventor;

namespace RaldeRio.InventorCommon.SpecialNameValueMaps
{
    internal class OnSaveDocumentContext : SpecialNameValueMap
    {
        public OnSaveDocumentContext(Inventor.Application inventor) : base(inventor)
        {
        }

        public string SaveCopyAsFilename { get; set; }
        public string SaveFileName { get; set; }
        public string TopLevelSaveFileName { get; set; }

        public override void LoadNameValueMap(NameValueMap map)
        {
            // A null stored value makes ToString throw, and the catch absorbs it, leaving the
            // property unchanged. A non-string value is kept as its ToString text.
            try
            { SaveCopyAsFilename = map.Value["SaveCopyAsFilename"].ToString(); }
            catch
            {
            }
            try
            { SaveFileName = map.Value["SaveFileName"].ToString(); }
            catch
            {
            }
            try
            { TopLevelSaveFileName = map.Value["TopLevelSaveFileName"].ToString(); }
            catch
            {
            }
        }

        public override void ToNameValueMap(ref NameValueMap map)
        {
            map.Value["SaveCopyAsFilename"] = SaveCopyAsFilename;
            map.Value["SaveFileName"] = SaveFileName;
            map.Value["TopLevelSaveFileName"] = TopLevelSaveFileName;
        }
    }
}
