/*
 * Turns a ';'-separated list of '|'-separated items into a ';'-joined string of each item's
 * second, third and fourth fields.
 */
using System;

namespace GalvaDor
{
    partial class GoogleAnalytics
    {
        /// <summary>
        /// Parse the value into a more frienly value for google
        /// </summary>
        public static string ParseProperty(string value)
        {
            string parsedValue = null;

            var vals = value.Split(';');

            int itemCount = 0;
            // The last segment is skipped, so input needs a trailing ';': "0|A|B|C;" gives "ABC",
            // and input with no ';' returns null.
            for (int i = 0; i < vals.Length - 1; i++)
            {
                string val = vals[i];
                var itemVals = val.Split('|');

                if (itemCount > 0)
                  parsedValue += ";";

                parsedValue += itemVals[1] + itemVals[2] + itemVals[3];
                itemCount++;
            }

            return parsedValue;
        }
    }
}
