// Stand-in for the Inventor host (the CAD program can't be had here): documents, components and
// their iProperty sets, with only the members the libraries call. Each holds what it is given.
using System.Collections.Generic;

namespace Inventor
{
    public class Point { }

    public class Property
    {
        public string Name { get; internal set; }
        public object Value { get; set; }
    }

    public class PropertySet : Dictionary<string, Property>
    {
        /// <summary>
        /// Refuses a name it already holds.
        /// </summary>
        public Property Add(object value, string name, object propId)
        {
            Property property = new Property { Name = name, Value = value };
            Add(name, property);
            return property;
        }
    }

    public class PropertySets : NamedItems<PropertySet> { }

    public class _Document
    {
        public PropertySets PropertySets { get; } = new PropertySets();
        public object Thumbnail { get; set; }
        public string FullFileName { get; set; }
    }

    public class Document : _Document { }

    public class ApprenticeServerDocument
    {
        public PropertySets PropertySets { get; } = new PropertySets();
    }

    /// <summary>
    /// The host's file reader: it can't read Inventor files here, so an opened file has no
    /// property sets.
    /// </summary>
    public class ApprenticeServerComponent
    {
        public ApprenticeServerDocument Open(string fullFileName)
        {
            return new ApprenticeServerDocument();
        }

        /// <summary>
        /// Holds no files here, so there is nothing to release.
        /// </summary>
        public void Close()
        {
        }
    }

    public class ComponentDefinition
    {
        public object Document { get; set; }
    }

    public class VirtualComponentDefinition : ComponentDefinition
    {
        public PropertySets PropertySets { get; } = new PropertySets();
    }

    public class ComponentOccurrence
    {
        public ComponentDefinition Definition { get; set; }
    }

    public class ComponentOccurrenceProxy
    {
        public ComponentDefinition Definition { get; set; }
    }

    public class DocumentDescriptor
    {
        public object ReferencedDocument { get; set; }
    }

    public class DrawingView
    {
        public DocumentDescriptor ReferencedDocumentDescriptor { get; set; }
    }

    /// <summary>
    /// Numbered from 1, as the host's collections are.
    /// </summary>
    public class ComponentDefinitions : List<ComponentDefinition>
    {
        public new ComponentDefinition this[int index] => base[index - 1];
    }

    public class BOMRow
    {
        public ComponentDefinitions ComponentDefinitions { get; } = new ComponentDefinitions();
    }
}
