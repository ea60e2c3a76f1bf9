// Stand-in for the maker's own DotNetUtility library, which no registry serves: only the member that UIDataManage calls.
using System;

namespace DotNetUtility.Path
{
    public static class CommonPath
    {
        /// <summary>
        /// The running program's folder, ending in a separator, so a relative file path can be appended to it.
        /// </summary>
        public static string ModulePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
