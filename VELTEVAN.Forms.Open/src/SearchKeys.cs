/*
 * Declares SearchKeys, a class with only an empty constructor.
 */
namespace VELTEVAN.Forms.Open
{
    class SearchKeys
    {
        public SearchKeys()
        {
        }

    }
}
