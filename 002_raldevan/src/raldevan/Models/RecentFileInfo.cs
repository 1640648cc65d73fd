/*
 * Stores a short name and a full name for a recent-file entry, set directly or through the
 * two-argument constructor.
 */
namespace raldevan.Models
{
    public class RecentFileInfo
    {
        public string Name { get; set; }
        public string FullName { get; set; }

        public RecentFileInfo()
        {
        }

        public RecentFileInfo(string name, string fullName)
        {
            Name = name;
            FullName = fullName;
        }
    }
}
