using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace SaperaExplorer.Data.XmlServices
{
    /// <summary>
    /// Class to handle serialization and deserialisation of the Sapera Explorer configuration xml document.
    /// </summary>
    public class SaperaExplorerXmlUtil
    {
        #region Public Methods

        /// <summary>
        /// Reads an XML document from a stream and deserializes it into the root type for a Sapera Explorer configuration xml document.
        /// </summary>
        /// <param name="stream"> Stream containing the xml serialized root type object. </param>
        /// <returns> A constructed root type. </returns>
        public static SaperaExplorerXmlRoot ReadFromStream(Stream stream)
        {
            // Throws InvalidOperationException on malformed XML or a root element that does not
            // match; nothing here catches it.
            XmlSerializer xs = new XmlSerializer(typeof(SaperaExplorerXmlRoot));
            SaperaExplorerXmlRoot root = (SaperaExplorerXmlRoot)xs.Deserialize(stream);

            foreach (SaperaExplorerXmlItem item in root.XmlItems)
            {
                // Description is an element that may be absent, which leaves it null.
                if (item.Description != null)
                {
                    item.Description = item.Description.Trim();
                    // Collapses runs of whitespace from the file's indentation and line breaks
                    // into single spaces, so "A\n    B" becomes "A B".
                    item.Description = Regex.Replace(item.Description, @"\s+", " ");
                }
            }

            return root;
        }

        #endregion Public Methods
    }
}
