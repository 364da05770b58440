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
    public class ShowData
    {
        public string fakePrompt { get; set; }

        /// <summary>
        /// Defaults to the Chinese texts; switching language means replacing this reference.
        /// </summary>
        public TextConfig myTextConfig { get; set; } = TextConfigInitial.ChineseTextConfig;
    }
}
