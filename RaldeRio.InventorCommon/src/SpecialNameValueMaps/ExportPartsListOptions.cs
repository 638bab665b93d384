/*
 * Holds the options for a parts-list export as typed properties and copies them to and from an
 * Inventor NameValueMap, using keys equal to the property names.
 */
using Inventor;

namespace RaldeRio.InventorCommon.SpecialNameValueMaps
{
    public class ExportPartsListOptions : SpecialNameValueMap
    {
        public ExportPartsListOptions(Application inventor) : base(inventor)
        { }

        public string TableName
        {
            get;
            set;
        }
        public string ExportedColumns
        {
            get;
            set;
        }
        public bool IncludeTitle
        {
            get;
            set;
        }
        public string StartingCell
        {
            get;
            set;
        }
        public string Template
        {
            get;
            set;
        }
        public bool AutoFitColumnWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Writes all six entries every time, so unset strings go in as null and unset flags as
        /// false.
        /// </summary>
        public override void ToNameValueMap(ref NameValueMap map)
        {
            map.Value["TableName"] = TableName;
            map.Value["ExportedColumns"] = ExportedColumns;
            map.Value["IncludeTitle"] = IncludeTitle;
            map.Value["StartingCell"] = StartingCell;
            map.Value["Template"] = Template;
            map.Value["AutoFitColumnWidth"] = AutoFitColumnWidth;
        }

        /// <summary>
        /// Each key is read in its own try block. A missing or null entry, or a non-bool value for
        /// either flag, leaves only that property as it was, and the other keys still load.
        /// </summary>
        public override void LoadNameValueMap(NameValueMap map)
        {
            try
            {
                TableName = map.Value["TableName"].ToString();
            }
            catch 
            { }
            try
            {
                ExportedColumns = map.Value["ExportedColumns"].ToString();
            }
            catch 
            { }
            try
            {
                IncludeTitle = (bool)map.Value["IncludeTitle"];
            }
            catch 
            { }
            try
            {
                StartingCell = map.Value["StartingCell"].ToString();
            }
            catch 
            { }
            try
            {
                Template = map.Value["Template"].ToString();
            }
            catch 
            { }
            try
            {
                AutoFitColumnWidth = (bool)map.Value["AutoFitColumnWidth"];
            }
            catch 
            { }
        }

    }
}
