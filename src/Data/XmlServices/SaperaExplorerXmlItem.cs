using System.Xml.Serialization;

namespace SaperaExplorer.Data.XmlServices
{
    /// <summary>
    /// Class that represents a Sapera Explorer xml item.
    /// Each of one of these items represents one of the items in the main samples viewing window.
    /// </summary>
    public class SaperaExplorerXmlItem
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description of the item.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the path to the executable.
        /// </summary>
        public string PathToExecutable { get; set; }

        /// <summary>
        /// Gets or sets the path to the file path containing the sample code.
        /// </summary>
        public string PathToFolder { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is a Tool.
        /// True, if the item is a tool.
        /// False, if the item is not a tool.
        /// </summary>
        [XmlAttribute]
        public bool IsTool { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is a T2IR sample.
        /// True, if the item is a T2IR sample.
        /// False, if the item is not a T2IR sample.
        /// </summary>
        [XmlAttribute]
        public bool IsT2IR { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is a Demo.
        /// True, if the item is a Demo sample.
        /// False, if the item is not a Demo sample.
        /// </summary>
        [XmlAttribute]
        public bool IsDemo { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is an Example.
        /// True, if the item is an Example.
        /// False, if the item is not an Example.
        /// </summary>
        [XmlAttribute]
        public bool IsExample { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is Documentation.
        /// True, if the item is Documentation.
        /// False, if the item is not Documentation.
        /// </summary>
        [XmlAttribute]
        public bool IsDocumentation { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is linked to a camera.
        /// True, if item is linked to a camera.
        /// False, if the item is not linked to a camera.
        /// </summary>
        [XmlAttribute]
        public bool IsCamera { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is linked to a frame grabber.
        /// True, if the item is linked to a frame grabber.
        /// False, if the item is not linked to a frame grabber.
        /// </summary>
        [XmlAttribute]
        public bool IsFrameGrabber { get; set; }

        /// <summary>
        /// Gets or sets value determining if item is linked to a 3D sensor.
        /// True, if the item is linked to a 3D sensor.
        /// False, if the item is not linked to a 3D sensor.
        /// </summary>
        [XmlAttribute]
        public bool Is3DSensor { get; set; }

        /// <summary>
        /// Gets or sets the path to thumbnail file image.
        /// </summary>
        [XmlAttribute]
        public string Thumbnail { get; set; }

        /// <summary>
        /// Gets or sets value determining if item has native sample code.
        /// True, if the item has native sample code.
        /// False, if the item does not have native sample code.
        /// </summary>
        [XmlAttribute]
        public bool HasNativeSampleCode { get; set; }

        /// <summary>
        /// Gets or sets value determining if item has managed sample code.
        /// True, if the item has managed sample code.
        /// False, if the item does not have managed sample code.
        /// </summary>
        [XmlAttribute]
        public bool HasManagedSampleCode { get; set; }

        #endregion Public Properties
    }
}
