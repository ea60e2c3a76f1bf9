using System.IO;

namespace UIDataManage.Sqlite
{
    public class SysFrameDao : SqliteDao
    {
        /// <summary>
        /// One shared instance for the whole process, bound to AppData/SysFrameConfig.db under the
        /// module path.
        /// </summary>
        public static SysFrameDao Instance = new SysFrameDao();

        private SysFrameDao()
            : base(DotNetUtility.Path.CommonPath.ModulePath() + "AppData/SysFrameConfig.db")
        {

        }
    }
}
