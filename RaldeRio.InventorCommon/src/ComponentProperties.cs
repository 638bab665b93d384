/*
 * Wraps the property sets of an Inventor component in four typed groups, each reading properties
 * by name out of one set picked by a fixed ID. The constructor accepts several kinds of object and
 * finds the PropertySets each should use, either a document's or a virtual definition's own. It
 * hands that single PropertySets to all four groups, so they read the same live data. It also
 * keeps the document it found, when there is one, so Thumbnail can fetch a preview image, falling
 * back to opening the file through Apprentice when the document's own thumbnail cannot be read.
 */
using System;
using Inventor;
using System.Reflection;

namespace RaldeRio.InventorCommon
{
    public class ComponentProperties
    {
        #region Dividing propertries to groups

        /// <summary>
        /// Base of the four groups: holds the shared PropertySets and reads from the one set named
        /// by PropertySetID, which each subclass constructor assigns.
        /// </summary>
        public abstract class PropertiesCollection
        {
            /// <summary>
            /// One ComponentProperties hands the same PropertySets instance to every group it
            /// builds, so all groups see one component's data.
            /// </summary>
            protected PropertySets allPropertySets;

            protected PropertiesCollection(PropertySets allPropertySets)
            {
                this.allPropertySets = allPropertySets;
            }

            /// <summary>
            /// The setter is protected, and each subclass sets this once in its constructor; it
            /// then serves as the key into the shared PropertySets.
            /// </summary>
            public string PropertySetID
            {
                get;
                protected set;
            }

            /// <summary>
            /// Returns the named Property from this group's set, or null when the lookup throws for
            /// any reason, such as an unknown name, a missing set or an unset PropertySetID.
            /// Callers must check for null rather than catch.
            /// </summary>
            public Property GetProperty(string name)
            {
                Property response;

                try
                {
                    // The lookup is repeated on every call; nothing is cached in this class.
                    response = allPropertySets[PropertySetID][name];
                }
                catch (Exception)
                {
                    response = null;
                }

                return response;
            }
        }

        /// <summary>
        /// Adds CreateProperty, which makes a property on demand in its set; the constructor is
        /// internal, so only code in this assembly creates instances.
        /// </summary>
        public class UserDefinedPropertiesCollection : PropertiesCollection
        {
            internal UserDefinedPropertiesCollection(PropertySets allPropertySets) : base(allPropertySets)
            {
                this.PropertySetID = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
            }

            /// <summary>
            /// Returns the existing property when GetProperty finds the name and leaves its value
            /// untouched; only a missing name leads to Add. For example, CreateProperty("Qty", 5)
            /// on a set that already holds Qty = 3 returns that property with 3 still in it.
            /// </summary>
            public Property CreateProperty(string name, object value = null)
            {
                Property result;
                if ((result = GetProperty(name)) == null)
                    result = allPropertySets[PropertySetID].Add(value == null ? "" : value, name, Missing.Value);
                return result;
            }
        }

        /// <summary>
        /// Fixed-name getters over one set; each getter does a fresh GetProperty and so yields null
        /// when that name is absent.
        /// </summary>
        public class SummaryInformationPropertiesCollection : PropertiesCollection
        {
            internal SummaryInformationPropertiesCollection(PropertySets allPropertySets) : base(allPropertySets)
            {
                this.PropertySetID = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}";
            }

            public Property Author
            {
                get { return GetProperty("Author"); }
            }
            public Property Comments
            {
                get { return GetProperty("Comments"); }
            }
            public Property Keywords
            {
                get { return GetProperty("Keywords"); }
            }
            public Property LastSavedBy
            {
                get { return GetProperty("Last Saved By"); }
            }
            public Property RevisionNumber
            {
                get { return GetProperty("Revision Number"); }
            }
            public Property Subject
            {
                get { return GetProperty("Subject"); }
            }
            public Property Thumbnail
            {
                // Reads the same set and name that the static GetThumbnail for Apprentice
                // documents uses for its image.
                get { return GetProperty("Thumbnail"); }
            }
            public Property Title
            {
                get { return GetProperty("Title"); }
            }
        }

        /// <summary>
        /// Same getter pattern as the group above, over a different set ID.
        /// </summary>
        public class DocumentSummaryInformationPropertiesCollection : PropertiesCollection
        {
            internal DocumentSummaryInformationPropertiesCollection(PropertySets allPropertySets) : base(allPropertySets)
            {
                this.PropertySetID = "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}";
            }

