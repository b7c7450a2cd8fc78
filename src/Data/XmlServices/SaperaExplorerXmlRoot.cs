/*
 * Root object that the configuration XML is deserialized into; the reader then walks its item list
 * to tidy each description.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SaperaExplorer.Data.XmlServices
{
    /// <summary>
    /// With no name given, the root element is matched by the class name.
    /// </summary>
    [XmlRoot]
    public class SaperaExplorerXmlRoot
    {
        #region Public Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SaperaExplorerXmlRoot()
        {
            // A new root starts with an empty, non-null list, so the reader's loop over items has
            // something to walk.
            XmlItems = new List<SaperaExplorerXmlItem>();
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// List of SaperaExplorerXmlItem objects.
        /// </summary>
        public List<SaperaExplorerXmlItem> XmlItems { get; set; }

        #endregion Public Properties
    }
}
