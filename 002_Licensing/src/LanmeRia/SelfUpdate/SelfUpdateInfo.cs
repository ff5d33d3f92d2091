/*
 * Holds the update settings that fMain fills by deserializing a JSON file; any field the JSON
 * leaves out keeps the default set here.
 */
using System;
using System.Collections.Generic;
using Licensing;

namespace LanmeRia.SelfUpdate
{
    class SelfUpdateInfo
    {
        public string MajorVer = string.Empty;
        public string AppTitle = string.Empty;
        public string ZipFolder = string.Empty;
        public string ZipName = string.Empty;
        public string MainEXE = string.Empty;
        public string UpdateURL = string.Empty;
        public string TraceLevel = ResourceStrings.rv(29142);
        public string LogLevel = ResourceStrings.rv(29142);
        /// <summary>
        /// Keys compare ignoring case under the current culture; fMain reads only the values, as
        /// process file names.
        /// </summary>
        public Dictionary<string, string> AppsToKill = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
    }
}