            public Property Category
            {
                get { return GetProperty("Category"); }
            }
            public Property Company
            {
                get { return GetProperty("Company"); }
            }
            public Property Manager
            {
                get { return GetProperty("Manager"); }
            }
        }

        /// <summary>
        /// Every getter passes a literal display name to GetProperty, so a name that does not match
        /// the set's entry returns null rather than failing.
        /// </summary>
        public class DesignTrackingPropertiesCollection : PropertiesCollection
        {
            internal DesignTrackingPropertiesCollection(PropertySets allPropertySets)
                : base(allPropertySets)
            {
                this.PropertySetID = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}";
            }

            public Property Authority
            {
                get { return GetProperty("Authority"); }
            }
            public Property CatalogWebLink
            {
                get { return GetProperty("Catalog Web Link"); }
            }
            public Property Categories
            {
                get { return GetProperty("Categories"); }
            }
            public Property Cost
            {
                get { return GetProperty("Cost"); }
            }
            public Property CostCenter
            {
                get { return GetProperty("Cost Center"); }
            }
            public Property CreationTime
            {
                get { return GetProperty("Creation Time"); }
            }
            public Property DateChecked
            {
                get { return GetProperty("Date Checked"); }
            }
            public Property DeferUpdates
            {
                get { return GetProperty("Defer Updates"); }
            }
            public Property Density
            {
                get { return GetProperty("Density"); }
            }
            public Property Description
            {
                get { return GetProperty("Description"); }
            }
            public Property Designer
            {
                get { return GetProperty("Designer"); }
            }
            public Property DesignStatus
            {
                get { return GetProperty("Design Status"); }
            }
            public Property DocumentSubType
            {
                get { return GetProperty("Document SubType"); }
            }
            public Property DocumentSubTypeName
            {
                get { return GetProperty("Document SubType Name"); }
            }
            public Property Engineer
            {
                get { return GetProperty("Engineer"); }
            }
            public Property EngrApprovedBy
            {
                get { return GetProperty("Engr Approved By"); }
            }
            public Property EngrDateApproved
            {
                get { return GetProperty("Engr Date Approved"); }
            }
            public Property ExternalPropertyRevisionId
            {
                get { return GetProperty("External Property Revision Id"); }
            }
            public Property FlatPatternArea
            {
                get { return GetProperty("Flat Pattern Area"); }
            }
            public Property FlatPatternLength
            {
                get { return GetProperty("Flat Pattern Length"); }
            }
            public Property FlatPatternWidth
            {
                get { return GetProperty("Flat Pattern Width"); }
            }
            public Property CheckedBy
            {
                get { return GetProperty("Checked By"); }
            }
            public Property Language
            {
                get { return GetProperty("Language"); }
            }
            public Property LastUpdatedWith
            {
                get { return GetProperty("Last Updated With"); }
            }
            public Property Manufacturer
            {
                get { return GetProperty("Manufacturer"); }
            }
            public Property Mass
            {
                get { return GetProperty("Mass"); }
            }
            public Property Material
            {
                get { return GetProperty("Material"); }
            }
            public Property MfgApprovedBy
            {
                get { return GetProperty("Mfg Approved By"); }
            }
            public Property MfgDateApproved
            {
                get { return GetProperty("Mfg Date Approved"); }
            }
            public Property ParameterizedTemplate
            {
                get { return GetProperty("Parameterized Template"); }
            }
            public Property PartIcon
            {
                get { return GetProperty("Part Icon"); }
            }
            public Property PartNumber
            {
                get { return GetProperty("Part Number"); }
            }
            public Property PartPropertyRevisionId
            {
                get { return GetProperty("Part Property Revision Id"); }
            }
            public Property Project
            {
                get { return GetProperty("Project"); }
            }
            public Property ProxyRefreshDate
            {
                get { return GetProperty("Proxy Refresh Date"); }
            }
            public Property SheetMetalArea
            {
                get { return GetProperty("Sheet Metal Area"); }
            }
            public Property SheetMetalLength
            {
                get { return GetProperty("Sheet Metal Length"); }
            }
            public Property SheetMetalRule
            {
                get { return GetProperty("Sheet Metal Rule"); }
            }

            public Property SheetMetalWidth
            {
                get { return GetProperty("Sheet Metal Width"); }
            }
            public Property SizeDesignation
            {
                get { return GetProperty("Size Designation"); }
            }
            public Property Standard
            {
                get { return GetProperty("Standard"); }
            }
            
