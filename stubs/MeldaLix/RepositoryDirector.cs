// Stand-in for the repository directors that the COM server VELTEVAN.MeldaLix.RepositoryDirectorFactory
// makes (not in the repository): RepositoryDirector keeps the descriptor of a location this stand-in
// cannot reach (an ftp:// address); FolderRepositoryDirector is the director of a local folder.
using System;
using System.Runtime.InteropServices;
using System.Xml;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.MeldaLix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7E0C2A51-93B4-4C8D-A1F6-2B5E9D3C4A10")]
    public class RepositoryDirector : TRERepositoryDirector, ITREXmlSerialize
    {
        public RepositoryDirector(string descriptor)
        {
            Descriptor = descriptor;
        }

        public string Descriptor { get; private set; }

        public event _DTRERepositoryDirectorEvents_FileCreatedEventHandler FileCreated;
        public event _DTRERepositoryDirectorEvents_FileDeletedEventHandler FileDeleted;

        public virtual ITRERepositoryFile CreateRepositoryFile(string @extension, ITREReadOnlyPropertyCollection attributes, ITREContentFile contentFile, short createType)
        {
            throw new COMException("Files cannot be created in " + Descriptor, (int)TRERepositoryErrors.TRERepositoryError_AccessDenied);
        }

        public virtual ITRERepositoryFile GetRepositoryFile(string filename)
        {
            throw new COMException("File not found: " + filename, (int)TRERepositoryErrors.TRERepositoryError_FileNotFound);
        }

        public virtual ITRERepositoryFile GetRepositoryFileFromXml(string xml)
        {
            throw new COMException("File not found: " + xml, (int)TRERepositoryErrors.TRERepositoryError_FileNotFound);
        }

        public virtual void PersistProperties(ITREContentFile contentFile)
        {
            throw new COMException("Properties cannot be kept in " + Descriptor, (int)TRERepositoryErrors.TRERepositoryError_AccessDenied);
        }

        /// <summary>
        /// The director as XML: &lt;RepositoryDirector Descriptor="..." /&gt;, the same for every scope.
        /// </summary>
        public string ToXml(TREPersistenceScope type)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("RepositoryDirector");
            element.SetAttribute("Descriptor", Descriptor);
            doc.AppendChild(element);
            return doc.OuterXml;
        }

        public void FromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            Descriptor = doc.DocumentElement.GetAttribute("Descriptor");
        }
    }

    /// <summary>
    /// Director of a local folder; its descriptor is the folder's path.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C3A9E1D4-5F62-4B0E-8D7A-91E4F2B6C835")]
    public class FolderRepositoryDirector : RepositoryDirector
    {
        public FolderRepositoryDirector(string path) : base(path)
        {
        }

        /// <summary>
        /// A file of this folder (a name in it, or a full path).
        /// </summary>
        public override ITRERepositoryFile GetRepositoryFile(string filename)
        {
            string path = System.IO.Path.Combine(Descriptor, filename);
            return System.IO.File.Exists(path) ? new RepositoryFile(path) : base.GetRepositoryFile(filename);
        }
    }
}
