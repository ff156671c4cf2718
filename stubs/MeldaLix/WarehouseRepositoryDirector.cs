// Stand-in for the COM class VELTEVAN.MeldaLix.WarehouseRepositoryDirector (the warehouse component's
// repository director, not in the repository): a plain director for trw:// descriptors that keeps its
// descriptor. Its ProgID being there is what tells the search folders wizard that the warehouse is
// installed.
using System.Runtime.InteropServices;

namespace VELTEVAN.MeldaLix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0B6F4E2D-8A31-4C7E-9D25-3E7A1C9B5F48")]
    [ProgId("VELTEVAN.MeldaLix.WarehouseRepositoryDirector")]
    public class WarehouseRepositoryDirector : RepositoryDirector
    {
        public WarehouseRepositoryDirector() : base(null)
        {
        }

        public WarehouseRepositoryDirector(string descriptor) : base(descriptor)
        {
        }
    }
}