            public Property StandardRevision
            {
                get { return GetProperty("Standard Revision"); }
            }
            public Property StandardsOrganization
            {
                get { return GetProperty("Standards Organization"); }
            }
            public Property StockNumber
            {
                get { return GetProperty("Stock Number"); }
            }
            public Property SurfaceArea
            {
                get { return GetProperty("SurfaceArea"); }
            }
            public Property TemplateRow
            {
                get { return GetProperty("Template Row"); }
            }
            public Property UserStatus
            {
                get { return GetProperty("User Status"); }
            }
            public Property ValidMassProps
            {
                get { return GetProperty("Valid MassProps"); }
            }
            public Property Vendor
            {
                get { return GetProperty("Vendor"); }
            }
            public Property Volume
            {
                get { return GetProperty("Volume"); }
            }
            public Property WeldMaterial
            {
                get { return GetProperty("Weld Material"); }
            }
        }
        #endregion

        /// <summary>
        /// Always set once the constructor returns, since every path that returns calls
        /// CreateComponentProperties first.
        /// </summary>
        private DesignTrackingPropertiesCollection designTrackingProperties;
        private DocumentSummaryInformationPropertiesCollection documentSummaryInformation;
        private SummaryInformationPropertiesCollection summaryInformation;
        private UserDefinedPropertiesCollection userDefinedProperties;
        /// <summary>
        /// Holds the Document or ApprenticeServerDocument that the thumbnail comes from, typed as
        /// object so either fits; null when the properties came from a virtual component
        /// definition.
        /// </summary>
        private object thumbnailDocument;

        /// <summary>
        /// Builds all four groups over the same PropertySets, each group choosing its own set
        /// within it by ID.
        /// </summary>
        private void CreateComponentProperties(PropertySets allPropertySets)
        {
            summaryInformation = new SummaryInformationPropertiesCollection(allPropertySets);
            documentSummaryInformation = new DocumentSummaryInformationPropertiesCollection(allPropertySets);
            designTrackingProperties = new DesignTrackingPropertiesCollection(allPropertySets);
            userDefinedProperties = new UserDefinedPropertiesCollection(allPropertySets);
        }

        /// <summary>
        /// Tries the accepted source types in a fixed order and stops at the first that yields
        /// property sets: Document, ApprenticeServerDocument, ComponentOccurrence,
        /// ComponentOccurrenceProxy, DrawingView, BOMRow, VirtualComponentDefinition, then any
        /// ComponentDefinition. If a cast succeeds but no Document is found, control falls through
        /// to the later checks. Anything left unresolved ends in ArgumentException.
        /// </summary>
        public ComponentProperties(object component)
        {
            Document _doc = component as Document;

            if (_doc != null)
            {
                CreateComponentProperties(_doc.PropertySets);

                thumbnailDocument = _doc;

                return;
            }
            ApprenticeServerDocument asDoc = component as ApprenticeServerDocument;

            if (asDoc != null)
            {
                CreateComponentProperties(asDoc.PropertySets);

                thumbnailDocument = asDoc;

                return;
            }

            ComponentOccurrence occ = component as ComponentOccurrence;
            if (occ != null)
            {
                // A virtual occurrence carries PropertySets on its definition, so those are used
                // and no thumbnail source is kept.
                VirtualComponentDefinition _vcd = occ.Definition as VirtualComponentDefinition;

                if (_vcd != null)
                {
                    CreateComponentProperties(_vcd.PropertySets);

                    thumbnailDocument = null;

                    return;
                }

                // Otherwise the PropertySets of the definition's document are used, and that
                // document also becomes the thumbnail source.
                _doc = occ.Definition.Document as Document;

                if(_doc != null)
                {
                    CreateComponentProperties(_doc.PropertySets);
                    thumbnailDocument = _doc;

                    return;
                }
            }

            // Handled the same way as a plain occurrence: virtual definition first, then the
            // definition's document.
            ComponentOccurrenceProxy proxy = component as ComponentOccurrenceProxy;
            if (proxy != null)
            {
                VirtualComponentDefinition _vcd = proxy.Definition as VirtualComponentDefinition;

                if (_vcd != null)
                {
                    CreateComponentProperties(_vcd.PropertySets);

                    thumbnailDocument = null;

                    return;
                }

                _doc = proxy.Definition.Document as Document;

                if (_doc != null)
                {
                    CreateComponentProperties(_doc.PropertySets);
                    thumbnailDocument = _doc;

                    return;
                }
            }

            DrawingView view = component as DrawingView;

            if (view != null)
            {
                
                // A drawing view reads the properties of the document it references, not of the
                // drawing it sits on.
                _doc = view.ReferencedDocumentDescriptor.ReferencedDocument as Document;

                if (_doc != null)
                {
                    CreateComponentProperties(_doc.PropertySets);
                    thumbnailDocument = _doc;

                    return;
                }
            }

            BOMRow row = component as BOMRow;
            if (row != null)
            {
                // Inventor collections are indexed from 1, so this takes the row's first
                // definition; any further definitions in the row are not consulted.
                VirtualComponentDefinition _vcd = row.ComponentDefinitions[1] as VirtualComponentDefinition;

                if (_vcd != null)
                {
                    CreateComponentProperties(_vcd.PropertySets);

                    thumbnailDocument = null;

                    return;
                }

                _doc = row.ComponentDefinitions[1].Document as Document;

                if (_doc != null)
                {
                    CreateComponentProperties(_doc.PropertySets);
                    thumbnailDocument = _doc;

                    return;
                }
            }

            
            // A virtual definition passed directly supplies its own PropertySets; this check comes
            // before the general ComponentDefinition check below.
            VirtualComponentDefinition vcdbase = component as VirtualComponentDefinition;
            if (vcdbase != null)
            {
                CreateComponentProperties(vcdbase.PropertySets);
                thumbnailDocument = null;

                return;
            }

            ComponentDefinition basedoc = component as ComponentDefinition;
            // A failed cast leaves basedoc null and the conditional yields null, so objects that
            // are not definitions reach the throw instead of a NullReferenceException.
            _doc = basedoc != null ? basedoc.Document as Document : null;
            if (_doc != null)
            {
                CreateComponentProperties(_doc.PropertySets);
                thumbnailDocument = _doc;

                return;
            }

            // Reached when nothing above produced property sets, including an occurrence, proxy,
            // view or row whose document is not a Document.
            throw new ArgumentException("Invalid iProperties source", "component");
        }

        public DesignTrackingPropertiesCollection DesignTrackingProperties
        {
            get { return designTrackingProperties; }
        }

        public DocumentSummaryInformationPropertiesCollection DocumentSummaryInformation
        {
            get { return documentSummaryInformation; }
        }

        public SummaryInformationPropertiesCollection SummaryInformation
        {
            get { return summaryInformation; }
        }

        public UserDefinedPropertiesCollection UserDefinedProperties
        {
            get { return userDefinedProperties; }
        }

        /// <summary>
        /// Returns null for sources built from a virtual definition. For a Document it may fall
        /// back to opening the file (see GetThumbnail). For an Apprentice document, any failure in
        /// reading the image propagates to the caller.
        /// </summary>
        public System.Drawing.Image Thumbnail
        {
            get
            {
                if (thumbnailDocument == null)
                    return null;

                if (thumbnailDocument is Document)
                    return GetThumbnail(thumbnailDocument as Document);
                if (thumbnailDocument is ApprenticeServerDocument)
                    return GetThumbnail(thumbnailDocument as ApprenticeServerDocument);

                return null;
            }
        }

        /// <summary>
        /// Reads the document's own Thumbnail first. If that read or the conversion throws, it
        /// reopens the saved file by FullFileName in a new Apprentice server and reads the image
        /// from there.
        /// </summary>
        public static System.Drawing.Image GetThumbnail(Document doc)
        {
            try
            {
                object _thumb = doc.Thumbnail;

                return PictureDispConverter.PictureDispToImage((stdole.IPictureDisp)_thumb);
            }
            catch
            {
                // The server is created only inside the catch, so the common path never starts
                // one, and each fallback gets its own server.
                ApprenticeServerComponent appServer = new ApprenticeServerComponent();
                try
                {
                    ApprenticeServerDocument appDoc = appServer.Open (doc.FullFileName);

                    // The conversion inside this call finishes before the finally block closes the
                    // server.
                    return GetThumbnail(appDoc);
                }
                finally
                {
                    // Closing the server also closes the document it opened.
                    appServer.Close();
                }
            }
        }

        /// <summary>
        /// Reads the Thumbnail value from the set with the ID used by
        /// SummaryInformationPropertiesCollection and converts it; unlike GetProperty, a missing
        /// set or name throws here.
        /// </summary>
        public static System.Drawing.Image GetThumbnail(ApprenticeServerDocument doc)
        {
            object _thumb = doc.PropertySets["{F29F85E0-4FF9-1068-AB91-08002B27B3D9}"]["Thumbnail"].Value;

            return PictureDispConverter.PictureDispToImage((stdole.IPictureDisp)_thumb);
        }
    }
}
