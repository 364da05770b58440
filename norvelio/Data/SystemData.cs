using System;
using System.Text.Json;
using System.Windows.Controls;
using System.Windows;
using System.Net.Http;

using System.Windows.Media;
using Newtonsoft.Json;
using Rhino.Geometry;
using System.Windows.Media.Media3D;
using Point3d = Rhino.Geometry.Point3d;
using Vector3d = Rhino.Geometry.Vector3d;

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
