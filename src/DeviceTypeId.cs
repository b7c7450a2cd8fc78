namespace SaperaExplorer
{
    /// <summary>
    /// Enum for device type ids.
    /// </summary>
    public enum DeviceTypeId
    {
        /// <summary>
        /// A device category option.
        /// </summary>
        All,

        /// <summary>
        /// A device category option.
        /// </summary>
        Camera,

        /// <summary>
        /// A device category option.
        /// </summary>
        FrameGrabber,

        /// <summary>
        /// A device category option.
        /// </summary>
        Sensor3D
    }
}
