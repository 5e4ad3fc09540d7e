// Stand-in for Silverlight: the namespaces the panel imports and uses nothing from. The markup
// targets compile this file into the panel, since a namespace without types does not cross
// assemblies.
namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }
namespace System.Windows.Controls.Data { }
namespace System.Windows.Messaging { }
namespace System.Windows.Resources { }
namespace System.ServiceModel { }
namespace System.ServiceModel.Channels { }
