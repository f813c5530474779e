/*
 * Maps module ids to module aliases and back through a static dictionary. That dictionary is built
 * lazily from GetModules.Modules on first read and shared by every converter instance. Convert
 * looks an id up, and ConvertBack scans the entries for a matching alias.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using Shared.Modulehandler;

namespace ModuleJournalModulePrismStyle.View.Converters
{
    [ValueConversion(typeof (int), typeof (string))]
    public class ModuleIDToModuleNameConverter : IValueConverter
    {
        private static Dictionary<int, string> _manufacturerNameDictionary;
        public static Dictionary<int, string> ManufacturerNameDictionary
        {
            get
            {
                // The dictionary is filled only once, so later changes to the module list are not
                // seen unless the setter replaces it; Dictionary.Add throws on a duplicate
                // ModulId.
                if (_manufacturerNameDictionary == null)
                {
                    _manufacturerNameDictionary = new Dictionary<int, string>();
                    foreach(var module in GetModules.Modules)
                    {
                        _manufacturerNameDictionary.Add(module.ModulId, module.ModulAlias);
                    }
                }

                return _manufacturerNameDictionary;
            }

            // Assigning null makes the next read rebuild the dictionary from the modules.
            set { _manufacturerNameDictionary = value; }
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strResult = "";

            if (value != null)
            {
                // A short or an int id is taken alike; unknown ids give an empty string.
                if (ManufacturerNameDictionary.TryGetValue(System.Convert.ToInt32(value), out strResult))
                {
                    return strResult;
                }
            }

            return "";
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The first entry whose alias equals the string form of value wins; no match, or a
                // null value, gives 0.
                foreach (var entry in ManufacturerNameDictionary)
                {
                    if (value.ToString() == entry.Value.ToString())
                        return entry.Key;
                }
            }

            return 0;
        }

        #endregion
    }
}
