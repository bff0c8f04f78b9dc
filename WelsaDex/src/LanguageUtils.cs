namespace WelsaDex
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    public static class LanguageUtils
    {
        /// <summary>
        /// A utility that provides a list of LCIDs 
        /// </summary>
        public static List<Tuple<string, string>> GetLCID()
        {
            // LCID is the language Id. Fortunately, .NET supports most of standarized LCIDs. http://msdn.microsoft.com/en-us/goglobal/bb964664.aspx
            List<Tuple<string, string>> lcidList = new List<Tuple<string, string>>();
            // Item1 is the LCID as text in the current culture. Custom cultures may share an LCID,
            // so duplicates can appear.
            LinqUtils.ForEach(CultureInfo.GetCultures(CultureTypes.AllCultures), p => lcidList.Add(new Tuple<string, string>(p.LCID.ToString(), p.NativeName)));
            // Sorted by native name with the default comparer of the current culture.
            return lcidList.OrderBy(p => p.Item2).ToList();
        }
    }
}
