// Stand-in for Rhino (the CAD host, not rebuilt): namespaces that the plug-in only imports, one
// empty type each, and the geometry types its files alias.
namespace Rhino.Geometry
{
    public struct Point3d { }

    public struct Vector3d { }
}

namespace Rhino.UI
{
    public static class Dialogs { }
}

namespace Rhino.UI.Controls
{
    public class ViewportControl { }
}

namespace Rhino.Render
{
    public class RenderContent { }
}

namespace Rhino.Input.Custom
{
    public class GetPoint { }
}

namespace Rhino.Runtime
{
    public static class HostUtils { }
}
