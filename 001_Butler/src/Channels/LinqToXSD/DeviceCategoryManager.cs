/*
 * Looks up device categories in a typed manufacturer catalog that the ManagerBase parent holds as
 * its root element. FindCategory flattens each manufacturer's product categories, categories and
 * subcategories into rows and returns the first row matching all three keys.
 */
namespace Butler.Channels.LinqToXSD
{
    using System.Collections.Generic;
    using System.Linq;
    using Butler.Channels.Xml.DeviceCategory;

    /// <summary>
    /// Flat result row holding the manufacturer name, the main category label and the subcategory
    /// label from one catalog path.
    /// </summary>
    public class FlatDeviceCategory
    {
        public string Manufacturer { get; set; }
        public string MainCategory { get; set; }
        public string SubCategory { get; set; }
    }

    public class DeviceCategoryManager
        : ManagerBase<DeviceCategoryManager, Butler.Channels.Xml.DeviceCategory.Manufacturers>
    {
        public Butler.Channels.Xml.DeviceCategory.Manufacturers Manufacturers
        {
            get
            {
                return RootElement;
            }
        }

        /// <summary>
        /// Matches on manufacturer name, catalogEntryFamilyName and catalogEntryName, but returns
        /// productCategory and subCategory, so the result values can differ from the keys passed
        /// in.
        /// </summary>
        public FlatDeviceCategory FindCategory(string manuName, string mainCat, string subCat)
        {
            List<FlatDeviceCategory> rt =
                (from c in Manufacturers.Manufacturer.SelectMany(m => m.ProductCategories, (m, pc) => new { m, pc })
                      .SelectMany(c => c.pc.Category, (c, mc) => new { c, mc })
                      .SelectMany(c => c.mc.SubCategories.SubCategory, (c, sc) => new{ c, sc })
                 where c.c.c.m.name == manuName && c.c.mc.catalogEntryFamilyName == mainCat && c.sc.catalogEntryName == subCat
                 select new FlatDeviceCategory() { Manufacturer = c.c.c.m.name, MainCategory = c.c.mc.productCategory, SubCategory = c.sc.subCategory }).ToList();
            // Every match is listed first; with duplicates the earliest in document order wins,
            // and with none the caller gets null.
            if (rt.Count > 0)
            {
                return rt.ElementAt(0);
            }

            return null;
        }

        protected override void ApplyCustomizedVerification()
        {
        }
    }
}
