// Stand-in, not Rhino's code: src/ imports these namespaces but uses nothing in them. Each gets one
// empty class so that the using directives compile.
namespace Rhino.Display { public class DisplayStandIn { } }
namespace Rhino.UI { public class UIStandIn { } }
namespace Rhino.UI.Gumball { public class GumballStandIn { } }
namespace Rhino.Collections { public class CollectionsStandIn { } }
namespace Rhino.Geometry.Collections { public class GeometryCollectionsStandIn { } }
namespace Rhino.Input.Custom { public class InputCustomStandIn { } }
namespace GH_IO.Serialization { public class SerializationStandIn { } }
namespace Grasshopper.Kernel { public class KernelStandIn { } }
namespace Grasshopper.Kernel.Special { public class SpecialStandIn { } }
namespace RhinoCodePlatform.GH { public class GHStandIn { } }
namespace RhinoCodePlatform.Rhino3D.ExternalApi { public class ExternalApiStandIn { } }
namespace Eto.GL { public class GLStandIn { } }
namespace CoreAudioApi { public class CoreAudioApiStandIn { } }
