/*
 * Answers lookups over a manufacturer catalog held as a typed XML tree supplied by the generic
 * ManagerBase, and checks that tree after loading. Single-item finders return the first match in
 * document order, or null when nothing matches. Device searches walk manufacturer, then device,
 * then catalog entry, and flatten each hit into a FlatDeviceInfo row. These queries are deferred,
 * so they run each time the caller enumerates them.
 */
using System.Linq;
using System.Collections.Generic;
using Butler.Channels.Xml.Manufacturer;

namespace Butler.Channels.LinqToXSD
{
	public class ManufacturerManager : ManagerBase<ManufacturerManager, Butler.Channels.Xml.Manufacturer.Manufacturers>
	{
		/// <summary>
		/// Exposes the base class's root element, so every query reads whatever tree the base
		/// currently holds.
		/// </summary>
		public Butler.Channels.Xml.Manufacturer.Manufacturers Manufacturers { get { return rootTypedElement; } }

		public ManufacturerManager()
			: base()
		{
		}

		public ManufacturerType FindManufacturerByName(string name)
		{
			var manufacturer = from m in Manufacturers.Manufacturer
				where m.name == name
				select m;
			// Count() and then ElementAt(0) run the query twice; the result is the first
			// manufacturer whose name matches exactly, with case counted.
			if (manufacturer.Count() > 0) return manufacturer.ElementAt(0);
			else return null;
		}

		public ManufacturerType FindManufacturerByKey(string key)
		{
			var manufacturer = from m in Manufacturers.Manufacturer
				where m.key == key
				select m;
			if (manufacturer.Count() > 0) return manufacturer.ElementAt(0);
			else return null;
		}

		public ManufacturerType FindManufacturerByID(long id)
		{
			var manufacturer = from m in Manufacturers.Manufacturer
				where m.id == id
				select m;
			if (manufacturer.Count() > 0) return manufacturer.ElementAt(0);
			else return null;
		}

		/// <summary>
		/// Yields one row per catalog entry, so a device with three entries gives three rows and a
		/// device with none gives no rows.
		/// </summary>
		public IEnumerable<FlatDeviceInfo> FindDevicesByETSKey(string key)
		{
			var selection = from m in Manufacturers.Manufacturer
				from d in m.Devices.Device
				from c in d.CatalogEntry
				where d.key == key
				select new FlatDeviceInfo()
				{
					Text = c.text,
					OrderNumber = c.ordernumber,
					DeviceKey = d.key, ButlerKey = d.butlerkey,
					ManufacturerName = m.name,
					ManufacturerKey = m.key,
				};
			return selection;
		}

		/// <summary>
		/// Stops at the device level and never reads catalog entries, so it still finds devices
		/// that have no entries.
		/// </summary>
		public DeviceType FindDeviceByETSKey(string manufacturer, string key)
		{
			var selection = from m in Manufacturers.Manufacturer
				from d in m.Devices.Device
				where m.name == manufacturer && d.key == key
				select d;
			if (selection.Count() > 0) return selection.ElementAt(0);
			else return null;
		}

		public IEnumerable<FlatDeviceInfo> FindDevicesByOrderNumber(string ordernumber)
		{
			// Only the argument is lowercased here; entries are lowercased when the query runs, so
			// "ab12" matches "XAB123", and an empty string matches every entry.
			ordernumber = ordernumber.ToLower();
			var selection = from m in Manufacturers.Manufacturer
				from d in m.Devices.Device
				from c in d.CatalogEntry
				where c.ordernumber.ToLower().Contains(ordernumber)
				select new FlatDeviceInfo()
				{
					Text = c.text,
					OrderNumber = c.ordernumber,
					DeviceKey = d.key, ButlerKey = d.butlerkey,
					ManufacturerName = m.name,
					ManufacturerKey = m.key,
				};
			return selection;
		}

		public IEnumerable<FlatDeviceInfo> FindDevicesByOrderNumber(string manufacturer, string ordernumber)
		{
			ordernumber = ordernumber.ToLower();
			// The manufacturer name must match exactly, while the order number is a
			// case-insensitive substring match.
			var selection = from m in Manufacturers.Manufacturer
				from d in m.Devices.Device
				from c in d.CatalogEntry
				where m.name == manufacturer && c.ordernumber.ToLower().Contains(ordernumber)
				select new FlatDeviceInfo()
				{
					Text = c.text,
					OrderNumber = c.ordernumber,
					DeviceKey = d.key, ButlerKey = d.butlerkey,
					ManufacturerName = m.name,
					ManufacturerKey = m.key,
				};
			return selection;
		}

		public IEnumerable<FlatDeviceInfo> FindDevicesByLocalText(string text)
		{
			text = text.ToLower();
			var selection = from m in Manufacturers.Manufacturer
				from d in m.Devices.Device
				from c in d.CatalogEntry
				where c.text.ToLower().Contains(text)
				select new FlatDeviceInfo()
				{
					Text = c.text,
					OrderNumber = c.ordernumber,
					DeviceKey = d.key, ButlerKey = d.butlerkey,
					ManufacturerName = m.name,
					ManufacturerKey = m.key,
				};
			return selection;
		}

		public IEnumerable<FlatDeviceInfo> FindDevicesByLocalText(string manufacturer, string text)
		{
			text = text.ToLower();
			var selection = from m in Manufacturers.Manufacturer
				from d in m.Devices.Device
				from c in d.CatalogEntry
				where m.name == manufacturer && c.text.ToLower().Contains(text)
				select new FlatDeviceInfo()
				{
					Text = c.text,
					OrderNumber = c.ordernumber,
					DeviceKey = d.key, ButlerKey = d.butlerkey,
					ManufacturerName = m.name,
					ManufacturerKey = m.key,
				};
			return selection;
		}

		/// <summary>
		/// Runs the uniqueness and non-empty rules that the schema alone does not enforce.
		/// </summary>
		protected override void ApplyCustomizedVerification()
		{
			// Manufacturer.key: unique
			// Manufacturer.name: unique
			// Manufacturer.id: unique
			var kselection = from k in Manufacturers.Manufacturer
				select new {name = k.name, key = k.key, id = k.id};
			// Each uniqueness check compares this total with the number of distinct values, so
			// keys "a", "b", "a" give 3 against 2 and are reported.
			var cnt = kselection.Count();
			// Checks only key and name for emptiness; id is not checked here.
			if (kselection.Where(e => e.key.Length == 0 || e.name.Length == 0).Count() > 0)
			{
				raiseValidationEventOrThrow("Empty Manufacturer name or key found");
			}
			var ksel = kselection.Select(k => k.key).Distinct();
			if (cnt != ksel.Count()) raiseValidationEventOrThrow("Manufacturer key attribute is not unique");
			var nsel = kselection.Select(n => n.name).Distinct();
			if (cnt != nsel.Count()) raiseValidationEventOrThrow("Manufacturer name attribute is not unique");
			var isel = kselection.Select(i => i.id).Distinct();
			if (cnt != isel.Count()) raiseValidationEventOrThrow("Manufacturer id attribute is not unique");
		}
	}
}
