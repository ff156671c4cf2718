// Stand-in for the COM server VELTEVAN.MeldaLix.RepositoryDirectorFactory, which is not in the
// repository: it makes the repository director of a search folder from its descriptor (a local
// folder path, or an ftp:// address) or from the XML that the director wrote with ToXml.
using System;
using System.Runtime.InteropServices;
using System.Xml;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.MeldaLix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5B7D3B0E-2F3C-4A57-9C1E-6D0A4E8B1F21")]
    [ProgId("VELTEVAN.MeldaLix.RepositoryDirectorFactory")]
    public class RepositoryDirectorFactory : ITRERepositoryDirectorFactory
    {
        public TRERepositoryDirector Create(string Descriptor)
        {
            if (string.IsNullOrEmpty(Descriptor))
            {
                throw new COMException("No descriptor given.", (int)TRERepositoryErrors.TRERepositoryError_DescriptorInvalid);
            }
            if (Descriptor.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
            {
                return new RepositoryDirector(Descriptor);
            }
            if (Descriptor.StartsWith("trw://", StringComparison.OrdinalIgnoreCase))
            {
                return new WarehouseRepositoryDirector(Descriptor);
            }
            if (Descriptor.IndexOf("://", StringComparison.Ordinal) >= 0)
            {
                throw new COMException("Descriptor not supported: " + Descriptor, (int)TRERepositoryErrors.TRERepositoryError_DescriptorNotSupported);
            }
            return new FolderRepositoryDirector(Descriptor);
        }

        public TRERepositoryDirector CreateFromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            TRERepositoryDirector director = Create(doc.DocumentElement.GetAttribute("Descriptor"));
            ((ITREXmlSerialize)director).FromXml(xml);
            return director;
        }
    }
}
