/*
 * Wraps a single site user payload under one data property.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }

        public OlxUser()
        {
        }
    }
}
