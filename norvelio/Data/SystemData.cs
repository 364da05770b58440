using System;

namespace norvelio.Data
{
    /// <summary>
    /// 存储系统数据，包括名称、版本等。
    /// </summary>
    public class SystemData
    {
        /// <summary>
        /// 系统名称。
        /// </summary>
        public string name = "Archi AI";
        /// <summary>
        /// 当前版本。
        /// </summary>
        public Version currentVersion = new Version(1, 0, 0); // 当前版本

    }

}
