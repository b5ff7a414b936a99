/*
 * Holds a package's applicability limits: target platform, minimum and maximum version, category
 * and beta flag. Category starts empty and the rest start at their type defaults.
 */
namespace IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models
{
    public class PackageApplicability
    {
        public int TargetPlatform
        {
            get;
            set;
        }

        public long MinVersion
        {
            get;
            set;
        }

        public long MaxVersion
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        } = string.Empty;


        public bool IsBeta
        {
            get;
            set;
        }
    }

}
