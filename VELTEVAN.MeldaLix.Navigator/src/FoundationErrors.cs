namespace VELTEVAN.MeldaLix.Navigator
{
    using System;

    /// <summary>
    /// This enumeration details all unique errors that can be returned by the Navigator engine.
    /// </summary>
    /// <remarks><para>All values should not exceed 16 bit length</para></remarks>
    public enum NavigatorErrors : ushort
    {
        /// <summary>
        /// Values start at 40961 and stay within 16 bits, matching the ushort base type; changing a
        /// number changes the code COM clients receive.
        /// </summary>
        RegistryReading = 40961,
        RegistryWriting = 40962,
        NoRegisteredDirectors = 40963,
        NoPluginsInstalled = 40964,
        QueryNotSupportedByAnyPlugins = 40965,
        UnableToCreateDirector = 40966,
        NoPluginsCreated = 40967,
        SearchFolderAlreadyExists = 40968,
        UnknownError = 40969,
        AppDataReadingAllUsers = 40970,
        AppDataWritingAllUsers = 40971,
        AppDataReadingCurrentUser = 40972,
        AppDataWritingCurrentUser = 40973,
        /// <summary>
        /// This value jumps to 41217, leaving a gap after AppDataWritingCurrentUser; keep existing
        /// numbers stable when adding entries.
        /// </summary>
        RepositoryDescriptorNotFound = 41217,
        FailedDueToPluginError = 41218
    }

    /// <summary>
    /// This enumeration details all unique errors that can be returned by the Foundation Object.
    /// </summary>
    /// <remarks><para>All values should not exceed 16 bit length</para></remarks>
    public enum FoundationObjectErrors : ushort
    {
        /// <summary>
        /// These numbers overlap NavigatorErrors, so the same value means different errors
        /// depending on which enum it is read through.
        /// </summary>
        RegistryReading = 40961,
        RegistryWriting = 40962,
        NoRegisteredDirectors = 40963,
        /// <summary>
        /// 40964 here is ContentFileNameNotUnique, while in NavigatorErrors it is
        /// NoPluginsInstalled.
        /// </summary>
        ContentFileNameNotUnique = 40964,
        ContentFileNotFound = 40965,
        UnableToCreateDirector = 40966,
        ExtensionNotFound = 40967,
    }
}
