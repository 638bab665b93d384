/*
 * Base for typed wrappers over an Inventor NameValueMap: subclasses write their values into a map
 * and read them back.
 */
using Inventor;

namespace RaldeRio.InventorCommon.SpecialNameValueMaps
{
    public abstract class SpecialNameValueMap
    {
        private Application iApp;

        public SpecialNameValueMap(Application inventor)
        {
            iApp = inventor;
        }

        /// <summary>
        /// Each read builds a new map through TransientObjects and fills it with ToNameValueMap, so
        /// edits to a returned map do not reach this object; LoadNameValueMap reads them back.
        /// </summary>
        public NameValueMap NameValueMap
        {
            get
            {
                NameValueMap response = iApp.TransientObjects.CreateNameValueMap();

                ToNameValueMap(ref response);

                return response;
            }
        }

        public abstract void ToNameValueMap(ref NameValueMap map);

        public abstract void LoadNameValueMap(NameValueMap map);
    }
}
