/*
 * Reads typed settings from a string dictionary. A missing, null or empty entry gives false or
 * zero, while text that Convert cannot parse throws.
 */
using System;
using System.Collections.Generic;

namespace SharedKernel.Training
{
    public static class ConfigParameters
    {
        public static bool GetBoolConfig(Dictionary<string, string> configDict, string key)
        {
            // Convert.ToBoolean accepts only true or false, ignoring case, so a value such as 1
            // throws FormatException.
            return configDict.TryGetValue(key, out var value) && !string.IsNullOrEmpty(value) && Convert.ToBoolean(value);
        }

        public static int GetIntConfig(Dictionary<string, string> configDict, string key)
        {
            return configDict.TryGetValue(key, out var value) && !string.IsNullOrEmpty(value) ? Convert.ToInt32(value) : 0;
        }
        public static double GetDoubleConfig(Dictionary<string, string> configDict, string key)
        {
            return configDict.TryGetValue(key, out var value) && !string.IsNullOrEmpty(value) ? Convert.ToDouble(value) : 0.0;
        }
    }
}
