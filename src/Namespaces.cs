// Namespaces the game's files import without using anything from them.
namespace Zaltarex.Parameters { }
namespace Zaltarex.UI.Animations { }
namespace Product.Meta { }
namespace Product.Settings.Boss { }
namespace Zaltarex.Settings { }
namespace Product.Analytics { }
namespace Zaltarex.Analytics { }
namespace Product.WebService { }
namespace Zaltarex.Comparators { }
namespace Zaltarex.Loc { }
namespace Product.UI.Popups { }
namespace Zaltarex.UI.Widgets { }
namespace Zaltarex.UI.Tracking { }
namespace Zaltarex.Server { }
